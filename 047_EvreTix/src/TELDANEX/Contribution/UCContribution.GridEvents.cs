/*
 * Shows the contribution document tree and keeps the menus and the properties viewer in step with
 * the selected row. InitializeRow styles each row and fills its FORM_TYPENAME and STAN cells.
 * AfterRowActivate tracks the shown card in _CurCardCode, loads the package into DocYrl and sets
 * which main-window tools are enabled. FillNextActionTab turns DocYrl and the package's send state
 * into a state title and an action list for _PropsTabViewer, so it must run after DocYrl is set.
 * DocStateText maps the same send states to navigation strings, and FillListAccessDisabledButton
 * collects the names of tools the user's rights forbid.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using Microsoft.VisualBasic;

using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Microsoft.Win32;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinEditors;
using System.Collections.Generic;
using System.Linq;

using ZvitClientInterface;
using ZvitClientInterface.Client;
using EvreTix.Properties;
using ZvitInterface;
using ZvitInterface.Adm;
using ZvitInterface.Doc;
using ZvitData;
using EvreTix.Doc.DocProps;
using MELVILIA.Report.Document;
using MELVILIA.Report;
using NPOI.XWPF.UserModel;
using NPOI.XSSF.UserModel;
using Microsoft.Web.WebView2.WinForms;
using MELVILIA.Document;
using static ZvitInterface.XnProtocol;
using MELVILIA.Common;
using EvreTix;

namespace EvreTix.TELDANEX.Contribution
{
    /// <summary>
    /// Экранная форма интраструктуры формирования внесков, удержаний и сторнирования
    /// </summary>
    public partial class UCContribution : UserControl, ITabUserControl2, EvreTix.Doc.DocProps.ITabPropsDocEditAdapter
    {
        #region UGRID
        /// <summary>
        /// Runs for each row the grid initializes and applies several independent checks in order.
        /// Each check reads one source cell and does nothing when that cell is DBNull. A later
        /// check can overwrite what an earlier one set, so the order of the blocks decides which
        /// colour wins when more than one applies. The STAN lookup at the end returns from the
        /// handler, so every check that must run on all rows has to stay above it.
        /// </summary>
        private void ugDocTree_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            // статус |  цвет текста строки
            //   3            красный
            //   5            голубоватый
            //   4            светло-оранжевый

            if ((e.Row.Cells.Count > 0) && (e.Row.Cells["STATUS"].Value != DBNull.Value))
            {
                // Only statuses 3, 5 and 4 change the fore colour; any other value leaves
                // ForeColor as it was.
                int status = Convert.ToInt32(e.Row.Cells["STATUS"].Value);
                switch (status)
                {
                    case 3:
                        e.Row.Appearance.ForeColor = ZvitColors.RecError; break;
                    case 5:
                        e.Row.Appearance.ForeColor = ZvitColors.RecCopy; break;
                    case 4:
                        e.Row.Appearance.ForeColor = ZvitColors.RecImport; break;
                }
            }

            if ((e.Row.Cells.Count > 0) && (e.Row.Cells["FORM_TYPE"].Value != DBNull.Value))
            {
                // Fills the display-only FORM_TYPENAME cell from the numeric FORM_TYPE; values
                // outside 1 to 5 leave the cell unchanged.
                switch (Convert.ToInt32(e.Row.Cells["FORM_TYPE"].Value))
                {
                    case 1:
                        e.Row.Cells["FORM_TYPENAME"].Value = "Початкова"; break;
                    case 2:
                        e.Row.Cells["FORM_TYPENAME"].Value = "Коригуюча"; break;
                    case 3:
                        e.Row.Cells["FORM_TYPENAME"].Value = "Скасовуюча"; break;
                    case 4:
                        e.Row.Cells["FORM_TYPENAME"].Value = "Призначення пенсії"; break;
                    case 5:
                        e.Row.Cells["FORM_TYPENAME"].Value = "Додаткова"; break;
                }
            }

            if ((e.Row.Cells.Count > 0) && (e.Row.Cells["FORMCODE"].Value != DBNull.Value))
            {
                int _formCode = Convert.ToInt32(e.Row.Cells["FORMCODE"].Value);
                // Forms 7335 and 7336 are flagged only when the selected period PerDate is on or
                // after ContibutionFunc.DTContributionFrom01_12. Such rows get a red background, a
                // tooltip built from MonthPers.WrongFormInPeriod with the two form-name pairs as
                // its arguments, extra spacing and italic text. ShowErrMsgWrongDocE04D01 applies
                // the same form and period rule to show a message box.
                if ((_formCode == 7335 || _formCode == 7336) && PerDate >= ContibutionFunc.DTContributionFrom01_12)
                {
                    e.Row.Appearance.BackColor = Color.Red;
                    e.Row.ToolTipText = string.Format(EvreTix.Properties.MonthPers.WrongFormInPeriod, "E0401D01 або E0402D01", "E0401E01 або E0402E01");
                    e.Row.RowSpacingAfter = 10;
                    e.Row.RowSpacingBefore = 10;
                    e.Row.Appearance.FontData.Italic = DefaultableBoolean.True;
                }
            }

            // Parent rows get a light tint only when no interop mode is active. The red background
            // of the next check is assigned after this tint, so it wins when both apply.
            if (e.Row.HasChild() && Client.Globals.InteropMode == PrgInteropMode.None)
            {
                e.Row.Appearance.BackColor = Color.FromArgb(240, 245, 249);
            }

            // A parent row turns red only for two exact pairs: PerDate equal to
            // ZMonthPersValidate.Date07_2013 with form 8957, or PerDate equal to
            // ZMonthPersValidate.Date09_2013 with form 9715. Any other period or form keeps the
            // tint set above.
            if (e.Row.HasChild() && e.Row.Cells["FORMCODE"].Value != DBNull.Value)
            {
                int _parentFormCode = Convert.ToInt32(e.Row.Cells["FORMCODE"].Value);
                if ((PerDate == ZMonthPersValidate.Date07_2013 && _parentFormCode == 8957)
                    || (PerDate == ZMonthPersValidate.Date09_2013 && _parentFormCode == 9715))
                {
                    e.Row.Appearance.BackColor = Color.Red;
                }
            }

            if ((e.Row.Cells.Count > 0) && (e.Row.Cells["CONSOLED"].Value != DBNull.Value))
            {
                int _consoled = Convert.ToInt32(e.Row.Cells["CONSOLED"].Value);
                // CONSOLED values 1 and 4 make the row bold; other values leave the font weight as
                // it is.
                if (_consoled == 1 || _consoled == 4)
                    e.Row.Appearance.FontData.Bold = DefaultableBoolean.True;
            }

            if (e.Row.Cells.Count > 0)
            {
                // A null or DBNull SENDSTT or STATUS defaults to 0 before the filter lookup below,
                // so such rows are matched as if their send state and status were 0.
                int _sendStt = 0;
                if (e.Row.Cells["SENDSTT"].Value != null && e.Row.Cells["SENDSTT"].Value != DBNull.Value)
                    _sendStt = Convert.ToInt32(e.Row.Cells["SENDSTT"].Value);

                int _status = 0;
                if (e.Row.Cells["STATUS"].Value != null && e.Row.Cells["STATUS"].Value != DBNull.Value)
                    _status = Convert.ToInt32(e.Row.Cells["STATUS"].Value);

                object errK = e.Row.Cells["ERRKVT"].Value;
                if (errK != null && errK != DBNull.Value)
                {
                    // Any non-null ERRKVT value puts the excl image on the STAN cell, whatever the
                    // value holds.
                    e.Row.Cells["STAN"].Appearance.Image = Resources.excl;
                }

                // Walks the filters in _NAV_PARAMS and writes the NameOne of the first matching
                // filter into STAN. A filter matches when its States contain the row's send state
                // and either its Statuses list is empty, which accepts any status, or it contains
                // the row's status. Example: with SENDSTT 2 and STATUS 3, a filter whose States
                // include 2 and whose Statuses are empty matches at once. When no filter matches,
                // STAN keeps its current value. An exception raised while testing one filter is
                // caught, and the loop moves on to the next filter.
                foreach (NavFltrItem _D1 in _NAV_PARAMS.Values)
                {
                    try
                    {
                        if (_D1.States.Contains((DocSendStt)_sendStt))
                        {

                            if (_D1.Statuses.Count == 0)
                            {
                                e.Row.Cells["STAN"].Value = _D1.NameOne;
                                return;
                            }

                            if (_D1.Statuses.Contains((DocStatus)_status))
                            {
                                e.Row.Cells["STAN"].Value = _D1.NameOne;
                                return;
                            }
                        }
                    }
                    catch
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Runs on every cell activation, not only when the row changes. AccessDisabledButtonTool
        /// is called second, so it acts on the menu state that RefreshMenu has just produced.
        /// </summary>
        private void ugDocTree_AfterCellActivate(object sender, EventArgs e)
        {
            RefreshMenu();
            AccessDisabledButtonTool();
        }

        private void RefreshLblPeriod()
        {
            // The text is a leading space plus the period name from PeriodInfo, built from the
            // period date and type chosen in perCombos.
            ultraLabel9.Text = " " + PeriodInfo.GetPeriodAnsiName(perCombos.PerDate, perCombos.PerType, true);
        }

        #endregion

        /// <summary>
        /// Returns an empty string when no package card is selected (CurrYrlCardCode is zero or
        /// less), for Returned, FilledWithError and Removed, and for any send state without a case.
        /// Otherwise it opens the package properties and picks a GalsaRix navigation string from
        /// FDocSendStt. For Locked, Copying and Signing the choice also depends on the firm's
        /// Contribution sign queue. The setter discards any value assigned to it.
        /// </summary>
        public string DocStateText
        {
            get
            {
                ZDocumentImplData _doc = null;
                // The sign queue is built even when no card is selected, but only the Locked,
                // Copying and Signing branches read it.
                SignInfo[] SignQueue = DocSignHelper.CreateSignQueueList(Client.Globals.CurrentFirm, ZFormPartSubSys.Contribution);

                string _state = string.Empty;
                // получение состояния из свойств текущего документа
                if (CurrYrlCardCode > 0)
                {
                    _doc = Reps.OpenDocumentForProp(CurrYrlCardCode, false);
                    switch (_doc.FDocSendStt)
                    {
                        case DocSendStt.Returned:
                        case DocSendStt.FilledWithError:
                        case DocSendStt.Removed:
                            break;

                        // In Editing the text depends on FStatus. The ifs test distinct values, so
                        // at most one of them applies, and any other status leaves the result
                        // empty.
                        case DocSendStt.Editing:
                            if (_doc.FStatus == DocStatus.FinishedImport || _doc.FStatus == DocStatus.FinishedExternImport)
                                _state = GalsaRix.RstNavOne2;
                            // если документ загружен из вне, но никогда не было зашифровки ни у отчёта ни у этого документа, то функция обновления статуса документа до "заполняется" не будет выполняться - но при этом его статус, если он Сверен, будет "Вставлен из вне" - не актуально
                            if (_doc.FStatus == DocStatus.NotFinShedImport)
                                _state = GalsaRix.RstNavOne15;

                            if (_doc.FStatus == DocStatus.NotFinished)
                                _state = GalsaRix.RstNavOne3;
                            if (_doc.FStatus == DocStatus.FinishedCopy)
                                _state = GalsaRix.RstNavOne4;
                            break;

                        case DocSendStt.Locked:
                            // Queue states are tested in priority order: ForBuhSignature, then
                            // AllowSelect, then ForDirSignature. A locked document whose queue
                            // holds none of them yields an empty string.
                            if (SignQueue.ContainsState(DocSignState.ForBuhSignature))
                                _state = GalsaRix.RstNavOne6;
                            else if (SignQueue.ContainsState(DocSignState.AllowSelect))
                                _state = GalsaRix.RstNavOne7;
                            else if (SignQueue.ContainsState(DocSignState.ForDirSignature))
                                _state = GalsaRix.RstNavOne8;
                            break;

                        // Copying skips the ForBuhSignature test and falls back to RstNavOne9 when
                        // neither AllowSelect nor ForDirSignature is queued.
                        case DocSendStt.Copying:
                            if (SignQueue.ContainsState(DocSignState.AllowSelect))
                                _state = GalsaRix.RstNavOne7;
                            else if (SignQueue.ContainsState(DocSignState.ForDirSignature))
                                _state = GalsaRix.RstNavOne8;
                            else
                                _state = GalsaRix.RstNavOne9;
                            break;

                        case DocSendStt.Signing:
                            if (SignQueue.ContainsState(DocSignState.ForDirSignature))
                                _state = GalsaRix.RstNavOne8;
                            else
                                _state = GalsaRix.RstNavOne9;
                            break;

                        // Signed and SignedDirector give RstNavOne9, the same text as the
                        // fallbacks of Copying and Signing.
                        case DocSendStt.Signed:
                            _state = GalsaRix.RstNavOne9;
                            break;

                        case DocSendStt.SignedDirector:
                            _state = GalsaRix.RstNavOne9;
                            break;

                        case DocSendStt.Sent:
                            _state = GalsaRix.RstNavOne10;
                            break;

                        case DocSendStt.EconomicControl:
                            _state = GalsaRix.RstNavOne11;
                            break;

                        case DocSendStt.Delivered:
                            _state = GalsaRix.RstNavOne12;
                            break;

                        case DocSendStt.Accepted:
                            _state = GalsaRix.RstNavOne13;
                            break;

                        case DocSendStt.Declined:
                            _state = GalsaRix.RstNavOne14;
                            break;
                    }
                }
                return _state;
            }
            set { }
        }
        /// <summary>
        /// Constant 1, whatever document is selected.
        /// </summary>
        public int VisiblePageCount
        {
            get { return 1; }
        }

        public void SelecterErrorChanged(ErorrInfo ei)
        {
            
        }
        public bool EnableErrorTab
        {
            get { return true; }
        }

        /// <summary>
        /// Событие, срабатывающее при изменении DocSendStt
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="e"></param>
        public void OnProto(ZDocumentImplData doc, ProtoEventArgs e)
        {
        }

        public void RefreshDocSendStt()
        {
        }

        public void RefreshDocSignImages(DocJournalDS.CARDJOURNALOPERDataTable cardJournalOperTable)
        {
        }

        /// <summary>
        /// Keeps _CurCardCode as the card whose properties are shown. That is the child card when
        /// CurrCardCode is positive, otherwise the package card CurrYrlCardCode. The properties,
        /// DocYrl and isReadonly are reloaded only when this code changes, so activating the same
        /// row again does no reload. The menu updates further down run on every activation.
        /// Example: package 10 with child 25 active gives 25, and activating package row 10
        /// afterwards gives 10 and triggers a reload.
        /// </summary>
        private void ugDocTree_AfterRowActivate(object sender, EventArgs e)
        {
            // Receives the package code before any other step, including when it is zero or
            // negative.
            TELDANEXFunc.SetChangeDocActive(CurrYrlCardCode);

            if (CurrYrlCardCode > 0)
            {
                long _newRowCode = CurrYrlCardCode;
                if (CurrCardCode > 0)
                    _newRowCode = CurrCardCode;

                if (_CurCardCode != _newRowCode)
                {
                    _CurCardCode = _newRowCode;
                    // Administrators are never readonly. Other users are readonly when form
                    // CurrFormCode is marked readonly for them in the current firm.
                    isReadonly = !ZvitInterface.ObjHelper.GetUser.CheckUserAdministrator(Client.Globals.UserID) && ZvitInterface.ObjHelper.GetAccessToForms.CheckFormIsReadonly(Client.Globals.UserID, Client.Globals.CurrentFirm, CurrFormCode);

                    if (_PropsTabViewer != null)
                    {
                        if (_CurCardCode > 0)
                        {
                            ZDocumentImplData _doc = Reps.OpenDocumentForProp(_CurCardCode, false);
                            _PropsTabViewer.DocData = _doc;
                        }
                        else
                            _PropsTabViewer.DocData = null;

                        // When the shown card is the package itself, its loaded data is reused as
                        // DocYrl. For a child card the package is opened separately, so DocYrl
                        // always holds the package and never the child.
                        if (_CurCardCode == CurrYrlCardCode)
                            DocYrl = _PropsTabViewer.DocData;
                        else
                            DocYrl = ZvitInterface.ObjHelper.GetReps.OpenDocumentForProp(CurrYrlCardCode, false);
                                               
                        // FillNextActionTab reads DocYrl, so it is called only after DocYrl has
                        // been assigned above, and only when the viewer exists.
                        if(ZvitClientInterface.Client.Globals.ModernView)
                            FillNextActionTab();
                    }
                }
            }
            else
            {
                // With no package card selected, DocYrl is cleared, which makes FillNextActionTab
                // show the no-package text.
                if (_CurCardCode != CurrYrlCardCode)
                {
                    _CurCardCode = CurrYrlCardCode;
                    isReadonly = !ZvitInterface.ObjHelper.GetUser.CheckUserAdministrator(Client.Globals.UserID) && ZvitInterface.ObjHelper.GetAccessToForms.CheckFormIsReadonly(Client.Globals.UserID, Client.Globals.CurrentFirm, CurrFormCode);
                    DocYrl = null;

                    if (_PropsTabViewer != null)
                    {
                        _PropsTabViewer.DocData = DocYrl;
                        if (ZvitClientInterface.Client.Globals.ModernView)
                            FillNextActionTab();
                    }
                }
            }

            ChangeSignDocMenuItems();//Performance

            long yrlCardCode = 0;

            // yrlCardCode is read straight from the active row's CARDCODE and is used only for the
            // del item. A DBNull value leaves it at 0, which disables del.
            if (ugDocTree.ActiveRow.Cells["CARDCODE"].Value != DBNull.Value)
                yrlCardCode = Convert.ToInt64(ugDocTree.ActiveRow.Cells["CARDCODE"].Value);

            // Each tool is looked up by name and skipped when the main window has no item with
            // that name. send, copy, print and save_crypt_doc are enabled exactly when
            // CurrYrlCardCode is positive.
            ToolBase _ctx = _MainWindow.GetMenuItemByName("send");
            if (_ctx != null)
            {
                if (CurrYrlCardCode > 0)
                    _ctx.SharedProps.Enabled = true;
                else
                    _ctx.SharedProps.Enabled = false;
            }

            _ctx = _MainWindow.GetMenuItemByName("copy");
            if (_ctx != null)
            {
                if (CurrYrlCardCode > 0)
                    _ctx.SharedProps.Enabled = true;
                else
                    _ctx.SharedProps.Enabled = false;
            }
            _ctx = _MainWindow.GetMenuItemByName("send");
            if (_ctx != null)
            {
                if (CurrYrlCardCode > 0)
                    _ctx.SharedProps.Enabled = true;
                else
                    _ctx.SharedProps.Enabled = false;
            }

            // edit is enabled whatever row is active.
            _ctx = _MainWindow.GetMenuItemByName("edit");
            if (_ctx != null)
            {
                _ctx.SharedProps.Enabled = true;
            }

            _ctx = _MainWindow.GetMenuItemByName("del");
            if (_ctx != null)
            {
                if (yrlCardCode > 0)
                    _ctx.SharedProps.Enabled = true;
                else
                    _ctx.SharedProps.Enabled = false;
            }

            _ctx = _MainWindow.GetMenuItemByName("print");
            if (_ctx != null)
            {
                if (CurrYrlCardCode > 0)
                    _ctx.SharedProps.Enabled = true;
                else
                    _ctx.SharedProps.Enabled = false;
            }

            _ctx = _MainWindow.GetMenuItemByName("save_crypt_doc");
            if (_ctx != null)
            {
                if (CurrYrlCardCode > 0)
                    _ctx.SharedProps.Enabled = true;
                else
                    _ctx.SharedProps.Enabled = false;
            }

            // exportMonthPersDBF is enabled only when the shortcut's package row has at least one
            // child with a positive FORM_TYPE and every such child has FORM_TYPE 1. Children with
            // a null, DBNull or non-positive FORM_TYPE are ignored. Example: child types 1, 0, 1
            // enable it; types 1, 2 disable it at the 2; no children, or only 0, keep it disabled.
            _ctx = _MainWindow.GetMenuItemByName("exportMonthPersDBF");
            if (_ctx != null)
            {
                bool _enable = false;
                UltraGridRow yrlRow;

                // Only the row returned through yrlRow is used here. A null row leaves the item
                // disabled.
                GetShortCutCode(out yrlRow);
                if (yrlRow != null)
                {
                    // Если отчёты разного формата, то нельзя делать реформат отчётов в DBF. Но если это электронный отчёт (FORM_TYPE = 1), то разрешить экспорт, чтобы выгружать такие отчёты в DBF
                    foreach (UltraGridRow _row in yrlRow.ChildBands[0].Rows)
                        if (_row.Cells["FORM_TYPE"].Value != null && _row.Cells["FORM_TYPE"].Value != DBNull.Value)
                        {
                            int _cur_formtype = Convert.ToInt32(_row.Cells["FORM_TYPE"].Value);
                            if (_cur_formtype > 0)
                            {
                                if (_cur_formtype != 1)
                                {
                                    _enable = false;
                                    break;
                                }
                                else
                                    _enable = true;
                            }
                        }
                }
                _ctx.SharedProps.Enabled = _enable;
            }
        }

        public void ActiveTabChanged(object sender, ActiveTabChangedEventArgs e)
        {
        }
        public void ActiveTabChanging(object sender, ActiveTabChangingEventArgs e)
        {
        }
        public void ActionExecute(string href)
        {
        }

        /// <summary>
        /// Заполнить текущую инструкцию на вкладке "Перечень действий"
        /// </summary>
        private void FillNextActionTab()
        {
            // Builds a state title and an action list for _PropsTabViewer from DocEditAction
            // fragments. Each action is written as DOT followed by the action text, with BR
            // between actions. With no DocYrl it offers package creation to users allowed to edit.
            // Otherwise the send state is read again through Reps.GetDocSendStt for
            // CurrYrlCardCode instead of being taken from DocYrl. A send state without a case
            // leaves both texts empty until the NDLimited fallback at the end.
            StringBuilder _strResult = new StringBuilder();
            StringBuilder _strState = new StringBuilder();

            if (!Client.Globals.ModernView)
                return;

            if (DocYrl == null)
            {
                _strState.Append(EvreTix.Properties.MonthPers.NoPackage);

                if (AccEditDocument)
                {
                    _strResult.Append(ZvitInterface.Doc.DocEditAction.DOT);
                    _strResult.Append(EvreTix.Properties.MonthPers.CreatePackage);
                }

                // If no action was allowed, the list shows DocEditAction.NDLimited instead of
                // staying blank. This branch returns before UpdatePropsTab is reached.
                if (_strResult.ToString().Trim() == string.Empty)
                    _strResult.Append(ZvitInterface.Doc.DocEditAction.NDLimited);

                // _PropsTabViewer is used without a null check; ugDocTree_AfterRowActivate calls
                // this method only when the viewer is non-null.
                _PropsTabViewer.SetActionContent(_strState.ToString(), _strResult.ToString());
                return;
            }

            int _docSendSt = Reps.GetDocSendStt(CurrYrlCardCode);
            // The sign queue depends only on the current firm and the Contribution subsystem, not
            // on the selected document.
            SignInfo[] SignQueue = DocSignHelper.CreateSignQueueList(Client.Globals.CurrentFirm, ZFormPartSubSys.Contribution);

            switch ((DocSendStt)_docSendSt)
            {
                // редактируется (забран на редактирование текущим пользователем)
                case DocSendStt.Editing:
                    _strState.Append(ZvitInterface.Doc.DocEditAction.TitleNew);
                    if (AccExport)
                    {
                        _strResult.Append(ZvitInterface.Doc.DocEditAction.DOT);
                        _strResult.Append(ZvitInterface.Doc.DocEditAction.Sign);
                    }

                    // SendToPdr is offered here only when reports go to the main office and the
                    // user has the export right. The Locked ForBuhSignature branch and the
                    // Declined branch below check only SendRepsToMain.
                    if (ZvitClientInterface.Client.Globals.SendRepsToMain && AccExport)
                    {
                        _strResult.Append(ZvitInterface.Doc.DocEditAction.BR);
                        _strResult.Append(ZvitInterface.Doc.DocEditAction.DOT);
                        _strResult.Append(ZvitInterface.Doc.DocEditAction.SendToPdr);
                    }
                    break;
                
                // заблокирован
                case DocSendStt.Locked:
                    // Uses the same priority as DocStateText: ForBuhSignature, then AllowSelect,
                    // then ForDirSignature. An empty queue offers only Edit, whatever the user's
                    // rights. A non-empty queue with none of these states leaves the lists empty,
                    // and NDLimited is shown.
                    if (SignQueue.ContainsState(DocSignState.ForBuhSignature))
                    {
                        _strState.Append(ZvitInterface.Doc.DocEditAction.TitleForBuhSign);
                        if (AccExport)
                        {
                            _strResult.Append(ZvitInterface.Doc.DocEditAction.DOT);
                            _strResult.Append(ZvitInterface.Doc.DocEditAction.Sign);
                            _strResult.Append(ZvitInterface.Doc.DocEditAction.BR);
                        }
                        if (AccEditDocument)
                        {
                            _strResult.Append(ZvitInterface.Doc.DocEditAction.DOT);
                            _strResult.Append(ZvitInterface.Doc.DocEditAction.Edit);
                        }
                        if (ZvitClientInterface.Client.Globals.SendRepsToMain)
                        {
                            _strResult.Append(ZvitInterface.Doc.DocEditAction.BR);
                            _strResult.Append(ZvitInterface.Doc.DocEditAction.DOT);
                            _strResult.Append(ZvitInterface.Doc.DocEditAction.SendToPdr);
                        }
                    }
                    else if (SignQueue.ContainsState(DocSignState.AllowSelect))
                    {
                        // SetForSignBuh writes the TitleForDirSign title, and SetForSignDir writes
                        // TitleForStampSign.
                        SetForSignBuh(_strResult, _strState, AccExport, AccEditDocument);
                    }
                    else if (SignQueue.ContainsState(DocSignState.ForDirSignature))
                    {
                        SetForSignDir(_strResult, _strState, AccExport, AccEditDocument);
                    }
                    else if (SignQueue.Length == 0)
                    {
                        _strState.Append(ZvitInterface.Doc.DocEditAction.TitleForSignAnybody);
                        _strResult.Append(ZvitInterface.Doc.DocEditAction.DOT);
                        _strResult.Append(ZvitInterface.Doc.DocEditAction.Edit);
                    }
                    break;
                
                // подписывается
                case DocSendStt.Copying:
                    // Copying and Signing use SetForSignStamp when the earlier stages are absent
                    // from the queue.
                    if (SignQueue.ContainsState(DocSignState.AllowSelect))
                    {
                        SetForSignBuh(_strResult, _strState, AccExport, AccEditDocument);
                    }
                    else if (SignQueue.ContainsState(DocSignState.ForDirSignature))
                    {
                        SetForSignDir(_strResult, _strState, AccExport, AccEditDocument);
                    }
                    else
                    {
                        SetForSignStamp(_strResult, _strState, AccExport, AccEditDocument);
                    }
                    break;

                case DocSendStt.Signing:
                    if (SignQueue.ContainsState(DocSignState.ForDirSignature))
                    {
                        SetForSignDir(_strResult, _strState, AccExport, AccEditDocument);
                    }
                    else
                    {
                        SetForSignStamp(_strResult, _strState, AccExport, AccEditDocument);
                    }
                    break;

                case DocSendStt.Signed:
                    SetForSignStamp(_strResult, _strState, AccExport, AccEditDocument);
                    break;

                case DocSendStt.Sent:
                    _strState.Append(ZvitInterface.Doc.DocEditAction.TitleSent);
                    // From Sent onward, the check-mail actions depend on the receive-all subsystem
                    // right instead of AccExport.
                    if (ZvitClientInterface.SubSystemAccess.IsAccessReceiveAll())
                    {
                        _strResult.Append(ZvitInterface.Doc.DocEditAction.DOT);
                        _strResult.Append(ZvitInterface.Doc.DocEditAction.CheckRpl);
                    }
                    break;

                case DocSendStt.EconomicControl:
                    _strState.Append(ZvitInterface.Doc.DocEditAction.TitleDelivered);
                    _strResult.Append(ZvitInterface.Doc.DocEditAction.DOT);
                    _strResult.Append(ZvitInterface.Doc.DocEditAction.ReadKvt1);
                    if (ZvitClientInterface.SubSystemAccess.IsAccessReceiveAll())
                    {
                        _strResult.Append(ZvitInterface.Doc.DocEditAction.BR);
                        _strResult.Append(ZvitInterface.Doc.DocEditAction.DOT);
                        _strResult.Append(ZvitInterface.Doc.DocEditAction.CheckMail);
                    }
                    break;

                case DocSendStt.Delivered:
                    _strState.Append(ZvitInterface.Doc.DocEditAction.TitleHasKvt1);
                    _strResult.Append(ZvitInterface.Doc.DocEditAction.DOT);
                    _strResult.Append(ZvitInterface.Doc.DocEditAction.ReadKvt2);
                    if (ZvitClientInterface.SubSystemAccess.IsAccessReceiveAll())
                    {
                        _strResult.Append(ZvitInterface.Doc.DocEditAction.BR);
                        _strResult.Append(ZvitInterface.Doc.DocEditAction.DOT);
                        _strResult.Append(ZvitInterface.Doc.DocEditAction.CheckMail);
                    }
                    break;

                case DocSendStt.Accepted:
                    _strState.Append(ZvitInterface.Doc.DocEditAction.TitleAccepted);
                    _strResult.Append(ZvitInterface.Doc.DocEditAction.DOT);
                    _strResult.Append(ZvitInterface.Doc.DocEditAction.ReadLastKvt);
                    _strResult.Append(ZvitInterface.Doc.DocEditAction.BR);
                    if (AccExport)
                    {
                        _strResult.Append(ZvitInterface.Doc.DocEditAction.DOT);
                        _strResult.Append(ZvitInterface.Doc.DocEditAction.SendToCorp);
                    }

                    if (ZvitClientInterface.Client.Globals.SendRepsToMain && AccExport)
                    {
                        _strResult.Append(ZvitInterface.Doc.DocEditAction.BR);
                        _strResult.Append(ZvitInterface.Doc.DocEditAction.DOT);
                        _strResult.Append(ZvitInterface.Doc.DocEditAction.SendToPdr);
                    }
                    break;

                case DocSendStt.Declined:
                    _strState.Append(ZvitInterface.Doc.DocEditAction.TitleRejected);
                    _strResult.Append(ZvitInterface.Doc.DocEditAction.DOT);
                    _strResult.Append(ZvitInterface.Doc.DocEditAction.ReadLastKvt);
                    _strResult.Append(ZvitInterface.Doc.DocEditAction.BR);
                    if (AccExport)
                    {
                        _strResult.Append(ZvitInterface.Doc.DocEditAction.DOT);
                        _strResult.Append(ZvitInterface.Doc.DocEditAction.SendSent);
                        _strResult.Append(ZvitInterface.Doc.DocEditAction.BR);
                        _strResult.Append(ZvitInterface.Doc.DocEditAction.DOT);
                        _strResult.Append(ZvitInterface.Doc.DocEditAction.SendToCorp);
                    }

                    if (ZvitClientInterface.Client.Globals.SendRepsToMain)
                    {
                        _strResult.Append(ZvitInterface.Doc.DocEditAction.BR);
                        _strResult.Append(ZvitInterface.Doc.DocEditAction.DOT);
                        _strResult.Append(ZvitInterface.Doc.DocEditAction.SendToPdr);
                    }
                    break;

                case DocSendStt.DeliveredToMainOffice:
                    _strState.Append(ZvitInterface.Doc.DocEditAction.TitleDeliveredToMain);
                    if (ZvitClientInterface.SubSystemAccess.IsAccessReceiveAll())
                    {
                        _strResult.Append(ZvitInterface.Doc.DocEditAction.DOT);
                        _strResult.Append(ZvitInterface.Doc.DocEditAction.CheckMainFromMail);
                    }
                    break;
            }

            // UpdatePropsTab is called only when the viewer holds document data, and only after
            // the new action content has been set.
            if (_strResult.ToString().Trim() == string.Empty)
                _strResult.Append(ZvitInterface.Doc.DocEditAction.NDLimited);

            _PropsTabViewer.SetActionContent(_strState.ToString(), _strResult.ToString());
            if (_PropsTabViewer.DocData != null)
                _PropsTabViewer.UpdatePropsTab();
        }

        /// <summary>
        /// Appends TitleForDirSign, then Sign when the user may export, Edit when the user may
        /// edit, and SendToPdr when the user may export and reports go to the main office. Example:
        /// with export only and SendRepsToMain set, the list reads DOT Sign BR, BR DOT SendToPdr.
        /// </summary>
        static void SetForSignBuh(StringBuilder labelSrc, StringBuilder labelState, bool AccExp, bool AccEdit)
        {
            labelState.Append(ZvitInterface.Doc.DocEditAction.TitleForDirSign);
            if (AccExp)
            {
                labelSrc.Append(ZvitInterface.Doc.DocEditAction.DOT);
                labelSrc.Append(ZvitInterface.Doc.DocEditAction.Sign);
                labelSrc.Append(ZvitInterface.Doc.DocEditAction.BR);
            }
            if (AccEdit)
            {
                labelSrc.Append(ZvitInterface.Doc.DocEditAction.DOT);
                labelSrc.Append(ZvitInterface.Doc.DocEditAction.Edit);
            }

            if (ZvitClientInterface.Client.Globals.SendRepsToMain && AccExp)
            {
                labelSrc.Append(ZvitInterface.Doc.DocEditAction.BR);
                labelSrc.Append(ZvitInterface.Doc.DocEditAction.DOT);
                labelSrc.Append(ZvitInterface.Doc.DocEditAction.SendToPdr);
            }
        }

        /// <summary>
        /// Offers the same actions, under the same conditions, as SetForSignBuh; only the title
        /// differs.
        /// </summary>
        static void SetForSignDir(StringBuilder labelSrc, StringBuilder labelState, bool AccExp, bool AccEdit)
        {
            labelState.Append(ZvitInterface.Doc.DocEditAction.TitleForStampSign);
            if (AccExp)
            {
                labelSrc.Append(ZvitInterface.Doc.DocEditAction.DOT);
                labelSrc.Append(ZvitInterface.Doc.DocEditAction.Sign);
                labelSrc.Append(ZvitInterface.Doc.DocEditAction.BR);
            }
            if (AccEdit)
            {
                labelSrc.Append(ZvitInterface.Doc.DocEditAction.DOT);
                labelSrc.Append(ZvitInterface.Doc.DocEditAction.Edit);
            }

            if (ZvitClientInterface.Client.Globals.SendRepsToMain && AccExp)
            {
                labelSrc.Append(ZvitInterface.Doc.DocEditAction.BR);
                labelSrc.Append(ZvitInterface.Doc.DocEditAction.DOT);
                labelSrc.Append(ZvitInterface.Doc.DocEditAction.SendToPdr);
            }
        }

        /// <summary>
        /// With both rights the order is Send, Edit, SendToCorp, then SendToPdr when reports go to
        /// the main office. With the edit right alone, only Edit followed by BR is written.
        /// </summary>
        static void SetForSignStamp(StringBuilder labelSrc, StringBuilder labelState, bool AccExp, bool AccEdit)
        {
            labelState.Append(ZvitInterface.Doc.DocEditAction.TitleSigned);
            if (AccExp)
            {
                labelSrc.Append(ZvitInterface.Doc.DocEditAction.DOT);
                labelSrc.Append(ZvitInterface.Doc.DocEditAction.Send);
                labelSrc.Append(ZvitInterface.Doc.DocEditAction.BR);
            }
            if (AccEdit)
            {
                labelSrc.Append(ZvitInterface.Doc.DocEditAction.DOT);
                labelSrc.Append(ZvitInterface.Doc.DocEditAction.Edit);
                labelSrc.Append(ZvitInterface.Doc.DocEditAction.BR);
            }
            if (AccExp)
            {
                labelSrc.Append(ZvitInterface.Doc.DocEditAction.DOT);
                labelSrc.Append(ZvitInterface.Doc.DocEditAction.SendToCorp);
            }

            if (ZvitClientInterface.Client.Globals.SendRepsToMain && AccExp)
            {
                labelSrc.Append(ZvitInterface.Doc.DocEditAction.BR);
                labelSrc.Append(ZvitInterface.Doc.DocEditAction.DOT);
                labelSrc.Append(ZvitInterface.Doc.DocEditAction.SendToPdr);
            }
        }

        /// <summary>
        /// Метод проверки по типу документа за дату. Для формирования UI сообщения об ошибках
        /// </summary>
        private void ShowErrMsgWrongDocE04D01()
        {
            // The check runs only for periods on or after DTContributionFrom01_12. One message is
            // shown at most, on the first child row with form 7335 or 7336. Child rows with an
            // empty FORMCODE are skipped.
            if (PerDate >= ContibutionFunc.DTContributionFrom01_12)
            {
                bool isError = false;
                foreach (UltraGridRow row in ugDocTree.Rows)
                {
                    if (row.ChildBands != null && row.ChildBands.Count > 0)
                    {
                        foreach (UltraGridRow yrlRow in row.ChildBands[0].Rows)
                        {
                            if (yrlRow.Cells["FORMCODE"].Value != DBNull.Value &&
                                (Convert.ToInt32(yrlRow.Cells["FORMCODE"].Value) == 7335 ||
                                Convert.ToInt32(yrlRow.Cells["FORMCODE"].Value) == 7336))
                            {
                                isError = true;
                                break;
                            }

                        }
                    }
                    if (isError)
                        break;
                }
                // The message uses MonthPers.WrongFormMsg with the same two form-name pairs as the
                // row tooltip set in InitializeRow.
                if (isError)
                    ZvitClientInterface.MsgBox.Show(string.Format(EvreTix.Properties.MonthPers.WrongFormMsg, "E0401D01 або E0402D01", "E0401E01 або E0402E01"), MessageBoxButtons.OK, MessageBoxIcon.Error);

            }

        }

        /// <summary>
        /// Only LoadLicSubSystems runs on Load; the grid and menu state are set by the row and cell
        /// handlers.
        /// </summary>
        private void UCContribution_Load(object sender, EventArgs e)
        {
            LoadLicSubSystems();
        }

        /// <summary>
        /// Collects the names of tools the user may not use. Editing tools are added without
        /// AccEditDocument, export and signing tools without the SSCU ExportAsXml right, del
        /// without Delete and print without Display. The local list replaces AccListDisabledBotton
        /// only when at least one name was collected.
        /// </summary>
        private void FillListAccessDisabledButton()
        {
            List<string> AccListDisabledBottonLocal = new List<string>();

            if (!AccEditDocument)
                AccListDisabledBottonLocal.AddRange(new string[] { "add", "add_rec", "edit", "copy", "del_rec", "import", "save" });

            if (!SubSystemAccess.IsAccess(SubSystems.SSCU, SettingsType.ExportAsXml, false))
                AccListDisabledBottonLocal.AddRange(new string[] { "export", "send", "export_ESV", "save_crypt_doc", "sign_reestr" });

            if (!SubSystemAccess.IsAccess(SubSystems.SSCU, SettingsType.Delete, false))
                AccListDisabledBottonLocal.Add("del");

            if (!SubSystemAccess.IsAccess(SubSystems.SSCU, SettingsType.Display, false))
                AccListDisabledBottonLocal.Add("print");

            if (AccListDisabledBottonLocal.Count > 0)
            {
                if (AccListDisabledBotton == null)
                    AccListDisabledBotton = new List<string>();

                AccListDisabledBotton = AccListDisabledBottonLocal;
            }
        }
    }
}
