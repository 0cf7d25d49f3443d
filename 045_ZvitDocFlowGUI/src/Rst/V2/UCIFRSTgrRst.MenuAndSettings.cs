/*
 * Runs the IFRS document register tab. It checks a row's fund codes against the licence's
 * corporate keys, colours and labels grid rows as they bind, and works out the state of the
 * register's menu items from the selection, the user's auditor role and the documents' send
 * status. Run finds or creates the one tab instance, activates it and refreshes the register;
 * CloseQuery saves filter, view and expansion settings when the tab closes. Settings are read and
 * written under a key built from the type name, firm and user, and the access-settings collection
 * is cached per firm. UpdateMenu runs after each selection change and before the grid's popup
 * opens.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Data.Sql;
using System.Windows.Forms;
using System.Xml.Schema;
using System.Runtime;
using MELVILIA.Config;
using MELVILIA.Document;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using EvreTix;
using ZvitShared.Client;
using Infragistics.Win;
using Infragistics.Shared;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinTree;
using ShowExpansionIndicator = Infragistics.Win.UltraWinGrid.ShowExpansionIndicator;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Win.UltraWinProgressBar;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinTabControl;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

using System.Data.SqlClient;
using System.Linq;
using System.Data.Common;
using ZvitCorpGUI;

namespace ZvitDocFlowGUI.Rst.V2 {
    public partial class UCIFRSTgrRst : UCRstBase, EvreTix.ITabUserControl, EvreTix.ITabUserControl2, EvreTix.ITabUserControl4,
        EvreTix.Doc.DocProps.ITabPropsDocEditAdapter, EvreTix.IConditionalFullyUpdatingTab, EvreTix.ITabUserControlPopupOnly, EvreTix.ITabUserPopUp {

        /// <summary>
        /// Returns true when the operation may go on for this row and false after showing an error
        /// box. EDRPOU_P is checked first, then EDRPOU_KUA. A row where both are null or blank
        /// passes with no licence check at all.
        /// </summary>
        bool CheckLicCorpKeys(DataRow dr)
        {
            // The protection object is used only in the EDRPOU_KUA branch, for the IFRSCorp module
            // check.
            ZvitInterface.ExeCryptor.IProtect p = MELVILIAEnvironment.GetObject<ZvitInterface.ExeCryptor.IProtect>();

            // проверка наличия ПИФ в ликензии конкретного филиала
            if (dr["EDRPOU_P"] != DBNull.Value)
            {
                if (!String.IsNullOrEmpty(dr["EDRPOU_P"].ToString().Trim()))
                {
                    // Outside demo mode an auditor passes at once, and this return also skips the
                    // EDRPOU_KUA check below. In demo mode the key search always decides.
                    if (!Client.Globals.DemoMode && IsAuditor)
                    {
                        return true;
                    }

                    // Stays true unless a matching corporate key is found, so a null licence or an
                    // empty key list counts as no key.
                    bool bNoKey = true;

                    // Выяснение наличия ПИФ в ликензии филиала
                    ZvitInterface.ExeCryptor.LicInfo li = ZvitClientInterface.Client.Globals.MainWindow.LicenseInfo;
                    if (li != null && li.CorpKeys != null && li.CorpKeys.Count > 0)
                    {
                        string edrpou = dr["EDRPOU_P"].ToString().Trim();
                        // Only the row value is trimmed, so the key's EDRPOU must match exactly.
                        // For example, "12345678 " in the row becomes "12345678" and matches only
                        // a key holding exactly that text.
                        foreach (ZvitInterface.ExeCryptor.LicInfo.CorpKey ck in li.CorpKeys)
                        {
                            // ID ключа уще не учавствует, так как в тариф уже еще не пошло
                            if (ck.ID == 0 && ck.EDRPOU == edrpou)
                            {
                                bNoKey = false;
                                break;
                            }
                        }
                    }

                    // A match here does not return; control falls through so the EDRPOU_KUA code
                    // is still checked.
                    if (bNoKey)
                    {
                        ZvitClientInterface.MsgBox.Show("У вашій ліцензії відсутній ПІФ з вказаним ЄДРІСІ. Оновіть наявну ліцензію та спробуйте знову", ZvitClientInterface.Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                }
            }

            // проверка наличия ПИФ в ликензии головного офиса
            if (dr["EDRPOU_KUA"] != DBNull.Value)
            {
                if (!String.IsNullOrEmpty(dr["EDRPOU_KUA"].ToString().Trim()))
                {
                    if (!Client.Globals.DemoMode && IsAuditor)
                    {
                        return true;
                    }

                    // Outside demo mode, permission to run the IFRSCorp module is enough for the
                    // EDRPOU_KUA check, and the key list is not searched.
                    if (!Client.Globals.DemoMode && p.CanRunModule(Client.Globals.CurrentFirm, ZvitInterface.SubSystems.IFRSCorp))
                    {
                        return true;
                    }
                    
                    bool bNoKey = true;

                    // Выяснение наличия ПИФ в ликензии головного офиса
                    ZvitInterface.ExeCryptor.LicInfo li = ZvitClientInterface.Client.Globals.MainWindow.LicenseInfo;
                    if (li != null && li.CorpKeys != null && li.CorpKeys.Count > 0)
                    {
                        string edrpou = dr["EDRPOU_KUA"].ToString().Trim();
                        foreach (ZvitInterface.ExeCryptor.LicInfo.CorpKey ck in li.CorpKeys)
                        {
                            // ID ключа уще не учавствует, так как в тариф уже еще не пошло
                            if (ck.ID == 0 && ck.EDRPOU == edrpou)
                            {
                                bNoKey = false;
                                break;
                            }
                        }
                    }

                    if (bNoKey)
                    {
                        ZvitClientInterface.MsgBox.Show("У вашій ліцензії відсутня можливість здійснення даної операції. Оновіть наявну ліцензію та спробуйте знову", ZvitClientInterface.Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                }
            }

            // Reached when neither code is filled, or when every filled code found its key.
            return true;
        }

        #region  обработчики гридов
        /// <summary>
        /// Styles each data row as it binds. Group-by rows, filter rows and rows without cells are
        /// skipped. Later steps overwrite the colour set by earlier ones, so the CODE check at the
        /// end has the final say.
        /// </summary>
        protected override void UGDocs_InitializeRow(object sender, InitializeRowEventArgs e) {
            if (e.Row.Cells == null || e.Row.Cells.Count == 0)
                return;

            if (e.Row.IsGroupByRow || e.Row.IsFilterRow)
                return;

            // Only data rows get this far, so the list object is expected to be a DataRowView.
            DataRow dr = (e.Row.ListObject as DataRowView).Row;


            if (!dr.IsNull(STATUS) && Convert.ToInt16(dr[STATUS]) == (Int16)ZvitInterface.DocStatus.Blocked) {
                e.Row.Appearance.ForeColor = Color.Red;
            }

            // A CONSOLED value above zero makes the row bold.
            object o = e.Row.Cells["CONSOLED"].Value;
            if (o != DBNull.Value && Convert.ToInt32(o) > 0) {
                e.Row.Appearance.FontData.Bold = DefaultableBoolean.True;
            }

            if (e.Row.Cells.Contains(SENDSTTNAME)) {
                // The status label is replaced only while SENDSTT is 0: Blocked, Testing and
                // Revise each get their own text. Testing and Revise also reset the red colour to
                // black and blue.
                if (!dr.IsNull(STATUS) && Convert.ToInt16(dr[STATUS]) == (Int16)ZvitInterface.DocStatus.Blocked && Convert.ToInt16(dr["SENDSTT"]) == 0) {
                    e.Row.Cells[SENDSTTNAME].Value = ZvitInterface.GalsaRix.RstNavOne4;
                }
                else if (!dr.IsNull(STATUS) && Convert.ToInt16(dr[STATUS]) == (Int16)ZvitInterface.DocStatus.Testing && Convert.ToInt16(dr["SENDSTT"]) == 0) {
                    e.Row.Cells[SENDSTTNAME].Value = ZvitInterface.GalsaRix.RstNavOne3;
                    e.Row.Appearance.ForeColor = Color.Black;
                }
                else if (!dr.IsNull(STATUS) && Convert.ToInt16(dr[STATUS]) == (Int16)ZvitInterface.DocStatus.Revise && Convert.ToInt16(dr["SENDSTT"]) == 0) {
                    e.Row.Cells[SENDSTTNAME].Value = ZvitInterface.GalsaRix.RstNavOne15;
                    e.Row.Appearance.ForeColor = Color.Blue;
                }
                else if (!e.Row.HasAppearance) {
                    e.Row.Appearance.ForeColor = Color.Black;
                }
            }

            if (e.Row.HasChild()) {
                // Rows are expanded by default only when no saved expansion state is held in
                // rowExpandDict.
                if (rowExpandDict.Count == 0) {
                    e.Row.ExpandAll();
                }
            }
            else {
                // A row without children gets no expansion indicator.
                e.Row.ExpansionIndicator = ShowExpansionIndicator.Never;
            }


            // A row with no CODE is drawn in the not-used colour whatever its status, because this
            // runs last.
            if (dr.IsNull("CODE"))
                e.Row.Appearance.ForeColor = ZvitColors.RecNotUsed;
        }


        /// <summary>
        /// Handles selection changes in the grid; the menu state is refreshed after every change.
        /// </summary>
        protected override void UGDocs_AfterSelectChange(object sender, AfterSelectChangeEventArgs e) {
            if (e.Type == typeof(UltraGridCell) && _CurPropsDoc == null) {
                // Setting Enabled to false and then true restarts the timer. Quick cell clicks
                // therefore keep pushing back its tick, and only the last one leads to work. This
                // happens only for cell selection while no document is loaded into _CurPropsDoc.
                _DelayTimer.Enabled = false;
                _DelayTimer.Enabled = true;
            }

            UpdateMenu();
        }
        #endregion
        #region Выбор вкладки на главном окне

        // Вход в режим
        public static void Run() {
            // The protection check runs before any tab is looked up or created.
            ZvitInterface.ExeCryptor.IProtect p = MELVILIAEnvironment.GetObject<ZvitInterface.ExeCryptor.IProtect>();
            p.CanProcess(Client.Globals.CurrentFirm, ResourceLifeTimeManager.IsNetRealization);

            UCIFRSTgrRst tmwc = null;
            // Reuses an open register tab if there is one, so at most one instance is created
            // through this path.
            foreach (System.Windows.Forms.UserControl uc in Client.Globals.MainWindow.TabUserControls) {
                tmwc = uc as UCIFRSTgrRst;
                if (tmwc != null) break;
            }
            // The wait indicator is hidden in the finally block, so it goes away even when
            // creation, activation or refresh throws.
            object waitKey = Client.Globals.MainWindow.ShowWait("Зачекайте...");
            try {
                if (tmwc == null) {
                    tmwc = new UCIFRSTgrRst();
                    Client.Globals.MainWindow.LinkControl(tmwc);
                }

                Client.Globals.MainWindow.ActivateControl(tmwc);
                Client.Globals.MainWindow.ApplySubSysSubColor(ZvitInterface.SubSystems.IFRS, tmwc);
                // DoEvents lets the activated tab process pending messages before the refresh
                // starts. Invoke then runs RefreshRst(false) on the control's thread and waits for
                // it.
                Application.DoEvents();
                tmwc.Invoke(new InvokeDelegate(tmwc.RefreshRst), new object[] { false });
            } finally {
                Client.Globals.MainWindow.HideWait(waitKey);
            }
        }

        //Выход из режима
        public override bool CloseQuery() {

            // The current document is cleared before the parameter panel, grid settings and
            // expansion state are saved.
            SetCurPropsDoc(0);

            ParamsControl.SaveSettings();
            SaveSettings();
            SaveExpandConfig();

            // Always agrees to close after saving and marks the register as closed.
            _RstClosed = true;

            return true;
        }
        #endregion

        #region ITabUserControl Members

        /// <summary>
        /// Fixed tab title; assignments are ignored.
        /// </summary>
        public override string Caption {
            get { return "Реєстр документів МСФЗ"; }
            set { }
        }

        #endregion

        #region ITabUserControl2 Members

        /// <summary>
        /// Works out the state of each register menu item in several passes. Groups are first
        /// switched on, then narrowed by data, selection, role, document type, the IFRS flag and
        /// the trash selection. The order of the calls below decides the final state, and the trash
        /// pass runs near the end.
        /// </summary>
        public override void UpdateMenu() {
            base.UpdateMenu();

            if (_GridController == null)
                return;

            // по умолчанию доступно
            UpdateMenuItemsState(true, true,
                "sendIFRStoKO", //Отправить бухгалтеру консолидацию
                "fillIFRSfromStat", //Ввести данные из облометаблиц 35 и 36
                "recalculate_package", //Пересчитать пакет показателями консолидации
                "addIFRSQueryInfoReq", //Добавить запрос на информацию при аудиторской проверке
                "addIFRScons", //Добавить консолидированную отчетность на ФО(Добав. отчетность)
                "addIFRSAuditInfo", //Добавить ответ на запрос на информацию при аудиторской проверке
                "exportIFRSAuditInfo", //Добавить экспорт (ответа) информации для аудита Для проведения аудита
                "addIFRSAuditorCreate", //Добавить  Аудиторское заключение (МСФЗ)
                "add", "copy", "send_reestr", "exportAll",
                "add_xbrl", "sign_xbrl");

            // если выделена корзина
            UpdateMenuItemsState(ParamsControl.IsIntrashSelected, true, "restore_from_trash");

            // доступно когда есть данные из основного дерева
            UpdateMenuItemsState(_GroupBoxEnabled, _GroupBoxEnabled, "showpdlinked");

            // Always switched off here and turned back on later only when the current record has
            // an XBRL document.
            UpdateMenuItemsState(false, false, "show_xbrl_forprint");


            bool disabled = false;

            // Takes the active grid row when it is a data row, otherwise the binding source's
            // current item. This is null when neither is a DataRowView.
            DataRowView curRow = (UGDocs.ActiveRow != null && UGDocs.ActiveRow.IsDataRow 
                ? UGDocs.ActiveRow.ListObject : BSDocs.Current) as DataRowView;

            // Нет записей - вообще все кроме footer operations которые проверяют состояние дерева
            if (ugDocs.Rows == null || ugDocs.Rows.Count == 0) {
                // With an empty grid the row actions get false for the first flag.
                // fill_doc_test_data gets true or false for the second flag depending on InZvit.
                UpdateMenuItemsState(false, true,
                    "restore_from_trash", "edit", "del", "copy", "print", "export", "exportPDF",
                    "select_all", "deselect", "find", "send_reestr", "exportAll", "export",
                    "expandAll", "collapseAll", "add_xbrl", "sign_xbrl");
                if (Client.Globals.InZvit) {
                    UpdateMenuItemsState(false, true,
                        "fill_doc_test_data");
                }
                else {
                    UpdateMenuItemsState(false, false,
                        "fill_doc_test_data");
                }
            }
            else {
                List<DataRow> docInfoRows = this.GetDocInfoListRst<DataRow>();
                // When at most one row is selected and a drop-down is being processed, the active
                // row alone is used as the selection.
                if (docInfoRows.Count <= 1 && Client.Globals.MainWindow.InProcDropDown
                    && UGDocs.ActiveRow != null) {
                    docInfoRows = this.GetDocInfoListRst<DataRow>(new object[] { UGDocs.ActiveRow }, false);
                }
                // The binding source's current row is the last fallback, so an existing current
                // record still takes part in the read-only check.
                if (docInfoRows.Count == 0 && bsDocs.Current != null) {
                    docInfoRows.Add(((DataRowView)(bsDocs.Current)).Row);
                }

                // проверяем не содержит ли выбранные документы выключенные протоколы
                // в этом случае доступны только просмотр и таблица изменений
                foreach (DataRow dr in docInfoRows) {
                    // One read-only template row in the selection is enough to set disabled for
                    // the rest of the method.
                    if (Convert.ToInt16(dr["READONLYTMPL"]) == 1) {
                        disabled = true;
                        break;
                    }
                }

                UpdateMenuItemsState(!disabled, true,
                    "edit", "del", "copy", "print", "export", "exportPDF",
                    "select_all", "deselect", "find", "exportAll", "export",
                    "expandAll", "collapseAll", "add_xbrl", "sign_xbrl");

                // send_reestr is also set through its menu item object, which the later
                // send-status check uses too.
                UpdateMenuItemsState(!disabled, true,
                    Client.Globals.MainWindow.GetMenuItemByName("send_reestr")
                    );

                // Covers the case where at most one row and at most one cell are selected.
                if (ugDocs.Selected.Rows.Count < 2 && ugDocs.Selected.Cells.Count < 2) {
                    if (_CurPropsDoc == null) {
                        // With no document loaded, single-row actions get false for the first
                        // flag.
                        UpdateMenuItemsState(false, true, "del", "copy", "print", "exportPDF", "export");
                    } else {
                        if (curRow != null) {
                            // For Q3010001 and Q4010001 documents, a SENDSTT that parses to
                            // Success switches send_reestr off. A null or unparsable value leaves
                            // it as set above.
                            if (curRow["CHARCODE"]?.ToString() == "Q3010001" || curRow["CHARCODE"]?.ToString() == "Q4010001") {
                                object o = curRow["SENDSTT"];
                                if (o != DBNull.Value) {
                                    if (Enum.TryParse(o?.ToString(), out ZvitInterface.DocSendStt docSendStt) 
                                        && docSendStt == ZvitInterface.DocSendStt.Success) {
                                        UpdateMenuItemsState(false, true,
                                            Client.Globals.MainWindow.GetMenuItemByName("send_reestr"));
                                    }
                                }
                            }
                        }
                    }
                }

                // A non-null XBRLDOC undoes the switch-off made earlier in this method.
                if (curRow != null && !curRow.Row.IsNull("XBRLDOC")) {
                    UpdateMenuItemsState(true, true, "show_xbrl_forprint");
                }

                // Under InZvit, test data can be filled only for a loaded document with an Empty
                // send status in an editable selection.
                if (ZvitClientInterface.Client.Globals.InZvit) {
                    UpdateMenuItemsState(_CurPropsDoc != null && _CurPropsDoc.FDocSendStt == ZvitInterface.DocSendStt.Empty 
                        && !disabled, true, "fill_doc_test_data");
                }
                else {
                    UpdateMenuItemsState(false, false, "fill_doc_test_data");
                }
            }

            // Package recalculation needs the loaded document and its top card (FCardCode) both
            // still at Empty send status, and a selection with no read-only template.
            if (_CurPropsDoc != null && _CurPropsDoc.FDocSendStt == ZvitInterface.DocSendStt.Empty
                && (ZvitInterface.DocSendStt)ZvitInterface.ObjHelper.GetReps.GetDocSendStt(_CurPropsDoc.FCardCode) == ZvitInterface.DocSendStt.Empty && !disabled) {
                UpdateMenuItemsState(true, true, "recalculate_package"); //Пересчитать пакет показателями консолидации
            }
            else {
                UpdateMenuItemsState(false, true, "recalculate_package"); //Пересчитать пакет показателями консолидации
            }

            UpdateMenuItemsState(false, false, "addIFRSAuditfromPaket"); //Добавить Аудиторский отчет (МСФЗ) из пакета
            UpdateMenuItemsState(false, false, "addIFRSAktuarium"); //Добавить Актуарий
            // Auditors cannot add the extra forms for audit; everyone else gets true for the first
            // flag.
            UpdateMenuItemsState(!IsAuditor, true, "addIFRSaddforms"); //Добавить Д.формы для аудита

            if (IsAuditor) {
                UpdateMenuItemsState(false, true,
                    "add"); // Нельзя создать отчет

                Dictionary<string, ZvitInterface.RDRestrictionKind> restrictions = ZvitInterface.ObjHelper.GetCachedRolesManager.GetFormsRestriction(Client.Globals.UserID, Client.Globals.CurrentFirm);
                // An auditor with no form restrictions at all gets access. Otherwise access comes
                // only from a None restriction on Q20100 or Q20200. For example, restrictions that
                // list only Q20100 with None give access, while restrictions that list only other
                // forms do not.
                bool bAccess = !restrictions.Any();
                ZvitInterface.RDRestrictionKind kind;
                if (restrictions.TryGetValue("Q20100", out kind)) { //Аудиторский отчет (МСФЗ)
                    bAccess |= kind == ZvitInterface.RDRestrictionKind.None;
                }
                if (restrictions.TryGetValue("Q20200", out kind)) { //Аудиторское сообщение по выявлению фактов незаконных действий, нарушений и искажений
                    bAccess |= kind == ZvitInterface.RDRestrictionKind.None;
                }

                UpdateMenuItemsState(bAccess, bAccess,
                "addIFRSAuditInfo"); //Добавить ответ на запрос на информацию при аудиторской проверке
                
                // An information request can be added unless the current record is a Q3010001 or
                // Q4010001 document, or there is no current record.
                if (curRow != null && curRow["CHARCODE"]?.ToString() != "Q3010001"
                    && curRow["CHARCODE"]?.ToString() != "Q4010001") {
                    UpdateMenuItemsState(true, true, "addIFRSQueryInfoReq"); //Добавить запрос на информацию при аудиторской проверке
                } else {
                    UpdateMenuItemsState(false, true, "addIFRSQueryInfoReq"); //запрос на информацию недоступно
                }
                UpdateMenuItemsState(false, false, "addIFRSQueryInfoResp"); //Добавить ответ на запрос на информацию при аудиторской проверке запрещено
                UpdateMenuItemsState(true, true, "addIFRSAuditorCreate"); //Добавить  Аудиторское заключение (МСФЗ)
            } else {
                UpdateMenuItemsState(false, true, "addIFRSAuditInfo"); //Добавить ответ на запрос на информацию при аудиторской проверке запрещено

                UpdateMenuItemsState(false, false, "addIFRSQueryInfoReq"); //Добавить запрос на информацию при аудиторской проверке запрещено

                // For non-auditors, adding an answer needs a current Q3010001 record and at most
                // one selected row and cell.
                if (curRow != null && curRow["CHARCODE"]?.ToString() == "Q3010001"
                    && ugDocs.Selected.Rows.Count < 2 && ugDocs.Selected.Cells.Count < 2) {
                    UpdateMenuItemsState(true, true, "addIFRSQueryInfoResp"); //Добавить ответ на запрос на информацию при аудиторской проверке доступно
                } else {
                    UpdateMenuItemsState(false, true, "addIFRSQueryInfoResp"); //Добавить ответ на запрос на информацию при аудиторской проверке запрещено
                }
                UpdateMenuItemsState(false, false, "addIFRSAuditorCreate"); //Добавить  Аудиторское заключение (МСФЗ)
            }

            // Consolidated reporting items follow the _isCorp and _isCoprDeptReps flags.
            UpdateMenuItemsState(_isCorp, _isCorp, "addIFRScons"); //Добавить консолидированную отчетность на ФО
            UpdateMenuItemsState(_isCoprDeptReps, _isCoprDeptReps, "sendtomain"); //Добавить консолидированную отчетность на ГО

            bool alwaysShow = true;
            long topCardCode;
            string charCodeForMaket;
            ZvitInterface.RTFDoc.RTFDocRoute docRoute;
            ZvitInterface.MailAddrType headerMailAddrType;
            // Reads the top card, the layout char code, the route and the mail address type of the
            // current record; only the first three are used below.
            GetCurDocRecInfo(out topCardCode, out charCodeForMaket, out docRoute, out headerMailAddrType);
            // A consolidation route whose top card already has a send status gets false for the
            // first flag of check_doc and fillIFRSfromStat. Their second flag follows disabled.
            if (docRoute == ZvitInterface.RTFDoc.RTFDocRoute.Cons && (ZvitInterface.DocSendStt)ZvitInterface.ObjHelper.GetReps.GetDocSendStt(topCardCode) != ZvitInterface.DocSendStt.Empty) {
                alwaysShow = false;
            }
            UpdateMenuItemsState(alwaysShow, !disabled, "check_doc", "fillIFRSfromStat");


            // Для 2010001, 2020001, 2030001, 2010002, 2020002, 2030002, 2040001, 2010003, 2020003, 2040002, 2050001 - экспорт информации для аудита - включаем только его
            if (charCodeForMaket == "Q2010001" || charCodeForMaket == "Q2020001" || charCodeForMaket == "Q2030001"
                || charCodeForMaket == "Q2010002" || charCodeForMaket == "Q2020002" || charCodeForMaket == "Q2030002"
                || charCodeForMaket == "Q2040001" || charCodeForMaket == "Q2010003" || charCodeForMaket == "Q2020003"
                || charCodeForMaket == "Q2040002" || charCodeForMaket == "Q2050001" || charCodeForMaket == "Q2030103"
                || charCodeForMaket == "Q2030203" || charCodeForMaket == "Q2030303") {
                UpdateMenuItemsState(!disabled, true, "copy", "exportIFRSAuditInfo");
                UpdateMenuItemsState(false, true, "print", "exportPDF", 
                    "select_all", "deselect", "find", "send_reestr", "expandAll", "collapseAll",
                    "add_xbrl", "sign_xbrl");
            } else {
                UpdateMenuItemsState(false, true, "exportIFRSAuditInfo");
            }

            // Runs before the IFRS and trash passes, so items both passes name are set by them.
            // The form-create items are not named there and keep this method's result.
            UpdateIfrsFormCreateMenu();

            // Outside IFRS mode the IFRS actions and the general document actions all get false
            // for the first flag, whatever the earlier passes set.
            if (!_isIFRS) {
                UpdateMenuItemsState(false, true,
                    "sendIFRStoKO", //Отправить бухгалтеру консолидацию
                    "fillIFRSfromStat", //Ввести данные из облометаблиц 35 и 36
                    "recalculate_package", //Пересчитать пакет показателями консолидации
                    "addIFRSQueryInfoReq", //Добавить запрос на информацию при аудиторской проверке
                    "addIFRScons", //Добавить консолидированную отчетность на ФО(Добав. отчетность)
                    "addIFRSAuditInfo", //Добавить ответ на запрос на информацию при аудиторской проверке
                    "exportIFRSAuditInfo", //Добавить экспорт (ответа) информации для аудита Для проведения аудита
                    "addIFRSAuditorCreate", //Добавить  Аудиторское заключение (МСФЗ)
                    "add", "del", "copy", "print", "export", "exportPDF",
                    "send_reestr", "exportAll",
                    "add_xbrl", "sign_xbrl");
            }

            // если выделена корзина
            if (ParamsControl.IsIntrashSelected) {
                // With the trash selected, the adding, sending and export items get false for the
                // first flag. restore_from_trash was set on at the start for exactly this case.
                UpdateMenuItemsState(false, true,
                    "sendIFRStoKO", //Отправить бухгалтеру консолидацию
                    "fillIFRSfromStat", //Ввести данные из облометаблиц 35 и 36
                    "recalculate_package", //Пересчитать пакет показателями консолидации
                    "addIFRSQueryInfoReq", //Добавить запрос на информацию при аудиторской проверке
                    "addIFRScons", //Добавить консолидированную отчетность на ФО(Добав. отчетность)
                    "addIFRSAuditInfo", //Добавить ответ на запрос на информацию при аудиторской проверке
                    "exportIFRSAuditInfo", //Добавить экспорт (ответа) информации для аудита Для проведения аудита
                    "addIFRSAuditorCreate", //Добавить  Аудиторское заключение (МСФЗ)
                    "add", "copy", "send_reestr", "exportAll",
                    "add_xbrl", "sign_xbrl");
            }

            // Both flags of the HTML repair item follow disabled.
            UpdateMenuItemsState(!disabled, !disabled, "HTMLCleanAndRepair");

            _GridController.ActualizeFilterState();
        }

        /// <summary>
        /// Sets addIfrsFormCreateA and addIfrsFormCreateAK from the top-level record of a single
        /// selected row; with any other selection count both flags are false.
        /// </summary>
        private void UpdateIfrsFormCreateMenu() {
            object[] objRows = GridController.GetSelectedRows(UGDocs, false);

            bool isA = false;
            bool isAK = false;
            if ((objRows?.Count() ?? 0) == 1) {
                UltraGridRow ugr = objRows[0] as UltraGridRow;
                if (ugr != null && ugr.IsDataRow) {
                    // Walks up through parent data rows to the top-level record. If the parent is
                    // a group-by row the walk stops there, the check below fails and both items
                    // stay off.
                    for (; ugr.IsDataRow && ugr.ParentRow != null; ugr = ugr.ParentRow) {
                    }
                }
                if (ugr != null && ugr.IsDataRow) {
                    string charcode = GetCelValue(ugr.Cells, "CHARCODE")?.ToString();
                    string edrpouA = GetCelValue(ugr.Cells, "EDRPOU_A")?.ToString();
                    string edrpouAK = GetCelValue(ugr.Cells, "EDRPOU_AK")?.ToString();
                    // The form-create check runs only with a char code and at least one of
                    // EDRPOU_A or EDRPOU_AK. It sets isA and isAK through its ref parameters.
                    if (!string.IsNullOrEmpty(charcode) 
                        && (!string.IsNullOrEmpty(edrpouA) || !string.IsNullOrEmpty(edrpouAK))) {
                        ZvitInterface.ObjHelper.GetReps.CheckIfrsFormCreate(charcode, edrpouA, edrpouAK, Client.Globals.CurrentFirmEDRPOU, ref isA, ref isAK);
                    }
                }
            }
            UpdateMenuItemsState(isA, isA, "addIfrsFormCreateA");
            UpdateMenuItemsState(isAK, isAK, "addIfrsFormCreateAK");
        }
        #endregion

        #region ITabUserPopUp Members
        public override PopupEnabledResult PopUpOn(Infragistics.Win.UltraWinTree.UltraTree ctrl) {
            return PopupEnabledResult.PopUp;
        }

        /// <summary>
        /// The grid popup first refreshes the menu, so the context menu reflects the current
        /// selection; the tree and month view popups skip that.
        /// </summary>
        public override PopupEnabledResult PopUpOn(Infragistics.Win.UltraWinGrid.UltraGrid ctrl) {
            UpdateMenu();
            return PopupEnabledResult.PopUp;
        }

        public override PopupEnabledResult PopUpOn(UltraMonthViewSingle ctrl) {
            return PopupEnabledResult.PopUp;
        }
        #endregion

        #region === Events ===

        private void expandAll_Execute(ToolBase tool) {
            // Passing true expands nested child rows as well as the top level; collapseAll works
            // the same way.
            ugDocs.Rows.ExpandAll(true);
        }

        private void collapseAll_Execute(ToolBase tool) {
            ugDocs.Rows.CollapseAll(true);
        }

        private static void sbt_ToolClick(object sender, ToolClickEventArgs e) {
            // Opens the company parameters form with the common settings tab shown.
            FormCompanyParams.RunWithCommonsTabOpen(Client.Globals.MainWindow);
        }
        #endregion

        #region Public properties
        /// <summary>
        /// Возвращает запись выбраного документа
        /// </summary>
        public DataRow CurRow {
            // Null when the binding source has no current DataRowView, for example when the grid
            // is empty.
            get { return bsDocs.Current is DataRowView ? (bsDocs.Current as DataRowView).Row : null; }
        }
        #endregion Public properties
        #region Глобальные настройки

        /// <summary>
        /// настройки для прав доступа к функциям подсистемы
        /// </summary>
        public override ZvitInterface.Adm.SubSystemSettingsCollection AccessSettings {
            get {
                // The settings are loaded when none are cached or when the current firm differs
                // from the one they were loaded for.
                if (_AccessSettings == null || _IdOrg != Client.Globals.CurrentFirm) {
                    //добаляем доступные поля для фильтрации
                    ZvitInterface.IManageRolesData dt = MELVILIAEnvironment.GetObject<ZvitInterface.IManageRolesData>();
                    _AccessSettings = ZvitInterface.ObjHelper.GetManageRolesData.GetSubSystemSettings(new Dictionary<ZvitInterface.Adm.SubSystemSettingsProperty, object>
                        {
                            { ZvitInterface.Adm.SubSystemSettingsProperty.UserID, Client.Globals.UserID},
                            { ZvitInterface.Adm.SubSystemSettingsProperty.FirmID, Client.Globals.CurrentFirm},
                            { ZvitInterface.Adm.SubSystemSettingsProperty.SubSystemID, (long)ZvitInterface.SubSystems.IFRS}
                        });

                    
                    //добаляем настройки для рекомендуемых НН
                    _ = ZvitInterface.ObjHelper.GetRTFs;

                    ZvitInterface.RTFDoc.NaklOpt varNaklOpt = ZvitInterface.RTFDoc.NaklOpt.NaklOptNo;
                    if (Client.Globals.IsCurrFirmJur) {
                        varNaklOpt = varNaklOpt | ZvitInterface.RTFDoc.NaklOpt.NaklOptJur;
                    } else {
                        varNaklOpt = varNaklOpt | ZvitInterface.RTFDoc.NaklOpt.NaklOptFiz;
                    }
                    // Records the firm only after a load, so the next read reuses the cache until
                    // the firm changes.
                    _IdOrg = Client.Globals.CurrentFirm;
                }

                return _AccessSettings;
            }
            set { _AccessSettings = value; }
        }
        #endregion

        #region Настройки

        //Проблемы с сохранением фильтра и иной информации, привязанной к гриду
        protected override void LoadSettings() {
            // The refresh lock counter is raised for the whole load. It is lowered at the end even
            // when loading throws, because the catch swallows every exception.
            _LockRefresh++;

            try {
                // The column-move handler is detached so column moves made while the view loads do
                // not reach it; it is attached again below, whether or not loading threw.
                ugDocs.AfterColPosChanged -= ugDocs_AfterColPosChanged;

                _GridController.GridWithChildBand = false;
                //загружаем сохраненный вид
                _GridController.LoadView();

                //группы колонок скрываем
                {
                    HideColGroups();
                }

                // The per-firm, per-user key looks like type name, firm id, "@", user id, for
                // example firm 12 and user 5 give "UCIFRSTgrRst12@5". When no such config exists
                // the key falls back to the bare type name.
                string configKey = this.GetType().Name + Client.Globals.CurrentFirm.ToString() + "@" + _InitUser.ToString();
                if (!UserConfig.IsConfigExists(configKey))
                    configKey = this.GetType().Name;
                Dictionary<string, string> config = UserConfig.GetConfig(configKey);
                string val;

                UserConfig.GetParam(config, SETK_FILTER_OPER_PTN_SAVED, out val);
                // The partner-operation flag is only ever set to true here, and only when the
                // value reads "true" in any letter case.
                if (val != null && val.ToLower() == "true")
                    _PartnerOperFilterSaved = true;

                _FilterString = Utils.GetFilterConfigString(config);
                // A filter saved as enabled is switched on at once, and the flag is set
                // afterwards.
                if (Utils.CheckFilterEnabled(config)) {
                    filter_on_Execute(null);
                    _GridFilterEnabled = true;
                }

                // TYPENAME is hidden only when no value was saved. SaveSettings always writes "?",
                // so after the first save the column keeps whatever the loaded view says.
                UserConfig.GetParam(config, SETK_TYPE_HIDDEN, out val);
                if (string.IsNullOrEmpty(val)) {
                    if (ugDocs.DisplayLayout.Bands[0].Columns.IndexOf("TYPENAME") >= 0) {
                        ugDocs.DisplayLayout.Bands[0].Columns["TYPENAME"].Hidden = true;
                    }
                }

                // Empty columns are hidden by default when nothing was saved.
                UserConfig.GetParam(config, SETK_HIDE_EMPTY_COLUMNS, out val);
                if (string.IsNullOrEmpty(val)) {
                    _HideEmptyColumns = true;
                } else {
                    _HideEmptyColumns = Convert.ToBoolean(val);
                }

                _GridController.CreateDTController();

                UserConfig.GetParam(config, SETK_INFO_MSG_IN_PROTO, out val);
                Infragistics.Win.UltraWinToolbars.StateButtonTool info_in_check_proto_menu_item_tool = Client.Globals.MainWindow.GetStateButtonToolByName("info_in_check_proto");
                // The menu check is set only for the exact lowercase text "true", unlike the
                // case-insensitive check above.
                if (info_in_check_proto_menu_item_tool != null)
                    info_in_check_proto_menu_item_tool.Checked = (val == "true") ? true : false;


                LoadExpandConfig();
            } catch { }

            ugDocs.AfterColPosChanged += ugDocs_AfterColPosChanged;

            _LockRefresh--;
        }

        protected override void SaveSettings(bool saveView = true) {
            try {
                // Always writes to the per-firm, per-user key, so after the first save the
                // type-name fallback in LoadSettings no longer applies.
                string configKey = this.GetType().Name + Client.Globals.CurrentFirm.ToString() + "@" + _InitUser.ToString();
                Dictionary<string, string> config = UserConfig.GetConfig(configKey);
                Utils.SetFilterEnabled(config, _GridFilterEnabled);
                Utils.SetFilterConfigString(config, _FilterString);

                try {
                    // The flag is written only when true and never reset to false here, so once
                    // saved it stays set.
                    if (_PartnerOperFilterSaved)
                        UserConfig.SetParam(config, SETK_FILTER_OPER_PTN_SAVED, "true");
                } catch { }

                // Writes a non-empty marker so LoadSettings no longer hides TYPENAME by default.
                UserConfig.SetParam(config, SETK_TYPE_HIDDEN, "?");
                UserConfig.SetParam(config, SETK_HIDE_EMPTY_COLUMNS, HideEmptyColumns);

                UserConfig.SaveConfig(configKey, config);

                // The hidden state of each top-band column is taken from the data-table controller
                // and stored as the inverse of its visibility check. The map is kept only while
                // SaveView runs and is cleared afterwards. It is built even when saveView is
                // false.
                _GridController.OuterHiddenSettings = new Dictionary<string, bool>();
                foreach (UltraGridColumn c in ugDocs.DisplayLayout.Bands[0].Columns) {
                    _GridController.OuterHiddenSettings.Add(c.Key, !_GridController.CheckDTControllerVisState(c.Key));
                }

                if (saveView) {
                    _GridController.SaveView();
                }
                _GridController.OuterHiddenSettings = null;
            } catch { }
        }

        protected override bool IsUserAccessible(ZvitInterface.Adm.SettingsType st) {
            // Access to a settings type is checked against the IFRS subsystem.
            return SubSystemAccess.IsAccess(ZvitInterface.SubSystems.IFRS, st, false);
        }
        #endregion

        #region ITabUserControlFullyUpdatingCondition Members

        /// <summary>
        /// Пользовательский заголовок вкладки. Если не пустой, то перекрывает Caption
        /// </summary>
        public string CustomCaption { get { return Caption; } set { } }

        #endregion
    }
}
