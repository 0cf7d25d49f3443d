/*
 * Manages the tabs of a tabbed invoice-register control: the incoming, outgoing and absent views,
 * and the check tabs whose grids hold result rows. Rows and errors carry a table number and a
 * line. Table 1 leads to the incoming tab and the sub-view _DocNaklRst1, and table 2 leads to the
 * outgoing tab and _DocNaklRst2. The main object _DocNaklRst holds the data set, the access
 * subsystem, the period and the document properties viewer, and most methods read from it. When
 * the active tab changes, toolbar buttons are shown or hidden and the matching ToolClick handler
 * is attached. Checked check-grid rows can also be printed or deleted, which removes the
 * referenced records and then refreshes the data set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using ZvitInterface;
using ZvitInterface.Nakl;
using ZvitData;
using ZvitClientInterface;
using Infragistics.Win.UltraWinTree;
using System.Reflection;
using System.Runtime.InteropServices;
using MELVILIA.Document;
using MELVILIA.Document.MetaInfo;
using MELVILIA.Report.Document;
using EvreTix.Doc.DocProps;
using ZvitInterface.Doc;
using ZvitInterface.Adm;
using ZvitShared.Resource;
using EvreTix.Nakl.FiscalAcc;
using DocNaklRst = EvreTix.Nakl.DocNaklRst;
using ICustomToolCaption = EvreTix.ICustomToolCaption;
using ITabUserClose = EvreTix.ITabUserClose;
using ITabUserControl2 = EvreTix.ITabUserControl2;
using ITabUserPopUp = EvreTix.ITabUserPopUp;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;

namespace EvreTix.Nakl
{
    public partial class UCDocNaklRstMain5 : UserControl,
        ITabUserControl2,
        EvreTix.Doc.DocProps.ITabPropsDocEditAdapter,
        IDocNaklRstTab, IVATDocView, ICustomToolCaption,
        ITabUserPopUp, ITabUserClose
    {
        /// <summary>
        /// Joins the TXT cell of every row in the grid's Rows collection, one row per line, and
        /// sends the text to the print manager. For rows "A" and "B" it prints "A", newline, "B",
        /// newline. An empty grid prints nothing.
        /// </summary>
        private void PrintAllItems(UltraGrid grid)
        {
            if (grid.Rows.Count > 0)
            {
                StringBuilder _sb = new StringBuilder();
                foreach (UltraGridRow row in grid.Rows)
                {
                    _sb.Append(row.Cells["TXT"].Value);
                    _sb.Append(Environment.NewLine);
                }

                EvreTix.Doc.PrintTextManager.Print(_sb.ToString());
            }
        }
        private void ClearIPNItems(UltraGrid grid)
        {
            if (grid.Rows.Count > 0)
            {
                // Moves the grid's active row to the last row before any rows are deleted.
                grid.PerformAction(UltraGridAction.LastRowInGrid);
                int k = 0;
                // tab1 and tab2 take the COLNAME of the first checked row in each table only.
                // Later checked rows of the same table add just their LINE.
                string tab1 = string.Empty;
                string tab2 = string.Empty;
                List<int> tab1_line = new List<int>();
                List<int> tab2_line = new List<int>();

                // Checked rows are deleted in place, so k grows only for unchecked rows. Deleting
                // a row shifts the next row into index k. For CHK values 1,0,1, row 0 is deleted
                // with k=0, the 0 row then moves k to 1, and the last 1 row is deleted, leaving
                // one row.
                while (k < grid.Rows.Count)
                {
                    // The check cell is compared as the text "1", which matches the value 1
                    // written by SelectAllItems.
                    if (grid.Rows[k].Cells["CHK"].Value.ToString().Equals("1"))
                    {
                        // A row with an empty TAB is still deleted from the grid, but its line is
                        // not collected.
                        if (grid.Rows[k].Cells["TAB"].Value != DBNull.Value && grid.Rows[k].Cells["TAB"].Value != null)
                        {
                            int _tab = Convert.ToInt32(grid.Rows[k].Cells["TAB"].Value);

                            switch (_tab)
                            {
                                case 1:
                                    if (string.IsNullOrEmpty(tab1))
                                    {
                                        tab1 = grid.Rows[k].Cells["COLNAME"].Value.ToString();
                                    }
                                    tab1_line.Add(Convert.ToInt32(grid.Rows[k].Cells["LINE"].Value));

                                    break;
                                case 2:
                                    if (string.IsNullOrEmpty(tab2))
                                    {
                                        tab2 = grid.Rows[k].Cells["COLNAME"].Value.ToString();
                                    }

                                    tab2_line.Add(Convert.ToInt32(grid.Rows[k].Cells["LINE"].Value));
                                    break;
                                default:
                                    break;
                            }
                        }
                        // The false argument deletes the row without the grid's confirmation
                        // prompt.
                        grid.Rows[k].Delete(false);
                    }
                    else
                    {
                        k++;
                    }
                }

                INakl nakl = MELVILIA.Config.MELVILIAEnvironment.GetObject<INakl>();
                // The card code comes from the first row of the main table. When it is zero or
                // negative, the checked rows have already left the grid, but no records are
                // deleted and the data set is not refreshed.
                long cardcode = Convert.ToInt64(_DocNaklRst.DS.FJ1201501_MAIN.Rows[0]["CARDCODE"]);
                if (cardcode <= 0)
                {
                    return;
                }
                // One call is made per table, each with its column name and the list of collected
                // line numbers. A list can be empty when no checked row belonged to that table.
                nakl.DeleteRecByRowNum(cardcode, tab1, 1, tab1_line);
                nakl.DeleteRecByRowNum(cardcode, tab2, 2, tab2_line);

                // Reloads the data set after the deletions.
                RefreshDS();
            }
        }

        /// <summary>
        /// Writes 0 into the CHK cell of every row, which clears every check for ClearIPNItems and
        /// the selection tools.
        /// </summary>
        private void DeselectAllItems(UltraGrid grid)
        {
            foreach (UltraGridRow row in grid.Rows)
            {
                row.Cells["CHK"].Value = 0;
            }
        }
        /// <summary>
        /// Writes 1 into the CHK cell of every row, so a following ClearIPNItems would delete every
        /// row that has a check cell.
        /// </summary>
        private void SelectAllItems(UltraGrid grid)
        {
            foreach (UltraGridRow row in grid.Rows)
            {
                row.Cells["CHK"].Value = 1;
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.panelOper.Visible = false;
        }

        public void ReSetCurrPages()
        {
            // Resets the current page of both the incoming and the outgoing sub-view.
            _DocNaklRst1.ReSetCurrPage();
            _DocNaklRst2.ReSetCurrPage();
        }

        private void DocNaklRst_SortByDate_Execute(ToolBase tool)
        {
            // The command does nothing without NaklEMarket access for the register's subsystem, or
            // when no view tab is active.
            if (!SubSystemAccess.IsAccess(_DocNaklRst._SubSystem, SettingsType.NaklEMarket, false))
                return;
            if (this.tcView.ActiveTab == null)
                return;
            // The view kind is passed as 1 for incoming, 2 for outgoing and 3 for absent. Any
            // other view sends no sort request.
            switch (CurrentView)
            {
                case CurrentViewKind.IncomingView:
                    _DocNaklRst.DocNaklRst_SortByDate(1);
                    break;
                case CurrentViewKind.OutgoingView:
                    _DocNaklRst.DocNaklRst_SortByDate(2);
                    break;
                case CurrentViewKind.AbsentView:
                    _DocNaklRst.DocNaklRst_SortByDate(3);
                    break;
            }

            // After the sort, only the incoming and outgoing sub-views have their own sort
            // parameters reset. The absent view has no sub-view reset here.
            if (CurrentView == CurrentViewKind.IncomingView)
            {
                _DocNaklRst1.ResetSortParams();
            }
            else if (CurrentView == CurrentViewKind.OutgoingView)
            {
                _DocNaklRst2.ResetSortParams();
            }
        }

        private void DocNaklRst_ReNum_Execute(ToolBase tool)
        {
            // Uses the same NaklEMarket access check and active-tab check as the sort-by-date
            // command.
            if (!SubSystemAccess.IsAccess(_DocNaklRst._SubSystem, SettingsType.NaklEMarket, false))
                return;

            if (this.tcView.ActiveTab == null)
                return;
            int orderDigs;
            int orderNum;
            bool isExtern;
            switch (CurrentView)
            {
                case CurrentViewKind.IncomingView:
                    // The dialog supplies the start number, the digit count and the external flag
                    // through out parameters. Renumbering runs only when the dialog returns true,
                    // with 1 for incoming and 2 for outgoing. The absent view does nothing.
                    if (FormRNNReNUM.CallFormRNNReNUM(1, out orderNum, out orderDigs, out isExtern))
                        _DocNaklRst.DocNaklRst_ReNum(1, orderNum, orderDigs, isExtern);
                    break;
                case CurrentViewKind.OutgoingView:
                    if (FormRNNReNUM.CallFormRNNReNUM(2, out orderNum, out orderDigs, out isExtern))
                        _DocNaklRst.DocNaklRst_ReNum(2, orderNum, orderDigs, isExtern);
                    break;
                case CurrentViewKind.AbsentView:
                    break;
            }
        }
        
        /// <summary>
        /// Переключение видов НН при двойном нажатии по строке в реестре НН
        /// </summary>
        internal void ChangeNaklRstTab(Int64 cardcode)
        {
            // The selected card code is set on the incoming sub-view before it resets its fill
            // parameters and moves to its end. The incoming tab is activated afterwards.
            _DocNaklRst1.CurrentNaklCode = cardcode;
            _DocNaklRst1.GoToEndWithReSetFillParams();
            ActivateIncoming();
        }

        private void ugCheckNDS_AfterRowActivate(object sender, EventArgs e)
        {
            UltraGrid grid = sender as UltraGrid;
            if (sender == null)
                return;
            // The activated row's TAB cell picks the tab, and its LINE cell picks the line to
            // position on. A row whose TAB is empty or outside 1 and 2 changes nothing.
            if (grid.ActiveRow != null && (grid.ActiveRow.Cells["TAB"].Value != DBNull.Value && grid.ActiveRow.Cells["TAB"].Value != null))
            {
                int _tab = Convert.ToInt32(grid.ActiveRow.Cells["TAB"].Value);
                int _line = Convert.ToInt32(grid.ActiveRow.Cells["LINE"].Value);

                switch (_tab)
                {
                    case 1:
                        ActivateIncoming();
                        _DocNaklRst1.PositionByLine(_line);
                        break;
                    case 2:
                        ActivateOutgoing();
                        _DocNaklRst2.PositionByLine(_line);
                        break;
                    default:
                        break;
                }

            }
        }

        internal void EnableRefresh()
        {
            // Only sets the flag to true.
            needRefresh = true;
        }

        /// <summary>
        /// Состояние НН. Реализация IDocNaklRstTab
        /// </summary>
        public string DocStateText
        {
            get
            {
                ZDocumentImplData docData = null;
                // The sign queue is built for the current firm on every read, even when no
                // document data is present and the result stays empty.
                SignInfo[] signQueueList = DocSignHelper.CreateSignQueueList(ZvitClientInterface.Client.Globals.CurrentFirm, ZFormPartSubSys.None);
                string resultStr = string.Empty;
                // Returns an empty string when there is no properties viewer, no document data, or
                // a send state or status not listed below.
                if (_DocNaklRst._PropsTabViewer != null&& _DocNaklRst._PropsTabViewer.DocData!=null)
                {
                    docData = _DocNaklRst._PropsTabViewer.DocData;
                    switch (docData.FDocSendStt)
                    {
                        // In the BD send state, the text is chosen by document status. New and
                        // ChangedAndNew share one text.
                        case DocSendStt.BD:
                            switch (docData.FStatus)
                            {
                                case DocStatus.New:
                                case DocStatus.ChangedAndNew:
                                    resultStr = GalsaRix.RstNavOne2;
                                    break;
                                case DocStatus.VTN_Rejected:
                                    resultStr = GalsaRix.RstNavOne15;
                                    break;
                                case DocStatus.Sended:
                                    resultStr = GalsaRix.RstNavOne3;
                                    break;
                                case DocStatus.Imported:
                                    resultStr = GalsaRix.RstNavOne4;
                                    break;
                                default:
                                    break;
                            }
                            break;
                        case DocSendStt.OLE:
                            // в очереди на подпись есть несохраненные
                            // показываем несохраненные
                            if (SignInfo.ContainsState(signQueueList, DocSignState.Unsaved))
                            {
                                resultStr = GalsaRix.RstNavOne6;
                            }
                            // было подписано, но не было отправлено на подпись, потому что 
                            // на текущий момент выполняеться сохранение
                            else if (SignInfo.ContainsState(signQueueList, DocSignState.New))
                            {
                                resultStr = GalsaRix.RstNavOne7;
                            }
                            else if (SignInfo.ContainsState(signQueueList, DocSignState.Repeat))
                            {
                                resultStr = GalsaRix.RstNavOne8;
                            }
                            break;
                        case DocSendStt.CheckingSignature:
                            // есть подписи с ошибкой, но есть еще в очереди на проверку
                            if (SignInfo.ContainsState(signQueueList, DocSignState.New))
                            {
                                resultStr = GalsaRix.RstNavOne7;
                            }
                            else if (SignInfo.ContainsState(signQueueList, DocSignState.Repeat))
                            {
                                resultStr = GalsaRix.RstNavOne8;
                            }
                            else
                            {
                                resultStr = GalsaRix.RstNavOne9;
                            }
                            break;
                        case DocSendStt.CheckedSignature:
                            // есть подписи с ошибкой, но есть еще в очереди на проверку
                            // этот случай может быть, когда не первая подпись подписана без ошибок
                            if (SignInfo.ContainsState(signQueueList, DocSignState.Repeat))
                            {
                                resultStr = GalsaRix.RstNavOne8;
                            }
                            else
                            {
                                resultStr = GalsaRix.RstNavOne9;
                            }
                            break;
                        case DocSendStt.SendingToSBISSigned:
                            resultStr = GalsaRix.RstNavOne9;
                            break;
                        // Sending and uploading share one text.
                        case DocSendStt.SendingToSBIS:
                        case DocSendStt.UploadingInSBIS:
                            resultStr = GalsaRix.RstNavOne10;
                            break;
                        case DocSendStt.Receiving:
                            resultStr = GalsaRix.RstNavOne11;
                            break;
                        case DocSendStt.DeliveredToSBIS:
                            resultStr = GalsaRix.RstNavOne12;
                            break;
                        case DocSendStt.Delivered:
                            resultStr = GalsaRix.RstNavOne13;
                            break;
                        case DocSendStt.Imported:
                            resultStr = GalsaRix.RstNavOne14;
                            break;
                        default:
                            break;
                    }
                }
                return resultStr;
            }
            // The setter ignores any assigned value. The text is always computed from the current
            // document.
            set { }
        }

        /// <summary>
        /// Реализация IDocNaklRstTab
        /// </summary>
        public int VisiblePageCount
        {
            // Always 1.
            get { return 1; }
        }
        private void ActivateIncoming()
        {
            // Selects and activates the "in" tab only when no tab or a different tab is active.
            // The same pattern holds for the "out" and "absent" tabs below.
            if (this.tcView.ActiveTab == null || this.tcView.ActiveTab.Key != "in")
            {
                tcView.Tabs["in"].Selected = true;
                tcView.Tabs["in"].Active = true;
            }
        }
        /// <summary>
        /// The sender holds the boxed line number posted by SelecterErrorChanged. A value of -1
        /// means no line, so only the incoming tab is activated.
        /// </summary>
        private void PositionByLNTAB1(object sender, EventArgs e)
        {
            ActivateIncoming();
            if ((int)sender >= 0)
            {
                _DocNaklRst1.PositionByLine((int)sender);
            }
        }

        private void ActivateOutgoing()
        {
            if (this.tcView.ActiveTab == null || this.tcView.ActiveTab.Key != "out")
            {
                tcView.Tabs["out"].Selected = true;
                tcView.Tabs["out"].Active = true;
            }
        }
        /// <summary>
        /// Works like PositionByLNTAB1 for the outgoing tab and the outgoing sub-view.
        /// </summary>
        private void PositionByLNTAB2(object sender, EventArgs e)
        {
            ActivateOutgoing();
            if ((int)sender >= 0)
            {
                _DocNaklRst2.PositionByLine((int)sender);
            }
        }

        private void ActivateAbsent()
        {
            if (this.tcView.ActiveTab == null || this.tcView.ActiveTab.Key != "absent")
            {
                tcView.Tabs["absent"].Selected = true;
                tcView.Tabs["absent"].Active = true;
            }
        }
        private void CheckAbsentDocs(bool askLoad)
        {
            // Skipped for RVOD documents and without Nakl access. The check also runs only when
            // _VATFilter is null.
            if (_DocNaklRst.IsRVODDoc)
                return;
            if (!SubSystemAccess.IsAccess(_DocNaklRst._SubSystem, SettingsType.Nakl, false))
                return;
            if (_VATFilter == null)
            {
                IFiscalAcc acc = MELVILIA.Config.MELVILIAEnvironment.GetObject<IFiscalAcc>();
                // IsActual becomes false when absent documents exist for the current firm,
                // register type, period type, period date and card code.
                IsActual = !acc.AbsentDocsExists(Client.Globals.CurrentFirm, Client.Globals.IsCurrFirmJur, _DocNaklRst.RstType, _PerCombos.PerType,
                    _PerCombos.PerDate, _DocNaklRst.CurrentCARDCODE);
                if (!IsActual)
                {
                    bool asked = false;
                    // With askLoad false, loading goes ahead without a prompt. With askLoad true,
                    // the user must answer Yes.
                    if (!askLoad)
                    {
                        asked = true;
                    }
                    else
                    {
                        if (firstRun)
                        {
                            // On the first run, the main window's update is ended before the
                            // message box is shown.
                            Client.Globals.MainWindow.EndMainUpdate();
                        }
                        asked = MsgBox.Show(NaklResource.AskLoadAbsentDocs, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
                    }
                    if (asked)
                    {
                        // The data set is refreshed as Incoming only in the incoming view. The
                        // outgoing and absent views both refresh as Outgoing. Absent documents are
                        // loaded after that refresh.
                        RefreshDS(CurrentView == CurrentViewKind.IncomingView ? NaklMoveType.Incoming : NaklMoveType.Outgoing);
                        LoadAbsentDocs();

                        // After loading, only the view that is currently shown is redrawn.
                        switch (CurrentView)
                        {
                            case CurrentViewKind.IncomingView:
                                _DocNaklRst1.CustomRefreshView();
                                break;
                            case CurrentViewKind.OutgoingView:
                                _DocNaklRst2.CustomRefreshView();
                                break;
                            case CurrentViewKind.AbsentView:
                                _DocNaklSelect.RefreshView();
                                break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Обработчик явного обновления типов накладных для отбора
        /// </summary>
        private void ExplicitRstTypeRefreshHandler()
        {

            // Rebuilds the type combo from the types valid for the current period date and RVOD
            // flag. The toolbar is merged and the menu updated afterwards, so they show the new
            // list.
            List<NaklRstTypeItem> typeList = DocNaklRst.GetRstTypes(_DocNaklRst.PerDate, _DocNaklRst.IsRVODDoc);

            tsTypeRst.Items.Clear();
            foreach (NaklRstTypeItem item in typeList)
            {
                tsTypeRst.Items.Add(item);
            }

            Client.Globals.MainWindow.MergeToolbar(this);
            this.UpdateMenu();
        }

        /// <summary>
        /// Обработчик события обновления DS в фоновом потоке
        /// </summary>
        private void FillRefreshParamHandler(object sender, DocNaklRstParam args)
        {
        }

        /// <summary>
        /// Обработчик изменения режима на чтение
        /// </summary>
        private void DocNaklRstReadOnlyHandler(bool setValue)
        {
        }

        /// <summary>
        /// Обработчик действия транзакции
        /// </summary>       
        private void DocNaklRstHandler()
        {
            // Both combos share tsComboPeriod_SelectedIndexChanged. It is detached while the texts
            // are set from code, so these changes don't trigger a period change, and it is
            // attached again at the end.
            tsComboPeriod.SelectedIndexChanged -= new EventHandler(tsComboPeriod_SelectedIndexChanged);
            tsComboYear.SelectedIndexChanged -= new EventHandler(tsComboPeriod_SelectedIndexChanged);

            List<PeriodInfo> perList = ObjHelper.GetReps.GetPeriodList(_PerCombos.IsAll);
            int curMonth = _DocNaklRst.PerDate.Month;
            int curYear = _DocNaklRst.PerDate.Year;

            // The period text is set to the last list item whose month and period type match the
            // register. When no item matches, the combo text is left unchanged.
            foreach (PeriodInfo item in perList)
            {
                if (item.PerMonth == curMonth && item.PerType == _DocNaklRst.PerType)
                {
                    tsComboPeriod.Text = item.ToString();
                }
            }
            tsComboYear.Text = curYear.ToString();

            tsComboPeriod.SelectedIndexChanged += new EventHandler(tsComboPeriod_SelectedIndexChanged);
            tsComboYear.SelectedIndexChanged += new EventHandler(tsComboPeriod_SelectedIndexChanged);
        }

        #region ITabPropsDocEditAdapter Members

        public void RefreshDocSendStt()
        {
        }

        public void RefreshDocSignImages(DocJournalDS.CARDJOURNALOPERDataTable cardJournalOperTable)
        {
        }

        #endregion

        /// <summary>
        /// Событие после смены активной вкладки
        /// </summary>
        public void ActiveTabChanged(Object sender, ActiveTabChangedEventArgs e)
        {
            
            UltraToolbarsManager utbm;

            // Without a properties viewer, utbm stays null. Handler changes and button visibility
            // are then skipped, and only the tab switch itself takes place.
            if (_DocNaklRst._PropsTabViewer != null)
            {
                utbm = _DocNaklRst._PropsTabViewer.FindUToolbar();
            }
            else
            {
                utbm = null;
            }

            // The three check tabs share the select, deselect and Excel buttons and hide the
            // export button.
            if (e.Tab.Key == "checkNDS" || e.Tab.Key == "formatINN" || e.Tab.Key == "checkNaklReg")
            {
                if (utbm != null)
                {
                    if (utbm.Tools.Exists("btnSelectAll"))
                        utbm.Toolbars[0].Tools["btnSelectAll"].SharedProps.Visible = true;
                    if (utbm.Tools.Exists("btnDeselectAll"))
                        utbm.Toolbars[0].Tools["btnDeselectAll"].SharedProps.Visible = true;
                    if (utbm.Tools.Exists("btnExpExcel"))
                        utbm.Toolbars[0].Tools["btnExpExcel"].SharedProps.Visible = true;
                    if (utbm.Tools.Exists("export"))
                        utbm.Toolbars[0].Tools["export"].SharedProps.Visible = false;

                    // All four ToolClick handlers are detached before one is attached. Repeated
                    // tab switches therefore leave at most one of them attached, and never the
                    // same one twice.
                    utbm.ToolClick -= new ToolClickEventHandler(utbManagerError);
                    utbm.ToolClick -= new ToolClickEventHandler(utbManagerNDS);
                    utbm.ToolClick -= new ToolClickEventHandler(utbManagerINN);
                    utbm.ToolClick -= new ToolClickEventHandler(utbManagerCheckNaklReg);
                    if (e.Tab.Key == "checkNDS")
                    {
                        if (utbm.Tools.Exists("btnClearINN"))
                            utbm.Toolbars[0].Tools["btnClearINN"].SharedProps.Visible = true;
                        utbm.ToolClick += new ToolClickEventHandler(utbManagerNDS);
                    }
                    if (e.Tab.Key == "formatINN")
                    {
                        if (utbm.Tools.Exists("btnClearINN"))
                            utbm.Toolbars[0].Tools["btnClearINN"].SharedProps.Visible = true;
                        utbm.ToolClick += new ToolClickEventHandler(utbManagerINN);
                    }
                    // Only checkNaklReg keeps the Excel button and shows the execute button. The
                    // other two check tabs hide both buttons again in the else branch. The
                    // btnClearINN button is shown for checkNDS and formatINN and is not hidden
                    // anywhere in this method.
                    if (e.Tab.Key == "checkNaklReg")
                    {
                        if (utbm.Tools.Exists("btnExecute"))
                            utbm.Toolbars[0].Tools["btnExecute"].SharedProps.Visible = true;
                        utbm.ToolClick += new ToolClickEventHandler(utbManagerCheckNaklReg);
                    }
                    else
                    {
                        if (utbm.Tools.Exists("btnExpExcel"))
                            utbm.Toolbars[0].Tools["btnExpExcel"].SharedProps.Visible = false;
                        if (utbm.Tools.Exists("btnExecute"))
                            utbm.Toolbars[0].Tools["btnExecute"].SharedProps.Visible = false;
                    }
                }
            }
            else if (e.Tab.Key == "rnnError")
            {
                if (utbm != null)
                {
                    utbm.ToolClick -= new ToolClickEventHandler(utbManagerNDS);
                    utbm.ToolClick -= new ToolClickEventHandler(utbManagerINN);
                    utbm.ToolClick -= new ToolClickEventHandler(utbManagerError);
                    utbm.ToolClick -= new ToolClickEventHandler(utbManagerCheckNaklReg);
                    utbm.ToolClick += new ToolClickEventHandler(utbManagerError);
                }
                if (utbm != null && utbm.Tools.Exists("export"))
                    utbm.Toolbars[0].Tools["export"].SharedProps.Visible = true;
            }
            else
            {
                // On any other tab, no handler stays attached, and export is visible.
                if (utbm != null)
                {
                    utbm.ToolClick -= new ToolClickEventHandler(utbManagerNDS);
                    utbm.ToolClick -= new ToolClickEventHandler(utbManagerINN);
                    utbm.ToolClick -= new ToolClickEventHandler(utbManagerError);
                    utbm.ToolClick -= new ToolClickEventHandler(utbManagerCheckNaklReg);
                }
                if (utbm != null && utbm.Tools.Exists("export"))
                    utbm.Toolbars[0].Tools["export"].SharedProps.Visible = true;
            }
        }

        public void ActiveTabChanging(Object sender, ActiveTabChangingEventArgs e)
        {
        }

        /// <summary>
        /// Создание нового документа в Word с текстом
        /// </summary>
        /// <param name="sb">Текст</param>
        private void RunWord(StringBuilder sb)
        {
            // Uses a running Word instance when there is one. GetActiveObject throws COMException
            // when there is none, and a new instance is then created from the ProgID. When the
            // ProgID is not registered, the method does nothing.
            Object oWordApplication = null;
            try
            {
                oWordApplication = Marshal.GetActiveObject("Word.Application");
            }
            catch (COMException)
            {
                Type typeWordApplication = Type.GetTypeFromProgID("Word.Application");
                if (typeWordApplication != null)
                    oWordApplication = Activator.CreateInstance(typeWordApplication);
            }
            if (oWordApplication != null)
            {
                try
                {
                    // Late binding by member name: Documents.Add creates a blank document,
                    // Selection.TypeText inserts the text at the selection, and Visible=true shows
                    // the window.
                    Object oweDocs = oWordApplication.GetType().InvokeMember(
                        "Documents", System.Reflection.BindingFlags.GetProperty, null,
                        oWordApplication, null);
                    oweDocs.GetType().InvokeMember("Add", System.Reflection.BindingFlags.InvokeMethod, null, oweDocs, null);
                    Object oweSel = oWordApplication.GetType().InvokeMember(
                        "Selection", System.Reflection.BindingFlags.GetProperty, null,
                        oWordApplication, null);
                    oweSel.GetType().InvokeMember("TypeText", BindingFlags.InvokeMethod | BindingFlags.Public | BindingFlags.Instance, null,
                        oweSel, new object[] { sb.ToString() });

                    oWordApplication.GetType().InvokeMember(
                        "Visible", System.Reflection.BindingFlags.SetProperty, null,
                        oWordApplication, new object[] { true });
                }
                finally
                {
                    // The COM reference is released even if a late-bound call throws.
                    // GetTotalMemory(true) forces a full garbage collection before returning.
                    Marshal.ReleaseComObject(oWordApplication);
                    GC.GetTotalMemory(true);
                }
            }
        }

        #region ITabUserPopUp Members

        public void ActionExecute(string href)
        {
        }
        #endregion

        public bool EnableErrorTab
        {
            get
            {
                // Always true.
                return true;
            }
        }

        #region IEditError Members

        public void SelecterErrorChanged(ErorrInfo ei)
        {
            // Only ErorrInfoImpl carries the field name and the line. Other error objects are
            // ignored.
            ZvitInterface.ErorrInfoImpl _ei = ei as ZvitInterface.ErorrInfoImpl;
            if (_ei != null)
            {
                int _tab = GetDocTable(_ei.filedName);

                if (_DocNaklRst._PropsTabViewer != null)
                {
                    // Journal updates on the properties viewer are locked while positioning is
                    // queued, and the finally block unlocks them.
                    _DocNaklRst._PropsTabViewer.LockUpdateJournal(true);
                }
                try
                {
                    // Table 0 means the field was not found, so nothing is positioned.
                    if (_tab > 0)
                    {
                        if (_tab == 1)
                        {
                            // BeginInvoke posts the call to the control's message queue. The line,
                            // or -1 when absent, travels as the sender argument, and the event
                            // args are null.
                            BeginInvoke(new EventHandler(PositionByLNTAB1), new object[] { _ei.line.HasValue ? _ei.line.Value : -1, null });
                        }
                        else if (_tab == 2)
                        {
                            BeginInvoke(new EventHandler(PositionByLNTAB2), new object[] { _ei.line.HasValue ? _ei.line.Value : -1, null });
                        }
                    }
                }
                finally
                {
                    if (_DocNaklRst._PropsTabViewer != null)
                    {
                        _DocNaklRst._PropsTabViewer.LockUpdateJournal(false);
                    }
                }
            }
        }

        /// <summary>
        /// определяет номер закладки по имени реквизита
        /// </summary>
        /// <param name="field"></param>
        /// <returns></returns>
        private int GetDocTable(string field)
        {
            // Walks the table-typed properties of the document class and stops at the first table
            // that contains a property named field. A match in TAB1 gives 1, and a match in any
            // other table gives 2. Without a viewer, or without a match, the result is 0.
            if (_DocNaklRst._PropsTabViewer != null)
            {
                foreach (MELVILIA.Document.MetaInfo.PropertyInfo pi in _DocNaklRst._PropsTabViewer.DocData.GetDocumentInstance().Class.Properties)
                {
                    if (pi.Type == TypeProperty.Table)
                    {
                        if (pi.GetPropertyByName(field) != null)
                        {
                            return pi.Name == "TAB1" ? 1 : 2;
                        }
                    }
                }
            }
            return 0;
        }

        #endregion

        #region ITabUserControl Members

        public void OnProto(ZvitInterface.ZDocumentImplData doc, ZvitInterface.Doc.ProtoEventArgs e)
        {
            
        }

#endregion
    }
}
