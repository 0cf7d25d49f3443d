/*
 * Implements the toolbar commands and grid event handlers of the excise alcohol register tab. Most
 * commands build a document list from the grid with GetDocInfoList, hand it to PDRstUtils,
 * NaklManager, OnlineManager or ExciseHelper, and then reload the grid with ShowDocs or
 * RefreshRst. Print, PDF export and crypt-save raise the _LockRefresh counter and lower it in
 * finally, so the counter returns to its prior value even when the call throws. Row activation and
 * cell selection restart _DelayTimer instead of reloading at once, and ReloadRowDetails refreshes
 * the properties panel and then the menu. Run reuses or creates the tab and loads it, and
 * CloseQuery saves settings before the tab closes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using ZvitClientInterface;
using ZvitDocFlowGUI.V2.HelperForms;
using EvreTix;
using EvreTix.Doc;
using EvreTix.Doc.DocProps;
using EvreTix.Excise;
using EvreTix.Nakl;
using EvreTix.RTFDoc;
using EvreTix.RTFDoc.RTFView;
using ZvitInterface;
using ZvitInterface.Adm;
using ZvitInterface.DocFlow;
using ZvitInterface.RstCommon;
using ZvitInterface.RTFDoc;
using MELVILIA.Config;

namespace ZvitDocFlowGUI.Rst.V2
{
    public partial class UCExciseAlcoRst : UserControl
    {
        /// <summary>
        /// Walks a group-by row recursively, going into nested group rows and adding only non-group
        /// rows, depth-first in grid order. A null list is created on the first call, and ref
        /// passes that new list back to the caller. Example: group A holding subgroup B (rows 1, 2)
        /// and then row 3 yields [1, 2, 3].
        /// </summary>
        protected void FillRowsForGroup(UltraGridGroupByRow groupByRow, ref List<UltraGridRow> rows)
        {
            if (rows == null)
            {
                rows = new List<UltraGridRow>();
            }

            foreach (UltraGridRow row in groupByRow.Rows)
            {
                if (row is UltraGridGroupByRow) FillRowsForGroup(row as UltraGridGroupByRow, ref rows);
                else rows.Add(row);
            }
        }

        public void print_Execute(ToolBase t)
        {
            PDRstUtils.DocInfoList docInfoList = GetDocInfoList();
            // The counter goes up before printing and comes down in finally, so an exception from
            // Print still restores it.
            _LockRefresh++;
            try
            {
                PDRstUtils.Print(RTFDocPart.RST_REP_MAIN, docInfoList, AccessSettings, GetSubSystem());
            }
            finally
            {
                _LockRefresh--;
            }
        }

        public void exportPDF_Execute(ToolBase t)
        {
            PDRstUtils.DocInfoList docInfoList = GetDocInfoList();
            _LockRefresh++;
            try
            {
                PDRstUtils.ExportToPdf(docInfoList, GetSubSystem());
            }
            finally
            {
                _LockRefresh--;
            }
        }

        public void print_rst_Execute(ToolBase tool)
        {
            // Prints straight from the grid control, not from the document list used by
            // print_Execute.
            PDRstUtils.print_doc_Execute(ugDocs);
        }

        public void groupby_action_Execute(ToolBase tool)
        {
            StateButtonTool stateButtonTool = tool as StateButtonTool;
            // The toggle's checked state decides whether the group-by box is shown.
            _GroupBoxEnabled = stateButtonTool.Checked;
            ugDocs.DisplayLayout.GroupByBox.Hidden = !_GroupBoxEnabled;

            // The showpdlinked toggle is unchecked whether grouping is switched on or off. The
            // tool may not exist, hence the null checks.
            StateButtonTool showpdlinkedTool = Client.Globals.MainWindow.GetMenuItemByName("showpdlinked") as StateButtonTool;
            if (showpdlinkedTool != null) showpdlinkedTool.Checked = false;

            if (!_GroupBoxEnabled)
            {
                UltraGridBand ugBand = ugDocs.DisplayLayout.Bands[0];
                // Each pass clears the first sorted column. The loop relies on that clearing
                // removing the column from SortedColumns, so the count falls until none remain.
                while (ugBand.SortedColumns.Count > 0)
                {
                    ugBand.SortedColumns[0].SortIndicator = SortIndicator.None; // убираем все стрелочки сортировки
                }
            }

            // While grouping is on, the showpdlinked toggle is disabled. Turning grouping off
            // enables it again.
            if (_GroupBoxEnabled)
            {
                if (showpdlinkedTool != null) showpdlinkedTool.SharedProps.Enabled = false;
            }
            else
            {
                if (showpdlinkedTool != null) showpdlinkedTool.SharedProps.Enabled = true;
            }
        }

        public void export_Execute(ToolBase tool)
        {
            // Returns without any message of its own when the user lacks the export utility right.
            if (!IsUserAccessible(SettingsType.UtilityExportDocs))
                return;

            PDRstUtils.Export(this.GetSubSystem(), this.GetDocInfoList());

            ShowDocs();

            this.Cursor = Cursors.Default;
        }

        public void exportERANKvt_Execute(ToolBase tb)
        {
            // Works on every document row in the grid, not only the selection, and an empty grid
            // exits at once.
            var rows = this.ugDocs.Rows;
            if (rows == null || rows.Count == 0)
            {
                return;
            }

            List<PDRstUtils.ExpDocInfo> expDocInfos = new List<PDRstUtils.ExpDocInfo>();

            // Group-by rows are flattened into their data rows, in grid order.
            // ListObject is then cast to DataRowView without a check.
            List<UltraGridRow> dataRows = new List<UltraGridRow>();
            foreach (UltraGridRow r in rows)
            {
                if (r is UltraGridGroupByRow) FillRowsForGroup(r as UltraGridGroupByRow, ref dataRows);
                else dataRows.Add(r);
            }

            for (var i = 0; i < dataRows.Count; i++)
            {
                DataRow row = ((DataRowView)dataRows[i].ListObject).Row;
                // Rows missing any of type, number or date are skipped without notice, so the
                // receipt list can be shorter than the grid.
                if (!row.IsNull("SDOCTYPE_E") && !row.IsNull("DOCNUM") && !row.IsNull("DOCDATE"))
                {
                    expDocInfos.Add(new PDRstUtils.ExpDocInfo(Convert.ToInt64(row["CODE"]), Convert.ToInt16(row["SDOCTYPE_E"]),
                        row["DOCNUM"].ToString(), Convert.ToDateTime(row["DOCDATE"])));
                }
            }

            PDRstUtils.exportKVTToRTF(expDocInfos);
        }

        public void exportERANData_Execute(ToolBase tool)
        {
            // The dialog is disposed by using once it closes, and its result is not read.
            using (FormExportERAN formExportERAN = new FormExportERAN(GalsaRixTypes.RST_REG_SPIRTS_E))
                formExportERAN.ShowDialog();
        }

        public void sendERANQuery_Execute(ToolBase tool)
        {
            // naklType starts as the from-list option and is passed by ref so the form can change
            // it. A false return stops the command before anything is sent.
            CheckNaklType naklType = CheckNaklType.CheckNaklerFromList;
            bool setBlockAfterDocsAccepted;
            if (!FormSelectTypeCheckNakl.CallFormSelectTypeCheckNakl(GalsaRixTypes.RST_REG_SPIRTS_E, ref naklType, out setBlockAfterDocsAccepted))
            {
                return;
            }

            PDRstUtils.DocInfoList docInfoList;
            // From-register mode sends the selected documents. Any other mode sends every grid row
            // that is a data row, skipping group rows.
            if (naklType == CheckNaklType.CheckNaklerFromRst)
            {
                docInfoList = this.GetDocInfoList();
            }
            else
            {
                docInfoList = new PDRstUtils.DocInfoList();
                foreach (UltraGridRow row in this.ugDocs.Rows.All)
                {
                    if (row.IsDataRow) docInfoList.Add(PDRstUtils.GetDocInfo((row.ListObject as DataRowView).Row));
                }
            }

            ExciseHelper.SendERANQuery(docInfoList, setBlockAfterDocsAccepted, true);
        }

        public void save_crypt_doc_Execute(ToolBase tool)
        {
            // Needs both a current row in the binding source and a non-empty document list before
            // doing anything.
            if (this.bsDocs.Current == null)
            {
                return;
            }

            long? id = null;

            PDRstUtils.DocInfoList docInfoList = GetDocInfoList();
            if (docInfoList == null || docInfoList.Count == 0)
            {
                return;
            }

            try
            {
                _LockRefresh++;

                List<long> docCodes = new List<long>();

                List<BlockedDocInfo> blockedList = new List<BlockedDocInfo>();
                foreach (PDRstUtils.DocInfo docInfo in docInfoList)
                {
                    // Each document that passes CanProcessCryptAndSaveAction adds its card code,
                    // and blocked ones are collected into blockedList along the way.
                    if (CanProcessCryptAndSaveAction(docInfo, ref blockedList))
                    {
                        id = docInfo.CardCode;
                        docCodes.Add(id.Value);
                    }
                }

                // Called once after the loop with every blocked document gathered, instead of
                // reporting each one as it is met.
                PDRstUtils.ShowBlockingListMsg("Send", blockedList);

                if (docCodes.Count > 0)
                {
                    // Saving runs only when at least one document passed. The main table rows for
                    // all codes are loaded in one call and saved together.
                    NaklMainTableList dt = NaklManager.GetNaklMainTableList(docCodes);
                    NaklManager.SaveCryptNaklAction(dt);
                }
            }
            finally
            {
                _LockRefresh--;
            }

            // The grid reload runs after the counter has been lowered again.
            ShowDocs();
            RTFDocMenus.UpdateMenuStatusVisible(false, "import1DF");
        }

        protected virtual bool CanProcessCryptAndSaveAction(PDRstUtils.DocInfo docInfo, ref List<BlockedDocInfo> blockedList)
        {
            // A document qualifies only if it is an invoice type, has Route 2 or one of the two
            // alcohol adjustment specialities, is not blocked for Send, and, under merged-register
            // restrictions, belongs to the current firm or has a nonzero SendStt. The tests run in
            // that order and stop at the first failure. So a Route 1 document with another
            // speciality is rejected without CheckForBlocking ever adding it to blockedList.
            bool canProcess = PDRstUtils.IsNaklDoc(docInfo.SDocType);
            if (canProcess)
            {
                canProcess = docInfo.Route == 2 || docInfo.NaklProcSpec == NaklProcSpeciality.AlcoGoodsExchangAjst || docInfo.NaklProcSpec == NaklProcSpeciality.AlcoGoodsChangeAjst;
            }

            if (canProcess)
            {
                // showMsg is false, so blocked documents produce no message here and are reported
                // later from blockedList.
                canProcess = !CheckForBlocking(docInfo, "Send", ref blockedList, false);
            }

            if (canProcess && docInfo.IdOrg != Client.Globals.CurrentFirmResolved && docInfo.SendStt == 0 && Client.Globals.MergedRstRestrictions)
                canProcess = false;

            return canProcess;
        }

        public virtual bool CheckForBlocking(PDRstUtils.DocInfo docInfo, string actionName, ref List<BlockedDocInfo> blockedList, bool showMsg)
        {
            // Virtual so that derived registers can replace the blocking rule, while the default
            // defers to PDRstUtils with the document's code, number and name.
            return PDRstUtils.CheckForBlocking(docInfo.CardCode, docInfo.DocNum, docInfo.DocName, actionName, ref blockedList, showMsg);
        }

        void check_doc_Execute(ToolBase tool)
        {
            if (!IsUserAccessible(SettingsType.UtilityCheckDocs))
                return;

            // This toggle picks the check protocol mode, and a missing tool counts as unchecked.
            StateButtonTool info_or_log = Client.Globals.MainWindow.GetStateButtonToolByName("info_in_check_proto");

            PDRstUtils.check_doc_Execute(GetDocInfoList(), ParamsControl.GetYear(), info_or_log != null && info_or_log.Checked);

            ShowDocs();
        }

        void refresh_sysfld_Execute(ToolBase tool)
        {
            PDRstUtils.refresh_sysfld_Execute(GetDocInfoList());
        }

        void recalc_doc_Execute(ToolBase tool)
        {
            PDRstUtils.recalc_doc_Execute(GetDocInfoList());
            // The message is shown after recalculation and before the register reloads.
            MsgBox.Show("Перерахунок документів виконано");

            RefreshRst(false);
        }

        public void refresh_Execute(ToolBase tool)
        {
            RefreshRst(false);
        }

        public void sent_document_to_site_Execute(ToolBase tool)
        {
            List<long> docCodes = new List<long>();

            PDRstUtils.DocInfoList docInfoList = GetDocInfoList();
            if (docInfoList == null || docInfoList.Count == 0)
            {
                return;
            }

            foreach (PDRstUtils.DocInfo docInfo in docInfoList)
            {
                docCodes.Add(docInfo.CardCode);
            }

            OnlineManager.SendDocuments(docCodes);
        }

        public void get_document_from_site_Execute(ToolBase tool)
        {
            // The main window refreshes only when GetServerDocuments returns true.
            if (!SubSystemAccess.IsAccess(SubSystems.Excise, SettingsType.UtilityExportDocs, true))
                return;

            if (OnlineManager.GetServerDocuments(OnlineRstPart.Alco, this))
            {
                Client.Globals.MainWindow.RefreshView(true);
            }
        }

        private void ugDocs_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            // Group-by rows have no data row behind them and are left unstyled.
            if (!e.Row.IsDataRow)
                return;

            DataRow row = (e.Row.ListObject as DataRowView).Row;

            // STATUS 3 turns the row red. Any other status, including null, turns a red row back
            // to black, because InitializeRow fires again for a row that is reinitialized and
            // would otherwise keep a red it no longer has. Other fore colours are left alone.
            if (!row.IsNull("STATUS") && Convert.ToInt16(row["STATUS"]) == 3)
            {
                e.Row.Appearance.ForeColor = System.Drawing.Color.Red;
            }
            else if (e.Row.Appearance.ForeColor == System.Drawing.Color.Red)
            {
                e.Row.Appearance.ForeColor = System.Drawing.Color.Black;
            }
        }

        private void ugDocs_AfterSelectChange(object sender, AfterSelectChangeEventArgs e)
        {
            // Only cell selection restarts the timer, and only while _CurPropsDoc is null. Turning
            // Enabled off and then on restarts the timer's interval, so quick successive changes
            // lead to a single tick.
            if (e.Type == typeof(UltraGridCell) && _CurPropsDoc == null)
            {
                _DelayTimer.Enabled = false;
                _DelayTimer.Enabled = true;
            }
        }

        private void ugDocs_AfterRowActivate(object sender, EventArgs e)
        {
            // The flag skips exactly one activation: when it is set, this activation is ignored
            // and the flag is cleared.
            if (_MenuUpdatedImmediately)
            {
                _MenuUpdatedImmediately = false;
                return;
            }

            _DelayTimer.Enabled = false;
            _DelayTimer.Enabled = true;
        }

        private void ReloadRowDetails()
        {
            ReloadProps();
            UpdateMenu();
        }

        private void ReloadProps()
        {
            // _PrevRow records the row just shown and stays unchanged when nothing is current.
            UpdatePropsPanel();

            if (bsDocs.Current != null)
            {
                _PrevRow = (bsDocs.Current as DataRowView).Row;
            }
        }

        private IDFDocParams DFDocParams
        {
            // Looked up from the environment provider on every access. It is null when the
            // returned object does not implement IDFDocParams.
            get { return MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IDFDocParams)) as IDFDocParams; }
        }

        private void ParamsControl_ParamsAccepted()
        {
            // Documents are reloaded with the accepted parameters before those parameters are
            // saved.
            ShowDocs();
            ParamsControl.SaveSettings();
        }

        public static void Run()
        {
            // The first open tab of this type is reused. Only when none exists is a new one
            // created and linked into the main window.
            UCExciseAlcoRst ucAlcoWriteOffRst = null;
            foreach (UserControl uc in Client.Globals.MainWindow.TabUserControls)
            {
                ucAlcoWriteOffRst = uc as UCExciseAlcoRst;
                if (ucAlcoWriteOffRst != null)
                    break;
            }

            object waitID = Client.Globals.MainWindow.ShowWait("Зачекайте...");
            try
            {
                if (ucAlcoWriteOffRst == null)
                {
                    ucAlcoWriteOffRst = new UCExciseAlcoRst();
                    Client.Globals.MainWindow.LinkControl(ucAlcoWriteOffRst);
                }

                Client.Globals.MainWindow.ActivateControl(ucAlcoWriteOffRst);
                Client.Globals.MainWindow.ApplySubSysSubColor(SubSystems.ExciseSpirits, ucAlcoWriteOffRst);
                // DoEvents lets pending window messages run first. Invoke then calls
                // RefreshRst(false) on the control's thread and waits for it while the wait
                // indicator is still shown.
                Application.DoEvents();
                ucAlcoWriteOffRst.Invoke(new InvokeDelegate(ucAlcoWriteOffRst.RefreshRst), false);
            }
            finally
            {
                Client.Globals.MainWindow.HideWait(waitID);
            }
        }

        /// <summary>
        /// Запрос закрытия вкладки
        /// </summary>
        /// <returns>True - вкладку можно закрыть, False - нельзя</returns>
        public bool CloseQuery()
        {
            // Closing is never refused. Parameter and grid settings are saved on the way out, and
            // _RstClosed records that the tab was closed.
            SetCurPropsDoc(0);
            ParamsControl.SaveSettings();
            SaveSettings();
            _RstClosed = true;
            return true;
        }

        public string Caption
        {
            get { return "Реєстр акцизних документів (спирт етиловий)"; }
            // The setter ignores its value, so the caption is fixed.
            set { }
        }

        public void RefreshView()
        {
            // The grid is selected only on the first showing.
            if (_FirstShow)
            {
                _FirstShow = false;
                ugDocs.Select();
            }

            RefreshCurRecord(true);

            // _DelayUpdating is set only in normal execution with Interop1C available, before
            // ReloadDocsIfNeeded runs.
            if (Client.Globals.InteropMode == PrgInteropMode.NormalExec
                && Client.Globals.MainWindow.Interop1C.Available)
            {
                _DelayUpdating = true;
            }

            ReloadDocsIfNeeded();

            // Keeps the active row visible after a possible reload.
            if (ugDocs.ActiveRow != null)
                ugDocs.ActiveRowScrollRegion.ScrollRowIntoView(ugDocs.ActiveRow);

            ugDocs.Focus();
        }
    }
}
