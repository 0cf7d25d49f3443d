/*
 * Keeps the shared main-window toolbar and menu in step with the document open in this editor, and
 * handles partial editing, per-control settings, and saving or printing the error list. UpdateMenu
 * looks up each tool by name on Client.Globals.MainWindow and sets its visibility, enabled or
 * checked state from the document data, EForm mode, read-only and blocked flags, and 1C
 * availability. Because the steps run in order, a later step can override an earlier one for the
 * same tool. StartPartialEditMode saves the current ReadOnly value in currEditMode, and
 * StopPartialEditMode puts it back, so Stop relies on an earlier Start. GetConfigValue and
 * SetConfigValue store string settings under this control's runtime type name, which is how the
 * auto-calc choice is remembered per form.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using ZvitData;
using EvreTix.Doc;
using ZvitInterface;

using MELVILIA.Document;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinToolbars;
using ZvitClientInterface;
using MELVILIA.Report.Document;
using MELVILIA.Report.Control;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Text;

namespace EvreTix
{
    public partial class UCDocEdit : UserControl, IDocumentOperation, ITabUserControl4, IMenuProc, Doc.IUCDocEdit
    {
        #region region IMenuProc
        public void UpdateMenu()
        {
            #region var

            // This runs before everything else here, so any later assignment to the same tool
            // overrides what it set.
            ApplyOperationButtonsVisible();
            IMainWindow mainWind = Client.Globals.MainWindow;
            ToolBase btnSave = mainWind.GetMenuItemByName("save");
            ToolBase btnCalc = mainWind.GetMenuItemByName("recalc_doc");
            ToolBase btnEForm = mainWind.GetMenuItemByName("eform");
            ToolBase btnAutocalc = mainWind.GetMenuItemByName("autocalc_doc");
            ToolBase btnRefresh = mainWind.GetMenuItemByName("refresh_sysfld");
            ButtonTool tbtnSave = mainWind.GetButtonToolByName("save");
            ToolBase btn;

            #region Стратегический флаг (подача плательщиком первички независимо от дкс)
            // These three tools are hidden every time the menu is refreshed, whatever the document
            // or its state.
            btn = Client.Globals.MainWindow.GetMenuItemByName("sendPrimary");
            if (btn != null)
            {
                btn.SharedProps.Visible = false;
            }
            btn = Client.Globals.MainWindow.GetMenuItemByName("addprimarydoc");
            if (btn != null)
            {
                btn.SharedProps.Visible = false;
            }
            btn = Client.Globals.MainWindow.GetMenuItemByName("sendAgain");
            if (btn != null)
            {
                btn.SharedProps.Visible = false;
            }
            #endregion

            #region Отдельные действия для одного из случаев - Удалить в корзину из приёмки
            // For a card in the trash (INTRASH == 1) the three send buttons are hidden and
            // disabled. The DPA and person send buttons get Enabled again further down from their
            // own checks, but their Visible stays false, so they remain hidden.
            if (FDocData != null && FDocData.FCardData.INTRASH == 1)
            {
                btn = mainWind.GetButtonToolByName(btSend.Name);
                if (btn != null)
                {
                    btn.SharedProps.Enabled = btn.SharedProps.Visible = false;
                }
                btn = mainWind.GetButtonToolByName(tsSendDPA.Name);
                if (btn != null)
                {
                    btn.SharedProps.Enabled = btn.SharedProps.Visible = false;
                }
                btn = mainWind.GetButtonToolByName(tsSendPerson.Name);
                if (btn != null)
                {
                    btn.SharedProps.Enabled = btn.SharedProps.Visible = false;
                }
            }
            #endregion

            // The NDS check item is shown only when RepManagerObject reports NDS check settings
            // for this form code.
            var btnCheckNds = mainWind.GetMenuItemByName("check_NDS");
            if (btnCheckNds != null)
                btnCheckNds.SharedProps.Visible = RepManagerObject.HasCheckAccountNDSSettings(FDocData.FormCode);

            #endregion

            #region EForm
            // The EForm item is visible in both branches. Only its checked state changes, and it
            // mirrors whether an eForm object currently exists.
            if (eForm != null)
            {
                btnEForm.SharedProps.Visible = true;
                (btnEForm as StateButtonTool).Checked = true;
            }
            else
            {
                // по идее чекнуть эту кнопку может только EForm
                btnEForm.SharedProps.Visible = true;
                (btnEForm as StateButtonTool).Checked = false;
            }
            #endregion
                     
            btnSave.SharedProps.Visible = true;
            btnCalc.SharedProps.Visible = true;
            btnAutocalc.SharedProps.Visible = true;

            #region Опреденение оптимального значения для кнопки АВТОРАСЧЕТ
            // Auto-calc is chosen in one of three branches, each reading a stored setting where
            // any non-empty value other than "0" means on. FormPart 24 uses "dstat-auto-calc_"
            // plus CHARCODE and defaults to off. The four pension codes use "pens-auto-calc_" plus
            // CHARCODE and default to on. Every other form uses a per-user key. For example,
            // CHARCODE "E0402C01" reads "pens-auto-calc_E0402C01": a stored "0" gives off, while a
            // missing or empty value leaves the default on.
            if (FDocData != null
                && FDocData.FTmpl.FormPart == 24)
            {
                // With no stored value, or an empty one, auto-calc for FormPart 24 stays off.
                var  doAutoCalc = false;
                
                if (GetConfigValue("dstat-auto-calc_" + this.FDocData.FTmpl.FTmplData.CHARCODE, out string configValue)
                    && !string.IsNullOrEmpty(configValue))
                {
                    doAutoCalc = configValue !="0";
                }
                // AutoCalcDocument is assigned in the same expression as Checked, so the property
                // is updated only when the tool really is a StateButtonTool.
                if (btnAutocalc is StateButtonTool) 
                {
                    (btnAutocalc as StateButtonTool).Checked = AutoCalcDocument = doAutoCalc;
                }
            }
            else if (FDocData.FTmpl.FTmplData.CHARCODE == "E0401C01" || FDocData.FTmpl.FTmplData.CHARCODE == "E0402C01" || FDocData.FTmpl.FTmplData.CHARCODE == "E0403C01" || FDocData.FTmpl.FTmplData.CHARCODE == "E0404C01")
            {
                string paramName = "pens-auto-calc_" + FDocData.FTmpl.FTmplData.CHARCODE;
                // Pension forms default to auto-calc on unless "0" is stored.
                bool _autocalcPensDoc = true;
                if (GetConfigValue(paramName, out string value) && !string.IsNullOrEmpty(value))
                {
                    _autocalcPensDoc = value != "0";
                }
                if (btnAutocalc is StateButtonTool)
                {
                    (btnAutocalc as StateButtonTool).Checked = AutoCalcDocument = _autocalcPensDoc;
                }
            }
            else
            {
                // The per-user key joins the prefix, UserID, an underscore and CHARCODE. For
                // example, user 7 on a form "X" reads "user-cardcode-auto-calc_7_X".
                string sKey = "user-cardcode-auto-calc_";
                if (GetConfigValue(sKey + Client.Globals.UserID + "_"+ FDocData.FTmpl.FTmplData.CHARCODE, out string value2))
                {
                    // If the key exists but its value is empty, neither Checked nor
                    // AutoCalcDocument changes, so both keep their previous values.
                    if (btnAutocalc is StateButtonTool &&  !string.IsNullOrEmpty(value2))
                    {
                        (btnAutocalc as StateButtonTool).Checked = AutoCalcDocument = value2 != "0";
                    }
                }
                else
                {
                    (btnAutocalc as StateButtonTool).Checked = AutoCalcDocument = Client.Globals.InteropMode != PrgInteropMode.Normal || (!_IsNaklForm) ? true : false;
                }
            }
            #endregion

            btnRefresh.SharedProps.Visible = true;
            tbtnSave.SharedProps.Visible = true;

            #region menu operations
            // All record operations, both menu items and toolbar buttons, start disabled here. Add
            // and delete are visible, sort is hidden, and copy is shown only outside EForm mode.
            var btnAddRecord = mainWind.GetMenuItemByName("add_rec");
            var btnDelRecord = mainWind.GetMenuItemByName("del_rec");
            var btnSortRecord = mainWind.GetMenuItemByName("sort_rec");
            var btnMoveRecord = mainWind.GetMenuItemByName("copy_rec");

            var tbtnAddRecord = mainWind.GetButtonToolByName("add_rec");
            var tbtnDelRecord = mainWind.GetButtonToolByName("del_rec");
            var tbtnSortRecord = mainWind.GetButtonToolByName("sort_rec");
            var tbtnMoveRecord = mainWind.GetButtonToolByName("copy_rec");

            var tbtnCheckDoc = mainWind.GetButtonToolByName("check_doc");

            #region работа с док-совыми действиями

            if (btnAddRecord != null)
            {
                btnAddRecord.SharedProps.Visible = true;
                btnAddRecord.SharedProps.Enabled = false;
            }
            if (btnDelRecord != null)
            {
                btnDelRecord.SharedProps.Visible = true;
                btnDelRecord.SharedProps.Enabled = false;
            }
            if (btnSortRecord != null)
            {
                btnSortRecord.SharedProps.Visible = false;
                btnSortRecord.SharedProps.Enabled = false;
            }
            if (btnMoveRecord != null)
            {
                btnMoveRecord.SharedProps.Visible = !IsEFormMode;
                btnMoveRecord.SharedProps.Enabled = false;
            }
            if (tbtnAddRecord != null)
            {
                tbtnAddRecord.SharedProps.Visible = true;
                tbtnAddRecord.SharedProps.Enabled = false;
            }
            if (tbtnDelRecord != null)
            {
                tbtnDelRecord.SharedProps.Visible = true;
                tbtnDelRecord.SharedProps.Enabled = false;
            }
            if (tbtnSortRecord != null)
            {
                tbtnSortRecord.SharedProps.Visible = false;
                tbtnSortRecord.SharedProps.Enabled = false;
            }
            if (tbtnMoveRecord != null)
            {
                tbtnMoveRecord.SharedProps.Visible = !IsEFormMode;
                tbtnMoveRecord.SharedProps.Enabled = false;
            }

            if (tbtnCheckDoc != null)
            {
                // The check button is hidden in EForm mode or when there is no USDOCMAIN.
                // Otherwise only its Enabled state is set, from USDOCMAIN.IsCheckActionEnabled(),
                // and its visibility is left as it was.
                if (IsEFormMode || USDOCMAIN == null)
                {
                    tbtnCheckDoc.SharedProps.Visible = false;
                }
                else if (USDOCMAIN != null)
                {
                    tbtnCheckDoc.SharedProps.Enabled = USDOCMAIN.IsCheckActionEnabled();
                }
            }

            var tbtnCheck = mainWind.GetButtonToolByName(btCheck.Name);
            // The F4 shortcut is assigned to the check button again on every refresh.
            if (tbtnCheck != null) tbtnCheck.SharedProps.Shortcut = System.Windows.Forms.Shortcut.F4;

            var tbtnOnControllerNotes = mainWind.GetButtonToolByName(btShowNotes.Name);
            // Note display in the visual document follows the checked state of the notes toggle
            // button.
            if (tbtnOnControllerNotes != null) viewVisualDocument.ViewNote = (tbtnOnControllerNotes as StateButtonTool).Checked;

            // Outside EForm mode, all four filter tools are disabled. In EForm mode this block
            // leaves them untouched.
            if (!IsEFormMode)
            {
                var btnFilterOn = mainWind.GetMenuItemByName("filter_on");
                var tbtnFilterOn = mainWind.GetButtonToolByName("filter_on");
                var btnFilterOff = mainWind.GetMenuItemByName("filter_off");
                var tbtnFilterOff = mainWind.GetButtonToolByName("filter_off");

                btnFilterOn.SharedProps.Enabled = false;
                tbtnFilterOn.SharedProps.Enabled = false;
                btnFilterOff.SharedProps.Enabled = false;
                tbtnFilterOff.SharedProps.Enabled = false;
            }

            var tbtnFillFromPersons = mainWind.GetButtonToolByName("autoFillFromPersons");
            if (tbtnFillFromPersons != null)
            {
                tbtnFillFromPersons.SharedProps.Visible = false;
                tbtnFillFromPersons.SharedProps.Enabled = false;
            }
            #region EForm

            // The EForm's own UpdateMenu runs after the common record and filter settings, so it
            // can override them in EForm mode.
            if (IsEFormMode)
            {
                eForm.UpdateMenu();
            }

            #endregion

            #endregion

            // Every 1C tool is visible only when Interop1C is available. Loading from 1C is also
            // disabled for nakl forms, and every 1C tool is disabled when the document is
            // read-only.
            bool Available1C = Client.Globals.MainWindow.Interop1C.Available;
            var tbtn1C = mainWind.GetButtonToolByName(btLoad1C.Name);
            if (tbtn1C != null)
            {
                tbtn1C.SharedProps.Visible = Available1C;
                tbtn1C.SharedProps.Enabled = !_IsNaklForm && !ReadOnly;
            }
            tbtn1C = mainWind.GetButtonToolByName(btDetail1C.Name);
            if (tbtn1C != null)
            {
                tbtn1C.SharedProps.Visible = Available1C;
                tbtn1C.SharedProps.Enabled = !ReadOnly;
            }
            tbtn1C = mainWind.GetButtonToolByName("doc_1cdetails");
            if (tbtn1C != null)
            {
                tbtn1C.SharedProps.Visible = Available1C;
                tbtn1C.SharedProps.Enabled = !ReadOnly;
            }

            tbtn1C = mainWind.GetButtonToolByName("load_from_1c");
            if (tbtn1C != null)
            {
                tbtn1C.SharedProps.Visible = Available1C;
                tbtn1C.SharedProps.Enabled = !ReadOnly;
            }

            // Clearing the document is always visible and is enabled exactly when the document is
            // not read-only.
            tbtn1C = mainWind.GetButtonToolByName("clear_doc");
            if (tbtn1C != null)
            {
                tbtn1C.SharedProps.Visible = true;
                tbtn1C.SharedProps.Enabled = !ReadOnly;
            }

            // Outside InZvit, the VBScript editor is always hidden. The blank form is hidden too,
            // unless the form is a covering, RRO or Esv1Df form.
            if (!Client.Globals.InZvit)
            {
                var btnVbskript = mainWind.GetMenuItemByName("vbscript_edit");
                if (btnVbskript != null)
                {
                    btnVbskript.SharedProps.Visible = false;
                }

                if (!NaklFunction.IsCoveringForm(this.Doc.FormCode) && !NaklFunction.IsRRO(this.Doc.FormCode) && !Esv1DfFunctions.IsEsv1DfForm(Doc.FormCode))
                {
                    var btnShowBlank = mainWind.GetMenuItemByName("show_blank");
                    if (btnShowBlank != null)
                    {
                        btnShowBlank.SharedProps.Visible = false;
                    }
                    var tbtnShowBlank = mainWind.GetButtonToolByName("show_blank");
                    if (tbtnShowBlank != null)
                    {
                        tbtnShowBlank.SharedProps.Visible = false;
                    }
                }
            }

            // Saving the sorted table is shown and enabled only for the Contribution6 and
            // Contribution7 forms, and is hidden and disabled for all others.
            btn = mainWind.GetMenuItemByName("savesorttable");
            if (btn != null)
            {
                if (IsContribution6 || IsContribution7)
                {
                    btn.SharedProps.Visible = btn.SharedProps.Enabled = true;
                }
                else
                {
                    btn.SharedProps.Visible = btn.SharedProps.Enabled = false;
                }
            }

            UpdateStatusCombo();
            var btnBtAccept = mainWind.GetButtonToolByName(btAccept.Name);
            var btnBtReject = mainWind.GetButtonToolByName(btReject.Name);
            // Accept and reject start hidden and enabled. They become visible only outside TELDANEXArm
            // and when document info is present, as its CanAccept and CanReject flags allow.
            if (btnBtAccept != null && btnBtReject != null)
            {
                btnBtAccept.SharedProps.Visible = btnBtReject.SharedProps.Visible = false;
                btnBtAccept.SharedProps.Enabled = btnBtReject.SharedProps.Enabled = true;
                if (!Client.Globals.TELDANEXArm && _DocInfo != null)
                {
                    btnBtAccept.SharedProps.Visible = _DocInfo.CanAccept;
                    btnBtReject.SharedProps.Visible = _DocInfo.CanReject;
                }
            }

            // DisableAllDocOperation runs here, before the send-again, DPA, partner, next-step and
            // script-list steps. Those steps can therefore enable some tools it turned off again.
            // For example, tsSendDPA gets Enabled from CanProcessSendToDPAOperation() unless the
            // blocked check at the end disables it once more.
            if (disableAllOperation)
            {
                DisableAllDocOperation();
            }

            #region Обработка состояния кнопки "Повторить отпраку после неудачи" btSendAgain
            // Send-again is shown and enabled together, and only while HasReadyToReSend() is true.
            var btnSendAgain = mainWind.GetButtonToolByName(btSendAgain.Name);
            if (btnSendAgain != null)
                btnSendAgain.SharedProps.Enabled = btnSendAgain.SharedProps.Visible = HasReadyToReSend();
            #endregion

            #region Обработка состояния кнопки "Отправка в ДПС"
            // The btnSendAgain variable is reused here for the DPA send button and then for the
            // following buttons.
            btnSendAgain = mainWind.GetButtonToolByName(tsSendDPA.Name);
            if (btnSendAgain != null)
                btnSendAgain.SharedProps.Enabled = CanProcessSendToDPAOperation();
            #endregion

            #region Обработка состояния кнопки "Отправка в TIN"
            btnSendAgain = mainWind.GetButtonToolByName(tsSendPerson.Name);
            if (btnSendAgain != null)
                btnSendAgain.SharedProps.Enabled = CanProccessSendPartner();
            #endregion

            #region Обработка состояния кнопки "Следующий шаг обмена"
            btnSendAgain = mainWind.GetButtonToolByName("NextXchgStep");
            // The next exchange step is enabled only when document info exists, the form is a nakl
            // form, and PDRstUtils accepts the info's XchgCode.
            if (btnSendAgain != null)
                btnSendAgain.SharedProps.Enabled = (_DocInfo != null && _IsNaklForm && RTFDoc.PDRstUtils.CanProcessNextXchgStep(_DocInfo.XchgCode, _DocInfo));

            #endregion

            // Script actions are enabled only while the document state is Active or DocActive.
            EnableScriptActionList(this.CurrDocState == DocState.Active || this.CurrDocState == DocState.DocActive);
            SetCalculatePdfoEnabled();
            SetChange1DF_A5_A31Enabled();

            ToolBase btnSaveCryptDoc = Client.Globals.MainWindow.GetMenuItemByName("save_crypt_doc");
            // Saving an encrypted copy is disabled when NaklFunction.isGnauKvtDoc accepts the form
            // code.
            if (this.Doc != null && btnSaveCryptDoc != null  && NaklFunction.isGnauKvtDoc(this.Doc.FormCode))
            {
                btnSaveCryptDoc.SharedProps.Enabled = false;
            }

            #region Операции с кнопками которые отключаются если документ из архива и только для чтения
            // "del" is enabled exactly when Doc is not read-only. The ReadOnly block below may
            // still disable it again.
            string[] btnNames = { "del" };
            foreach (var btnName in btnNames)
            {
                var btnOperation = mainWind.GetButtonToolByName(btnName);
                if (btnOperation != null)
                {
                    btnOperation.SharedProps.Enabled = !this.Doc.ReadOnly;
                }
            }
            #endregion

            #region Операции с кнопками, которые не отключаются в обычном режиме, но если документ из архива блокируются
            // For a blocked document the send and sign buttons are disabled near the end of the
            // method, so none of the earlier checks can leave them enabled.
            if (this.Doc.IsBlocked)
            {
                string[] btnNamesNotEnabled = { tsSendDPA.Name, tsSendPerson.Name, btSend.Name, btSign.Name };
                foreach (var btnName in btnNamesNotEnabled)
                {
                    var btnOperation = mainWind.GetButtonToolByName(btnName);
                    if (btnOperation != null)
                    {
                        btnOperation.SharedProps.Enabled = false;
                    }
                }
            }
            #endregion
            #region Операции с кнопками которые отключаются если документ из архива и накладная только для чтения

            // When the editor is read-only, these tools are disabled last, overriding any Enabled
            // value set above.
            if (ReadOnly)
            {
                string[] btnNamesReadOnly = { "set_sign_reestr", "refresh_sysfld", "recalc_doc", "autocalc_doc",  "del" };
                foreach (var btnName in btnNamesReadOnly)
                {
                    var btnOperation = mainWind.GetButtonToolByName(btnName);
                    if (btnOperation != null)
                    {
                        btnOperation.SharedProps.Enabled = false;
                    }
                }
            }
            #endregion

        }

        #endregion

        #region регион методы формы

        #region UDF and config - работа с конфигурацией
        /// <summary>
        /// Доступ по сохраненному параметру. 
        /// </summary>
        private bool GetConfigValue(string paramName, out string value)
        {
            // Returns true only when the key exists, and the stored value may still be empty,
            // which is why callers also test IsNullOrEmpty. Any exception while reading the config
            // gives false with value null.
            value = null;
            try
            {
                Dictionary<string, string> dic_param = UserConfig.GetConfig(this.GetType().Name);
                if (dic_param.ContainsKey(paramName))
                {
                    value = dic_param[paramName];
                    return true;
                }
            }
            catch
            {
            }
            return false;
        }

        /// <summary>
        /// Сохранение параметра в конфигурации
        /// </summary>
        private void SetConfigValue(string paramName, string value)
        {
            // Adds the key or overwrites it, then saves the whole dictionary under this control's
            // type name. Exceptions are swallowed, so a failed save is not reported to the caller.
            try
            {
                Dictionary<string, string> dic_param = UserConfig.GetConfig(this.GetType().Name);
                if (!dic_param.ContainsKey(paramName))
                {
                    dic_param.Add(paramName, value);
                }
                else
                {
                    dic_param[paramName] = value;
                }
                UserConfig.SaveConfig(this.GetType().Name, dic_param);
            }
            catch
            {
            }

        }
        #endregion

        #region партиальный редактап документа

        /// <summary>
        /// The caption is the card CHARCODE, a space, then Caption. The setter ignores any value
        /// assigned to it.
        /// </summary>
        public string CustomCaption
        {
            get
            {
                return this.FDocData.FCardData.CHARCODE + " " + this.Caption;
            }
            set
            {

            }
        }

        public void StartPartialEditMode(string field_name)
        {
            // Wraps the single field name in a list and uses the list overload.
            List<string> field_list = new List<string>();
            field_list.Add(field_name);
            StartPartialEditMode(field_list);
        }
        public void StartPartialEditMode(List<string> field_list)
        {
            // The current ReadOnly value is stored before the document is forced to read-only, so
            // StopPartialEditMode can restore it. The view is told which fields stay editable.
            this.currEditMode = ReadOnly;
            this.viewVisualDocument.SetDocPartialEditMode(field_list);
            this.FDocData.ReadOnly = true;
            this.isDocInPartialEditMode = true;
        }

        public void StopPartialEditMode()
        {
            // Restores the read-only state saved by StartPartialEditMode, both on the document
            // data and in the view, and clears the partial-edit flag.
            this.FDocData.ReadOnly = currEditMode;
            this.viewVisualDocument.ReSetDocPartialEditMode(currEditMode);
            this.isDocInPartialEditMode = false;
        }
        public void AddPartialEditFields(List<string> field_list)
        {
            // Adds fields to the view's editable set without touching the read-only state or the
            // partial-edit flag.
            this.viewVisualDocument.AddDocPartialEditField(field_list);
        }

        public void AddPartialEditFields(string field_name)
        {
            List<string> field_list = new List<string>();
            field_list.Add(field_name);
            AddPartialEditFields(field_list);
        }
        /// <summary>
        /// проверяет необходимо ли включить частичное редактирование документа
        /// </summary>
        public void CheckForStartPartialEditMode()
        {
            // Partial editing is considered only for read-only documents. An editable document
            // returns here with nothing changed.
            if (!this.ReadOnly)
            {
                return;
            }
            List<string> field_list = new List<string>();
            // For consolidation statuses None, Receive and Prepared, no columns are added. Any
            // other status collects every distinct column name from all tables of the DataSet
            // built from visualDoc.
            ConsolidateStatus cons_status = ObjHelper.GetReps.GetDocConsStatus(this.Doc.FCardCode);

            switch (cons_status)
            {
                case ConsolidateStatus.ConsolidateNone:
                case ConsolidateStatus.ConsolidateReceive:
                case ConsolidateStatus.ConsolidatePrepared:
                    break;
                default:
                    {
                        DataSet ds = new VisualDocDSConverter(this.visualDoc, true).GetDS();

                        if (ds != null)
                        {
                            foreach (DataTable t in ds.Tables)
                            {
                                foreach (DataColumn col in t.Columns)
                                {
                                    if (!field_list.Contains(Convert.ToString(col.ColumnName)))
                                    {
                                        field_list.Add(Convert.ToString(col.ColumnName));
                                    }
                                }
                            }
                        }
                        break;
                    }
            }

            // Input documents (MOVETYPE dmtInput) with status None also add each field named in
            // their error info, skipping duplicates. For example, errors on fields A, A and B give
            // the list [A, B], and only those two become editable.
            if (this.FDocData.ErrorInfo != null && cons_status == ConsolidateStatus.ConsolidateNone && this.FDocData.FCardData.MOVETYPE == (int)DocMoveType.dmtInput)
            {
                foreach (ErorrInfoImpl info in this.Doc.ErrorInfo)
                {
                    if (!field_list.Contains(Convert.ToString(info.filedName)))
                    {
                        field_list.Add(Convert.ToString(info.filedName));
                    }
                }
            }
            // An empty list starts nothing. For example, status None with no error info leaves the
            // document fully read-only.
            if (field_list.Count > 0)
            {
                StartPartialEditMode(field_list);
            }
        }


        #endregion заблокировать/разблокировать кнопки панели быстрого запуска
        /// <summary>
        /// These flags ask the runtime not to inline or optimize this method.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoOptimization | MethodImplOptions.NoInlining)]
        private void DisableAllDocOperation()
        {
            // Most tools are simply disabled, but edit and sign get computed states. The send
            // buttons are touched only for non-nakl forms.
            IMainWindow mainWind = Client.Globals.MainWindow;

            ButtonTool tbtnEdit = mainWind.GetButtonToolByName(btEdit.Name);
            ButtonTool tbtnCheck = mainWind.GetButtonToolByName(btCheck.Name);
            ButtonTool tbtnSign = mainWind.GetButtonToolByName(btSign.Name);
            ButtonTool tbtnSend = mainWind.GetButtonToolByName(btSend.Name);
            ButtonTool tbtnOnControllerNotes = mainWind.GetButtonToolByName(btShowNotes.Name);

            ButtonTool tbtnSendDPA = mainWind.GetButtonToolByName(tsSendDPA.Name);
            ButtonTool tbtnSendPerson = mainWind.GetButtonToolByName(tsSendPerson.Name);


            ToolBase btnSignReestr = mainWind.GetMenuItemByName("set_sign_reestr");
            ToolBase btnSave = mainWind.GetMenuItemByName("save");
            ToolBase btnCalc = mainWind.GetMenuItemByName("recalc_doc");
            ToolBase btnAutocalc = mainWind.GetMenuItemByName("autocalc_doc");
            ToolBase btnRefresh = mainWind.GetMenuItemByName("refresh_sysfld");
            ToolBase btnCheckNDS = mainWind.GetMenuItemByName("check_NDS");
            ToolBase btbCryptSave = mainWind.GetMenuItemByName("save_crypt_doc");

            ButtonTool tbtnSave = mainWind.GetButtonToolByName("save");
            PopupMenuTool popupScriptList = mainWind.GetPopupMenuToolByName(tSDropDownBtScriptProgramList.Name);
            ToolBase btnExportAll = mainWind.GetMenuItemByName("exportAll");

            if (tbtnSave != null) tbtnSave.SharedProps.Enabled = false;
            if (btnSave != null) btnSave.SharedProps.Enabled = false;
            if (btnCalc != null) btnCalc.SharedProps.Enabled = false;
            if (btnAutocalc != null) btnAutocalc.SharedProps.Enabled = false;
            if (btnRefresh != null) btnRefresh.SharedProps.Enabled = false;
            if (tbtnEdit != null)
            {
                // Edit stays enabled only for outgoing documents in one of the listed send states
                // and when BtEditDocEnabled() agrees. It is then forced off when _DocInfo has
                // Route 1 or SendDpa 12.
                tbtnEdit.SharedProps.Enabled = (FDocData.MoveType == DocMoveType.dmtOutput &&
                                                                  (FDocData.FDocSendStt == DocSendStt.NoSended ||
                                                                   FDocData.FDocSendStt == DocSendStt.SignMake ||
                                                                   FDocData.FDocSendStt == DocSendStt.InternalProccessing ||
                                                                   FDocData.FDocSendStt == DocSendStt.CheckError ||
                                                                   FDocData.FDocSendStt == DocSendStt.CheckErrorPaper ||
                                                                   FDocData.FDocSendStt == DocSendStt.ErrorControlDZ ||
                                                                   FDocData.FDocSendStt == DocSendStt.AcceptedButFNSNotAllowed) &&
                                                                  BtEditDocEnabled());
                if (_DocInfo != null)
                {
                    if (_DocInfo.Route == 1 || _DocInfo.SendDpa == 12) 
                    {
                        tbtnEdit.SharedProps.Enabled = false;
                    }
                }
            }
            if (tbtnCheck != null) tbtnCheck.SharedProps.Enabled = false;
               if(tbtnSign == null)
            {
                tbtnSign = mainWind.GetButtonToolByName(btSign.Name);
            }
               // Sign is enabled when not all signatures are made and the send state is one of
               // those listed. It is also enabled whenever CanSignAddAnybody() returns true,
               // because that test is ORed outside the first condition.
               if (tbtnSign != null) tbtnSign.SharedProps.Enabled = (!DocSigner.IsAllSignMake(FDocData.FDocSignData, FDocData.SubSystemType, this._SubSystem) &&
                (FDocData.FDocSendStt == DocSendStt.None ||
                                                                     FDocData.FDocSendStt == DocSendStt.NoSended ||
                                                                     FDocData.FDocSendStt == DocSendStt.CheckError ||
                                                                     FDocData.FDocSendStt == DocSendStt.CheckErrorPaper ||
                                                                     FDocData.FDocSendStt == DocSendStt.ErrorControlDZ ||
                                                                     FDocData.FDocSendStt == DocSendStt.AcceptedButFNSNotAllowed ||
                                                                     FDocData.FDocSendStt == DocSendStt.InternalProccessing ||
                                                                     FDocData.FDocSendStt == DocSendStt.SignMake) ||
                 (CanSignAddAnybody()));
            if (btnSignReestr != null) btnSignReestr.SharedProps.Enabled = false;
            if (btnCheckNDS != null) btnCheckNDS.SharedProps.Enabled = false;
            if (btbCryptSave != null) btbCryptSave.SharedProps.Enabled = false;
            // For nakl forms, the three send buttons keep whatever state they already had.
            if (!_IsNaklForm)
            {
                if (tbtnSend != null) tbtnSend.SharedProps.Enabled = false;
                if (tbtnSendDPA != null) tbtnSendDPA.SharedProps.Enabled = false;
                if (tbtnSendPerson != null) tbtnSendPerson.SharedProps.Enabled = false;
            }
            if (tbtnOnControllerNotes != null) tbtnOnControllerNotes.SharedProps.Enabled = false;

            // The script popup and each tool inside it are disabled one by one.
            if (popupScriptList != null)
            {
                popupScriptList.SharedProps.Enabled = false;
                foreach (var item in popupScriptList.Tools)
                {
                    item.SharedProps.Enabled = false;
                }
            }

            // Export-all is disabled only for blocked documents. For all others it is left as it
            // was.
            if (btnExportAll != null)
            {
                if (FDocData.IsBlocked)
                {
                    btnExportAll.SharedProps.Enabled = false;
                }
            }

            #region операции с картотекой

            EnableDocReestrActions(true, true, true);

            #endregion
        }

        /// <summary>
        /// Does nothing when the error list is empty. Otherwise it builds a header with the program
        /// name and current version, adds HeaderTemplate, then adds each item's Tag text on its own
        /// line.
        /// </summary>
        private void btExportToFile_Click(object sender, System.EventArgs e)
        {
            if (ulErrorList.Items.Count == 0)
                return;
            System.Text.StringBuilder b = new System.Text.StringBuilder();
            IBlockResource _BlockObj = MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IBlockResource)) as IBlockResource;
            b.AppendLine(string.Format(ZvitInterface.Doc.DocEdit.ErrorHeaderStr, Client.Globals.PrgName, _BlockObj.GetCurrVersion()));
            b.AppendLine(HeaderTemplate);
            foreach (UltraListViewItem item in ulErrorList.Items)
            {
                b.AppendLine(item.Tag.ToString());
            }
            // Code page 1251 is the Windows Cyrillic encoding, so the saved file is not UTF-8.
            byte[] data = System.Text.Encoding.GetEncoding(1251).GetBytes(b.ToString());

            // The suggested file name is the card CHARCODE plus "_errors.txt", placed in the
            // user's documents folder.
            string fileName = FDocData.FCardData.CHARCODE + "_errors.txt";

            System.Windows.Forms.SaveFileDialog pOpenFileDialog = new System.Windows.Forms.SaveFileDialog
            {
                Filter = "Текстовий файл - txt files (*.txt)|*.txt",
                FilterIndex = 2,
                RestoreDirectory = true,
                InitialDirectory = Client.Globals.MyDocuments,
                FileName = System.IO.Path.Combine(Client.Globals.MyDocuments, fileName),
                DefaultExt = "txt"
            };
            if (pOpenFileDialog.ShowDialog() == DialogResult.OK)
            {
                System.IO.Stream stream;
                // The stream is closed in finally even if Write throws. The confirmation message
                // is shown whenever the dialog returned OK.
                if ((stream = pOpenFileDialog.OpenFile()) != null)
                {
                    try
                    {
                        stream.Write(data, 0, data.Length);
                        stream.Flush();
                    }
                    finally
                    {
                        stream.Close();
                    }
                }
                MsgBox.Show(ZvitInterface.Doc.DocEdit.SaveFileMess, Client.Globals.PrgName);
            }
        }

        /// <summary>
        /// Builds the same text as the file export and sends it to PrintTextManager instead of a
        /// file. Like the export, it does nothing when the error list is empty.
        /// </summary>
        private void btPrint_Click(object sender, System.EventArgs e)
        {
            if (ulErrorList.Items.Count == 0)
                return;
            System.Text.StringBuilder b = new System.Text.StringBuilder();
            IBlockResource _BlockObj = MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IBlockResource)) as IBlockResource;
            b.AppendLine(string.Format(ZvitInterface.Doc.DocEdit.ErrorHeaderStr, Client.Globals.PrgName, _BlockObj.GetCurrVersion()));
            b.AppendLine(HeaderTemplate);
            foreach (UltraListViewItem item in ulErrorList.Items)
            {
                b.AppendLine(item.Tag.ToString());
            }
            EvreTix.Doc.PrintTextManager.Print(b.ToString());
        }
        #endregion
        #endregion
    }
}
