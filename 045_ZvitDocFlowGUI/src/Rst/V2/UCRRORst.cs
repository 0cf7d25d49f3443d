/*
 * Shows a two-level register grid of documents and drives the document operations that start from
 * it. LoadDocThread fetches the main "query" table and the child "extraction" table from the
 * server and ties them with relation "R" (CODE to IDPARENT). The grid binds to that data;
 * InitializeRow colours each row, and RefreshGridColumnsView keeps the child band's columns lined
 * up under the main band. Toolbar handlers read card codes from the selected rows, pass them to
 * DocManager or IReps, and then call ShowDocs to reload. The props panel holds one opened document
 * in _CurPropsDoc; panel actions go through PropsTabViewer_Action to ProcessAction, which opens
 * the document in an edit control to change its state. Settings are stored under a key built from
 * the type name, the firm and the user.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Diagnostics.Eventing.Reader;

using MELVILIA.Config;

using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win;


using ZvitInterface;
using ZvitInterface.Adm;      
using ZvitInterface.RstCommon;
using ZvitInterface.Doc;
using ZvitInterface.RTFDoc;
using ZvitInterface.DocFlow;

using EvreTix.Doc;
using EvreTix;
using EvreTix.Doc.DocProps;
using EvreTix.RTFDoc;

using ZvitClientInterface;
using ZvitClientInterface.Client;

using ZvitDocFlowInterface.Rst.V2;
using ZvitShared;
using ZvitShared.Helpers;
using Common.UI;
using ZvitDocFlowInterface;


using ZvitDocFlowGUI.V2.HelperForms;
using Blnk = EvreTix.Blnk;

namespace ZvitDocFlowGUI.Rst.V2
{
    /// <summary>
    /// Розкладка реєстру документів РРО/ПРРО
    /// </summary>
    public class UCRRORst : ZvitDocFlowGUI.Rst.V2.UCRstBase, EvreTix.ITabUserControl, EvreTix.ITabUserControl2, EvreTix.ITabUserControl4,
        EvreTix.Doc.DocProps.ITabPropsDocEditAdapter, EvreTix.IConditionalFullyUpdatingTab, EvreTix.ITabUserControlPopupOnly
    {
        /// <summary>
        /// Built lazily from the main org instance of the global context and cached; nothing in
        /// this class resets it, so every later check_doc run reuses the same checker.
        /// </summary>
        private ZvitInterface.SignerChecker _SignerChecker;
        private ZvitInterface.SignerChecker SignerChecker
        {
            get
            {
                if (_SignerChecker == null) { _SignerChecker = CtxDetached.GetMainOrgInstance(Globals.Ctx).RROSignerChecker; }
                return _SignerChecker;
            }
        }

        /// <summary>
        /// Custom footer calculator that ignores the grid rows it is given: aggregation and begin
        /// do nothing, and the end step reports the count that the server returned in Summaries.
        /// SetSummaries uses it only for large, unfiltered result sets, so the footer shows the
        /// server total rather than a client count.
        /// </summary>
        public class RstMinSummaryCalcResult : Infragistics.Win.UltraWinGrid.ICustomSummaryCalculator
        {
            public DFRstSummaries Summaries;

            #region ICustomSummaryCalculator

            public void AggregateCustomSummary(Infragistics.Win.UltraWinGrid.SummarySettings summarySettings, Infragistics.Win.UltraWinGrid.UltraGridRow row) { }
            public void BeginCustomSummary(Infragistics.Win.UltraWinGrid.SummarySettings summarySettings, Infragistics.Win.UltraWinGrid.RowsCollection rows) { }
            public object EndCustomSummary(Infragistics.Win.UltraWinGrid.SummarySettings summarySettings, Infragistics.Win.UltraWinGrid.RowsCollection rows)
            {
                // Only a summary whose source column key is DOCDATE gets a value; for any other
                // source column the footer cell receives null.
                if (summarySettings.SourceColumn.Key == "DOCDATE") { return Summaries.Count; }
                return null;
            }
            #endregion
        }

        /// <summary>
        /// Matches RefreshRst(bool), so Run can pass RefreshRst through Control.Invoke with the
        /// loadDataOnly argument boxed in the object array.
        /// </summary>
        private delegate void InvokeDelegate(bool loadDataOnly);

        /// <summary>
        /// These overrides hand the designer-created grid, labels, binding source, parameter panel,
        /// splitter and props panel to the base register class through its overridable properties.
        /// </summary>
        protected override UltraGrid UGDocs { get { return ugDocs; } }
        /// <summary>The register's grid under the name the current-row lookup reads.</summary>
        private UltraGridBase UltraGridBase { get { return ugDocs; } }
        protected override Infragistics.Win.Misc.UltraLabel LabelNoDocuments { get { return ulLb_infGrid; } }
        protected override System.Windows.Forms.BindingSource BSDocs { get { return bsDocs; } }
        protected override ZvitDocFlowGUI.V2.HelperForms.UCSetParamValues PrmsControl { get { return ParamsControl; } }
        protected override System.Windows.Forms.Splitter Splitter { get { return splProps; } }
        protected override System.Windows.Forms.Panel PanelProps { get { return pnlProps; } }
        protected override Infragistics.Win.Misc.UltraLabel LabelFilterInfo { get { return lblFilterCond; } }

        /// <summary>
        /// Delegates to the parameter panel's collection, so the filter conditions are whatever the
        /// user has set in that panel.
        /// </summary>
        public override ConditionsCollection Conditions { get { return ParamsControl.Conditions; } }

        /// <summary>
        /// Sorts the default-hidden column keys in place before the grid controller is created with
        /// the grid, the config and the CheckFieldProps callback.
        /// </summary>
        protected override GridController CreateGridController()
        {
            if (HiddenByDefaultColumns != null) Array.Sort(HiddenByDefaultColumns);
            return new GridController(this.UGDocs, this._Cfg, CheckFieldProps);
        }

        /// <summary>
        /// Document type code mapped to its item. It is replaced by RDUtils.DocTypeNames when
        /// DocTypeNamesSrv is first read, and FilterHiddenChanged uses it to turn the selected type
        /// codes into the Num values shown in the filter label; codes not found here are left out
        /// of that label.
        /// </summary>
        Dictionary<long, SDocItem> _DocTypeNames
            = new Dictionary<long, SDocItem>();

        Dictionary<PerInfo, string> _PerNames = new Dictionary<PerInfo, string>();

        /// <summary>
        /// Settings key under which the last PDF export folder is stored; LoadSettings restores
        /// exportPath from it and SaveSettings writes it back.
        /// </summary>
        private string SET_EXPORTPATH = "exportPath";
        /// <summary>
        /// Passed into DocPrint before each PDF export and read back afterwards, so the folder
        /// chosen in one export becomes the starting folder of the next one.
        /// </summary>
        private string exportPath; 
        /// <summary>
        /// LoadSettings hides the TYPENAME column only when this key has no stored value.
        /// SaveSettings always writes "?" here, so after the first save TYPENAME is no longer
        /// hidden by this rule, and its visibility comes from the saved grid view.
        /// </summary>
        private const string SETK_TYPE_HIDDEN = "type-hidden";
        /// <summary>
        /// When this key is missing or empty, LoadSettings sets _HideEmptyColumns to true;
        /// otherwise it parses the stored value with Convert.ToBoolean.
        /// </summary>
        private const string SETK_HIDE_EMPTY_COLUMNS = "hide-empty-columns";
        /// <summary>
        /// SaveSettings writes this key only while _PartnerOperFilterSaved is true and does not
        /// write false, so once "true" is stored it stays stored.
        /// </summary>
        private const string SETK_FILTER_OPER_PTN_SAVED = "partner-oper-filter-cond-saved";
        /// <summary>
        /// LoadSettings reads this key to set the "info_in_check_proto" toggle, which is checked
        /// only when the stored text is exactly "true"; SaveSettings does not write this key.
        /// </summary>
        private const string SETK_INFO_MSG_IN_PROTO = "info-msg-in-proto";
        private const int SUMMARIES_CALC_THRESHOLD = 14900;

        private bool _PartnerOperFilterSaved;
        /// <summary>
        /// SetSummaries creates this calculator and its Summaries; LoadDocThread then swaps in the
        /// summaries the server returned for the latest query.
        /// </summary>
        private RstMinSummaryCalcResult _SummaryCalc;
        /// <summary>
        /// Static, so it is shared by every instance of this control. It records the firm for which
        /// AccessSettings was last loaded; when the current firm differs, the settings are
        /// reloaded.
        /// </summary>
        private static long _IdOrg;

        /// <summary>
        /// Keys of columns hidden by default; MODUNAME starts hidden until a saved view says
        /// otherwise.
        /// </summary>
        private string[] _HiddenByDefaultColumns = new string[] { "MODUNAME" };
        protected override string[] HiddenByDefaultColumns { get { return _HiddenByDefaultColumns; } }

        public UCRRORst()
        {
            this.InitializeComponent();

            this.panel2.SizeChanged += new EventHandler(panel2_SizeChanged);
        }
        protected override RstCommonConfig GetCommonCfg()
        {
            // Picks the common config by register type ZRIPAZV, the same type that
            // InitRstQryParams, LoadDocThread and RefreshRecord send to the server.
            return RstCommonConfig.GetForType(GalsaRixTypes.ZRIPAZV);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // The props viewer runs under the LinkedDocument subsystem, while the register's own
            // actions, access checks and document opening use LinkedDocument1.
            _PropsTabViewer.SubSystem = SubSystems.LinkedDocument;
        }

        protected override System.Windows.Forms.Control GetSettingsControl()
        {
            // The settings panel offers exactly two period kinds: no date, and a date range.
            return new UCAllControlsRRO(new List<RstPerType> { RstPerType.WithoutDate, RstPerType.DateRange });
        }


        /// <summary>
        /// When AGE is among the sorted columns, the whole sort is replaced by VIK_DN followed by
        /// AGE, both with AGE's direction and group-by state. Example: the user sorts CHARCODE
        /// ascending and AGE descending; the result is VIK_DN descending, then AGE descending, and
        /// the CHARCODE sort is dropped.
        /// </summary>
        protected override void UGDocs_BeforeSortChange(object sender, BeforeSortChangeEventArgs e)
        {
            bool hasAgeColSort = false, hasAgeColSortDesc = false, hasAgeColGroupBy = false;
            foreach (UltraGridColumn sc in e.SortedColumns)
            {
                if (sc.Key == "AGE")
                {
                    hasAgeColSort = true;
                    // Reads the direction through the collection's key lookup, so it reflects the
                    // pending sort in the event arguments rather than the column's current state.
                    hasAgeColSortDesc = e.SortedColumns[sc.Key].SortIndicator == SortIndicator.Descending;
                    hasAgeColGroupBy = sc.IsGroupByColumn;
                }
            }
            if (hasAgeColSort)
            {
                // Clearing here removes every other sorted column too, so only the VIK_DN and AGE
                // pair remains.
                e.SortedColumns.Clear();
                e.SortedColumns.Add("VIK_DN", hasAgeColSortDesc, hasAgeColGroupBy);
                e.SortedColumns.Add("AGE", hasAgeColSortDesc, hasAgeColGroupBy);
            }
        }

        /// <summary>
        /// Rebuilds the footer as a single record-count summary placed under CHARCODE, or under the
        /// first column if CHARCODE is missing. Existing summaries are cleared first, so repeated
        /// calls do not stack footers.
        /// </summary>
        protected override void SetSummaries()
        {
            SummarySettings[] SS = new SummarySettings[4];
            UltraGridBand Band = ugDocs.DisplayLayout.Bands[0];
            UltraGridColumn Col = Band.Columns.IndexOf("CHARCODE") < 0 ? Band.Columns[0] : Band.Columns["CHARCODE"];
            Band.Summaries.Clear();
            // The calculator and its Summaries are created here if they are missing, so that
            // LoadDocThread finds an object to clear and refill.
            if (_SummaryCalc == null) { _SummaryCalc = new RstMinSummaryCalcResult(); }
            if (_SummaryCalc.Summaries == null) { _SummaryCalc.Summaries = new DFRstSummaries(); }

            // При >= 15 тис. записів кількість береться з підсумків, отриманих із сервера.
            if (ugDocs.Rows.Count >= 15000 && ugDocs.Rows.FilteredInRowCount == ugDocs.Rows.Count)
            {
                SS[0] = Band.Summaries.Add(SummaryType.Custom, _SummaryCalc, Col, SummaryPosition.UseSummaryPositionColumn, Col);
            }
            else
            {
                // Otherwise the grid counts its own rows. This happens below 15000 rows, or
                // whenever a row filter hides anything. Example: 20000 rows with 5 filtered out
                // gives FilteredInRowCount 19995, which is not 20000, so this plain count is used.
                SS[0] = Band.Summaries.Add(Col.Key, SummaryType.Count, null, Col, SummaryPosition.UseSummaryPositionColumn, Col);
            }
            // {0} receives either the grid's count or the server count returned by
            // RstMinSummaryCalcResult.
            SS[0].DisplayFormat = "Записів = {0}";
        }

        /// <summary>
        /// When the parameter panel is collapsed, builds a one-line digest of the active conditions
        /// for lblFilterCond. Each condition becomes a segment wrapped in '^' on both sides, in
        /// this order: route, extra field info, document types, partner. Two neighbouring segments
        /// therefore meet as "^^".
        /// </summary>
        protected override void FilterHiddenChanged()
        {
            // With the parameter panel open, the digest panel is hidden and the label text is left
            // as it was.
            if (!ParamsControl.FilterHidden)
            {
                panelFilterConditions.Visible = false;
                return;
            }
            panelFilterConditions.Visible = true;
            Dictionary<string, object> DicCond = ParamsControl.GetConditionValues(new string[] { "ROUTE", DOCDATE, "SDOCTYPE_E", "PEDRPOU", "PNAME" });
            object CondVal;
            StringBuilder sb = new StringBuilder();//Заповнюється перший рядок, в який виносяться основні умови фільтрації.
            StringBuilder sb_sdoctype_e = new StringBuilder();//Складання умов фільтрації для 3-го рядка, параметра «Документ».
            if (DicCond.TryGetValue("ROUTE", out CondVal))
            {
                sb.Append("^");
                sb.Append(DFRstRes.CptRoute + " ");
                // A null route means all routes, 1 means incoming and 2 means outgoing. Any other
                // value shows the archive caption in archive mode and the trash caption otherwise.
                // When ROUTE is absent from the conditions, the segment still appears with the
                // "all" caption.
                if (CondVal == null)
                    sb.Append(DFRstRes.CptAll);
                else
                    if (Convert.ToInt16(CondVal) == 1)
                    sb.Append(DFRstRes.CptIncomin);
                else if (Convert.ToInt16(CondVal) == 2)
                    sb.Append(DFRstRes.CptOutgiong);
                else
                    if (this.ParamsControl.IsArchiveMode)
                    sb.Append(DFRstRes.CptArchive);
                else
                    sb.Append(DFRstRes.CtpTrash);
                sb.Append("^");
            }
            else
            {
                sb.Append("^");
                sb.Append(DFRstRes.CptRoute + " ");
                sb.Append(DFRstRes.CptAll);
                sb.Append("^");
            }

            // Any extra field description from the parameter panel gets its own segment, and only
            // when it is non-empty.
            var infoParams = ParamsControl.GetFieldInfoString();
            if (infoParams.Length > 0)
            {
                sb.Append("^" + infoParams + "^");
            }

            // Type names are listed only when the condition value is a List<int>. A value of any
            // other type leaves the builder empty, and no document segment is added.
            if (DicCond.TryGetValue("SDOCTYPE_E", out CondVal))
            {
                if (CondVal is List<int>)
                {
                    //Обробка множинних значень типу документу.
                    SDocItem DType;
                    List<int> MultCond = CondVal as List<int>;
                    int index = 0;
                    foreach (var item in MultCond)
                    {
                        // Example: codes [5, 7, 9] with 7 unknown give «Num5»,«Num9»; index counts
                        // only the appended names, so no comma is left behind by the skipped code.
                        if (_DocTypeNames.TryGetValue(item, out DType))
                        {
                            // A comma is put only between known names.
                            if (index > 0)
                                sb_sdoctype_e.Append(",");
                            sb_sdoctype_e.AppendFormat("«{0}»", DType.Num);
                            index++;
                        }
                    }
                    sb_sdoctype_e.Append(" ");
                }
                //Складання, отриманих раніше, умов фільтрації для 3-го рядка, параметра «Документ».
                if (sb_sdoctype_e.Length > 0)
                {
                    sb.Append("^" + DFRstRes.CptDoc + " ");
                    sb.Append(sb_sdoctype_e);
                    sb.Append("^");
                    // The builder is emptied so it can be reused for the partner segment; without
                    // this reset, the type names would reappear after the partner caption.
                    sb_sdoctype_e.Length = 0;
                }
            }

            //Виконується окрема вибірка умов фільтрації як для 3-го рядка параметра «Контрагент».
            object EDRPOU, ORGNAME;
            //Якщо є замовлення на фільтрацію по частині ЄДРПОУ контрагента,
            //в рядку 3 відображаються «ЄДРПОУ» + значення ЄДРПОУ.
            DicCond.TryGetValue("PEDRPOU", out EDRPOU);
            // The partner segment takes the EDRPOU fragment first and then the quoted name, each
            // preceded by a space. Example: EDRPOU 1234 and name ABC give " 1234 \"ABC\"". If both
            // are null or empty, the segment is omitted.
            DicCond.TryGetValue("PNAME", out ORGNAME);
            if (EDRPOU != null || ORGNAME != null)
            {
                if (EDRPOU != null && EDRPOU.ToString().Length > 0)
                {
                    sb_sdoctype_e.AppendFormat(" {0}", EDRPOU);
                }
                if (ORGNAME != null && ORGNAME.ToString().Length > 0)
                {
                    sb_sdoctype_e.AppendFormat(" \"{0}\"", ORGNAME);
                }
                if (sb_sdoctype_e.Length > 0)
                {
                    sb.Append("^" + DFRstRes.CptPartner + " ");
                    sb.Append(sb_sdoctype_e);
                    sb.Append("^");
                }
            }

            lblFilterCond.Text = sb.ToString();
        }


        List<KeyValuePair<string, int>> _DocTypeNamesSrv;
        /// <summary>
        /// Built once on first read: it replaces _DocTypeNames with RDUtils.DocTypeNames and lists
        /// (lower-cased name, code) pairs. Each long code is cast to int, so a code outside the int
        /// range would keep only its low 32 bits.
        /// </summary>
        private List<KeyValuePair<string, int>> DocTypeNamesSrv
        {
            get
            {
                if (_DocTypeNamesSrv == null)
                {
                    _DocTypeNamesSrv = new List<KeyValuePair<string, int>>();
                    _DocTypeNames = RDUtils.DocTypeNames;
                    foreach (KeyValuePair<long, SDocItem> item in _DocTypeNames)
                    {
                        _DocTypeNamesSrv.Add(new KeyValuePair<string, int>(
                            item.Value.Name.ToLower(),
                            (int)item.Key));
                    }
                }
                return _DocTypeNamesSrv;
            }
        }

        /// <summary>
        /// Collects the CODE of every selected row, skipping null and DBNull values, and prints the
        /// set as one list under LinkedDocument1. If no selected row has a code, nothing happens.
        /// This uses GridController's selection, not the local GetSelectedRows that check_doc uses.
        /// </summary>
        public void 
            print_Execute(ToolBase t)
        {
            List<long> cardCodeList = new List<long>();
            object[] rows = GridController.GetSelectedRows(ugDocs, false);
            foreach (UltraGridRow row in rows)
            {
                if (row.Cells != null)
                {
                    object cardCodeObj = row.Cells["CODE"].Value;
                    if (cardCodeObj != null && cardCodeObj != DBNull.Value)
                    {
                        cardCodeList.Add(Convert.ToInt64(cardCodeObj));
                    }
                }
            }

            if (cardCodeList.Count < 1) { return; }

            DocManager.PrintDocumentList(cardCodeList, SubSystems.LinkedDocument1);
            return;
        }

        /// <summary>
        /// Opens each selected card with OpenDocument(code, true), exports all of them to PDF in
        /// one DocPrint run, and shows a success message only when the export reports success.
        /// </summary>
        public void exportPDF_Execute(ToolBase t)
        {
            List<long> cardCodeList = new List<long>();
            object[] rows = GridController.GetSelectedRows(ugDocs, false);
            foreach (UltraGridRow row in rows)
            {
                if (row.Cells != null)
                {
                    object cardCodeObj = row.Cells["CODE"].Value;
                    if (cardCodeObj != null && cardCodeObj != DBNull.Value)
                    {
                        cardCodeList.Add(Convert.ToInt64(cardCodeObj));
                    }
                }
            }

            if (cardCodeList.Count > 0)
            {
                IReps reps = ObjHelper.GetReps;
                List<ZDocumentImplData> doc_data_arr = new List<ZDocumentImplData>();
                bool success = true;
                try
                {
                    foreach (long cardCode in cardCodeList)
                    {
                        // If opening a later card throws, the cards already added are still closed
                        // and disposed by the finally block, and the exception then leaves the
                        // method without any message or forced collection.
                        doc_data_arr.Add(reps.OpenDocument(cardCode, true));
                    }
                    using (DocPrint printing = new DocPrint())
                    {
                        printing.ExportPath = this.exportPath;
                        success = printing.PrintDocumentsToPdf(doc_data_arr, SubSystems.LinkedDocument1);
                        // The folder the user ended up in is read back from DocPrint, and
                        // SaveSettings later persists it under SET_EXPORTPATH.
                        this.exportPath = printing.ExportPath;
                    }
                }
                finally
                {
                    foreach (ZDocumentImplData doc_data in doc_data_arr)
                    {
                        reps.CloseDocument(doc_data.FCardCode);
                        doc_data.Dispose();
                    }
                }
                if (success)
                {
                    MsgBox.Show("Експорт документів в PDF завершено успішно", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                // Forces a full collection after the batch. WaitForPendingFinalizers lets pending
                // finalizers run, and the second Collect reclaims the objects those finalizers
                // released.
                GC.Collect();
                GC.WaitForPendingFinalizers();
                GC.Collect();
            }
        }

        /// <summary>
        /// Shows or hides the group-by box according to the toggle's checked state. The
        /// "showpdlinked" toggle is unchecked every time and is enabled only while the group-by box
        /// is hidden. Turning grouping off also clears every sort on the main band.
        /// </summary>
        public void groupby_action_Execute(ToolBase tool)
        {
            StateButtonTool stb = tool as StateButtonTool;
            _GroupBoxEnabled = stb.Checked;
            ugDocs.DisplayLayout.GroupByBox.Hidden = !_GroupBoxEnabled;
            ToolBase po = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("showpdlinked");
            StateButtonTool stbpd = po as StateButtonTool;
            if (stbpd != null) stbpd.Checked = false;
            if (!_GroupBoxEnabled)
            {
                UltraGridBand band = this.ugDocs.DisplayLayout.Bands[0];
                // The loop ends only because setting SortIndicator to None takes the column out of
                // SortedColumns, so each pass shrinks the collection by one.
                while (band.SortedColumns.Count > 0)
                {
                    band.SortedColumns[0].SortIndicator = SortIndicator.None;
                }
            }
            if (_GroupBoxEnabled)
            {
                if (stbpd != null) stbpd.SharedProps.Enabled = false;
            }
            else
            {
                if (stbpd != null) stbpd.SharedProps.Enabled = true;
            }
        }

        private void exportExcel_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool)
        {
            ExportGridToExel();
        }

        /// <summary>
        /// For each selected row with a positive CODE, fetches the card row from the server and
        /// exports all such rows as one list. The register is reloaded even when nothing was
        /// exported.
        /// </summary>
        public void export_Execute(ToolBase tool)
        {
            List<DataRow> rows = new List<DataRow>();
            foreach (UltraGridRow row in GridController.GetSelectedRows(ugDocs, false))
            {
                if (row == null || row.Cells == null || row.Cells["CODE"].Value == DBNull.Value) continue;
                Int64 cardCode = Convert.ToInt64(Convert.ToInt64(row.Cells["CODE"].Value));
                if (cardCode > 0)
                {
                    // GetCardData may return an empty table for a code the server no longer knows;
                    // such cards are skipped instead of failing the export.
                    ZvitData.RepDS.CARDDataTable cardT = ObjHelper.GetReps.GetCardData(cardCode, false);
                    if (cardT.Count > 0)
                        rows.Add(cardT[0]);
                }
            }
            if (rows.Count > 0)
                DocManager.ExportDocumentList(rows, SubSystems.LinkedDocument1, true, null);

            ShowDocs();
        }

        public void importXMLPCKZVBZDI_Execute(ToolBase tool)
        {
            // Imports a pack and then reloads the register so the new documents show up.
            DocManager.ImportDocumentList(ImportKind.ZvitPack);
            ShowDocs();
        }

        public void refresh_Execute(ToolBase tool)
        {
            // Refreshes with loadDataOnly false; Run sends the same value through Invoke.
            RefreshRst(false);
        }

        /// <summary>
        /// Colours each data row and sets its status text. STATUS 3 turns the row red. When the
        /// SENDSTTNAME column exists and SENDSTT is 0, STATUS 3 shows RstNavOne4 and stays red, 2
        /// shows RstNavOne3 in black, and 4 shows RstNavOne15 in blue. In any other case the row is
        /// set to black unless it already has its own appearance. Example: STATUS 3 with SENDSTT 1
        /// stays red, and its text is unchanged.
        /// </summary>
        protected override void UGDocs_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            if (e.Row.Cells == null || e.Row.Cells.Count == 0) return;
            if (e.Row.IsGroupByRow || e.Row.IsFilterRow) return;

            // Group-by and filter rows return above because they carry no DataRowView; any other
            // row is assumed to be bound to one.
            DataRow row = (e.Row.ListObject as DataRowView).Row;
            if (!row.IsNull(STATUS) && Convert.ToInt16(row[STATUS]) == 3) { e.Row.Appearance.ForeColor = Color.Red; }
            if (e.Row.Cells.Contains(SENDSTTNAME))
            {
                if (!row.IsNull(STATUS) && Convert.ToInt16(row[STATUS]) == 3 && Convert.ToInt16(row["SENDSTT"]) == 0)
                {
                    e.Row.Cells[SENDSTTNAME].Value = GalsaRix.RstNavOne4;
                }
                else if (!row.IsNull(STATUS) && Convert.ToInt16(row[STATUS]) == 2 && Convert.ToInt16(row["SENDSTT"]) == 0)
                {
                    e.Row.Cells[SENDSTTNAME].Value = GalsaRix.RstNavOne3;
                    e.Row.Appearance.ForeColor = Color.Black;
                    
                }
                else if (!row.IsNull(STATUS) && Convert.ToInt16(row[STATUS]) == 4 && Convert.ToInt16(row["SENDSTT"]) == 0)
                {
                    e.Row.Cells[SENDSTTNAME].Value = GalsaRix.RstNavOne15;
                    e.Row.Appearance.ForeColor = Color.Blue;
                }
                else if (!e.Row.HasAppearance) e.Row.Appearance.ForeColor = Color.Black;
            }
            // Rows with child records start expanded, and rows without children lose the expansion
            // indicator altogether instead of showing an empty plus sign.
            if (e.Row.HasChild())
            {
                e.Row.ExpandAll();
            }
            else
            {
                e.Row.ExpansionIndicator = ShowExpansionIndicator.Never;
            }

            // Checked last so it overrides the status colours. Rows without a card code are the
            // child rows that UGDocs_DoubleClickCell turns into a new document under their parent.
            if (row.IsNull("CODE")) { e.Row.Appearance.ForeColor = ZvitColors.RecNotUsed; }
        }

        /// <summary>
        /// Only cell selection restarts the delay timer, and only while no props document is open.
        /// Switching Enabled off and then on again restarts the timer's wait, so rapid selection
        /// changes end in a single tick.
        /// </summary>
        protected override void UGDocs_AfterSelectChange(object sender, AfterSelectChangeEventArgs e)
        {
            if (e.Type == typeof(UltraGridCell) && _CurPropsDoc == null)
            {
                _DelayTimer.Enabled = false;
                _DelayTimer.Enabled = true;
            }
        }

        /// <summary>
        /// Reuses this control's tab if the main window already has one; otherwise it creates the
        /// control and links it. It then activates the tab, applies the subsystem colour and loads
        /// data. The wait indicator is hidden in finally even if the refresh throws.
        /// </summary>
        public static void Run()
        {
            UCRRORst control = null;

            foreach (UserControl uc in ZvitClientInterface.Client.Globals.MainWindow.TabUserControls)
            {
                control = uc as UCRRORst;
                if (control != null)
                    break;
            }
            object waitMess = Globals.MainWindow.ShowWait("Зачекайте...");          
            try
            {
                if (control == null)
                {
                    control = new UCRRORst();
                    ZvitClientInterface.Client.Globals.MainWindow.LinkControl(control);
                }
                ZvitClientInterface.Client.Globals.MainWindow.ActivateControl(control);
                Globals.MainWindow.ApplySubSysSubColor(SubSystems.LinkedDocument1, control);
                // Lets the activation and paint messages queued so far be processed before the
                // refresh occupies the UI thread.
                Application.DoEvents();
                // Invoke runs RefreshRst(false) synchronously on the control's own thread and
                // returns when it has finished.
                control.Invoke(new InvokeDelegate(control.RefreshRst), false);
            }
            finally
            {
                Globals.MainWindow.HideWait(waitMess);
            }
        }


        /// <summary>
        /// Clears the props document first: a card code of 0 releases the current one and opens
        /// nothing. It then saves the panel settings and this control's settings, marks the
        /// register closed, and always allows the tab to close.
        /// </summary>
        public override bool CloseQuery()
        {
            SetCurPropsDoc(0);
            this.ParamsControl.SaveSettings();

            SaveSettings();
            _RstClosed = true;
            return true;
        }


        public override string Caption { 
            // The caption is fixed; the setter discards any value assigned to it, and
            // CustomCaption returns the same text.
            get 
            {
                return "Реєстр документів РРО/ПРРО";
            } 
            set { } }

        /// <summary>
        /// Does nothing until the grid controller exists. The new-document and grid tools are
        /// always enabled, while add and rro_free_Form start disabled. rro_free_Form is re-enabled
        /// only when the active row is a data row whose FCODE passes NaklFunction.IsRROFree.
        /// </summary>
        public override void UpdateMenu()
        {
            if (_GridController == null) { return; }
            UpdateMenuItemsState(true, true, "addrro", "show_grid_controller", "exportRst");
            UpdateMenuItemsState(false, false, "add", "rro_free_Form");
            // Restoring from trash is offered only while the trash view is selected in the
            // parameter panel.
            UpdateMenuItemsState(ParamsControl.IsIntrashSelected, ParamsControl.IsIntrashSelected, Globals.MainWindow.GetMenuItemByName("restore_from_trash"));


            UpdateMenuItemsState(_GroupBoxEnabled, _GroupBoxEnabled, "showpdlinked");

            if (ugDocs.ActiveRow != null && ugDocs.ActiveRow.IsDataRow
                && NaklFunction.IsRROFree(Convert.ToInt64((ugDocs.ActiveRow.ListObject as System.Data.DataRowView).Row["FCODE"])))
                UpdateMenuItemsState(true, true, "rro_free_Form");
            
            // An empty grid disables the row-dependent tools, send_reestr included. Otherwise they
            // are enabled, and send_reestr stays off for an archived props document or in the
            // trash view.
            if (ugDocs.Rows == null || ugDocs.Rows.Count <= 0)
            {
                UpdateMenuItemsState(false, true, "edit", "del", "copy", "print", "exportPDF", "select_all", "deselect", "find", "send_reestr", "exportAll", "export", "expandAll", "collapseAll");
            }
            else
            {
                UpdateMenuItemsState(true, true, "edit", "del", "copy", "print", "exportPDF", "select_all", "deselect", "find", "exportAll", "export", "expandAll", "collapseAll");
                if ((_CurPropsDoc != null && _CurPropsDoc.FDocSendStt == DocSendStt.Archive) || ParamsControl.IsIntrashSelected)
                {
                    UpdateMenuItemsState(false, false, Globals.MainWindow.GetMenuItemByName("send_reestr"));
                }
                else
                {
                    UpdateMenuItemsState(true, true, Globals.MainWindow.GetMenuItemByName("send_reestr"));
                }
            }
            // Called last, so the filter tool reflects the grid's filter state after the menu
            // changes above.
            _GridController.ActualizeFilterState();
        }

        private void expandAll_Execute(ToolBase tool)
        {
            // The true argument makes expanding and collapsing reach child rows at every level.
            ugDocs.Rows.ExpandAll(true);
        }

        private void collapseAll_Execute(ToolBase tool)
        {
            ugDocs.Rows.CollapseAll(true);
        }

        static void sbt_ToolClick(object sender, ToolClickEventArgs e)
        {
            FormCompanyParams.RunWithCommonsTabOpen(ZvitClientInterface.Client.Globals.MainWindow);
        }

        /// <summary>
        /// The row behind the binding source's current item, which always belongs to the main
        /// "query" table. Unlike GetCurDocRecInfo, it ignores the grid's active row, so it never
        /// returns a child-band record.
        /// </summary>
        public System.Data.DataRow CurRow 
        {
            get
            {
                DataRowView drv = bsDocs.Current as DataRowView;
                if (drv != null) return drv.Row;
                return null;
            }
        }

        /// <summary>
        /// Loaded on first use and again whenever the current firm differs from the firm recorded
        /// in the static _IdOrg. The query is by user, firm and the LinkedDocument1 subsystem, and
        /// the setter replaces the cache until the next firm change.
        /// </summary>
        public override SubSystemSettingsCollection AccessSettings
        {
            get
            {
                if (_AccessSettings == null || _IdOrg != Globals.CurrentFirm)
                {
                    MELVILIAEnvironment.GetObject<IManageRolesData>();
                    _AccessSettings = ObjHelper.GetManageRolesData.GetSubSystemSettings(
                        new Dictionary<SubSystemSettingsProperty, object>()
                        {
                            { SubSystemSettingsProperty.User, Globals.UserID},
                            { SubSystemSettingsProperty.Org, Globals.CurrentFirm},
                            { SubSystemSettingsProperty.SubSystem, (long)SubSystems.LinkedDocument1 }
                        });
                    IRTFs CurrentRTFData = ObjHelper.GetRTFs;
                    NaklOpt o = NaklOpt.None;
                    if (Globals.IsCurrFirmJur) o = o | NaklOpt.IsJur;
                    else o = o | NaklOpt.IsFiz;
                    _IdOrg = Globals.CurrentFirm;
                }
                return _AccessSettings;
            }
            set
            {
                _AccessSettings = value;
            }
        }


        /// <summary>
        /// Restores the grid view and this register's stored options. _LockRefresh is raised for
        /// the whole load, so the month and year handlers do not start a refresh in the middle of
        /// it. AfterColPosChanged is detached so that the view load does not realign the child band
        /// after every column move.
        /// </summary>
        protected override void LoadSettings()
        {
            _LockRefresh++;
            try
            {
                ugDocs.AfterColPosChanged -= new AfterColPosChangedEventHandler(this.ugDocs_AfterColPosChanged);
                _GridController.GridWithChildBand = true;
                _GridController.LoadView(false, false);
                HideColGroups();
                string settingKey = this.GetType().Name;
                // Prefers the per-firm, per-user key and falls back to the bare type name.
                // Example: firm 15 and user 3 give "UCRRORst15@3". SaveSettings always writes that
                // longer key, so settings found only under the bare name move to the long key on
                // the first save.
                if (UserConfig.IsConfigExists( settingKey + Globals.CurrentFirm.ToString() + "@" + _InitUser.ToString()))
                {
                    settingKey += Globals.CurrentFirm.ToString() + "@" + _InitUser.ToString();
                }

                Dictionary<string, string> appConfig = UserConfig.GetConfig(settingKey);
                if (appConfig.ContainsKey(SET_EXPORTPATH)) this.exportPath = appConfig[SET_EXPORTPATH];


                string configValue;
                UserConfig.GetParam(appConfig, SETK_FILTER_OPER_PTN_SAVED, out configValue);
                if (configValue != null && configValue.ToLower() == "true")
                {
                    _PartnerOperFilterSaved = true;
                }
                _FilterString = Utils.GetFilterConfigString(appConfig);
                if (Utils.CheckFilterEnabled(appConfig))
                {
                    // Turns the grid filter on through the same handler as the toolbar command
                    // before the flag is recorded.
                    filter_on_Execute(null);
                    _GridFilterEnabled = true;
                }

                UserConfig.GetParam(appConfig, SETK_TYPE_HIDDEN, out configValue);
                if (string.IsNullOrEmpty(configValue))
                {
                    if (ugDocs.DisplayLayout.Bands[0].Columns.IndexOf("TYPENAME") >= 0)
                        ugDocs.DisplayLayout.Bands[0].Columns["TYPENAME"].Hidden = true;
                }
                
                UserConfig.GetParam(appConfig, SETK_HIDE_EMPTY_COLUMNS, out configValue);
                if (string.IsNullOrEmpty(configValue))
                {
                    _HideEmptyColumns = true;
                }
                else
                {
                    _HideEmptyColumns = Convert.ToBoolean(configValue);
                }

                // The DT controller is created only after the saved view has been loaded, and
                // SaveSettings later reads its column visibility state.
                _GridController.CreateDTController(false);


                UserConfig.GetParam(appConfig, SETK_INFO_MSG_IN_PROTO, out configValue);
                StateButtonTool sbt = Globals.MainWindow.GetStateButtonToolByName("info_in_check_proto");
                if (sbt != null)
                {
                    // Any exception in the steps above is swallowed; the handler is reattached and
                    // the lock released afterwards in every case, because the catch lets control
                    // fall through.
                    sbt.Checked = (configValue == "true");
                }
            }
            catch { }
            ugDocs.AfterColPosChanged += new AfterColPosChangedEventHandler(this.ugDocs_AfterColPosChanged);
            _LockRefresh--;

        }


        /// <summary>
        /// Always writes under the type, firm and user key. Any exception stops the remaining steps
        /// silently, so a failure before SaveConfig loses this save's values, and a failure after
        /// it skips the view save.
        /// </summary>
        protected override void SaveSettings(bool saveView = true)
        {
            try
            {
                string settingKey = this.GetType().Name + Globals.CurrentFirm.ToString() + "@" + _InitUser.ToString();
                Dictionary<string, string> appConfig = UserConfig.GetConfig(settingKey);

                if (!appConfig.ContainsKey(SET_EXPORTPATH)) { appConfig.Add(SET_EXPORTPATH, this.exportPath); }
                else { appConfig[SET_EXPORTPATH] = this.exportPath; }

                // The filter's enabled flag and text are stored together, so LoadSettings can
                // re-enable the same filter.
                Utils.SetFilterEnabled(appConfig, _GridFilterEnabled);
                Utils.SetFilterConfigString(appConfig, _FilterString);
                try
                {
                    if (_PartnerOperFilterSaved)
                    {
                        UserConfig.SetParam(appConfig, SETK_FILTER_OPER_PTN_SAVED, "true");
                    }
                }
                catch { }
                // The "?" marker only needs to be non-empty; it stops LoadSettings from hiding
                // TYPENAME by default from then on.
                UserConfig.SetParam(appConfig, SETK_TYPE_HIDDEN, "?");
                UserConfig.SetParam(appConfig, SETK_HIDE_EMPTY_COLUMNS, HideEmptyColumns);
                UserConfig.SaveConfig(settingKey, appConfig);

                // For every main-band column, records hidden as the opposite of the DT
                // controller's visibility state, so SaveView stores what the controller shows. The
                // dictionary is set back to null afterwards, so it applies to this save only.
                _GridController.OuterHiddenSettings = new Dictionary<string, bool>();
                foreach (UltraGridColumn col in this.ugDocs.DisplayLayout.Bands[0].Columns)
                {
                    _GridController.OuterHiddenSettings.Add(col.Key, !_GridController.CheckDTControllerVisState(col.Key));
                }
                if (saveView)
                {
                    _GridController.SaveView(false, false, true);
                }
                _GridController.OuterHiddenSettings = null;
            }
            catch { }
        }

        protected override bool IsUserAccessible(SettingsType st)
        {
            // Access is checked against LinkedDocument1 for the given settings type.
            return ZvitClientInterface.SubSystemAccess.IsAccess(SubSystems.LinkedDocument1, st, false);
        }

        public string CustomCaption
        {
            get
            {
                return Caption;
            }
            set
            {
            }
        }

        /// <summary>
        /// Base query parameters: register type ZRIPAZV, the resolved current firm and the user.
        /// The conditions are attached to them elsewhere.
        /// </summary>
        protected override DFDocSeekRstParams InitRstQryParams()
        {
            DFDocSeekRstParams retObj = new DFDocSeekRstParams();
            retObj.RstType = ZvitInterface.RstCommon.GalsaRixTypes.ZRIPAZV;
            retObj.IdOrg = Globals.CurrentFirmResolved;
            retObj.IdUser = Globals.UserID;
            return retObj;
        }

        /// <summary>
        /// Runs the server query for the given LoadThParams and stores the returned data set,
        /// parameters and summaries on that object. Any exception ends up in a message box, and lp
        /// keeps whatever was assigned before the failure.
        /// </summary>
        protected override void LoadDocThread(object p)
        {
            LoadThParams lp = p as LoadThParams;
            try
            {
                if (lp.SeekRstParams != null && lp.SeekRstParams.Conditions != null)
                {
                    // The SENDSTTNAME condition is removed before the query and the collection
                    // renewed again, so the server never receives it. Its cell values are set on
                    // the client in UGDocs_InitializeRow.
                    lp.SeekRstParams.Conditions.Renew();
                    if (lp.SeekRstParams.Conditions[SENDSTTNAME] != null)
                    {
                        lp.SeekRstParams.Conditions.Remove(lp.SeekRstParams.Conditions[SENDSTTNAME]);
                        lp.SeekRstParams.Conditions.Renew();
                    }
                }

                IDFDocsV2 docsv2 = MELVILIAEnvironment.GetObject<IDFDocsV2>();
                // Asks the server for totals so that the footer can show the server count for
                // large result sets.
                lp.SeekRstParams.RetSummaries = true;
                // The query takes the parameters by reference and also returns a parameter object;
                // the returned one replaces lp.SeekRstParams.
                var (lds, sp) = docsv2.GetMinGalsaRix(ref lp.SeekRstParams);
                lp.GalsaRixCommon = lds.DS;
                lp.SeekRstParams = sp;

                DataTable extraction = lp.GalsaRixCommon.Tables["EXTRACTION"];
                DataTable query = lp.GalsaRixCommon.Tables["query"];
                try
                {
                    // Relation "R" is added only when the data set has no relations yet. Adding it
                    // also creates constraints, so it throws if an extraction row points to a
                    // parent code missing from query.
                    if (lp.GalsaRixCommon.Relations.Count == 0)
                        lp.GalsaRixCommon.Relations.Add("R", query.Columns["CODE"], extraction.Columns["idparent"]);
                }
                catch
                {
                    // Recovery step: walks backwards so deleting does not shift rows still to be
                    // visited, and removes every extraction row whose IDPARENT has no matching
                    // query CODE. Example: a child row with IDPARENT 42 and no query row with CODE
                    // 42 is deleted. AcceptChanges then commits the deletions before the relation
                    // is rebuilt.
                    for (int i = extraction.Rows.Count - 1; i >= 0; i--)
                    {
                        DataRow row = extraction.Rows[i];      
                        long IDParent = Convert.ToInt64(row["IDPARENT"]);
                        if (query.Select(string.Format("CODE = {0}", IDParent)).Length == 0)
                        {
                            row.Delete();
                        }
                    }
                    extraction.AcceptChanges();
                    lp.GalsaRixCommon.Relations.Remove("R");
                    lp.GalsaRixCommon.Relations.Add("R", query.Columns["CODE"], extraction.Columns["idparent"]);
                }
    
                // The old summaries object is emptied before the reference is swapped for the
                // server's one.
                _SummaryCalc.Summaries.Clear();
                _SummaryCalc.Summaries = lp.SeekRstParams.Summaries;

                if (lp.SeekRstParams.StatusNav != null)
                {
                    // Status navigation from the server is written into the main table, keyed by
                    // register type ZRIPAZV.
                    ZvitInterface.RTFDoc.RDStatusGroup.FillTable(lp.SeekRstParams.StatusNav, lp.GalsaRixCommon.Tables[MainTableName], GalsaRixTypes.ZRIPAZV);
                }
            }
            catch (Exception ex)
            {
                MsgBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Applied after each load: DOCNUM gets a numeric comparer, then the route filter, footer,
        /// column groups and menu are refreshed. The panel's period date is remembered for
        /// documents created later.
        /// </summary>
        protected override void SetupGridView(DFDocSeekRstParams sp)
        {
            UltraGridBand band = ugDocs.DisplayLayout.Bands[0];
            // Numeric comparison of DOCNUM values, so that, for example, 9 sorts before 10.
            if (band.Columns.IndexOf("DOCNUM") >= 0) { band.Columns["DOCNUM"].SortComparer = new NumFieldComparer(); }

            FilterRouteSelected();
            SetSummaries();

            HideColGroups();

            UpdateMenu();
            _PerDate = ParamsControl.PerDate;
        }

        protected override void PerformActionsAfterShowDocs()
        {
            // Repaints the rows, then lines up the child band under the main band's current
            // layout.
            ugDocs.Rows.Refresh(RefreshRow.RefreshDisplay);
            this.RefreshGridColumnsView();
        }

        protected override void DoHideEmptyColumns(UltraGridBand band, List<string> visColKeys)
        {
        }

        protected override void SetCurPropsDoc(long cardCode, bool isArchive)
        {
            // The archive flag is ignored here; the card is always opened through
            // OpenDocumentForProp.
            SetCurPropsDoc(cardCode);
        }

        /// <summary>
        /// Releases the current props document first, disposing its template only when the document
        /// owns it. A card code of 0 or less just leaves _CurPropsDoc null. An opening failure is
        /// swallowed, also leaving it null, which makes UpdateMenu and ProcessAction act as if no
        /// document were selected.
        /// </summary>
        protected override void SetCurPropsDoc(long cardCode)
        {
            IReps reps = MELVILIAEnvironment.GetObject<IReps>();
            if (_CurPropsDoc != null)
            {
                if (_CurPropsDoc.FTmpl != null && _CurPropsDoc.TemplateOwner)
                    _CurPropsDoc.FTmpl.Dispose();
                _CurPropsDoc = null;
            }

            if (cardCode <= 0)
                return;
            try
            {
                _CurPropsDoc = reps.OpenDocumentForProp(cardCode);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Builds the action list for the props panel and returns true for a current document.
        /// Archived documents instead get archive actions only, and the method returns false.
        /// </summary>
        protected override bool PreparePossibleActions(RTFDocRoute route, MailAddrType sender)
        {
            if (!_PropsTabViewer.DocData.IsArchivedDoc)
            {
                try
                {
                    bool formIsReadonly;
                    // Administrators skip the read-only form check; any other user gets the form's
                    // read-only flag for this firm.
                    if (!ObjHelper.GetUser.CheckUserAdministrator(Globals.UserID))
                        formIsReadonly = ObjHelper.GetAccessToForms.CheckFormIsReadonly(Globals.UserID, Globals.CurrentFirm, (long)_CurPropsDoc.FormCode);
                    else formIsReadonly = false;

                    bool flShowBntKvitPDF = ZvitClientInterface.SubSystemAccess.IsAccess(
                        SubSystems.LinkedDocument1, SettingsType.OpenKvitListPDF, false);
                    bool flShowBntKvitFromMF = ZvitClientInterface.SubSystemAccess.IsAccess(
                        SubSystems.LinkedDocument1, SettingsType.OpenKvitFromMF, false);

                    string sendstt, actions, header;
                    DocPropsHelper.SetDefaultActionLabels(
                        _CurPropsDoc.FCardCode,
                        (long)_CurPropsDoc.FormCode,
                        _CurPropsDoc.FDocSendStt,
                        _CurPropsDoc.FStatus,
                        EnableOperations.Edit | EnableOperations.Sign |
                        EnableOperations.Print |
                        EnableOperations.Copy | EnableOperations.Crypt |
                        EnableOperations.Check | EnableOperations.ToMan |
                        EnableOperations.Aspose,
                        PropsTabViewer.RTF5403Reason != 0,
                        _PropsTabViewer.ShowEditInstruments,
                        flShowBntKvitPDF,
                        false,
                        _CurPropsDoc.FCardCode.ToString() == ObjHelper.GetRTFs.DCardCodeForChapters,
                        _CurPropsDoc.FCardData.INTRASH == 1,
                        _CurPropsDoc.FCardData.MR_COUNT,
                        _CurPropsDoc.FCardData.MOVETYPE,
                        true,
                        formIsReadonly,
                        out sendstt, out actions, out header, SubSystems.LinkedDocument1);
                    _PropsTabViewer.SetActionContent(actions, header);


                }
                catch { }

                // Sending a receipt again is possible only for the NonacptMF, NonacptPdr,
                // NonacptSender and KvitOK statuses. It is never possible for the Pdr and Sender
                // address types. For any other sender, the server decides based on whether a new
                // received receipt exists.
                bool sendKvtAgainEnabled = false;
                if (_CurPropsDoc.FDocSendStt == DocSendStt.NonacptMF
                    || _CurPropsDoc.FDocSendStt == DocSendStt.NonacptPdr
                    || _CurPropsDoc.FDocSendStt == DocSendStt.NonacptSender
                    || _CurPropsDoc.FDocSendStt == DocSendStt.KvitOK)
                {
                    switch (sender)
                    {
                        case MailAddrType.AddrPdr:
                        case MailAddrType.AddrSender:
                            sendKvtAgainEnabled = false;
                            break;
                        default:
                            sendKvtAgainEnabled = ObjHelper.GetRTFs.CheckDocHasNewRcvKvt(_CurPropsDoc.FCardCode);
                            break;
                    }
                }
                _PropsTabViewer.SendKvtAgainEnabled = sendKvtAgainEnabled;
            }
            else
            {
                string actions = string.Empty, header = string.Empty;
                PossibleActionsPreparer.SetArchivesActionIfNeeded(_CurPropsDoc.FCardCode, ref actions, ref header);
                _PropsTabViewer.SetActionContent(header, actions);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Получення інформації про документ з активного запису рєєстру документів.
        /// </summary>
        /// <param name="cardCode"></param>
        /// <param name="charCode"></param>
        /// <param name="route"></param>
        /// <param name="sender"></param>
        private bool GetCurDocRecInfo(out long cardCode, out string charCode, out RTFDocRoute route, out MailAddrType sender)
        {
            cardCode = 0;
            charCode = null;
            route = RTFDocRoute.None;
            sender = MailAddrType.AddrNone;
            if (bsDocs.Current == null)
                return false;
            // The grid's active data row is preferred because it can be a child-band record, while
            // bsDocs only ever points into the main "query" table; bsDocs.Current is the fallback
            // when no data row is active.
            DataRowView drv = (UltraGridBase.ActiveRow != null && UltraGridBase.ActiveRow.IsDataRow ?
                UltraGridBase.ActiveRow.ListObject : BSDocs.Current) as DataRowView;
            if (drv == null)
                return false;
            DataRow row = drv.Row;
            if (row.IsNull("CODE"))
                return false;
            cardCode = Convert.ToInt64(row["CODE"]);
            charCode = row["CHARCODE"].ToString();
            sender = MailAddrType.AddrNone;
            // Every record in this register is treated as an outgoing document, with no sender.
            route = RTFDocRoute.OutgDoc;                                   
            return true;
        }

        /// <summary>Отримання інформації про документ з активного запису реєстру документів.</summary>
        protected override bool GetCurDocRecInfo (out bool isCard, out long cardCode, out string charCode,
            out RTFDocRoute route, out bool isArchive, out MailAddrType sender, out long idOrg)
        {
            // Same lookup as the shorter overload. idOrg is set to the resolved firm before any
            // check, so it holds that value even when the method returns false.
            isCard = true;
            cardCode = 0;
            charCode = null;
            route = RTFDocRoute.None;
            isArchive = false;
            sender = MailAddrType.AddrNone;
            idOrg = Globals.CurrentFirmResolved;
            if (bsDocs.Current == null)            
                return false;
            DataRowView drv = (UltraGridBase.ActiveRow != null && UltraGridBase.ActiveRow.IsDataRow ?
                                UltraGridBase.ActiveRow.ListObject : BSDocs.Current) as DataRowView;
            if (drv == null)            
                return false;                                            
            DataRow row = drv.Row;

            if (row.IsNull("CODE"))            
                return false;

            isCard = true;
            cardCode = Convert.ToInt64(row["CODE"]);

            charCode = row["CHARCODE"].ToString();
            route = RTFDocRoute.OutgDoc;
            isArchive = false;
            sender = MailAddrType.AddrNone;
            return true;                        
        }

        protected override IUCDocEdit OpenDocView(long CardCode, bool isNakl, bool isNew,
            string charCode, RTFDocRoute route, long idOrg)
        {
            // Remembered so that RefreshCurRecord can select this card again after the next
            // reload; the other arguments do not affect what is opened.
            _PrevOpenedCardCode = CardCode;
            return EvreTix.Doc.DocManager.OpenDocView(ObjHelper.GetReps.OpenDocument(CardCode, false), SubSystems.LinkedDocument1);
        }

        protected override PDRstUtils.DocInfo GetCurDocInfo()
        {

            // Uses the same active-row-first lookup as GetCurDocRecInfo and returns null for rows
            // without a card code.
            if (bsDocs.Current == null) return null;
            DataRowView drv = (UltraGridBase.ActiveRow != null && UltraGridBase.ActiveRow.IsDataRow ?
                UltraGridBase.ActiveRow.ListObject : BSDocs.Current) as DataRowView;
            if (drv == null)
                return null;
            DataRow row = drv.Row;
            if (row["CODE"] == DBNull.Value) return null;

            return GetDocInfo(row);
        }

        protected override PDRstUtils.DocInfo GetDocInfo(DataRow rw)
        {

            // The info carries the row's SENDSTT together with its card code and form code.
            return new PDRstUtils.DocInfo(rw["SENDSTT"], null, null, null, 2)
            {
                CardCode = Convert.ToInt64(rw["CODE"]),
                FormCode = Convert.ToInt64(rw["FCODE"])
            };
        }

        protected override void PropsTabViewer_EndContentBuild(object sender, BuildContentEventArgs e)
        {
            // _LockRebuildProps makes re-entrant calls return at once, so refreshing the record
            // cannot set off another rebuild inside this one.
            if (_LockRebuildProps > 0) return;
            try
            {
                _LockRebuildProps++;

                // Only once every item has been read is the previous row reloaded from the server
                // and the flag reset; the grid is then repainted to show the new values.
                if (_PropsTabViewer.AllItemsHaveRead)
                {
                    if (_PrevRow != null)
                    {
                        RefreshRecord(_PrevRow);
                    }
                    _PropsTabViewer.AllItemsHaveRead = false;
                    ugDocs.Rows.Refresh(RefreshRow.RefreshDisplay);
                }
            }
            finally { _LockRebuildProps--; }
        }

        /// <summary>Оновлення запису в гріді для зазначеного рядка.</summary>
        /// <param name ="row"></param>
        protected override void RefreshRecord(DataRow row)
        {
            try
            {
                // The server is asked again with a copy of the panel's current conditions, so the
                // row is kept only if it still matches the filter.
                DataTable m_tabl = MELVILIAEnvironment.GetObject<IDFDocsV2>().GetGalsaRixSingleDoc(
                    Convert.ToInt64(row["CODE"]),
                    Convert.ToInt64(row["IDORG"]),
                    Globals.UserID,
                    GalsaRixTypes.ZRIPAZV,
                    new ZvitInterface.RstCommon.ConditionsCollection(ParamsControl.Conditions)).DS.Tables["GALSARIX"];
                // When the server no longer returns the card under the current conditions, the
                // refreshed row is removed.
                if( m_tabl.Rows.Count == 0 )
                {
                    row.Delete();
                }
                else
                {
                    System.Data.DataRow cardRow = m_tabl.Rows[0];
                    // Values are copied by column index, skipping read-only columns, so the server
                    // table must keep the local table's column order. Example: local column 3
                    // receives server column 3, whatever their names. Any exception leaves the row
                    // as it was.
                    for (int i = 0; i < row.Table.Columns.Count; i++)
                    {
                        if (!row.Table.Columns[i].ReadOnly)
                        {
                            row[row.Table.Columns[i]] = cardRow[cardRow.Table.Columns[i]];
                        }
                    }
                }
            }
            catch
            {
            }
        }

        protected override void PropsTabViewer_Action(object sender, DocPropsActionEventArgs e)
        {
            // _RefreshTryingLock stays raised for the whole action and is lowered in finally,
            // including on the early return after a blocking check.
            _RefreshTryingLock++;
            try
            {
                // The action name must match a DocActions member; any other name makes Enum.Parse
                // throw out of this handler.
                DocActions action = (DocActions)Enum.Parse(typeof(DocActions), e.Name);
                 List<BlockedDocInfo> blockedDocList = new List<BlockedDocInfo>();

                string rRow = CurRow.Table.Columns.Contains("DOCNAME") ? CurRow["DOCNAME"].ToString() : null; 
                // Every action except cancelling a signature first checks whether the card is
                // blocked. A blocked card stops here, and nothing is processed or refreshed.
                if (action != DocActions.CancelSignAction &&
                    PDRstUtils.CheckForBlocking(Convert.ToInt64(CurRow["CODE"]), null, rRow, e.Name, ref blockedDocList, true))
                    return;

                ProcessAction(action);
                // Moving to trash or restoring changes which rows the filter returns, so the whole
                // register is reloaded; other actions only refresh the view and menu.
                if (e.Name == DocActions.InTrashAction.ToString() || e.Name == DocActions.RestoreAction.ToString())
                {
                    ShowDocs();
                    return;
                }
                RefreshView();
               UpdateMenu();
            }
            finally
            {
                _RefreshTryingLock--;               
            }
            
        }

        /// <summary>
        /// The first switch maps state-changing actions to a target state and carries out the
        /// others on the spot, returning afterwards. The target state is then applied through an
        /// edit control built over the opened document. The document's resource and card are
        /// released in finally, and the view is refreshed.
        /// </summary>
        private void ProcessAction(DocActions action)
        {                       
            if (_CurPropsDoc == null) return;
            DocState stateAfter;
            IReps reps = MELVILIAEnvironment.GetObject<IReps>();
            switch (action)
            {
                case DocActions.CompleteAction:
                case DocActions.SignAction:
                    stateAfter = DocState.Signed;
                    break;
                case DocActions.CancelSignAction: stateAfter = DocState.Prepared; break;
                case DocActions.SendAction:
                case DocActions.ResendAction:
                    stateAfter = DocState.Sent;
                    break;
                case DocActions.SendToCorpAction: stateAfter = DocState.SentCorp; break;
                case DocActions.SendToPdrAction: stateAfter = DocState.SentPdr; break;
                case DocActions.SendToSenderAction: stateAfter = DocState.SentSender; break;
                case DocActions.CheckAction: stateAfter = DocState.Checked; break;
                case DocActions.ReceiveAction:
                    // Runs a mail receive and leaves; no document is opened for it.
                    Utils.GetMailer().Receive(false);
                    return;
                case DocActions.OnEditAction:
                case DocActions.ChargeAction:
                case DocActions.EditBlockAction:
                    return;
                case DocActions.CopyAction:
                    // Only the card code is filled in the new data object; the copy takes the
                    // current card's period date and type and belongs to the current user.
                    var docDataNew = new ZDocumentImplData();
                    docDataNew.FCardCode = this._CurPropsDoc.FCardCode;
                    
                    UCDocMain2.OpenDocView(reps.CopyDocument(docDataNew, null, this._CurPropsDoc.FCardData.PERDATE, (EPeriodType)_CurPropsDoc.FCardData.PERTYPE, (int)Globals.UserID),
                        GetSubSystem());                                          
                    return;
                case DocActions.CryptAction:
                    DocManager.SaveCryptedDoc(new List<long>(new long[] { _CurPropsDoc.FCardCode }),
                        GetSubSystem());
                    return;
                case DocActions.InTrashAction:
                    // Moving to trash needs RROMarkAsDeleted access, and restoring needs
                    // RRORestoreFromTrash; without that access the action stops here.
                    if (!ZvitClientInterface.SubSystemAccess.IsAccess(GetSubSystem(), SettingsType.RROMarkAsDeleted, true)) return;
                    ObjHelper.GetReps.SaveInTrashStatus(Globals.UserID, _CurPropsDoc.FCardCode, true, true);
                    RefreshView();
                    return;
                case DocActions.FromTrashAction:
                    if (!ZvitClientInterface.SubSystemAccess.IsAccess(GetSubSystem(), SettingsType.RRORestoreFromTrash, true)) return;
                    ObjHelper.GetReps.SaveInTrashStatus(Globals.UserID, _CurPropsDoc.FCardCode, true, false);
                    RefreshView();
                    return;
                case DocActions.CreateParentByChild:
                    // Opens the existing parent card when the current card has an IDPARENT;
                    // otherwise the action does nothing.
                    if( !_CurPropsDoc.FCardData.IsIDPARENTNull() )
                    {
                        DocManager.OpenDocView(ObjHelper.GetReps.OpenDocument(_CurPropsDoc.FCardData.IDPARENT, false), GetSubSystem());
                    }
                    return;
                default: return;
            }
            
            // Opened with the same flag as the PDF export. The using block disposes the data after
            // the card has been closed in finally.
            using (ZDocumentImplData docData = ObjHelper.GetReps.OpenDocument(_CurPropsDoc.FCardCode, true))
            {
                if (docData == null) return;
                try
                {
                    using (EvreTix.UCDocMain2 control = new UCDocMain2(docData, GetSubSystem(), DocOpenMode.Edit))
                    {
                        switch (stateAfter)
                        {
                            case DocState.Prepared:
                                control.CurDoc.SetDocPrepared(true);
                                break;
                            case DocState.Signed:
                                control.CurDoc.SetDocSigned();
                                break;
                            case DocState.Sent:
                                // A template with EMAILABLE 0 is marked as sent to the corp
                                // channel instead. Example: sending such a document gives the same
                                // result as the send-to-corp action.
                                if (control.CurDoc.Doc.FTmpl.FTmplData.EMAILABLE == 0) control.CurDoc.SetDocSentCorp();
                                else control.CurDoc.SetDocSent();
                                break;
                            case DocState.SentCorp:
                                control.CurDoc.SetDocSentCorp();
                                break;
                            case DocState.SentPdr:
                                control.CurDoc.SetDocSentPdr();
                                break;
                            case DocState.SentSender:
                                control.CurDoc.SetDocSentSender();
                                break;
                            case DocState.Checked:
                                ((MELVILIA.Document.Document)control.CurDoc.VisualDoc).Script.isScriptAllow = true;
                                control.CurDoc.CheckDocument(true);
                                if (control.CurDoc.VisualDoc.ErrorInfoList.Count > 0)
                                {
                                    StringBuilder errors = new StringBuilder();
                                    foreach (MELVILIA.Report.Document.ErorrInfo ei in control.CurDoc.VisualDoc.ErrorInfoList)
                                    {
                                        if (ei.line > 0)
                                            errors.Append(String.Format("{0} : {1}", "рядок " + ei.line + " ",
                                                ei.errorMessage + System.Environment.NewLine));
                                        else
                                            errors.Append(String.Format("{0}", ei.errorMessage + System.Environment.NewLine));
                                    }
                                    FormTextPrm.CallFormTextPrm(DateTime.Now.Year, errors.ToString(), "Результат перевірки");
                                }
                                else
                                {
                                    MsgBox.Show("Помилки відсутні", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }
                                break;
                        }
                    }
                }
                finally
                {
                    // The client-side resource is released only in the net realization and only if
                    // it still exists; the card itself is always closed.
                    if (docData != null && ZvitShared.Client.ResourceLifeTimeManager.IsNetRealization &&
                        ZvitShared.Client.ResourceLifeTimeManager.ClientLifeTimeResourceInstance.IsResourceExists(docData.DocResourceID))
                        ZvitShared.Client.ResourceLifeTimeManager.ClientLifeTimeResourceInstance.ReleaseResource(docData.DocResourceID);
                    ObjHelper.GetReps.CloseDocument(docData.FCardCode);
                }
                RefreshView();
            }
        }

        /// <summary>
        /// Copies all selected cards in one call into a period that starts on the first day of the
        /// current month, with period type Day. Example: a copy made mid-month is dated to the 1st
        /// of that month.
        /// </summary>
        private void copy_Execute(ToolBase tool)
        {
            List<long> card_code_list = new List<long>();
            object[] rows = GridController.GetSelectedRows(ugDocs, false);
            foreach (UltraGridRow row in rows)
            {
                if (row.Cells != null)
                {
                    object cardCodeObj = row.Cells["CODE"].Value;
                    if (cardCodeObj != null && cardCodeObj != DBNull.Value)
                    {
                        card_code_list.Add(Convert.ToInt64(cardCodeObj));
                    }
                }
            }
            if (card_code_list.Count < 1) { return; }

            ZvitInterface.ZDocumentImplData doc_data_res = null;
            Exception copyError = null;
            // The results are read right after this call, so this relies on RunInThread returning
            // only after the delegate has finished. Exceptions are captured in the worker and
            // shown on this thread.
            Utils.RunInThread(() =>
                {
                    try
                    {
                        doc_data_res = EvreTix.Doc.FormSelectCopyPeriod.CopyDocument(
                            new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1), 
                            EPeriodType.Day, card_code_list);
                    }
                    catch (Exception ex) { copyError = ex; }

                });
            if (copyError != null)
                MsgBox.Show(copyError.GetBaseException().Message, MessageBoxButtons.OK, MessageBoxIcon.Error);

            if (doc_data_res != null)
            {
                // The returned document data is disposed once its card code has been taken. The
                // card is then reopened for editing, and its code is remembered so that
                // RefreshCurRecord can select it.
                long resCode = doc_data_res.FCardCode;
                doc_data_res.Dispose();
                doc_data_res = null;

                ShowDocs();
                UCDocMain2.OpenDocView(ZvitInterface.ObjHelper.GetReps.OpenDocument(resCode, false), 
                    SubSystems.LinkedDocument1);

                ugDocs.Rows.Refresh(RefreshRow.RefreshDisplay, true);
                _PrevOpenedCardCode = resCode;
                _DelayUpdating = true;
            }
        }

        public void send_reestr_Execute(ToolBase tool)
        {
            // Takes the selected cards together with their child cards and sends them as one list;
            // nothing happens when the list is empty.
            List<long> cardCodes = GetCardcodesWithChildren(false);
            if (cardCodes.Count < 1) { return; }
            DocManager.SendDocumentList(cardCodes, SubSystems.LinkedDocument1);

            ShowDocs();
            ugDocs.Rows.Refresh(RefreshRow.RefreshDisplay, true);
        }

        /// <summary>Додати документ РРО, the add UpdateMenu offers: the new document of the form picked (rro_new_doc).</summary>
        public void addrro_Execute(ToolBase t)
        {
            rro_new_doc_Execute(t);
        }

        public void rro_new_doc_Execute(ToolBase t)
        {
            // A result below 1 means no form was picked. The form must also pass the blank access
            // check and must not be read-only for this user and firm.
            long formCodeRep = Blnk.FormSelectReportRRO.Run();
            if (formCodeRep < 1) return;

            if ((!Client.BlankAccess.CheckBlankAccess(formCodeRep, true)) || ObjHelper.GetAccessToForms.CheckFormIsReadonly(Globals.UserID, Globals.CurrentFirm, formCodeRep))
                return;

            DocCrtParam dcp = new DocCrtParam();
            dcp.CrtUserId = Globals.UserID;
            dcp.FormCode = formCodeRep;
            dcp.IDOrg = Globals.CurrentFirm;
            dcp.ModUserId = Globals.UserID;
            dcp.OrgEDRPOU = Globals.CurrentFirmEDRPOU;
            dcp.PerType = EPeriodType.Day;
            // Uses the date remembered by SetupGridView, or the panel's current date if no load
            // has set it yet (DateTime.MinValue).
            dcp.PerDate = _PerDate == DateTime.MinValue ? ParamsControl.PerDate : _PerDate;

            {
                long resCode = ObjHelper.GetReps.CreateDocument(dcp);
                ShowDocs();

                ugDocs.Rows.Refresh(RefreshRow.RefreshDisplay, true);
                _PrevOpenedCardCode = resCode;
                _DelayUpdating = true;

                // The register is reloaded, and the new card remembered, before the editor opens,
                // so the row can be selected after the editor returns.
                UCDocMain2.OpenDocView(ObjHelper.GetReps.OpenDocument(resCode, false), SubSystems.LinkedDocument1);
            }
        }

        /// <summary>
        /// Creates a new card of a fixed form group under the main row. An active child row is
        /// mapped to its parent row first. The new card inherits the main row's DOCDATE as its Day
        /// period and takes the main row's CODE as IDParent.
        /// </summary>
        public void rro_free_Form_Execute(ToolBase t)
        {
            if (ugDocs.ActiveRow == null) return;
            System.Data.DataRow CurMainRow = null;
            try
            {
                CurMainRow = (ugDocs.ActiveRow.ParentRow == null) ?
                    (ugDocs.ActiveRow.ListObject as System.Data.DataRowView)?.Row :
                    (ugDocs.ActiveRow.ParentRow.ListObject as System.Data.DataRowView)?.Row;
            }
            catch { }
            if (CurMainRow == null)
                return;


            // Only main rows with SENDSTT null or 0 qualify; any other send status ends the
            // command.
            if (CurMainRow["SENDSTT"] != DBNull.Value && Convert.ToInt32(CurMainRow["SENDSTT"]) != 0) return;

            DocCrtParam valP = new DocCrtParam();
            string frmCode;
            frmCode = "F13601";
            // The form group code depends on whether the current firm is a legal entity; it is
            // resolved to a form code valid today.
            if (Globals.IsCurrFirmJur)
                frmCode = "J13601";
            valP.FormCode = ObjHelper.GetReps.GetFormCodeByGrpCode(frmCode, false, false, DateTime.Today);
            valP.PerDate = Convert.ToDateTime(CurMainRow[DOCDATE]);
            valP.PerType = EPeriodType.Day;
            valP.IDOrg = Globals.CurrentFirm;
            valP.OrgEDRPOU = Globals.CurrentFirmEDRPOU;
            valP.CrtUserId = Globals.UserID;
            valP.IDParent = Convert.ToInt64(CurMainRow["CODE"]);
            long cardCodeNew = ObjHelper.GetReps.CreateDocument(valP);
            ShowDocs();
            ugDocs.Rows.Refresh(RefreshRow.RefreshDisplay, true);
            // The parent's code is remembered rather than the new card's, so the reload selects
            // the main row.
            _PrevOpenedCardCode = valP.IDParent;
            _DelayUpdating = true;
            DocManager.OpenDocView(ObjHelper.GetReps.OpenDocument(cardCodeNew, false), GetSubSystem());
        }

        public void edit_Execute(ToolBase t)
        {
            long cardCode;
            string charCode;
            RTFDocRoute route;
            MailAddrType sender;
            // Opens the current record if there is one. The register is reloaded and repainted
            // either way.
            if (GetCurDocRecInfo(out cardCode, out charCode, out route, out sender))
            {
                UCDocMain2.OpenDocView(ObjHelper.GetReps.OpenDocument(cardCode, false),
                    SubSystems.LinkedDocument1);
            }
            ShowDocs();
            ugDocs.Rows.Refresh(RefreshRow.RefreshDisplay, true);
        }

        public void del_Execute(ToolBase t)
        {
            // Asks once for the whole selection, using the multi-row wording when more than one
            // row is selected, and then handles each row with a non-zero card code.
            object[] rows = GridController.GetSelectedRows(ugDocs, false);
            if (rows == null || rows.Length < 1)
                return;

            StringBuilder sb = new System.Text.StringBuilder();
            sb.Append(rows.Length > 1 ? GalsaRix.DelSomeQry : GalsaRix.DelQuery);
            if (MsgBox.Show(sb.ToString(), ZvitClientInterface.Client.Globals.PrgName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;

            // Outside the trash view, cards are moved to trash. Inside it, a card is deleted for
            // good only in the NotSended, NotSigned, NotFillRequired, Signed or Prepared status.
            // Any other status shows a refusal for that card, and the loop goes on.
            bool sdel = ParamsControl.IsIntrashSelected;
            foreach (UltraGridRow row in rows)
            {
                long cardCode = 0;
                if (row.Cells != null)
                {
                    object cardCodeObj = row.Cells["CODE"].Value;
                    if (cardCodeObj != null && cardCodeObj != DBNull.Value)
                    {
                        cardCode = Convert.ToInt64(cardCodeObj);
                    }
                }
                if (cardCode == 0)
                {
                    continue;
                }
                try 
                {
                    // The inner catch rethrows the innermost exception, so a DocOperationException
                    // wrapped inside another exception still reaches the handler below. Any other
                    // exception type leaves the loop, and the later cards and the reload are
                    // skipped.
                    try
                    {
                        if (!sdel) ObjHelper.GetReps.SaveInTrashStatus(Globals.UserID, cardCode, true, true);
                        else
                        {
                            DocSendStt cardStatus = (DocSendStt)(ObjHelper.GetReps.GetDocSendStt(cardCode));
                            switch (cardStatus)
                            {
                                case DocSendStt.NotSended:
                                case DocSendStt.NotSigned:
                                case DocSendStt.NotFillRequired:
                                case DocSendStt.Signed:
                                case DocSendStt.Prepared:
                                    // The deletion is logged while the card still exists, before
                                    // it is removed.
                                    LogDelDocEvent(cardCode);
                                    ObjHelper.GetReps.DeleteDocument(cardCode);
                                    break;
                                default:
                                    MsgBox.Show("Заборонено видалення поданих та зданих звітів!", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                    break;
                            }
                        }
                    }
                    catch (Exception ex) { throw ex.GetBaseException(); }
                }
                catch (DocOperationException ex)
                {
                    ZvitClientInterface.MsgBox.Show(ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
            }
            ShowDocs();
            ugDocs.Rows.Refresh(RefreshRow.RefreshDisplay, true);            
        }

        public void restore_from_trash_Execute(ToolBase tool)
        {
            OnTrashActionExecute(false);
        }

        private void OnTrashActionExecute(bool inTrash)
        {
            // The trash change runs through RunInThread. A true result reloads the register, and
            // false only refreshes the view.
            PDRstUtils.DocInfoList InfoData = GetDocInfoList();
            bool res = false;
            Utils.RunInThread(() =>
                {
                    res = PDRstUtils.OnTrashActionExecute(InfoData, inTrash, true, true);
                });

            if (res)
            {
                ShowDocs();
                ugDocs.Rows.Refresh(RefreshRow.RefreshDisplay, true);
            }
            else RefreshView();
        }

        private void bntShowDocs_Click(object sender, EventArgs e)
        {
            ShowDocs();
        }

        /// <summary>Події подвійного кліку по клітинці.</summary>
        /// <param name ="sender"></param>
        /// <param name ="e"></param>
        protected override void UGDocs_DoubleClickCell(object sender, DoubleClickCellEventArgs e)
        {
            // Double clicks on the filter row are ignored.
            if (e.Cell.IsFilterRowCell) { return; }

            long cardCode;
            string charCode;
            RTFDocRoute route;
            MailAddrType sender_type;

            DataRowView drv = ugDocs.ActiveRow.ListObject as DataRowView;
            // A child row without a card code creates a new card. The form and Day period come
            // from that row's own FCODE and DOCDATE, and the parent comes from the CODE of its
            // parent row. The new card is then opened.
            if (drv.Row.IsNull("CODE"))
            {
                DataRow rowData = (ugDocs.ActiveRow.ParentRow.ListObject as DataRowView).Row;
                DocCrtParam dcp = new DocCrtParam();
                dcp.FormCode = Convert.ToInt64(drv.Row["FCODE"]);
                dcp.PerDate = Convert.ToDateTime(drv.Row[DOCDATE]);
                dcp.PerType = EPeriodType.Day;
                dcp.IDOrg = Globals.CurrentFirm;
                dcp.OrgEDRPOU = Globals.CurrentFirmEDRPOU;
                dcp.CrtUserId = Globals.UserID;
                dcp.IDParent = Convert.ToInt64(rowData["CODE"]);
                cardCode = ObjHelper.GetReps.CreateDocument(dcp);
                DocManager.OpenDocView(ObjHelper.GetReps.OpenDocument(cardCode, false), GetSubSystem());
            }
            else
            {
                if (GetCurDocRecInfo(out cardCode, out charCode, out route, out sender_type))
                {
                    // Rows that have a card open through OpenDocView, which also remembers the
                    // code for reselection.
                    OpenDocView(cardCode, true, false, charCode, route, Globals.CurrentFirm);
                }
            }
        }

        private void cbMonth_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Ignored while LoadSettings holds _LockRefresh, so restoring the settings does not
            // start a reload.
            if (_LockRefresh > 0) return;
            RefreshRst(false);
        }

        private void cbYear_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_LockRefresh > 0) return;
            RefreshRst(false);
        }

        protected override void UGDocs_KeyDown(object sender, KeyEventArgs e)
        {
            // Keys are not handled while the filter row is shown.
            if (!ugDocs.Rows.FilterRow.Hidden) return;
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                long cardCode;
                string charCode;

                RTFDocRoute route;
                MailAddrType sender_type;

                // Enter opens the current record the same way a double click does.
                if (GetCurDocRecInfo(out cardCode, out charCode, out route, out sender_type))
                {
                    OpenDocView(cardCode, true, false, charCode, route, Globals.CurrentFirm);
                }
            }
            else
                if (e.KeyCode == Keys.A && e.Control)
            {
                // Ctrl+A restarts the delay timer, the same way a cell selection change does.
                _DelayTimer.Enabled = false;
                _DelayTimer.Enabled = true;
            }
        }

        public override SubSystems GetSubSystem()
        {
            return SubSystems.LinkedDocument1;
        }

        /// <summary>
        /// When the props panel is visible but has been pushed above the top edge, it is resized to
        /// fill the space below the grid minus 80 pixels. Example: panel2 height 626 with the grid
        /// bottom at 500 gives 46. A result of 0 or less leaves the height unchanged.
        /// </summary>
        void panel2_SizeChanged(object sender, EventArgs e)
        {
            if (_PropsTabViewer != null && _PropsTabViewer.PropsVisible && pnlProps.Top < 0)
            {
                int newHeight = panel2.Height - ugDocs.Bottom - 80;
                if (newHeight > 0)
                {
                    pnlProps.Height = newHeight;
                }
            }
        }

        public override string DocStateText { get; set; }

        protected override string MainTableName
        {
            // "query" is the binding source's member and the parent table of relation "R"; its
            // child table is "extraction".
            get { return "query"; }
        }

        /// <summary>
        /// Set by SetupGridView after each load and used as the period date of new documents; it
        /// stays DateTime.MinValue until the first load.
        /// </summary>
        public DateTime _PerDate { get; private set; }

        protected override void SetupBindingSource()
        {
            bsDocs.DataMember = MainTableName;
        }

        protected override object GetDefDataSource()
        {
            object retObj = base.GetDefDataSource();
            DataSet ds = (DataSet)retObj;
            // Gives the default data set the "R" relation, so the grid already has the child band
            // that RefreshGridColumnsView reads as Bands[1].
            ds.Relations.Add("R", ds.Tables[MainTableName].Columns["CODE"], ds.Tables["extraction"].Columns["IDPARENT"]);
            return retObj;
        }


        /// <summary>
        /// Makes the child band follow the main band's layout. Child headers are hidden and group
        /// positions copied, then the visible main columns are walked in order. Each main column
        /// with a same-key column in the child band passes on its group, visible position and
        /// width. The move, group and resize handlers are detached, and painting suspended, so
        /// these changes do not call this method again.
        /// </summary>
        private void RefreshGridColumnsView()
        {
            if (_GridController == null) { return; }
            try
            {
                ugDocs.AfterColPosChanged -= new AfterColPosChangedEventHandler(this.ugDocs_AfterColPosChanged);
                ugDocs.AfterGroupPosChanged -= new AfterGroupPosChangedEventHandler(this.ugDocs_AfterGroupPosChanged);
                ugDocs.AfterColRegionSize -= new ColScrollRegionEventHandler(this.ugDocs_AfterColRegionSize);
                ugDocs.BeginUpdate();

                UltraGridBand bandMain = ugDocs.DisplayLayout.Bands[0];
                UltraGridBand bandChild = ugDocs.DisplayLayout.Bands[1];

                bandChild.ColHeadersVisible = false;
                bandChild.GroupHeadersVisible = false;

                for (int i = 0; i < bandMain.Groups.Count; i++)
                {
                    string keyGroup = bandMain.Groups[i].Key;
                    if (bandChild.Groups.Exists(keyGroup) && bandChild.Groups[keyGroup].Header.VisiblePosition != bandMain.Groups[keyGroup].Header.VisiblePosition)
                    {
                        bandChild.Groups[keyGroup].Header.VisiblePosition = bandMain.Groups[keyGroup].Header.VisiblePosition;
                    }
                }

                // visCol counts every visible main column, including those missing from the child
                // band, so each child column gets the position of its main counterpart.
                int visCol = 0;
                UltraGridColumn firstVisCol = bandMain.GetFirstVisibleCol(ugDocs.ActiveColScrollRegion, false);
                bool firstVisColByDocSum53 = true;
                for (UltraGridColumn col = firstVisCol; col != null; col = col.GetRelatedVisibleColumn(VisibleRelation.Next))
                {
                    string sKey = col.Key;
                    if (bandChild.Columns.Exists(sKey))
                    {
                        UltraGridColumn colChild = bandChild.Columns[sKey];
                        if (col.Group != null && colChild.Group != null && colChild.Group.Key != col.Group.Key)
                        {
                            foreach (UltraGridGroup grp in bandChild.Groups)
                            {
                                if (grp.Key == col.Group.Key) { grp.Columns.Add(colChild); break; }
                            }
                        }
                        if (colChild.Header.VisiblePosition != visCol)
                        {
                            colChild.Header.VisiblePosition = visCol;
                        }

                        int width = col.Width;
                        // Only the first matched column absorbs the offset between the child
                        // band's pre-row and row-cell areas. If that column is not the first
                        // visible main column, it also takes that column's width. Example: first
                        // column A (100) has no child counterpart, B (80) does, and the offset is
                        // 20; child B then gets 100 + 80 - 20 = 160.
                        if (firstVisColByDocSum53)
                        {
                            if (col.Key.ToUpper() == firstVisCol.Key.ToUpper()) 
                            {
                                width = col.Width - (bandChild.GetExtent(BandOrigin.PreRowArea) - bandChild.GetExtent(BandOrigin.RowCellArea));
                            }
                            else
                            {
                                width = firstVisCol.Width + col.Width - (bandChild.GetExtent(BandOrigin.PreRowArea) - bandChild.GetExtent(BandOrigin.RowCellArea));
                            }
                        }
                        // A non-positive result falls back to the main column's MinWidth.
                        if (width <= 0) { width = col.MinWidth; }
                        if (colChild.Width != width)
                        {
                            colChild.Width = width;
                        }
                        firstVisColByDocSum53 = false;
                    }
                    visCol++;
                }
            }
            finally
            {
                ugDocs.AfterColRegionSize += new ColScrollRegionEventHandler(this.ugDocs_AfterColRegionSize);
                ugDocs.AfterGroupPosChanged += new AfterGroupPosChangedEventHandler(this.ugDocs_AfterGroupPosChanged);
                ugDocs.AfterColPosChanged += new AfterColPosChangedEventHandler(this.ugDocs_AfterColPosChanged);
                // EndUpdate runs after the handlers are reattached, so the repaint happens with
                // the handlers in place.
                ugDocs.EndUpdate();
            }
        }
        private void ugDocs_AfterColPosChanged(object sender, Infragistics.Win.UltraWinGrid.AfterColPosChangedEventArgs e)
        {
            // Moving a column in the main band realigns the child band at once; the group-move and
            // region-resize handlers below do the same.
            this.RefreshGridColumnsView();
        }

        protected override void BeforeRefreshRst()
        {
            // Column-move realignment is switched off during a reload and switched back on in
            // AfterRefreshRst.
            ugDocs.AfterColPosChanged -= new AfterColPosChangedEventHandler(this.ugDocs_AfterColPosChanged);
        }
        protected override void AfterRefreshRst()
        {
            ugDocs.AfterColPosChanged += new AfterColPosChangedEventHandler(this.ugDocs_AfterColPosChanged);
        }

        /// <summary>
        /// Reloads, then selects the row of the last opened or created card. The search covers
        /// top-level rows and their direct children and stops at the first match. If nothing
        /// matches and no row is active, the first row is activated.
        /// </summary>
        protected override void RefreshCurRecord(bool updateProps = true)
        {
            ShowDocs();
            // The main band's CODE index is also used on child rows, so both bands must have CODE
            // at the same index.
            int codeColIx = ugDocs.DisplayLayout.Bands[0].Columns["CODE"].Index;

            if (_PrevOpenedCardCode > 0)
            {
                foreach (UltraGridRow urow in ugDocs.Rows)
                {
                    if (!urow.IsDataRow) continue;

                    if (urow.Cells[codeColIx].Value != DBNull.Value)
                    {
                        if (Convert.ToInt64(urow.Cells[codeColIx].Value) == _PrevOpenedCardCode)
                        {
                            ugDocs.ActiveRow = urow;
                            UpdateMenu();
                            return;
                        }
                        else
                        {
                            if (urow.HasChild())
                            {
                                for (UltraGridRow wrRow = urow.GetChild(ChildRow.First); wrRow != null; wrRow = wrRow.GetSibling(SiblingRow.Next))
                                {
                                    if (!wrRow.IsDataRow) continue;

                                    if (wrRow.Cells[codeColIx].Value != DBNull.Value
                                        && Convert.ToInt64(wrRow.Cells[codeColIx].Value) == _PrevOpenedCardCode)
                                    {
                                        ugDocs.ActiveRow = wrRow;
                                        UpdateMenu();
                                        return;
                                    }
                                }
                            }
                        }
                    }
                }
            }

            if (ugDocs.ActiveRow == null && ugDocs.Rows.Count > 0)
            {
                ugDocs.ActiveRow = ugDocs.Rows[0];
                UpdateMenu();
            }
        }

        private void ugDocs_AfterGroupPosChanged(object sender, Infragistics.Win.UltraWinGrid.AfterGroupPosChangedEventArgs e)
        {
            this.RefreshGridColumnsView();
        }
        private void ugDocs_AfterColRegionSize(object sender, ColScrollRegionEventArgs e)
        {
            this.RefreshGridColumnsView();
        }

        /// <summary>
        /// Checks the selected cards on the server and stores the errors per card. Cards that have
        /// signing data, have the Archive flag, or have SENDSTT above 0 are skipped. Every other
        /// card is added together with its child cards, each code only once.
        /// </summary>
        private void check_doc_Execute(ToolBase tool)
        {
            List<long> cardCodes = new List<long>();
            List<UltraGridRow> rows = GetSelectedRows(ugDocs);
            if (rows.Count == 0)
            {
                return;
            }

            foreach (UltraGridRow row in rows)
            {
                object cardCodeObj = row.Cells["CODE"].Value;
                if (cardCodeObj != null && cardCodeObj != DBNull.Value)
                {
                    long cardCode = Convert.ToInt64(cardCodeObj);
                    var tbl = ObjHelper.GetReps.GetDocumentSigningData(cardCode, null);
                    if (tbl != null && tbl.Rows.Count > 0) { continue; } // Якщо документ(и) підписано/заперечнено - пропускаємо

                    // пропускаємо архівні
                    object cardFlagObj = row.Cells["CARDFLAGS"].Value;
                    if (cardFlagObj != null && cardFlagObj != DBNull.Value)
                    {
                        int iCardFlag = Convert.ToInt32(cardFlagObj);
                        // Archive is a bit within CARDFLAGS, so it is tested with a mask; other
                        // bits set alongside it do not matter.
                        if (iCardFlag > 0 && (iCardFlag & (int)ZvitData.RepDS.CARD.CARDFLAGS.Archive) == (int)ZvitData.RepDS.CARD.CARDFLAGS.Archive)
                        {
                            continue;
                        }
                    }
                    object sendSttObj = row.Cells["SENDSTT"].Value;
                    if (sendSttObj == null || sendSttObj == DBNull.Value || Convert.ToInt32(sendSttObj) <= 0)
                    {
                        if (!cardCodes.Contains(cardCode))
                        {
                            cardCodes.Add(cardCode);
                        }
                        foreach (DataRow rr in ZvitInterface.ObjHelper.GetReps.GetCardCodesByIdParent(cardCode).Rows)
                        {
                            long cardCodeChild = Convert.ToInt64(rr["CODE"]);
                            if (!cardCodes.Contains(cardCodeChild))
                            {
                                cardCodes.Add(cardCodeChild);
                            }
                        }
                    }
                }
            }
            List<DocErrorInfo> errors = new List<DocErrorInfo>();
            if (cardCodes.Count > 0)
            {
                object waitControl = null;
                try
                {
                    waitControl = ZvitClientInterface.Client.Globals.MainWindow.ShowWait("Зачекайте, йде перевірка...");
                    this.Cursor = Cursors.WaitCursor;
                    (waitControl as UserControl).Refresh();
                    // All cards are checked in one call with the shared signer checker, and the
                    // resulting errors are then split by card code for saving.
                    errors = ObjHelper.GetReps.CheckDocumentList(cardCodes, false, SignerChecker);

                    foreach (long cardCode in cardCodes)
                    {
                        var errors_to_save = new ZvitInterface.DocErrorInfoList();
                        foreach (DocErrorInfo ei in errors)
                        {
                            if (ei.cardCode == cardCode)
                                errors_to_save.Add(new ZvitInterface.ErorrInfoImpl(ZvitInterface.ErrorInfoKind.Doc,
                                ei.docFieldName, ei.errorMessage, ei.line));
                        }
                        if (errors_to_save.Count == 0)
                        {
                            errors_to_save = null;
                        }
                        // Passing null for a card with no errors makes its saved error list empty
                        // rather than keeping the old one.
                        ObjHelper.GetReps.SaveDocErrorInfo(cardCode, errors_to_save);
                    }
                }
                finally
                {
                    this.Cursor = Cursors.Default;
                    ZvitClientInterface.Client.Globals.MainWindow.HideWait(waitControl);
                }

                if (errors.Count > 0)
                {
                    long curCardCode = 0;
                    System.Text.StringBuilder sb = new StringBuilder();
                    foreach (DocErrorInfo ei in errors)
                    {
                        // A new document header is written each time the card code changes, so a
                        // card's errors share one header as long as the server returns them next
                        // to each other.
                        if (curCardCode != ei.cardCode)
                        {
                            sb.Append(Environment.NewLine + Environment.NewLine);
                            sb.Append(ei.docName + Environment.NewLine);
                        }
                        sb.Append(String.Format("\t- {0} : {1}", (ei.line > 0 ? "рядок " + ei.line + " " : String.Empty),
                            ei.errorMessage + System.Environment.NewLine));
                        curCardCode = ei.cardCode;
                    }
                    FormTextPrm.CallFormTextPrm(DateTime.Now.Year, sb.ToString(), "Результат перевірки");
                }
                else
                {
                    ZvitClientInterface.MsgBox.Show(ZvitInterface.Doc.DocEdit.ErrorsAbsent, MessageBoxButtons.OK);
                }
                // The register is reloaded after a check, whether or not errors were found.
                ShowDocs();
            }
        }

        /// <summary>
        /// Walks the top-level rows and returns each one that is selected, has a selected visible
        /// cell, is the active row, or holds the active cell; group-by rows are searched through
        /// AddSelectedRows. Child rows are checked under every data row, whether or not the parent
        /// row was taken.
        /// </summary>
        private List<UltraGridRow> GetSelectedRows(UltraGrid ug)
        {
            List<UltraGridRow> rows = new List<UltraGridRow>();
            for (UltraGridRow row = ug.GetRow(ChildRow.First); row != null; row = row.GetSibling(SiblingRow.Next))
            {
                if (row.IsGroupByRow) { AddSelectedRows(row, ug, rows); } else
                {
                    if (row.Selected && row.IsDataRow) { rows.Add(row); } else
                    {
                        for (int i = 0; i < row.Cells.Count; i++)
                        {
                            if(row.Cells[i].Column.Hidden == true) continue;
                            if (row.Cells[i].Selected || row == ug.ActiveRow || row.Cells[i] == ug.ActiveCell)
                            {
                                rows.Add(row);
                                break;
                            }
                        }
                    }
                    AddChildSelectedRows(row, ug, rows);
                }
            }
            return rows;
        }

        /// <summary>
        /// Takes child rows from the first row of the parent's child bands and its siblings; a row
        /// is taken when a visible cell is selected or active, or when the row is the grid's active
        /// row.
        /// </summary>
        private void AddChildSelectedRows(UltraGridRow parent, UltraGrid ug, List<UltraGridRow> lst)
        {
            if (parent.ChildBands != null)
            {
                for (UltraGridRow row = parent.ChildBands.FirstRow; row != null; row = row.GetSibling(SiblingRow.Next))
                {
                    for (int i = 0, iMax = row.Cells.Count; i < iMax; i++)
                    {
                        if (row.Cells[i].Column.Hidden == true) continue;
                        if (row.Cells[i].Selected || row == ug.ActiveRow || row.Cells[i] == ug.ActiveCell)
                        {
                            lst.Add(row);
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Descends through nested group-by rows. For a data row inside a group, its child rows are
        /// checked first and then its own cells; the row is taken if one of its cells is selected
        /// or active, or if the group row itself is the grid's active row.
        /// </summary>
        private void AddSelectedRows(UltraGridRow row, UltraGrid ug, List<UltraGridRow> lst)
        {
            if (row.ChildBands != null)
            {
                if (row.ChildBands[0].Rows.Count > 0)
                {
                    for (int i = 0; i < row.ChildBands[0].Rows.Count; i++)
                    {
                        if (row.ChildBands[0].Rows[i].IsGroupByRow) { AddSelectedRows(row.ChildBands[0].Rows[i], ug, lst); } else
                        {
                            if (row.ChildBands[0].Rows[i].ChildBands.Count > 0) { AddChildSelectedRows(row.ChildBands[0].Rows[i], ug, lst); }
                            for (int j = 0, jMax = row.ChildBands[0].Rows[i].Cells.Count; j < jMax; j++)
                            {
                                if (row.ChildBands[0].Rows[i].Cells[j].Selected || row == ug.ActiveRow || row.ChildBands[0].Rows[i].Cells[j] == ug.ActiveCell)
                                {
                                    lst.Add(row.ChildBands[0].Rows[i]);
                                    break;
                                }
                            }
                        }
                    }
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The props viewer is disposed and cleared only on an explicit Dispose and only when
            // the designer container exists.
            if (disposing && (components != null))
            {
                components.Dispose();
                if (_PropsTabViewer != null)
                {
                    ((IDisposable)_PropsTabViewer).Dispose();
                    _PropsTabViewer = null;
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Designer layout: the parameter panel is docked left at 330 pixels wide, and panel2 fills
        /// the rest. Inside panel2, the read-only grid fills the space, the filter digest and a
        /// thin spacer sit at the top, and the splitter and props panel sit at the bottom. The grid
        /// sorts several columns by header click and uses the group-by view.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            this.panel2 = new System.Windows.Forms.Panel();
            this.ulLb_infGrid = new Infragistics.Win.Misc.UltraLabel();
            this.ugDocs = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.bsDocs = new System.Windows.Forms.BindingSource(this.components);
            this.panelFilterConditions = new System.Windows.Forms.Panel();
            this.lblFilterCond = new Infragistics.Win.Misc.UltraLabel();
            this.panelTop = new System.Windows.Forms.Panel();
            this.splProps = new System.Windows.Forms.Splitter();
            this.pnlProps = new System.Windows.Forms.Panel();
            this.ParamsControl = new ZvitDocFlowGUI.V2.HelperForms.UCSetParamValues();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugDocs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsDocs)).BeginInit();
            this.panelFilterConditions.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.ulLb_infGrid);
            this.panel2.Controls.Add(this.ugDocs);
            this.panel2.Controls.Add(this.panelFilterConditions);
            this.panel2.Controls.Add(this.panelTop);
            this.panel2.Controls.Add(this.splProps);
            this.panel2.Controls.Add(this.pnlProps);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(330, 0);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.panel2.Size = new System.Drawing.Size(541, 626);
            this.panel2.TabIndex = 1;
            this.panel2.SizeChanged += new System.EventHandler(this.panel2_SizeChanged);
            // 
            // ulLb_infGrid
            // 
            appearance1.TextHAlignAsString = "Center";
            this.ulLb_infGrid.Appearance = appearance1;
            this.ulLb_infGrid.Enabled = false;
            this.ulLb_infGrid.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ulLb_infGrid.Location = new System.Drawing.Point(82, 308);
            this.ulLb_infGrid.Name = "ulLb_infGrid";
            this.ulLb_infGrid.Size = new System.Drawing.Size(441, 37);
            this.ulLb_infGrid.TabIndex = 26;
            this.ulLb_infGrid.Text = "За вказаними параметрами пошуку жодного документа не знайдено. Змініть параметри Фільтра та спробуйте знов.";
            this.ulLb_infGrid.Visible = false;
            // 
            // ugDocs
            // 
            this.ugDocs.DataSource = this.bsDocs;
            this.ugDocs.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.ugDocs.DisplayLayout.Override.AllowColSizing = Infragistics.Win.UltraWinGrid.AllowColSizing.Free;
            this.ugDocs.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.ugDocs.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.ugDocs.DisplayLayout.Override.ExpansionIndicator = Infragistics.Win.UltraWinGrid.ShowExpansionIndicator.CheckOnExpand;
            this.ugDocs.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ugDocs.DisplayLayout.Override.HeaderPlacement = Infragistics.Win.UltraWinGrid.HeaderPlacement.FixedOnTop;
            this.ugDocs.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.ugDocs.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ugDocs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugDocs.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ugDocs.Location = new System.Drawing.Point(6, 35);
            this.ugDocs.Name = "ugDocs";
            this.ugDocs.Size = new System.Drawing.Size(535, 567);
            this.ugDocs.TabIndex = 7;
            this.ugDocs.Text = "ultraGrid1";
            this.ugDocs.AfterColRegionSize += new Infragistics.Win.UltraWinGrid.ColScrollRegionEventHandler(this.ugDocs_AfterColRegionSize);
            this.ugDocs.AfterGroupPosChanged += new Infragistics.Win.UltraWinGrid.AfterGroupPosChangedEventHandler(this.ugDocs_AfterGroupPosChanged);
            this.ugDocs.AfterColPosChanged += new Infragistics.Win.UltraWinGrid.AfterColPosChangedEventHandler(this.ugDocs_AfterColPosChanged);
            // 
            // bsDocs
            // 
            this.bsDocs.AllowNew = false;
            // 
            // panelFilterConditions
            // 
            this.panelFilterConditions.Controls.Add(this.lblFilterCond);
            this.panelFilterConditions.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelFilterConditions.Location = new System.Drawing.Point(6, 6);
            this.panelFilterConditions.Name = "panelFilterConditions";
            this.panelFilterConditions.Size = new System.Drawing.Size(535, 29);
            this.panelFilterConditions.TabIndex = 27;
            this.panelFilterConditions.Visible = false;
            // 
            // lblFilterCond
            // 
            appearance2.FontData.SizeInPoints = 10F;
            appearance2.TextVAlignAsString = "Middle";
            this.lblFilterCond.Appearance = appearance2;
            this.lblFilterCond.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblFilterCond.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblFilterCond.Location = new System.Drawing.Point(0, 0);
            this.lblFilterCond.Name = "lblFilterCond";
            this.lblFilterCond.Size = new System.Drawing.Size(535, 29);
            this.lblFilterCond.TabIndex = 0;
            this.lblFilterCond.Text = "filter_conditions";
            // 
            // panelTop
            // 
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Location = new System.Drawing.Point(6, 0);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(535, 6);
            this.panelTop.TabIndex = 1;
            // 
            // splProps
            // 
            this.splProps.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splProps.Location = new System.Drawing.Point(6, 602);
            this.splProps.Name = "splProps";
            this.splProps.Size = new System.Drawing.Size(535, 3);
            this.splProps.TabIndex = 5;
            this.splProps.TabStop = false;
            // 
            // pnlProps
            // 
            this.pnlProps.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlProps.Location = new System.Drawing.Point(6, 605);
            this.pnlProps.Name = "pnlProps";
            this.pnlProps.Size = new System.Drawing.Size(535, 21);
            this.pnlProps.TabIndex = 6;
            // 
            // ParamsControl
            // 
            this.ParamsControl.AllowedRoute = ZvitInterface.RTFDoc.RTFDocRoute.None;
            this.ParamsControl.BackColor = System.Drawing.Color.Transparent;
            this.ParamsControl.Caption = null;
            this.ParamsControl.ConditionName = null;
            this.ParamsControl.ConditionsProvider = null;
            this.ParamsControl.Dock = System.Windows.Forms.DockStyle.Left;
            this.ParamsControl.FilterHidden = false;
            this.ParamsControl.Location = new System.Drawing.Point(0, 0);
            this.ParamsControl.Name = "ParamsControl";
            this.ParamsControl.Size = new System.Drawing.Size(330, 626);
            this.ParamsControl.SubSystem = ZvitInterface.SubSystems.DocFlowRst;
            this.ParamsControl.TabIndex = 32;
            this.ParamsControl.VisibleButtonParams = true;
            // 
            // UCRRORst
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.ParamsControl);
            this.Name = "UCRRORst";
            this.Size = new System.Drawing.Size(871, 626);
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ugDocs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsDocs)).EndInit();
            this.panelFilterConditions.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Splitter splProps;
        private System.Windows.Forms.Panel pnlProps;
        private Infragistics.Win.UltraWinGrid.UltraGrid ugDocs;
        private System.Windows.Forms.BindingSource bsDocs;
        private ZvitDocFlowGUI.V2.HelperForms.UCSetParamValues ParamsControl;
        private Infragistics.Win.Misc.UltraLabel ulLb_infGrid;
        private System.Windows.Forms.Panel panelFilterConditions;
        private Infragistics.Win.Misc.UltraLabel lblFilterCond;
        private System.Windows.Forms.Panel panelTop;
    }
}
