/*
 * Toolbar command handlers and grid event overrides for a tab that lists documents in a grid. Most
 * command methods collect documents with GetDocInfoList, or read grid rows directly, and pass them
 * to PDRstUtils, DocManager or NaklManager helpers. Many then call ShowDocs to reload the list.
 * Long operations raise the shared _LockRefresh counter and lower it in a finally block. The grid
 * overrides keep GRPID as the leading sort key in linked group view and colour rows by status. Run
 * finds or creates the single tab instance and refreshes it, and CloseQuery saves settings and
 * restores the toolbar draw filter.
 */
#region using

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.Utils;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTree;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using ZvitInterface.Adm;
using ZvitInterface.DocFlow;
using ZvitInterface.RTFDoc;
using ZvitData.V2;
using ZvitDocFlowGUI.V2.HelperForms;
using EvreTix;
using EvreTix.Doc;
using EvreTix.Doc.DocProps;
using EvreTix.Nakl;
using EvreTix.RTFDoc;
using EvreTix.RTFDoc.RTFView;
using ZvitInterface;
using ZvitInterface.RstCommon;
using ZvitShared;
using Control = System.Windows.Forms.Control;
using DataRow = System.Data.DataRow;
using DataRowView = System.Data.DataRowView;
using Globals = ZvitClientInterface.Client.Globals;
using MethodInvoker = System.Windows.Forms.MethodInvoker;
using MouseButtons = System.Windows.Forms.MouseButtons;
using TabControl = Infragistics.Win.UltraWinTabControl.UltraTabControl;
using TabPage = Infragistics.Win.UltraWinTabControl.UltraTab;

#endregion

namespace ZvitDocFlowGUI.Rst.V2
{
    /// <summary>
    /// Звіт показу документів заявника, автора
    /// </summary>
    public partial class UCDFDocsRst : UCRstBase, ITabUserControl, ITabUserControl2, ITabUserControl4, ITabPropsDocEditAdapter, IConditionalFullyUpdatingTab, ITabUserControlSubSystem, ISubSysFilter, ITabUserControlPopupOnly
    {
        /// <summary>
        /// Сортування по GRPID користувачем не допускається.
        /// При груповому перегляді пов'язаних документів сортуємо завжди спочатку по цьому стовпчику.
        /// </summary>
        protected override void UGDocs_BeforeSortChange(object sender, BeforeSortChangeEventArgs e)
        {
            // The user may not sort by GRPID, so it is dropped whenever it appears among the
            // requested sort columns.
            if (e.SortedColumns.IndexOf(GRPID) > -1)
                e.SortedColumns.Remove(GRPID);
            // In linked group view the sort is rebuilt with GRPID first. For example, a user sort
            // of DOCDATE descending then DOCNUM ascending becomes GRPID, DOCDATE descending,
            // DOCNUM ascending.
            if (_LinkedDocsGroupView)
            {
                // Keys and their descending flags are copied out before Clear, because clearing
                // the collection loses the user's order and directions.
                var colNames = new List<string>();
                var desc = new List<bool>();
                foreach (UltraGridColumn item in e.SortedColumns)
                {
                    if (item.Key == GRPID) continue;
                    colNames.Add(item.Key);
                    desc.Add(item.SortIndicator == SortIndicator.Descending);
                }
                e.SortedColumns.Clear();
                // GRPID is added with the flag true ahead of every user column. The loop below
                // then restores each remaining column with its own direction.
                e.SortedColumns.Add(GRPID, true);
                for (var i = 0; i < colNames.Count; i++)
                {
                    e.SortedColumns.Add(colNames[i], desc[i]);
                }
            }
        }

        /// <summary>
        /// Built lazily on first access and cached, so later calls reuse the list. If the source is
        /// empty, the list stays empty but non-null and is not rebuilt. Each entry pairs a
        /// lowercased type name with its numeric key. As a side effect, the first access also fills
        /// _DocTypeNames.
        /// </summary>
        private List<KeyValuePair<string, int>> DocTypeNamesSrv
        {
            get
            {
                if (_DocTypeNamesSrv == null)
                {
                    _DocTypeNamesSrv = new List<KeyValuePair<string, int>>();
#pragma warning disable 618
                    _DocTypeNames = RDUtils.DocTypeNames;
#pragma warning restore 618
                    foreach (var item in _DocTypeNames)
                    {
                        _DocTypeNamesSrv.Add(new KeyValuePair<string, int>(item.Value.Name.ToLower(), (int)item.Key));
                    }
                }
                return _DocTypeNamesSrv;
            }
        }

