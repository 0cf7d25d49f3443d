/*
 * Toolbar commands and grid event handlers for the excise document registry tab. Most commands
 * take the documents picked in the grid through GetDocInfoList, pass them to PDRstUtils,
 * NaklManager, OnlineManager or ExciseHelper, and then reload the grid with ShowDocs or
 * RefreshRst. Longer operations raise the shared _LockRefresh counter for their duration and lower
 * it in a finally block. Selection and row-activation events restart _DelayTimer, so properties
 * and menus are refreshed once after the user stops moving rather than on every change. Run finds
 * the existing tab or creates and links a new one, then refreshes it; CloseQuery saves settings
 * when the tab closes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ZvitClientInterface.Client;
using ZvitClientInterface;
using EvreTix;
using EvreTix.Doc;
using MELVILIA.Config;
using ZvitInterface;
using ZvitInterface.Adm;
using ZvitInterface.DocFlow;
using EvreTix.Excise;
using EvreTix.Nakl;
using ZvitDocFlowGUI.V2.HelperForms;
using EvreTix.Doc.DocProps;
using EvreTix.RTFDoc;
using EvreTix.RTFDoc.RTFView;
using ZvitInterface.RstCommon;
using ZvitInterface.RTFDoc;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinGrid;
using System.Linq;

namespace ZvitDocFlowGUI.Rst.V2
{
    /// <summary>
    /// Контрол для работы с реестром документов подсистемы Акцизный контроль
    /// </summary>
    public partial class UCExciseRst : UserControl, ITabUserControl, ITabUserControl2, ITabUserControl4, ITabUserControl5, ITabPropsDocEditAdapter, IConditionalFullyUpdatingTab, ITabUserControlPopupOnly, ITabUserPopUp
    {
        #region protected methods

        /// <summary>
        /// Рекурсивный метод для выбора всех строчек из группировочной строки и
        /// для обработки группировочных строчек.
        /// </summary>
        /// <param name="groupByRow">Групировочная строка, из которой берутся дочерние элементы.</param>
        /// <param name="rows">Выбранные строки.</param>
        protected void FillRowsForGroup(UltraGridGroupByRow groupByRow, ref List<UltraGridRow> rows)
        {
            // The list is passed by ref so that a null argument can be replaced by a new list that
            // the caller then sees.
            if (rows == null)
                rows = new List<UltraGridRow>();

            // Rows are walked depth first in display order. For example, a group holding subgroup
            // B with rows 1 and 2 and subgroup C with row 3 yields [1, 2, 3].
            foreach (UltraGridRow row in groupByRow.Rows)
            {
                if (row is UltraGridGroupByRow)
                {
                    // Nested group rows are never added themselves; recursion descends until it
                    // reaches data rows, so the depth matches the number of group-by levels.
                    FillRowsForGroup(row as UltraGridGroupByRow, ref rows);
                    continue;
                }

                rows.Add(row);
            }
        }

        #endregion

        #region public Members

        /// <summary>
        /// Печать подсистемы
        /// </summary>
        /// <param name="t"></param>
        public void print_Execute(ToolBase t)
        {
            // The selection is read before the lock is taken, so the list reflects the grid as the
            // user saw it.
            PDRstUtils.DocInfoList list = GetDocInfoList();
            try
            {
                // _LockRefresh is a counter, not a flag. Nested locks stack, and the finally block
                // keeps the count balanced even when printing throws.
                _LockRefresh++;
                PDRstUtils.Print(RTFDocPart.ExciseExpV3, list, AccessSettings, GetSubSystem());
            }
            finally
            {
                _LockRefresh--;
            }
        }

        public void exportPDF_Execute(ToolBase t)
        {
            PDRstUtils.DocInfoList list = GetDocInfoList();
            try
            {
                // This is the same counter-based refresh lock as in printing; it holds while the
                // PDF export runs.
                _LockRefresh++;
                PDRstUtils.ExportToPdf(list, GetSubSystem());
            }
            finally
            {
                _LockRefresh--;
            }
        }

        public void print_rst_Execute(ToolBase tool)
        {
            // Prints the grid itself, not the individual documents.
            PDRstUtils.print_doc_Execute(ugDocs);
        }

        public void groupby_action_Execute(ToolBase tool)
        {
            // The tool is read as a toggle; its Checked state decides whether the group-by box is
            // shown.
            var stateBtn = tool as StateButtonTool;
            _GroupBoxEnabled = stateBtn.Checked;
            ugDocs.DisplayLayout.GroupByBox.Hidden = !_GroupBoxEnabled;
            // Grouping and the linked-documents display are mutually exclusive. The linked option
            // is unchecked here and, below, disabled while grouping is on.
            StateButtonTool groupBySubTotals = Client.Globals.MainWindow.GetMenuItemByName("showpdlinked") as StateButtonTool;
            if (groupBySubTotals != null)
                groupBySubTotals.Checked = false;

            if (!_GroupBoxEnabled)
            {
                var band = ugDocs.DisplayLayout.Bands[0];
                // Setting SortIndicator to None removes the column from SortedColumns, so the
                // collection shrinks until the loop ends. Grouped columns sit in the same
                // collection, so turning grouping off also clears every existing grouping and
                // sort.
                while (band.SortedColumns.Count > 0)
                    band.SortedColumns[0].SortIndicator = SortIndicator.None;
            }

            if (_GroupBoxEnabled)
            {
                if (groupBySubTotals != null)
                    groupBySubTotals.SharedProps.Enabled = false;
            }
            else
            {
                if (groupBySubTotals != null)
                    groupBySubTotals.SharedProps.Enabled = true;
            }
        }

        /// <summary>
        ///  Експорт документів
        /// </summary>
        /// <param name="tool"></param>
        public void export_Execute(ToolBase tool)
        {
            // If the user lacks the excise export right, nothing happens.
            if (!IsUserAccessible(SettingsType.ExportDeclarationsExcise))
                return;

            PDRstUtils.Export(GetSubSystem(), GetDocInfoList());

            // The grid is reloaded because export may change document state. The cursor is then
            // reset to default.
            ShowDocs();
            Cursor = Cursors.Default;
        }

        public void exportERANKvt_Execute(ToolBase tb)
        {
            // Unlike most commands, this one works on every row currently in the grid, not on the
            // selection. Group rows are expanded into their data rows.
            if (ugDocs.Rows == null)
                return;

            var rows = new List<UltraGridRow>();
            foreach (UltraGridRow row in ugDocs.Rows)
            {
                if (row is UltraGridGroupByRow)
                    FillRowsForGroup(row as UltraGridGroupByRow, ref rows);
                else
                    rows.Add(row);
            }
            if (rows.Count == 0)
                return;

            var listExpInfo = new List<PDRstUtils.ExpDocInfo>();
            for (int i = 0; i < rows.Count; i++)
            {
                DataRow drDoc = (rows[i].ListObject as DataRowView).Row;
                // Rows without a document type, number or date are skipped silently. CODE is not
                // checked and is converted directly.
                if (!drDoc.IsNull("SDOCTYPE_E") && !drDoc.IsNull("DOCNUM") && !drDoc.IsNull("DOCDATE"))
                {
                    listExpInfo.Add(new PDRstUtils.ExpDocInfo(Convert.ToInt64(drDoc["CODE"]), Convert.ToInt16(drDoc["SDOCTYPE_E"]),
                        drDoc["DOCNUM"].ToString(), Convert.ToDateTime(drDoc["DOCDATE"])));
                }
            }

            PDRstUtils.exportKVTToRTF(listExpInfo);
        }

        public void exportERANData_Execute(ToolBase tool)
        {
            // The dialog is disposed as soon as it closes.
            using (var form = new FormExportERAN(GalsaRixTypes.Nakl))
                form.ShowDialog();
        }

        public void sendERANQuery_Execute(ToolBase tool)
        {
            CheckNaklType queryType = CheckNaklType.Check1DF;
            bool checkERES;
            // A false result means the user cancelled the selection form. On success the form sets
            // the query type and whether an ERES check is also requested.
            if (!FormSelectTypeCheckNakl.CallFormSelectTypeCheckNakl(GalsaRixTypes.Nakl, ref queryType, out checkERES))
                return;

            PDRstUtils.DocInfoList listInfo;
            // Only the CheckSelected type uses the grid selection. Every other type collects all
            // data rows from ugDocs.Rows.All and skips group-by rows.
            if (queryType == CheckNaklType.CheckSelected)
            {
                listInfo = GetDocInfoList();
            }
            else
            {
                listInfo = new PDRstUtils.DocInfoList();
                var buff = ugDocs.Rows.All;
                foreach (UltraGridRow buffRow in buff)
                {
                    if (buffRow.IsDataRow)
                        listInfo.Add(PDRstUtils.GetDocInfo((buffRow.ListObject as DataRowView).Row));
                }
            }

            ExciseHelper.SendERANQuery(listInfo, checkERES, false);
        }

        /// <summary>
        /// загрузка шифрованного файла с нажатой кнопкой Проведено
        /// </summary>
        public void save_crypt_doc_Execute(ToolBase tool)
        {
            // If the grid has no current row, nothing is done.
            if (bsDocs.Current == null)
                return;

            long? cardCode = null;
            PDRstUtils.DocInfoList naklList = GetDocInfoList();

            if (naklList == null || naklList.Count == 0)
                return;

            try
            {
                _LockRefresh++;

                List<long> naklIdList = new List<long>();
                List<BlockedDocInfo> blockInfo = new List<BlockedDocInfo>();

                foreach (PDRstUtils.DocInfo naklInfo in naklList)
                {
                    // Documents that fail the check are not processed. Blocking reasons are
                    // collected into blockInfo and shown together in one message afterwards.
                    if (CanProcessCryptAndSaveAction(naklInfo, ref blockInfo))
                    {
                        cardCode = naklInfo.CardCode;
                        naklIdList.Add((long)cardCode);
                    }
                }

                PDRstUtils.ShowBlockingListMsg("Send", blockInfo);

                // The save is called only when at least one document passed the check.
                if (naklIdList.Count > 0)
                    NaklManager.SaveCryptNaklAction(NaklManager.GetNaklMainTableList(naklIdList));
            }
            finally
            {
                _LockRefresh--;
            }

            ShowDocs();
            // Afterwards the grid is reloaded and the menu visibility is refreshed for the
            // import1DF item.
            RTFDocMenus.UpdateMenuStatusVisible(false, new string[] { "import1DF" });
        }

        protected virtual bool CanProcessCryptAndSaveAction(PDRstUtils.DocInfo docInfo, ref List<BlockedDocInfo> blockedList)
        {
            // A document passes only if all three steps hold. It must be an invoice-type document.
            // Its Route must be 2 or its processing speciality must be Advanced or Basic. It must
            // not be blocked for "Send". Blocking is checked with showMsg false so that the caller
            // can report all blocked documents at once.
            bool isAccessAction = PDRstUtils.IsNaklDoc(docInfo.SDocType);
            if (isAccessAction)
                isAccessAction = (docInfo.Route == 2) || (docInfo.NaklProcSpec == NaklProcSpeciality.Advanced) || (docInfo.NaklProcSpec == NaklProcSpeciality.Basic);

            if (isAccessAction)
                isAccessAction = !CheckForBlocking(docInfo, "Send", ref blockedList, false);

            // A further exclusion applies when merged registry restrictions are on. A document
            // that belongs to a different firm than the current one and has the ReceivedInDoc send
            // status is refused even if every earlier step passed.
            if (isAccessAction && docInfo.IdOrg != Client.Globals.CurrentFirmResolved && docInfo.SendStt == (int)DocSendStatus.ReceivedInDoc &&
                Client.Globals.MergedRstRestrictions)
            {
                isAccessAction = false;
            }

            return isAccessAction;
        }

        public virtual bool CheckForBlocking(PDRstUtils.DocInfo docInfo, string actionName, ref List<BlockedDocInfo> blockedList, bool showMsg)
        {
            // This is virtual, so derived registries can change how blocking is decided. The base
            // version delegates to PDRstUtils using the document's card code, number and name.
            return PDRstUtils.CheckForBlocking(docInfo.CardCode, docInfo.DocNum, docInfo.DocName, actionName, ref blockedList, showMsg);
        }

        /// <summary>
        /// Метод, вызывающийся при клике по кнопке "Перевірити документ"
        /// </summary>
        /// <param name="tool"></param>
        private void check_doc_Execute(ToolBase tool)
        {
            if (!IsUserAccessible(SettingsType.Check))
                return;

            // Error details are added to the check protocol only when the info_in_check_proto
            // toggle exists and is checked. The check uses the year from the parameter panel.
            StateButtonTool checkErrors = Client.Globals.MainWindow.GetStateButtonToolByName("info_in_check_proto");
            PDRstUtils.check_doc_Execute(GetDocInfoList(), ParamsControl.GetYear(), checkErrors != null && checkErrors.Checked);
            ShowDocs();
        }

        /// <summary>
        /// Метод, вызывающийся при клике по кнопке "Обновить извещение"
        /// </summary>
        /// <param name="tool"></param>
        private void refresh_sysfld_Execute(ToolBase tool)
        {
            PDRstUtils.refresh_sysfld_Execute(GetDocInfoList());
        }

        /// <summary>
        /// Метод, вызывающийся при клике по кнопке "Перерассчитать документы"
        /// </summary>
        /// <param name="tool"></param>
        private void recalc_doc_Execute(ToolBase tool)
        {
            // A confirmation is shown once recalculation returns, and then the registry is
            // refreshed.
            PDRstUtils.recalc_doc_Execute(GetDocInfoList());
            MsgBox.Show("Перерахунок документів виконано");
            RefreshRst(false);
        }

        /// <summary>
        /// Обновить реестр данных.
        /// </summary>
        /// <param name="tool"></param>
        public void refresh_Execute(ToolBase tool)
        {
            RefreshRst(false);
        }

        public void sent_document_to_site_Execute(ToolBase tool)
        {
            List<long> naklIdList = new List<long>();
            
            PDRstUtils.DocInfoList naklList = GetDocInfoList();

            if (naklList == null || naklList.Count == 0)
                return;

            foreach (PDRstUtils.DocInfo naklInfo in naklList)
            {
                // Each selected document is sent by its card code.
                naklIdList.Add((long)naklInfo.CardCode);
            }

            OnlineManager.SendDocuments(naklIdList);
        }

        public void get_document_from_site_Execute(ToolBase tool)
        {
            // Access is checked against the invoice subsystem's Update right, not the excise
            // subsystem.
            if (!SubSystemAccess.IsAccess(SubSystems.Nakl, SettingsType.Update, true))
                return;

            // The whole main view is refreshed only when the download reports success.
            if (OnlineManager.GetServerDocuments(OnlineRstPart.Nakl, this))
                Client.Globals.MainWindow.RefreshView(true);
        }

        #endregion

        #region privates

        /// <summary>
        /// Выделяет красным цветом возвращенные документы
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ugDocs_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            // Group-by rows have no underlying DataRow and are left as they are.
            if (!e.Row.IsDataRow) return;
            DataRow dr = (e.Row.ListObject as DataRowView).Row;
            if (!dr.IsNull("STATUS") && Convert.ToInt16(dr["STATUS"]) == 3)
                e.Row.Appearance.ForeColor = Color.Red;
            else
            {
                // Rows are initialized again when their data changes, so a row that stops matching
                // must lose the red it was given earlier. Colours other than red are left
                // untouched.
                if (e.Row.Appearance.ForeColor == Color.Red)
                    e.Row.Appearance.ForeColor = Color.Black;
            }
        }

        private void ugDocs_AfterSelectChange(object sender, AfterSelectChangeEventArgs e)
        {
            // Only cell selection restarts the timer, and only while no document properties panel
            // is open.
            if (e.Type == typeof(UltraGridCell) && (_CurPropsDoc == null))
            {
                // Turning the timer off and on restarts its interval. Rapid changes therefore lead
                // to a single tick after the last one.
                _DelayTimer.Enabled = false;
                _DelayTimer.Enabled = true;
            }
        }

        private void ugDocs_AfterRowActivate(object sender, EventArgs e)
        {
            // The flag skips exactly one activation: it is cleared here, and the next activation
            // restarts the timer again.
            if (_MenuUpdatedImmediately)
            {
                _MenuUpdatedImmediately = false;
                return;
            }
            _DelayTimer.Enabled = false;
            _DelayTimer.Enabled = true;
        }

        /// <summary>
        /// Обновляет свойства и меню при смене строки
        /// </summary>
        private void ReloadRowDetails()
        {
            ReloadProps();
            UpdateMenu();
        }

        /// <summary>
        /// Обновляет свойства при смене строки
        /// </summary>
        private void ReloadProps()
        {
            UpdatePropsPanel();
            // The row is remembered after the panel update, so that code can compare it with the
            // next current row.
            if (bsDocs.Current != null)
                _PrevRow = (bsDocs.Current as DataRowView).Row;
        }

        private IDFDocParams DFDocParams
        {
            get
            {
                // The service is looked up from the environment on every access. The result is
                // null if the provider does not return an IDFDocParams.
                return MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IDFDocParams)) as IDFDocParams;
            }
        }

        private void ParamsControl_ParamsAccepted()
        {
            // Accepted parameters take effect immediately and are saved after the grid has been
            // reloaded.
            ShowDocs();
            ParamsControl.SaveSettings();
        }
        #endregion

        #region ITabUserControl Members

        /// <summary>
        /// Открыть реестр
        /// </summary>
        public static void Run()
        {
            UCExciseRst tabEventsUC = null;
            // The tab is a single instance. An existing UCExciseRst among the main window's tabs
            // is reused before a new one is created.
            foreach (UserControl uc in Client.Globals.MainWindow.TabUserControls)
            {
                tabEventsUC = uc as UCExciseRst;
                if (tabEventsUC != null)
                    break;
            }

            var waitForm = Client.Globals.MainWindow.ShowWait("Зачекайте...");
            try
            {
                if (tabEventsUC == null)
                {
                    tabEventsUC = new UCExciseRst();
                    Client.Globals.MainWindow.LinkControl(tabEventsUC);
                }

                Client.Globals.MainWindow.ActivateControl(tabEventsUC);
                Client.Globals.MainWindow.ApplySubSysSubColor(SubSystems.Excise, tabEventsUC);

                // Pending window messages are processed so that the activated tab and wait form
                // are drawn before the refresh.
                Application.DoEvents();

                // The refresh runs through Invoke on the control's thread with the argument false,
                // the same argument the refresh command uses.
                tabEventsUC.Invoke(new InvokeDelegate(tabEventsUC.RefreshRst), new object[1] { false });
            }
            finally
            {
                // The wait form is hidden even if creation or refresh throws.
                Client.Globals.MainWindow.HideWait(waitForm);
            }
        }

        public bool CloseQuery()
        {
            // удалить панель 
            SetCurPropsDoc(0);
            // Сохранение параметров
            ParamsControl.SaveSettings();
            // This always returns true, so closing is never vetoed. The closed flag is set after
            // all settings are saved.
            SaveSettings();
            _RstClosed = true;

            return true;
        }

        #endregion

        #region ITabUserControl Members

        public string Caption
        {
            get
            {
                return "Реєстр акцизних документів (пальне)";
            }
            // Assignments are ignored; the caption is fixed.
            set
            {
            }
        }

        public void RefreshView()
        {
            // The grid receives selection only on the first display.
            if (_FirstShow)
            {
                _FirstShow = false;
                ugDocs.Select();
            }
            RefreshCurRecord(true);

            // In 1C client interop mode, when the 1C interface is available, updating is flagged
            // as delayed before the conditional reload.
            if (Client.Globals.InteropMode == PrgInteropMode._1CClient && Client.Globals.MainWindow.Interop1C.Available)
                _DelayUpdating = true;
            ReloadDocsIfNeeded();

            // After the reload the active row is scrolled back into view, and focus returns to the
            // grid.
            if (ugDocs.ActiveRow != null)
                ugDocs.ActiveRowScrollRegion.ScrollRowIntoView(ugDocs.ActiveRow);

            ugDocs.Focus();
        }

        #endregion
    }
}