        public void check_Nakl_Execute(ToolBase tool)
        {
            // In demo mode for the current firm, a license warning is shown and no request is
            // built.
            if (DocManager.IsSubSysDemoMode(Globals.CurrentFirm, true))
            {
                MsgBox.Show(LicenseMessage.GetWarnMessage(), Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            var checkNaklType = CheckNaklType.None;
            bool isTaxCommitte;
            // The dialog chooses the check type and the tax-committee flag. If it returns false,
            // nothing else happens.
            if (FormSelectTypeCheckNakl.CallFormSelectTypeCheckNakl(GalsaRixTypes.PDV, ref checkNaklType, out isTaxCommitte))
            {
                var cardCodeAssembly = new List<long>();
                var docInfoList = GetDocInfoList();
                switch (checkNaklType)
                {
                    // Takes the documents from GetDocInfoList and keeps those with SDocType 10100
                    // or 10101.
                    case CheckNaklType.ReversNakl:
                        foreach (var docInfo in docInfoList)
                        {
                            if (docInfo.SDocType == 10100 || docInfo.SDocType == 10101)
                            {
                                cardCodeAssembly.Add(docInfo.CardCode);
                            }
                        }
                        break;
                    // Walks the grid's top-level rows instead of GetDocInfoList. Group-by rows are
                    // expanded through FillRowsForGroup into their data rows. Rows with a null
                    // SDOCTYPE are skipped, and codes are not de-duplicated.
                    case CheckNaklType.ReversNaklGrp:
                        foreach (UltraGridRow dr in ugDocs.Rows)
                        {
                            if (dr is UltraGridGroupByRow)
                            {
                                var groupby = (UltraGridGroupByRow)dr;
                                List<UltraGridRow> rows = null;
                                FillRowsForGroup(groupby, ref rows);
                                foreach (var row in rows)
                                {
                                    var item = (DFDocsDS.GALSARIXRow)((DataRowView)row.ListObject).Row;
                                    if (!item.IsSDOCTYPENull())
                                    {
                                        if (item.SDOCTYPE == 10100 || item.SDOCTYPE == 10101)
                                        {
                                            cardCodeAssembly.Add(item.CODE);
                                        }
                                    }
                                }
                            }
                            else
                            {
                                var item = (DFDocsDS.GALSARIXRow)((DataRowView)dr.ListObject).Row;
                                if (!item.IsSDOCTYPENull())
                                {
                                    if (item.SDOCTYPE == 10100 || item.SDOCTYPE == 10101)
                                    {
                                        cardCodeAssembly.Add(item.CODE);
                                    }
                                }
                            }
                        }
                        break;
                    case CheckNaklType.RiskAnsw:
                        foreach (var docInfo in docInfoList)
                        {
                            // Keeps SDocType 10090 documents except those with CharCode
                            // "J1490902". The RegSuspKvt case below takes exactly those excluded
                            // documents.
                            if (docInfo.SDocType == 10090 && docInfo.CharCode != "J1490902")
                            {
                                cardCodeAssembly.Add(docInfo.CardCode);
                            }
                        }
                        break;
                    case CheckNaklType.RegSuspKvt:
                        foreach (var docInfo in docInfoList)
                        {
                            if (docInfo.CharCode == "J1490902")
                            {
                                cardCodeAssembly.Add(docInfo.CardCode);
                            }
                        }
                        break;
                }

                // RiskAnsw and RegSuspKvt each have their own DocManager call. Every other type
                // that produced codes goes to CheckNaklInDPA.
                if (cardCodeAssembly.Count > 0)
                {
                    if (checkNaklType == CheckNaklType.RiskAnsw)
                        DocManager.CheckRiskAnswInDPA(cardCodeAssembly, isTaxCommitte, SubSystems.PDV);
                    else if (checkNaklType == CheckNaklType.RegSuspKvt)
                        DocManager.CheckRegSuspKvtInDPA(cardCodeAssembly, isTaxCommitte, SubSystems.PDV);
                    else
                        DocManager.CheckNaklInDPA(cardCodeAssembly, isTaxCommitte, SubSystems.PDV);
                }
                else
                {
                    // An empty selection produces an error message. The document kind named in it
                    // defaults to the reverse-check wording and is replaced for the two other
                    // request types.
                    var docTypePdv = "ПН/РК";
                    switch (checkNaklType)
                    {
                        case CheckNaklType.RiskAnsw:
                            {
                                docTypePdv = "Рішення про реєстрацію";
                                break;
                            }

                        case CheckNaklType.RegSuspKvt:
                            {
                                docTypePdv = "квитанції зареєстрованих ПН/РК";
                                break;
                            }
                    }
                    MsgBox.Show(
                        $@"Для відправки запиту оберіть {docTypePdv}.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        public void print_Execute(ToolBase t)
        {
            var docInfoList = GetDocInfoList();
            // The refresh lock counter is raised for the whole print. The finally block lowers it
            // even if printing throws, so increments and decrements stay paired.
            _LockRefresh++;
            try
            {
                PDRstUtils.Print(RTFDocPart.FLText, docInfoList, AccessSettings, GetSubSystem());
            }
            finally
            {
                _LockRefresh--;
            }
        }

        public void exportPDF_Execute(ToolBase t)
        {
            var docInfoList = GetDocInfoList();
            // Same lock pairing as printing, around the PDF export.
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

        /// <summary>
        /// Intentionally empty, so the base layout is kept unchanged.
        /// </summary>
        protected override void CustomizeLayout()
        {
        }

        public void print_rst_Execute(ToolBase tool)
        {
            PDRstUtils.print_doc_Execute(ugDocs);
        }

        public void groupby_action_Execute(ToolBase tool)
        {
            var s = tool as Infragistics.Win.UltraWinToolbars.StateButtonTool;
            // The checked state of the state button drives both the group-by box visibility and
            // the handling below.
            _GroupBoxEnabled = s.Checked;

            ugDocs.DisplayLayout.GroupByBox.Hidden = !_GroupBoxEnabled;
            // The "showpdlinked" item is always unchecked here, because grouping and the linked
            // view are toggled separately.
            var showPDownedMi = Globals.MainWindow.GetMenuItemByName("showpdlinked") as Infragistics.Win.UltraWinToolbars.StateButtonTool;
            if (showPDownedMi != null)
                showPDownedMi.Checked = false;
            if (!_GroupBoxEnabled)
            {
                var band = ugDocs.DisplayLayout.Bands[0];
                // Each pass clears the indicator of the first sorted column, which removes it from
                // the collection, until no sort remains.
                while (band.SortedColumns.Count > 0)
                {
                    band.SortedColumns[0].SortIndicator = SortIndicator.None;
                }
            }
            if (_GroupBoxEnabled)
            {
                // With grouping on, summaries are set up and the linked-view item is disabled.
                // Turning grouping off enables it again.
                SetSummaries();
                if (showPDownedMi != null)
                    showPDownedMi.SharedProps.Enabled = false;
            }
            else
            {
                if (showPDownedMi != null)
                    showPDownedMi.SharedProps.Enabled = true;
            }
        }

        public void auto_proc_rst_Execute(ToolBase tool)
        {
            using (var form = new FormAutoProcRst())
                form.ShowDialog();
        }

        /// <summary>
        ///  Передать в ГНСУ
        /// </summary>
        public void export_Execute(ToolBase tool)
        {
            // Without export access the command stops before any export.
            if (!IsUserAccessible(SettingsType.ExportDocs))
                return;

            PDRstUtils.Export(GetSubSystem(), GetDocInfoList());
            ShowDocs();
            // After exporting and reloading, the cursor is reset to the default.
            Cursor = Cursors.Default;
        }

        public void exportSignedRTF_Execute(ToolBase tool)
        {
            // ShowDocs is passed as a callback, so the helper decides when to reload the list.
            PDRstUtils.ExportSigned(GetDocInfoList(), ShowDocs, GetGalsaRixType());
        }

        /// <summary>
        /// Передать в ERPN
        /// </summary>
        public virtual void exportERP_Execute(ToolBase tool)
        {
            PDRstUtils.exportERP_Execute(GetDocInfoList());
            ShowDocs();
        }

        /// <summary>
        /// Передать в SAP
        /// </summary>
        public void exportSAP_Execute(ToolBase tool)
        {
            PDRstUtils.exportSAP_Execute(GetDocInfoList());
            ShowDocs();
        }

        public void ExportKVTInDbf_Execute(ToolBase tool)
        {
            new ExportERPN().ExportKVTInDbf();
        }

        public void save_crypt_doc_Execute(ToolBase tool)
        {
            // Does nothing when the binding source has no current item or no documents are
            // collected.
            if (bsDocs.Current == null) return;
            long? cardCode;
            cardCode = null;
            var docInfoList = GetDocInfoList();
            if (docInfoList == null || docInfoList.Count == 0)
                return;
            try
            {
                _LockRefresh++;
                var cardCodeReservedList = new List<long>();
                var blockedList = new List<BlockedDocInfo>();
                // Each document is filtered through the overridable check. Rejected ones are added
                // to blockedList, and accepted card codes are gathered for a single save call.
                foreach (var docInfo in docInfoList)
                {
                    if (CanProcessCryptAndSaveAction(docInfo, ref blockedList))
                    {
                        cardCode = docInfo.CardCode;
                        cardCodeReservedList.Add(cardCode.Value);
                    }
                }

                // Blocked documents are reported before saving. The save runs only if at least one
                // document passed the check.
                PDRstUtils.ShowBlockingListMsg("Send", blockedList);
                if (cardCodeReservedList.Count > 0)
                {
                    NaklManager.SaveCryptNaklAction(NaklManager.GetNaklMainTableList(cardCodeReservedList));
                }

            }
            finally
            {
                _LockRefresh--;
            }
            // The list is reloaded after the lock has been released in finally, and then the
            // "import1DF" menu status is updated with false.
            ShowDocs();
            RTFDocMenus.UpdateMenuStatusVisible(false, "import1DF");
        }

        /// <summary>
        /// Проверка устанавливается для переопределения в дочерних гуи
        /// </summary>
        protected virtual bool CanProcessCryptAndSaveAction(PDRstUtils.DocInfo docInfo, ref List<ZvitInterface.BlockedDocInfo> blockedList)
        {
            // Checks run in sequence, and each runs only if the previous one passed. A document
            // first needs SDocType 10100 or 10101. Next it needs Route 2 or committee speciality 2
            // or 3; for example, SDocType 10100 with Route 1 and CommitteeNo2 still passes. It
            // must then not be blocked for "Send". Finally, when MergedRstRestrictions is set, a
            // prepared document of another organisation is rejected. Because of this order,
            // blockedList only gains documents that passed the type and route checks.
            var canProcess = docInfo.SDocType == 10100 || docInfo.SDocType == 10101;
            if (canProcess)
                canProcess = docInfo.Route == 2 ||
                             docInfo.NaklProcSpec == NaklProcSpeciality.CommitteeNo2 ||
                             docInfo.NaklProcSpec == NaklProcSpeciality.CommitteeNo3;
            if (canProcess)
                canProcess = !CheckForBlocking(docInfo, "Send", ref blockedList, false);
            if (canProcess && docInfo.IdOrg != Globals.CurrentFirmResolved && docInfo.IsPrepare &&
                Globals.MergedRstRestrictions)
                canProcess = false;
            return canProcess;
        }

        public virtual bool CheckForBlocking(PDRstUtils.DocInfo docInfo, string actionName, ref List<BlockedDocInfo> blockedList, bool showMsg = true)
        {
            // Forwards the card code, number and name to the shared blocking check. It is virtual
            // so derived tabs can replace it.
            return PDRstUtils.CheckForBlocking(docInfo.CardCode, docInfo.DocNum, docInfo.DocName, actionName, ref blockedList, showMsg);
        }

        public void exportKVT1RTF_Execute(ToolBase tb)
        {
            // Uses the grid's selected data rows and stops when there are none.
            IEnumerable<DataRow> rows = Utils.GetGridSelectedRows(ugDocs);
            if ((rows == null) || (!rows.GetEnumerator().MoveNext()))
            {
                return;
            }
            List<PDRstUtils.ExpDocInfo> listDPANaklInfo = new List<PDRstUtils.ExpDocInfo>();
            foreach (DataRow dr in rows)
            {
                DFDocsDS.GALSARIXRow row = dr as DFDocsDS.GALSARIXRow;
                // Only rows with non-null type, code, number and date are exported. Other rows are
                // skipped silently.
                if (!row.IsSDOCTYPENull() && !row.IsCODENull() && !row.IsDOCNUMNull() && !row.IsDOCDATENull())
                    listDPANaklInfo.Add(new PDRstUtils.ExpDocInfo(row.CODE, row.SDOCTYPE, row.DOCNUM, row.DOCDATE));
            }
            PDRstUtils.exportKVTToRTF(listDPANaklInfo);
        }

        private void exportExcel_Execute(ToolBase tool)
        {
            ExportGridToExel();
        }

        private void check_doc_Execute(ToolBase tool)
        {
            // Without RTF access the check is not started.
            if (!IsUserAccessible(SettingsType.AccessToRTF))
                return;

            // The "info_in_check_proto" state button's checked flag is passed to the check. If the
            // button is absent, false is passed.
            var rtfChProc = Globals.MainWindow.GetStateButtonToolByName("info_in_check_proto");
            PDRstUtils.check_doc_Execute(GetDocInfoList(), ParamsControl.GetYear(), rtfChProc != null && rtfChProc.Checked);
            ShowDocs();
        }


        private void set_conv_tax_payer_Execute(ToolBase tool)
        {
            // The list is reloaded only when the helper reports a change.
            if (PDRstUtils.SetNotTaxPayerName(GetDocInfoList()))
                ShowDocs();
        }

        private void refresh_sysfld_Execute(ToolBase tool)
        {
            PDRstUtils.refresh_sysfld_Execute(GetDocInfoList());
        }

        private void recalc_doc_Execute(ToolBase tool)
        {
            PDRstUtils.recalc_doc_Execute(GetDocInfoList());
            ShowDocs();
        }

        /// <summary>
        /// Передать ПЗ до 1С
        /// </summary>
        public void send_to_1C_Execute(ToolBase tool)
        {
            // As above, the list is reloaded only when the helper returns true.
            if (PDRstUtils.send_to_1C_Execute(GetDocInfoList()))
                ShowDocs();
        }

        public void refreshERPNData_Execute(ToolBase tool)
        {
            RefreshERPNData.Run();
        }

        public void nds_reg_limit_Execute(ToolBase tb)
        {
            EvreTix.Nakl.RegLimitNds.UCRegNdsLimit.RunWithEvent(true);
        }

        public void refresh_Execute(ToolBase tool)
        {
            ShowDocs();
        }

        protected override void UGDocs_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            // Reuses the named Red and Black appearances if they already exist, so the layout
            // holds one of each. It then sets their fore colours.
            var appRed = e.Layout.Appearances.Exists(Red) ?
            e.Layout.Appearances[Red] : e.Layout.Appearances.Add(Red);
            var appBlack = e.Layout.Appearances.Exists(Black) ?
            e.Layout.Appearances[Black] : e.Layout.Appearances.Add(Black);
            appRed.ForeColor = System.Drawing.Color.Red;
            appBlack.ForeColor = System.Drawing.Color.Black;
        }

        protected override void UGDocs_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            // Group-by rows, filter rows, rows without cells, rows not bound to a document row,
            // and rows with a null SDOCTYPE keep their appearance.
            if (e.Row.IsGroupByRow || e.Row.IsFilterRow)
                return;
            if (e.Row.Cells == null || e.Row.Cells.Count == 0)
                return;
            if (!(e.Row.ListObject is DataRowView dr))
                return;
            if (!(dr.Row is DFDocsDS.GALSARIXRow docRow) || docRow.IsSDOCTYPENull())
                return;
            var grid = (UltraGrid)sender;
            // Operator precedence makes this (status present and Cancelled) or SENDSTT equal to
            // 53. Either case makes the whole row red.
            if (!docRow.IsSTATUSNull() && (docRow.STATUS == (int)DocState.Cancelled) || docRow.SENDSTT == 53)
            {
                // The appearances are created here if missing, so rows can be coloured even if the
                // layout handler did not add them.
                if (!grid.DisplayLayout.Appearances.Exists(Red))
                    grid.DisplayLayout.Appearances.Add(Red).ForeColor = System.Drawing.Color.Red;
                e.Row.Appearance = grid.DisplayLayout.Appearances[Red];
            }
            else
            {
                if (!grid.DisplayLayout.Appearances.Exists(Black))
                    grid.DisplayLayout.Appearances.Add(Black).ForeColor = System.Drawing.Color.Black;
                e.Row.Appearance = grid.DisplayLayout.Appearances[Black];

                if (!docRow.IsMAX_REGDATENull())
                {
                    // Only the MAX_REGDATE cell turns red, and only when its date has passed. With
                    // no DPADATE, it turns red when MAX_REGDATE is before today. With DPADATE, it
                    // turns red when MAX_REGDATE is earlier. For example, MAX_REGDATE on the 10th
                    // with DPADATE on the 12th is red.
                    if (docRow.IsDPADATENull() && docRow.MAX_REGDATE < System.DateTime.Today ||
                        !docRow.IsDPADATENull() && docRow.MAX_REGDATE < docRow.DPADATE)
                    {
                        var ind = e.Row.Cells.IndexOf("MAX_REGDATE");
                        if (ind >= 0)
                        {
                            if (!grid.DisplayLayout.Appearances.Exists(Red))
                                grid.DisplayLayout.Appearances.Add(Red).ForeColor = System.Drawing.Color.Red;
                            e.Row.Cells[ind].Appearance = grid.DisplayLayout.Appearances[Red];
                        }
                    }
                }
            }
            // When PDVSTT is null and PINDTAXNUM is exactly "100000000000" by ordinal comparison,
            // the PDVSTT cell is set to 2. This applies to red and black rows alike.
            if (docRow.IsPDVSTTNull() && !docRow.IsPINDTAXNUMNull() && (string.Compare(docRow.PINDTAXNUM, "100000000000", StringComparison.Ordinal) == 0))
            {
                var ind = e.Row.Cells.IndexOf(PDVSTT);
                if (ind >= 0)
                    e.Row.Cells[ind].Value = 2;
            }
            // The shared tooltip text is cleared on each row initialization.
            toolTipInfo.ToolTipText = null;
        }

        public static void Run()
        {
            UCDFDocsRst ctrl = null;
            // Reuses the first UCDFDocsRst already open among the main window tabs. A new one is
            // created and linked only if none exists.
            foreach (var item in Globals.MainWindow.TabUserControls)
            {
                ctrl = item as UCDFDocsRst;
                if (ctrl != null) break;
            }

            if (ctrl == null)
            {
                ctrl = new UCDFDocsRst();
                Globals.MainWindow.LinkControl(ctrl);
            }
            var waitWnd = Globals.MainWindow.ShowWait("Зачекайте...");
            try
            {
                Globals.MainWindow.ActivateControl(ctrl);
                Globals.MainWindow.ApplySubSysSubColor(SubSystems.PDV, ctrl);

                // Pumping messages before and after the call lets activation and the wait window
                // paint. Invoke then runs RefreshRst(false) synchronously on the control's thread.
                Application.DoEvents();
                ctrl.Invoke(new InvokeDelegate(ctrl.RefreshRst), false);
                Application.DoEvents();
            }
            finally
            {
                // The wait window is hidden in finally, so a failed refresh does not leave it
                // open.
                Globals.MainWindow.HideWait(waitWnd);
            }
        }

        private IDFDocParams DFDocParams
        {
            get
            {
                // Resolved from the environment provider on every access. The as-cast yields null
                // if the provider returns another type.
                return MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IDFDocParams)) as IDFDocParams;
            }
        }

        /// <summary>
        /// Спеціальна опрацьовка перед закриттям вкладки
        /// </summary>
        public override bool CloseQuery()
        {
            // Settings are saved in order: the current properties document is reset, then the
            // parameter panel settings, then the tab's own settings.
            SetCurPropsDoc(0, false);
            ParamsControl.SaveSettings();
            SaveSettings(true);
            var miParentMenu = Globals.MainWindow.GetMenuItemByName("addpr");
            if (miParentMenu != null)
            {
                var ultraToolbarsManager = (miParentMenu.Owner as UltraToolbarsManager);

                if (ultraToolbarsManager != null)
                    ultraToolbarsManager.DrawFilter = _ExistingDrawFilter; //remove custom filter
            }
            _RstClosed = true;
            // Marks the tab closed and always returns true, so closing is never vetoed.
            return true;
        }

        public override string Caption
        {
            get
            {
                // The caption always comes from the resource string, and any assigned value is
                // discarded.
                return DFRstRes.RstCaption;
            }
            set
            {
                // пусто. В основному для LGG
            }
        }

        public override void UpdateMenu()
        {
            // Menu changes are wrapped in a main-window update. The finally block ends the update
            // even if DoUpdateMenu throws.
            Globals.MainWindow.BeginMainUpdate();
            try
            {
                DoUpdateMenu();
            }
            finally
            {
                Globals.MainWindow.EndMainUpdate();
            }
        }
    }
}
