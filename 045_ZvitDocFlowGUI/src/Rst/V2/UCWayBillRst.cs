/*
 * Shows a registry of waybill documents in an UltraGrid bound to bsDocs, with filter conditions
 * taken from the ParamsControl panel on the left. LoadDocThread queries IDFDocsV2.GetGalsaRix with
 * summaries requested and stores the returned totals in the shared _SummaryCalc. SetupGridView
 * then installs the grid summaries, the column groups and the menu state, and
 * PerformActionsAfterShowDocs recolours rows and hides empty columns. UpdateMenu reads flags from
 * the selected rows to enable the main window's tools, and the *_Execute handlers act on that
 * selection through GetDocInfoList, usually reloading afterwards with ShowDocs or RefreshView.
 * Grid view, filter and column settings are stored under a key built from the class name, the
 * current firm and the user.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using MELVILIA.Config;
using ZvitClientInterface;
using ZvitDocFlowGUI.V2.HelperForms;
using ZvitDocFlowInterface.Rst.V2;
using EvreTix;
using EvreTix.Doc;
using EvreTix.Doc.DocProps;
using EvreTix.Nakl;
using EvreTix.RTFDoc;
using EvreTix.RTFDoc.RTFView;
using EvreTix.VALRERELDoc;
using ZvitInterface;
using ZvitInterface.Adm;
using ZvitInterface.ExeCryptor;
using ZvitInterface.RTFDoc;
using ZvitInterface.RstCommon;
using ZvitInterface.DocFlow;
using UserConfig = ZvitClientInterface.UserConfig;
using Utils = ZvitClientInterface.Utils;

namespace ZvitDocFlowGUI.Rst.V2
{
    /// <summary>
    /// Registry tab for waybills. The overridden protected properties below give the base class
    /// this control's designer-created grid, binding source, labels, splitter and panels, so the
    /// shared registry logic drives these controls. Most work goes through PDRstUtils, with the
    /// current selection passed in.
    /// </summary>
    public class UCWayBillRst : UCRstBase, ITabUserControl, ITabUserControl2, ITabUserControl4,
        ITabPropsDocEditAdapter, IConditionalFullyUpdatingTab, ITabUserControlPopupOnly
    {
        /// <summary>
        /// Custom summary calculator whose results come from totals computed on the server, not
        /// from the grid rows. Begin and Aggregate do nothing, so the cost of showing a summary
        /// does not grow with the number of rows. SetSummaries attaches it only when the grid holds
        /// a large, unfiltered result set.
        /// </summary>
        public class RstMinSummaryCalcResult : Infragistics.Win.UltraWinGrid.ICustomSummaryCalculator
        {
            /// <summary>
            /// Replaced by LoadDocThread with the server's totals after each load. SetSummaries
            /// creates an empty instance when it is null, so SummaryCalcCount and
            /// exportExcel_Execute can read Count before the first load has finished.
            /// </summary>
            public DFRstSummaries Summaries;

            /// <summary>
            /// Left empty: no row values are added up, because EndCustomSummary reads every value
            /// from Summaries.
            /// </summary>
            public void AggregateCustomSummary(Infragistics.Win.UltraWinGrid.SummarySettings summarySettings, Infragistics.Win.UltraWinGrid.UltraGridRow row)
            {
            }

            public void BeginCustomSummary(Infragistics.Win.UltraWinGrid.SummarySettings summarySettings,
                Infragistics.Win.UltraWinGrid.RowsCollection rows)
            {
            }

            /// <summary>
            /// Called once per summary when the grid displays it. The value returned becomes the
            /// text shown under the column, formatted by the DisplayFormat set in SetSummaries.
            /// </summary>
            public object EndCustomSummary(Infragistics.Win.UltraWinGrid.SummarySettings summarySettings,
                Infragistics.Win.UltraWinGrid.RowsCollection rows)
            {
                // The keys match the columns that SetSummaries attaches this calculator to.
                // DOCDATE carries the record count, not a sum of dates, and its format string
                // turns it into the record-count label. Any other key returns null, so that
                // summary cell stays empty.
                switch (summarySettings.SourceColumn.Key)
                {
                    case "DOCDATE":
                        return Summaries.Count;
                    case "SUMALL":
                        return Summaries.DocSum;
                    case "SUMWITHVAT":
                        return Summaries.DocSumPdv;
                    case "EXCISETAXALL":
                        return Summaries.ExciseTax;
                    case "FRAHYDSP":
                        return Summaries.AhydrSpiritusAmount;
                    case "FRAMOUNTALL":
                        return Summaries.AmountAll;
                    case "FRUNCONDAMOUNT":
                        return Summaries.UncondAmount;
                    case "RFFACTDELIVERY":
                        return Summaries.FactDelivered;
                    default:
                        return null;
                }
            }
        }

        /// <summary>
        /// Matches the signature of RefreshRst(bool), so Run can pass RefreshRst to Control.Invoke
        /// together with its single argument.
        /// </summary>
        private delegate void InvokeDelegate(bool loadDataOnly);

        /// <summary>
        /// Shared between the loading code, which replaces its Summaries object, and the grid,
        /// which reads it through the Custom summaries. It is created in SetSummaries.
        /// LoadDocThread, SummaryCalcCount and exportExcel_Execute dereference it without a check,
        /// so SetSummaries must have run before any of them.
        /// </summary>
        private UCWayBillRst.RstMinSummaryCalcResult _SummaryCalc;

        /// <summary>
        /// Maps a document type id to its SDocItem. FilterHiddenChanged uses it to turn SDOCTYPE_E
        /// filter ids into «Num» labels, and ExportExcelTh passes it to the server. It starts empty
        /// and is replaced by RDUtils.DocTypeNames the first time DocTypeNamesSrv is read, so
        /// lookups made before that find no names.
        /// </summary>
        private Dictionary<long, SDocItem> _DocTypeNames = new Dictionary<long, SDocItem>();
        private Dictionary<PerInfo, string> _PerNames = new Dictionary<PerInfo, string>();
        /// <summary>
        /// Null until DocTypeNamesSrv is first read. After that it holds (lower-cased name, id)
        /// pairs built from _DocTypeNames.
        /// </summary>
        private List<KeyValuePair<string, int>> _DocTypeNamesSrv; 

        /// <summary>
        /// Set to true by LoadSettings when the stored flag reads "true". SaveSettings writes the
        /// flag only while it is true, so neither method ever turns it back to false.
        /// </summary>
        private bool _PartnerOperFilterSaved;

        /// <summary>
        /// Keys into the per-user config dictionary, read in LoadSettings and written in
        /// SaveSettings. SaveSettings always stores "?" under type-hidden. LoadSettings therefore
        /// forces TYPENAME hidden only while that key is still missing, which happens before the
        /// first save for this firm and user.
        /// </summary>
        private const string SETK_TYPE_HIDDEN = "type-hidden";
        private const string SETK_HIDE_EMPTY_COLUMNS = "hide-empty-columns";
        private const string SETK_FILTER_OPER_PTN_SAVED = "partner-oper-filter-cond-saved";
        private const string SETK_INFO_MSG_IN_PROTO = "info-msg-in-proto";
        private const int SUMMARIES_CALC_THRESHOLD = 14900;

        /// <summary>
        /// Static, so a single value is shared by every instance of this control. It records the
        /// firm for which _AccessSettings was last fetched, and AccessSettings reloads the rights
        /// when it differs from Client.Globals.CurrentFirm.
        /// </summary>
        private static long _IdOrg;

        /// <summary>
        /// This property and the overrides after it give the base class the concrete controls
        /// created in InitializeComponent.
        /// </summary>
        protected override Infragistics.Win.UltraWinGrid.UltraGrid UGDocs
        {
            get { return ugDocs; }
        }

        protected override Infragistics.Win.Misc.UltraLabel LabelNoDocuments
        {
            get { return ulLb_infGrid; }
        }

        protected override BindingSource BSDocs
        {
            get { return bsDocs; }
        }

        protected override UCSetParamValues PrmsControl
        {
            get { return ParamsControl; }
        }

        protected override Splitter Splitter
        {
            get { return splProps; }
        }

        protected override Panel PanelProps
        {
            get { return pnlProps; }
        }

        protected override Infragistics.Win.Misc.UltraLabel LabelFilterInfo
        {
            get { return lblFilterCond; }
        }

        /// <summary>
        /// Builds the designer controls first, then hooks the resize handler that keeps the
        /// properties panel inside panel2.
        /// </summary>
        public UCWayBillRst()
        {
            InitializeComponent();
            panel2.SizeChanged += panel2_SizeChanged;
        }

        /// <summary>
        /// Gives the strips above the grid the module background colour held in _ModuleBackColor.
        /// </summary>
        protected override void Init1()
        {
            panelTop.BackColor = _ModuleBackColor;
            panelFilterConditions.BackColor = _ModuleBackColor;
        }

        /// <summary>
        /// Registry configuration shared by all registries of the WayBill type. Its Fields list
        /// drives which fields exportExcel_Execute requests.
        /// </summary>
        protected override ZvitInterface.RstCommon.RstCommonConfig GetCommonCfg()
        {
            return ZvitInterface.RstCommon.RstCommonConfig.GetForType(GalsaRixTypes.WayBill);
        }

        /// <summary>
        /// Supplies the control that holds the settings specific to waybills.
        /// </summary>
        protected override Control GetSettingsControl()
        {
            return new UCAllControlsWayBill();
        }

        /// <summary>
        /// Runs after the first initialization step and applies the grid layout tweaks.
        /// </summary>
        protected override void Init2()
        {
            CustomizeLayout();
        }

        /// <summary>
        /// Lets long column captions wrap onto several lines instead of being cut off.
        /// </summary>
        protected override void CustomizeLayout()
        {
            ugDocs.DisplayLayout.Override.WrapHeaderText = Infragistics.Win.DefaultableBoolean.True;
        }

        /// <summary>
        /// Reports the record count from the server totals of the last load. This can differ from
        /// ugDocs.Rows.Count, for example when a local grid filter hides rows.
        /// </summary>
        public override int SummaryCalcCount
        {
            get
            {
                return _SummaryCalc.Summaries.Count;
            }
        }

        public override ConditionsCollection Conditions
        {
            get { return ParamsControl.Conditions; }
        }

        /// <summary>
        /// Rebuilds the band-0 summaries each time the grid is set up. With 15000 or more rows and
        /// no row filtered out, it uses Custom summaries backed by the server totals. Otherwise the
        /// grid computes Count and Sum itself. Example: 20000 rows with a grid filter hiding 100
        /// gives FilteredInRowCount 19900 ≠ 20000, so the grid sums only the visible rows, because
        /// the server totals would still include the hidden ones.
        /// </summary>
        protected override void SetSummaries()
        {
            // There is one slot per summary column at a fixed index. The formatting loop at the
            // end then treats slot 0 as the count and slots 1 to 7 as amounts.
            Infragistics.Win.UltraWinGrid.SummarySettings[] summaries = new Infragistics.Win.UltraWinGrid.SummarySettings[8];
            Infragistics.Win.UltraWinGrid.UltraGridBand band = ugDocs.DisplayLayout.Bands[0];
            // DOCDATE is read without a Contains check, so that column must be in the layout.
            // Every other column may be missing, in which case its variable stays null and its
            // summary is skipped.
            Infragistics.Win.UltraWinGrid.UltraGridColumn colCnt = band.Columns[DOCDATE];
            Infragistics.Win.UltraWinGrid.UltraGridColumn colDocSum = band.Columns.Contains("SUMALL")
                ? band.Columns["SUMALL"]
                : null;
            Infragistics.Win.UltraWinGrid.UltraGridColumn colDocPdv = band.Columns.Contains("SUMWITHVAT")
                ? band.Columns["SUMWITHVAT"]
                : null;
            Infragistics.Win.UltraWinGrid.UltraGridColumn colDocXtax = band.Columns.Contains("EXCISETAXALL")
                ? band.Columns["EXCISETAXALL"]
                : null;
            Infragistics.Win.UltraWinGrid.UltraGridColumn colHydrAmnt = band.Columns.Contains("FRAHYDSP")
                ? band.Columns["FRAHYDSP"]
                : null;
            Infragistics.Win.UltraWinGrid.UltraGridColumn colAmnt = band.Columns.Contains("FRAMOUNTALL")
                ? band.Columns["FRAMOUNTALL"]
                : null;
            Infragistics.Win.UltraWinGrid.UltraGridColumn colUnCondAmnt = band.Columns.Contains("FRUNCONDAMOUNT")
                ? band.Columns["FRUNCONDAMOUNT"]
                : null;
            Infragistics.Win.UltraWinGrid.UltraGridColumn colDelvd = band.Columns.Contains("RFFACTDELIVERY")
                ? band.Columns["RFFACTDELIVERY"]
                : null;
            // Clearing first keeps repeated calls, one per load, from piling up duplicate
            // summaries.
            band.Summaries.Clear();

            // Lazy creation. The same calculator object is reused across loads, so the Custom
            // summaries already attached keep pointing at the current totals.
            if (_SummaryCalc == null)
            {
                _SummaryCalc = new RstMinSummaryCalcResult();
            }
            if (_SummaryCalc.Summaries == null)
            {
                _SummaryCalc.Summaries = new DFRstSummaries();
            }
            // Custom mode applies only when the result set is large and every row is filtered in.
            // In that case the server totals match what the user sees, and the grid does not have
            // to sum tens of thousands of cells.
            if ((ugDocs.Rows.Count >= 15000) &&
                (ugDocs.Rows.FilteredInRowCount == ugDocs.Rows.Count))
            {
                // Each Custom summary uses the shared calculator. EndCustomSummary tells the
                // columns apart by SourceColumn.Key.
                if (colCnt != null)
                    summaries[0] = band.Summaries.Add(Infragistics.Win.UltraWinGrid.SummaryType.Custom, _SummaryCalc, colCnt,
                        Infragistics.Win.UltraWinGrid.SummaryPosition.UseSummaryPositionColumn, colCnt);
                if (colDocSum != null)
                    summaries[1] = band.Summaries.Add(Infragistics.Win.UltraWinGrid.SummaryType.Custom, _SummaryCalc, colDocSum,
                        Infragistics.Win.UltraWinGrid.SummaryPosition.UseSummaryPositionColumn, colDocSum);
                if (colDocPdv != null)
                    summaries[2] = band.Summaries.Add(Infragistics.Win.UltraWinGrid.SummaryType.Custom, _SummaryCalc, colDocPdv,
                        Infragistics.Win.UltraWinGrid.SummaryPosition.UseSummaryPositionColumn, colDocPdv);
                if (colDocXtax != null)
                    summaries[3] = band.Summaries.Add(Infragistics.Win.UltraWinGrid.SummaryType.Custom, _SummaryCalc, colDocXtax,
                        Infragistics.Win.UltraWinGrid.SummaryPosition.UseSummaryPositionColumn, colDocXtax);
                if (colHydrAmnt != null)
                    summaries[4] = band.Summaries.Add(Infragistics.Win.UltraWinGrid.SummaryType.Custom, _SummaryCalc, colHydrAmnt,
                        Infragistics.Win.UltraWinGrid.SummaryPosition.UseSummaryPositionColumn, colHydrAmnt);
                if (colAmnt != null)
                    summaries[5] = band.Summaries.Add(Infragistics.Win.UltraWinGrid.SummaryType.Custom, _SummaryCalc, colAmnt,
                        Infragistics.Win.UltraWinGrid.SummaryPosition.UseSummaryPositionColumn, colAmnt);
                if (colUnCondAmnt != null)
                    summaries[6] = band.Summaries.Add(Infragistics.Win.UltraWinGrid.SummaryType.Custom, _SummaryCalc, colUnCondAmnt,
                        Infragistics.Win.UltraWinGrid.SummaryPosition.UseSummaryPositionColumn, colUnCondAmnt);
                if (colDelvd != null)
                    summaries[7] = band.Summaries.Add(Infragistics.Win.UltraWinGrid.SummaryType.Custom, _SummaryCalc, colDelvd,
                        Infragistics.Win.UltraWinGrid.SummaryPosition.UseSummaryPositionColumn, colDelvd);
            }
            else
            {
                // Grid-computed mode. DOCDATE counts the rows and the amount columns are summed.
                // Each summary is keyed by its column key.
                if (colCnt != null)
                    summaries[0] = band.Summaries.Add(colCnt.Key, Infragistics.Win.UltraWinGrid.SummaryType.Count, null,
                        colCnt,
                        Infragistics.Win.UltraWinGrid.SummaryPosition.UseSummaryPositionColumn, colCnt);
                if (colDocSum != null)
                    summaries[1] = band.Summaries.Add(colDocSum.Key, Infragistics.Win.UltraWinGrid.SummaryType.Sum, null,
                        colDocSum,
                        Infragistics.Win.UltraWinGrid.SummaryPosition.UseSummaryPositionColumn, colDocSum);
                if (colDocPdv != null)
                    summaries[2] = band.Summaries.Add(colDocPdv.Key, Infragistics.Win.UltraWinGrid.SummaryType.Sum, null,
                        colDocPdv,
                        Infragistics.Win.UltraWinGrid.SummaryPosition.UseSummaryPositionColumn, colDocPdv);
                if (colDocXtax != null)
                    summaries[3] = band.Summaries.Add(colDocXtax.Key, Infragistics.Win.UltraWinGrid.SummaryType.Sum, null,
                        colDocXtax,
                        Infragistics.Win.UltraWinGrid.SummaryPosition.UseSummaryPositionColumn, colDocXtax);
                if (colHydrAmnt != null)
                    summaries[4] = band.Summaries.Add(colHydrAmnt.Key, Infragistics.Win.UltraWinGrid.SummaryType.Sum, null,
                        colHydrAmnt,
                        Infragistics.Win.UltraWinGrid.SummaryPosition.UseSummaryPositionColumn, colHydrAmnt);
                if (colAmnt != null)
                    summaries[5] = band.Summaries.Add(colAmnt.Key, Infragistics.Win.UltraWinGrid.SummaryType.Sum, null,
                        colAmnt,
                        Infragistics.Win.UltraWinGrid.SummaryPosition.UseSummaryPositionColumn, colAmnt);
                if (colUnCondAmnt != null)
                    summaries[6] = band.Summaries.Add(colUnCondAmnt.Key, Infragistics.Win.UltraWinGrid.SummaryType.Sum, null,
                        colUnCondAmnt,
                        Infragistics.Win.UltraWinGrid.SummaryPosition.UseSummaryPositionColumn, colUnCondAmnt);
                if (colDelvd != null)
                    summaries[7] = band.Summaries.Add(colDelvd.Key, Infragistics.Win.UltraWinGrid.SummaryType.Sum, null,
                        colDelvd,
                        Infragistics.Win.UltraWinGrid.SummaryPosition.UseSummaryPositionColumn, colDelvd);
            }

            // Slot 0 gets the record-count label and the amounts get two decimals, for example
            // 1234.5 shows as "1234.50". Slot 0 is set without a null check, which relies on
            // DOCDATE being present as described above.
            summaries[0].DisplayFormat = "Записів = {0}";
            // Slots stay null for columns that are missing from the layout, so each slot is
            // checked before it is formatted.
            for (int i = 1; i < summaries.Length; i++)
            {
                if (summaries[i] != null)
                {
                    summaries[i].DisplayFormat = "{0:0.00}";
                }
            }
        }

        /// <summary>
        /// When the filter panel is hidden, shows a one-line summary of the active conditions. Each
        /// segment is wrapped in ^ markers, in this order: route, other field conditions, document
        /// types, partner. Example: Incoming route and known type ids gives "^&lt;route caption&gt;
        /// &lt;incoming caption&gt;^^&lt;doc caption&gt; «N1»,«N2» ^".
        /// </summary>
        protected override void FilterHiddenChanged()
        {
            if (ParamsControl.FilterHidden)
            {
                panelFilterConditions.Visible = true;

                // Only these five keys are read directly. All other conditions reach the label
                // through GetFieldInfoString.
                Dictionary<string, object> conditionValues = ParamsControl.GetConditionValues(
                        new string[] { "ROUTE", DOCDATE, "SDOCTYPE_E", "PEDRPOU", "PNAME" });

                SDocItem docTypeName;
                object value, value2;
                StringBuilder sb = new StringBuilder();
                StringBuilder sb2 = new StringBuilder();

                if (conditionValues.TryGetValue("ROUTE", out value))
                {
                    sb.Append("^");
                    sb.Append(DFRstRes.CptRoute + " ");
                    // A null value means all routes. Incoming and Outgoing get their own captions.
                    // Any other route value shows the archive caption in archive mode and the
                    // trash caption otherwise.
                    if (value == null)
                        sb.Append(DFRstRes.CptAll);
                    else if (Convert.ToInt16(value) == (int)RTFDocRoute.Incoming)
                        sb.Append(DFRstRes.CptIncomin);
                    else if (Convert.ToInt16(value) == (int)RTFDocRoute.Outgoing)
                        sb.Append(DFRstRes.CptOutgiong);
                    else if (ParamsControl.IsArchiveMode)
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

                // Text for the remaining conditions is added as its own segment only when it is
                // not empty.
                string otherFilter = ParamsControl.GetFieldInfoString();
                if (otherFilter.Length > 0)
                {
                    sb.Append("^");
                    sb.Append(otherFilter);
                    sb.Append("^");
                }

                if (conditionValues.TryGetValue("SDOCTYPE_E", out value))
                {
                    // Only a List<int> value is expanded. Ids missing from _DocTypeNames are
                    // skipped without notice, and the counter i places commas only between names
                    // that were found. Example: ids [5, 9] with only 9 known gives «Num9».
                    if (value is List<int>)
                    {
                        List<int> sDocTypes = value as List<int>;
                        int i = 0;
                        foreach (int id in sDocTypes)
                        {
                            if (_DocTypeNames.TryGetValue(id, out docTypeName))
                            {
                                if (i > 0) sb2.Append(",");
                                sb2.AppendFormat("«{0}»", docTypeName.Num);
                                i++;
                            }
                        }
                        // The trailing space makes sb2 non-empty whenever the value is a list, so
                        // the document segment is added in that case even if no id was found.
                        sb2.Append(" ");
                    }
                    if (sb2.Length > 0)
                    {
                        sb.Append("^");
                        sb.Append(DFRstRes.CptDoc + " ");
                        sb.Append(sb2);
                        sb.Append("^");
                        // sb2 is reset so the partner part below starts from an empty buffer.
                        sb2.Length = 0;
                    }
                }

                // TryGetValue sets the out value to null when the key is missing, so the checks
                // below treat a missing condition like an empty one.
                conditionValues.TryGetValue("PEDRPOU", out value);
                conditionValues.TryGetValue("PNAME", out value2);
                if (value != null || value2 != null)
                {
                    // Empty strings are skipped. The first value is appended as it is and the name
                    // in quotes, for example ` 123 "X"`. The segment is added only if at least one
                    // of the two produced text.
                    if (value != null && value.ToString().Length > 0)
                        sb2.AppendFormat(" {0}", value);
                    if (value2 != null && value2.ToString().Length > 0)
                        sb2.AppendFormat(" \"{0}\"", value2);
                    if (sb2.Length > 0)
                    {
                        sb.Append("^");
                        sb.Append(DFRstRes.CptPartner + " ");
                        sb.Append(sb2);
                        sb.Append("^");
                    }
                }

                lblFilterCond.Text = sb.ToString();
            }
            else
            {
                panelFilterConditions.Visible = false;
            }
        }

        /// <summary>
        /// Lazily built on first read. This also replaces _DocTypeNames with RDUtils.DocTypeNames,
        /// so the code that uses _DocTypeNames sees real names only after this getter has run once.
        /// Long keys are cast to int, and names are lower-cased with the current culture.
        /// </summary>
        private List<KeyValuePair<string, int>> DocTypeNamesSrv
        {
            get
            {
                if (_DocTypeNamesSrv == null)
                {
                    _DocTypeNamesSrv = new List<KeyValuePair<string, int>>();
                    _DocTypeNames = RDUtils.DocTypeNames;
                    foreach (KeyValuePair<long, SDocItem> kvp in _DocTypeNames)
                    {
                        _DocTypeNamesSrv.Add(new KeyValuePair<string, int>(kvp.Value.Name.ToLower(), (int)kvp.Key));
                    }
                }
                return _DocTypeNamesSrv;
            }
        }

        /// <summary>
        /// Returns early if the subsystem check fails. _LockRefresh is raised while printing so the
        /// refresh handlers that check it skip, and the finally block lowers it again even if
        /// printing throws.
        /// </summary>
        public void print_Execute(Infragistics.Win.UltraWinToolbars.ToolBase t)
        {
            if (!PDRstUtils.CheckSubsystem(SubSystems.GalsaRixWayBill))
                return;

            PDRstUtils.DocInfoList docInfoList = GetDocInfoList();
            _LockRefresh++;
            try
            {
                PDRstUtils.Print(RTFDocPart.PNakl, docInfoList, AccessSettings, GetSubSystem());
            }
            finally
            {
                _LockRefresh--;
            }
        }

        /// <summary>
        /// Prints the registry grid itself, not the documents. It is guarded by the same subsystem
        /// check.
        /// </summary>
        public void print_rst_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool)
        {
            if (!PDRstUtils.CheckSubsystem(SubSystems.GalsaRixWayBill))
                return;

            PDRstUtils.print_doc_Execute(ugDocs);
        }

        /// <summary>
        /// Same pattern as print_Execute: subsystem check, then _LockRefresh held around the PDF
        /// export of the selected documents.
        /// </summary>
        public void exportPDF_Execute(Infragistics.Win.UltraWinToolbars.ToolBase t)
        {
            if (!PDRstUtils.CheckSubsystem(SubSystems.GalsaRixWayBill))
                return;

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

        /// <summary>
        /// Toggles the group-by box from the state button. It also unchecks the "showpdlinked"
        /// state button and disables it while grouping is on. When grouping is turned off, every
        /// sort indicator is cleared.
        /// </summary>
        public void groupby_action_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool)
        {
            // The cast is not checked, so the tool that triggers this handler must be a
            // StateButtonTool.
            Infragistics.Win.UltraWinToolbars.StateButtonTool smenu =
                tool as Infragistics.Win.UltraWinToolbars.StateButtonTool;

            _GroupBoxEnabled = smenu.Checked;
            ugDocs.DisplayLayout.GroupByBox.Hidden = !_GroupBoxEnabled;

            Infragistics.Win.UltraWinToolbars.StateButtonTool condByPM = 
                Client.Globals.MainWindow.GetMenuItemByName("showpdlinked") as Infragistics.Win.UltraWinToolbars.StateButtonTool;
            if (condByPM != null)
                condByPM.Checked = false;

            if (!_GroupBoxEnabled)
            {
                Infragistics.Win.UltraWinGrid.UltraGridBand band = ugDocs.DisplayLayout.Bands[0];
                // The loop ends only because setting SortIndicator to None takes that column out
                // of SortedColumns. Without that, Count would never drop and the loop would not
                // stop.
                while (band.SortedColumns.Count > 0)
                {
                    band.SortedColumns[0].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.None;
                }
            }

            if (_GroupBoxEnabled)
            {
                if (condByPM != null)
                    condByPM.SharedProps.Enabled = false;
            } else {
                if (condByPM != null)
                    condByPM.SharedProps.Enabled = true;
            }
        }

        /// <summary>
        /// Opens every selected row for editing in turn. The last argument is true only for the
        /// final row, for example false, false, true for three rows. Nothing happens when the
        /// selection is empty.
        /// </summary>
        public void edit_Execute(Infragistics.Win.UltraWinToolbars.ToolBase t)
        {
            List<DataRow> docs = GetDocInfoListRst<DataRow>();
            if (docs == null || docs.Count == 0)
                return;

            int record = 1;
            foreach (DataRow row in docs)
            {
                object sdocType = row["SDOCTYPE"];
                PDRstUtils.edit_Execute(Convert.ToInt64(row["CODE"]), sdocType, RTFDocPart.PNakl, AccessSettings,
                    row["CHARCODE"].ToString(), record == docs.Count);
                record++;
            }
        }

        /// <summary>
        /// Exports the selected grid rows. Null rows, rows whose CODE is DBNull and rows with a
        /// non-positive code are skipped. For each row left, only the first row returned by
        /// GetCardData is used. The list is reloaded afterwards even when nothing was exported.
        /// </summary>
        public void export_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool)
        {
            if (!PDRstUtils.CheckSubsystem(SubSystems.GalsaRixWayBill))
                return;

            List<DataRow> documents = new List<DataRow>();

            foreach (Infragistics.Win.UltraWinGrid.UltraGridRow selRow in (object[])GridController.GetSelectedRows(ugDocs, false))
            {
                if (selRow == null || selRow.Cells["CODE"].Value == DBNull.Value)
                    continue;
                long cardCode = Convert.ToInt64(Convert.ToInt64(selRow.Cells["CODE"].Value));
                if (cardCode <= 0)
                    continue;
                var res = ObjHelper.GetReps.GetCardData(cardCode, false);
                if (res.Count > 0)
                    documents.Add(res[0]);
            }

            if (documents.Count > 0)
                DocManager.ExportDocumentList(documents, SubSystems.GalsaRixWayBill, true, null);

            ShowDocs();
        }

        /// <summary>
        /// Returns only if the grid has no rows at all. The export itself uses the selection from
        /// GetDocInfoListRst. Rows missing SDOCTYPE, DOCNUM or DOCDATE are left out, and the list
        /// is passed on even if that leaves it empty.
        /// </summary>
        public void exportRTTNKvt_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool)
        {
            Infragistics.Win.UltraWinGrid.RowsCollection selectedItemCollection = ugDocs.Rows;
            if (selectedItemCollection == null || selectedItemCollection.Count == 0)
                return;

            List<PDRstUtils.ExpDocInfo> list = new List<PDRstUtils.ExpDocInfo>();

            List<DataRow> docs = GetDocInfoListRst<DataRow>();
            foreach (DataRow row in docs)
            {
                if (!row.IsNull("SDOCTYPE") && 
                    !row.IsNull("DOCNUM") &&
                    !row.IsNull(DOCDATE))
                {
                    list.Add(
                        new PDRstUtils.ExpDocInfo(Convert.ToInt64(row["CODE"]), (int)Convert.ToInt16(row["SDOCTYPE"]),
                            row["DOCNUM"].ToString(), Convert.ToDateTime(row[DOCDATE])));
                }                
            }
            PDRstUtils.exportKVTToRTF(list);
        }

        /// <summary>
        /// Runs the import and then reloads the list, so imported documents appear at once.
        /// </summary>
        public void importXMLPCKZVBZDI_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool)
        {
            DocManager.ImportDocumentList(ImportKind.WayBill);
            ShowDocs();
        }

        /// <summary>
        /// Toolbar refresh. The argument false is the same one Run passes through InvokeDelegate.
        /// </summary>
        public void refresh_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool)
        {
            RefreshRst(false);
        }

        /// <summary>
        /// Colours rows with STATUS 3 red and all others black. The explicit reset to black is
        /// needed because PerformActionsAfterShowDocs and PropsTabViewer_EndContentBuild fire
        /// InitializeRow again on existing rows. A row whose status changed must therefore lose its
        /// red colour.
        /// </summary>
        protected override void UGDocs_InitializeRow(Object sender, Infragistics.Win.UltraWinGrid.InitializeRowEventArgs e)
        {
            // Skips rows that have no cells or no bound object. Such rows do not wrap a
            // DataRowView.
            if (e.Row.Cells.Count == 0 || e.Row.ListObject == null) return;
            DataRow row = (e.Row.ListObject as DataRowView).Row;

            if ((!row.IsNull(STATUS)) && (Convert.ToInt16(row[STATUS]) == 3))
            {
                e.Row.Appearance.ForeColor = Color.Red;
            }
            else
            {
                e.Row.Appearance.ForeColor = Color.Black;
            }
        }

        /// <summary>
        /// On cell selection, and only while no properties document is open, the delay timer is
        /// restarted. Disabling and then enabling resets its countdown, so quick changes of
        /// selection cause a single delayed update.
        /// </summary>
        protected override void UGDocs_AfterSelectChange(Object sender, Infragistics.Win.UltraWinGrid.AfterSelectChangeEventArgs e)
        {
            if ((e.Type == typeof(Infragistics.Win.UltraWinGrid.UltraGridCell)) && (_CurPropsDoc == null))
            {
                _DelayTimer.Enabled = false;
                _DelayTimer.Enabled = true;
            }
        }

        /// <summary>
        /// Static entry point. It reuses an existing UCWayBillRst tab if one is found, and
        /// otherwise creates and links a new one. It then activates the tab, applies the subsystem
        /// colour and lets pending UI messages run before loading.
        /// </summary>
        public static void Run() 
        {
            UCWayBillRst control = null;
            foreach (UserControl uc in Client.Globals.MainWindow.TabUserControls)
            {
                control = uc as UCWayBillRst;
                if (control != null)
                {
                    break;
                }
            }

            object waitForm = Client.Globals.MainWindow.ShowWait("Зачекайте...");
            try
            {
                if (control == null)
                {
                    control = new UCWayBillRst();
                    Client.Globals.MainWindow.LinkControl(control);
                }
                Client.Globals.MainWindow.ActivateControl(control);
                Client.Globals.MainWindow.ApplySubSysSubColor(SubSystems.GalsaRixWayBill, control);
                Application.DoEvents();

                // Invoke runs RefreshRst(false) on the control's thread and waits for it to
                // finish, so the wait form stays up until the first load completes. The finally
                // block hides it even if loading throws.
                control.Invoke(new InvokeDelegate(control.RefreshRst), new object[] { false });
            }
            finally
            {
                Client.Globals.MainWindow.HideWait(waitForm);
            }
        }
                
        /// <summary>
        /// Releases the properties document (code 0 only disposes and clears it), saves the
        /// parameter and grid settings, and marks the registry as closed. It always returns true,
        /// so closing is never refused. UpdateMenu reads _RstClosed to switch tools off.
        /// </summary>
        public override bool CloseQuery()
        {
            SetCurPropsDoc(0);

            ParamsControl.SaveSettings();

            SaveSettings(true);
            _RstClosed = true;

            return true;
        }

        /// <summary>
        /// The caption is fixed and the setter ignores any value.
        /// </summary>
        public override string Caption
        {
            get
            {
                return "Реєстр ТТН (спирт, алкоголь)";
            }
            set
            {
            }
        }

        /// <summary>
        /// Sets the main-window tool states. First it applies the user's rights, then, if a current
        /// document exists, it builds flags from the selected rows (or the current row when none
        /// are selected) and enables tools from them. Finally it switches tools off when the
        /// registry is closed.
        /// </summary>
        public override void UpdateMenu()
        {
            base.UpdateMenu();

            // After the base update, nothing more is done until the grid controller exists.
            if (_GridController == null)
                return;

            Infragistics.Win.UltraWinToolbars.ToolBase toolbar;
            bool docSel = GetCurDocInfo() != null;

            // Generic "add" and "createlinkeddocs" are always off in this registry. The add tools
            // specific to waybills follow the DocCreate right below.
            UpdateMenuItemsState(false, false, Client.Globals.MainWindow.GetMenuItemByName("add"));
            UpdateMenuItemsState(false, false, "createlinkeddocs");

            bool canAccessAdd = IsUserAccessible(SettingsType.DocCreate);

            UpdateMenuItemsState(canAccessAdd, canAccessAdd, "addttn", "addttnsp", "addttnal", "addttrtf");

            // The page-numbering option is shown and enabled together, only for users who may
            // print.
            Infragistics.Win.UltraWinToolbars.ToolBase mi = Client.Globals.MainWindow.GetMenuItemByName("page_nums_on_print");
            if (mi != null)
            {
                mi.SharedProps.Visible = mi.SharedProps.Enabled = IsUserAccessible(SettingsType.DocAllowPrint);
            }

            bool canAccEdit = IsUserAccessible(SettingsType.DocEdit);
            bool canAccAdd = IsUserAccessible(SettingsType.DocCreate);
            bool canAccEditIn = IsUserAccessible(SettingsType.DocEditIncoming);
            bool canAccEditOut = IsUserAccessible(SettingsType.DocEditOutgoing);
            bool canAccPrint = IsUserAccessible(SettingsType.DocAllowPrint);
            bool canAccExport = IsUserAccessible(SettingsType.DocExport);
            bool canAccSendDPA = IsUserAccessible(SettingsType.MToLinkExportDoc);
            bool canAccSend = IsUserAccessible(SettingsType.SendDoc);
            bool canAccTrash = IsUserAccessible(SettingsType.MToLinkMoveDocToTrash);
            bool canAccDelete = IsUserAccessible(SettingsType.DocDelete);

            Infragistics.Win.UltraWinToolbars.ToolBase refreshToolBar = Client.Globals.MainWindow.GetMenuItemByName("refresh");
            // Used without a null check, so the main window must contain a "refresh" tool.
            refreshToolBar.SharedProps.Visible = true;

            UpdateMenuItemsState(true, true, Client.Globals.MainWindow.GetButtonToolByName("show_grid_controller"));
            UpdateMenuItemsState(true, true, Client.Globals.MainWindow.GetMenuItemByName("select_all"));
            UpdateMenuItemsState(true, true, Client.Globals.MainWindow.GetMenuItemByName("find"));
            UpdateMenuItemsState(true, true, Client.Globals.MainWindow.GetMenuItemByName("deselect"));
            UpdateMenuItemsState(true, true, Client.Globals.MainWindow.GetMenuItemByName("exportRst"));

            toolbar = Client.Globals.MainWindow.GetMenuItemByName("groupby_action");
            if (toolbar != null)
            {
                UpdateMenuItemsState(true, true, toolbar);
                ((Infragistics.Win.UltraWinToolbars.StateButtonTool)toolbar).Checked = _GroupBoxEnabled;
            }

            toolbar = Client.Globals.MainWindow.GetMenuItemByName("importXMLPCKZVBZDI");
            // If the user lacks ImportDoc, the import tool is left as it is. In Standalone mode,
            // ImportDoc alone enables it. In other modes DocCreate is also required.
            if (toolbar != null && IsUserAccessible(SettingsType.ImportDoc))
            {
                if (Client.Globals.InteropMode == PrgInteropMode.Standalone)
                    UpdateMenuItemsState(true, true, toolbar);
                else
                    UpdateMenuItemsState(canAccAdd, canAccAdd, toolbar);
            }

            // Record-level editing tools are never available in this registry.
            UpdateMenuItemsState(false, false, "add_rec", "del_rec", "edit_rec", "move");

            List<DataRow> sendedDocs = null;

            if (docSel)
            {
                // Each flag starts false and becomes true as soon as any row qualifies, except
                // noPrimaryDocs, which starts true and becomes false once any row is one of the
                // two primary document types.
                bool allowSendPartner = false, allowSendDPA = false, allowRead = false, docInTrash = false,
                     hasFileInDB = false, allowSendAgain = false, hasOutgoing = false, hasIncoming = false,
                     allowReplyGrp = false, allowRejectGrp = false, canSaveCrypt = false, hasDraft = false,
                     noPrimaryDocs = true;

                sendedDocs = GetDocInfoListRst<DataRow>();

                // при отсутствии выделенных строк берется текущая
                if (sendedDocs.Count == 0 && BSDocs.Current != null)
                    sendedDocs.Add(((DataRowView)BSDocs.Current).Row);

                // Read only when not in demo mode and InteropMode is not Executed, because || and
                // && stop evaluating early. isDemo blocks the send flags further down.
                IProtect protectModule = MELVILIAEnvironment.GetObject<IProtect>();

                bool isDemo = Client.Globals.DemoMode || (Client.Globals.InteropMode != PrgInteropMode.Executed &&
                                                          !protectModule.CanRunModule(
                                                              Client.Globals.CurrentFirm,
                                                              SubSystems.ModWayBill));

                // Rows with READONLYTMPL ≠ 0 are skipped completely. If every row is read-only,
                // allowRead stays false and the reduced menu below applies.
                foreach (DataRow row in sendedDocs)
                {
                    if (Convert.ToInt32(row["READONLYTMPL"]) == 0)
                    {
                        DocSendStt sendState = (DocSendStt)Convert.ToInt32(row["SENDSTT"]);
                        RTFDocRoute route = (RTFDocRoute)Convert.ToInt16(row["ROUTE"]);
                        // For a row that is not outgoing, senderBuf is always DpaGroup, so the
                        // PartnerOnly test below holds for every incoming row. Example: an
                        // incoming row in WaitReply enables reply and reject, and reply is then
                        // withdrawn if the user lacks SendReplyGroup.
                        MailAddrType? senderBuf = route != RTFDocRoute.Outgoing
                                                      ? MailAddrType.DpaGroup
                                                      : (MailAddrType?)null;
                        // A missing DPA or partner status counts as Wa.
                        NaklStatus sStatusDpa = row.IsNull("SENDDPA") ? NaklStatus.Wa : (NaklStatus)Convert.ToInt16(row["SENDDPA"]);
                        NaklStatus sStatusPer = row.IsNull("SENDPERSON") ? NaklStatus.Wa : (NaklStatus)Convert.ToInt16(row["SENDPERSON"]);
                        SDoc docType = (SDoc)Convert.ToInt16(row["SDOCTYPE"]);
                        // Only whether XCHGCODE is present matters here. It sets hasFileInDB.
                        DFXchgCode? srvAction = row.IsNull("XCHGCODE")
                                                    ? (DFXchgCode?)null
                                                    : (DFXchgCode?)Convert.ToInt16(row["XCHGCODE"]);

                        if (!hasDraft)
                            hasDraft = sendState == DocSendStt.Draft;

                        // Saving in encrypted form is offered only for outgoing rows of the two
                        // primary document types.
                        if (!canSaveCrypt && (route == RTFDocRoute.Outgoing))
                        {
                            if (docType == SDoc.PrimaryDocX10_10_70 || docType == SDoc.PrimaryDocX10_10_71)
                                canSaveCrypt = true;
                        }

                        bool notPrimaryDoc = docType != SDoc.PrimaryDocX10_10_70 && docType != SDoc.PrimaryDocX10_10_71;
                        if (noPrimaryDocs && !notPrimaryDoc)
                            noPrimaryDocs = false;

                        if (route == RTFDocRoute.Outgoing)
                        {
                            hasOutgoing = true;
                        }
                        else
                        {
                            if (sendState == DocSendStt.WaitReply && senderBuf.GetValueOrDefault() != MailAddrType.PartnerOnly)
                            {
                                allowRejectGrp = allowReplyGrp = true;
                            }
                            if (allowReplyGrp && !IsUserAccessible(SettingsType.SendReplyGroup))
                                allowReplyGrp = false;

                            hasIncoming = true;
                        }

                        // Primary documents may be sent again in two cases. The first is an
                        // outgoing row whose DPA status is past Wa, sendingToService and confirmed
                        // and whose send state is not Delivered. The second is a row with partner
                        // status Delivered or Registered and a send state at or past Sent but not
                        // Rejected, which must also be incoming or have a DPA status outside
                        // sendingToService and confirmed. Other documents qualify only with a send
                        // state of exactly Sent.
                        if (!notPrimaryDoc)
                        {
                            if ((route == RTFDocRoute.Outgoing &&
                                    (sStatusDpa != NaklStatus.Wa && sStatusDpa != NaklStatus.sendingToService &&
                                     sStatusDpa != NaklStatus.confirmed && sendState != DocSendStt.Delivered)) ||
                                ((sStatusPer == NaklStatus.Delivered || sStatusPer == NaklStatus.Registered) &&
                                 ((int)sendState >= (int)DocSendStt.Sent && sendState != DocSendStt.Rejected) &&
                                 (route != RTFDocRoute.Outgoing ||
                                  (sStatusDpa != NaklStatus.sendingToService && sStatusDpa != NaklStatus.confirmed))))
                            {
                                allowSendAgain = true;
                            }
                        }
                        else if (!allowSendAgain)
                        {
                            allowSendAgain = sendState == DocSendStt.Sent;
                        }

                        // Once any row is in the trash, the send checks below stop running for the
                        // remaining rows. Send permissions already gathered from earlier rows are
                        // kept.
                        if (!row.IsNull("INTRASH") && Convert.ToInt16(row["INTRASH"]) == 1)
                        {
                            docInTrash = true;
                        }

                        if (!docInTrash && !isDemo)
                        {
                            // CanSendDoc overwrites its out parameters, so the values from earlier
                            // rows are saved first and combined with OR afterwards.
                            bool preSPartBuf = allowSendPartner;
                            bool preSDPAuf = allowSendDPA;
                            CanSendDoc(row, out allowSendPartner, out allowSendDPA);
                            allowSendPartner = allowSendPartner || preSPartBuf;
                            allowSendDPA = allowSendDPA || preSDPAuf;
                        }

                        if (!hasFileInDB)
                            hasFileInDB = srvAction.HasValue;
                        allowRead = true;
                    }
                }

                // When no row is readable, print and export are forced on and all send and trash
                // actions are forced off.
                if (!allowRead)
                {
                    canAccPrint = canAccExport = true;
                    canAccTrash = false;
                    allowSendPartner = false;
                    allowSendDPA = false;
                    canAccSend = false;
                    canAccSendDPA = false;
                }

                // Editing needs DocEdit plus the route right for at least one route present in the
                // selection. Example: only incoming rows with DocEditIncoming but without
                // DocEditOutgoing still allows edit.
                bool isEdit = canAccEdit && ((hasIncoming & canAccEditIn) || (hasOutgoing & canAccEditOut));

                // Without primary documents, only the generic "send" tool applies and the
                // channel-specific tools are switched off. With primary documents it is the other
                // way round, as the else branch shows.
                if (noPrimaryDocs)
                {
                    toolbar = Client.Globals.MainWindow.GetMenuItemByName("send");
                    if (toolbar != null)
                        UpdateMenuItemsState(canAccSend & allowSendPartner, canAccSend & allowSendPartner, toolbar);

                    toolbar = Client.Globals.MainWindow.GetButtonToolByName("sendPartner");
                    if (toolbar != null)
                        UpdateMenuItemsState(false, false, toolbar);

                    toolbar = Client.Globals.MainWindow.GetButtonToolByName("sendDPA");
                    if (toolbar != null)
                        UpdateMenuItemsState(false, false, toolbar);

                    toolbar = Client.Globals.MainWindow.GetMenuItemByName("sendPrimary");
                    if (toolbar != null)
                        UpdateMenuItemsState(false, false, toolbar);

                    UpdateMenuItemsState(false, false, "exportRTTNKvt", "refresh_sysfld", "save_crypt_doc");
                    UpdateMenuItemsState(null, false, Client.Globals.MainWindow.GetMenuItemByName("add_docs_to_rnn"));
                }
                else
                {
                    UpdateMenuItemsState(canAccExport & canSaveCrypt, canAccExport & canSaveCrypt,
                        Client.Globals.MainWindow.GetButtonToolByName("save_crypt_doc"));
                    UpdateMenuItemsState(canAccSend & allowSendPartner, canAccSend & allowSendPartner,
                        Client.Globals.MainWindow.GetButtonToolByName("sendPartner"));

                    bool canSendDpa = canAccSendDPA & allowSendDPA;
                    UpdateMenuItemsState(canSendDpa, canSendDpa, Client.Globals.MainWindow.GetButtonToolByName("sendDPA"));

                    // Sending primary documents also needs the registry to be open, on top of
                    // either channel being allowed.
                    bool canSendPrimary = !_RstClosed && ((canAccSend & allowSendPartner) || (canAccSendDPA & allowSendDPA));
                    UpdateMenuItemsState(canSendPrimary, canSendPrimary, Client.Globals.MainWindow.GetMenuItemByName("sendPrimary"));

                    UpdateMenuItemsState(false, false, Client.Globals.MainWindow.GetMenuItemByName("send"));

                    bool canExportKvt = IsUserAccessible(SettingsType.DocExport);
                    UpdateMenuItemsState(canExportKvt, canExportKvt, Client.Globals.MainWindow.GetMenuItemByName("exportRTTNKvt"));
                }

                // Checking and recalculating apply only when the selection contains a draft.
                UpdateMenuItemsState(hasDraft & canAccSend, hasDraft & canAccSend, "check_doc");
                UpdateMenuItemsState(hasDraft & isEdit, hasDraft & isEdit, "refresh_sysfld", "recalc_doc");

                toolbar = Client.Globals.MainWindow.GetButtonToolByName("sendAgain");
                if (toolbar != null)
                {
                    // Sending again needs the flag from the rows plus either send right.
                    bool canSendAgain = allowSendAgain && (canAccSend | canAccSendDPA);
                    UpdateMenuItemsState(canSendAgain, canSendAgain, toolbar);
                }

                UpdateMenuItemsState(
                    canAccExport,
                    canAccExport,
                    Client.Globals.MainWindow.GetMenuItemByName("exportAll"), Client.Globals.MainWindow.GetMenuItemByName("export"));

                UpdateMenuItemsState(
                    docInTrash & canAccTrash,
                    docInTrash & canAccTrash,
                    Client.Globals.MainWindow.GetMenuItemByName("restore_from_trash"));

                UpdateMenuItemsState(canAccPrint, canAccPrint, Client.Globals.MainWindow.GetButtonToolByName("print"));

                UpdateMenuItemsState(
                    canAccAdd & allowRead,
                    canAccAdd & allowRead,
                    Client.Globals.MainWindow.GetMenuItemByName("copy"));

                UpdateMenuItemsState(canAccPrint, canAccPrint, Client.Globals.MainWindow.GetMenuItemByName("exportPDF"));

                UpdateMenuItemsState(allowReplyGrp & canAccSend, allowReplyGrp & canAccSend,
                    Client.Globals.MainWindow.GetMenuItemByName("sendkvtgrp"));

                bool canReject = (allowRejectGrp & canAccSend) && Client.Globals.AllowGrpReject;
                UpdateMenuItemsState(canReject, canReject, Client.Globals.MainWindow.GetMenuItemByName("sendkvtgrp_reject"));

                // Removing needs the trash right. For rows already in the trash it also needs
                // DocDelete. Example: a trashed row with the trash right but no delete right
                // disables "del".
                bool isDel = canAccTrash && (!docInTrash || (docInTrash & canAccDelete));

                UpdateMenuItemsState(isDel, isDel, Client.Globals.MainWindow.GetMenuItemByName("del"));
                UpdateMenuItemsState(isEdit, isEdit, Client.Globals.MainWindow.GetMenuItemByName("edit"));

                UpdateMenuItemsState(
                    true,
                    true,
                    "exportExcel");

                UpdateMenuItemsState(
                    true,
                    true,
                    "doc_info");
            }
            else
            {
                // With no current document, every tool that acts on a selection is disabled.
                UpdateMenuItemsState(
                    false, null, "check_NDS", "check_Nakl", "exportRTTNKvt", "refresh_sysfld", "save_crypt_doc",
                    "send", "check_doc", "copy", "del", "edit", "print_rst", "print", "exportRst", "sendPrimary",
                    "export", "sendAgain", "select_all", "deselect", "select", "exportAll", "exportPDF",
                    "print", "sendkvtgrp", "sendPartner", "sendDPA", "sendPrimary", "restore_from_trash", "archiveDocs",
                    "archiveAllDocs", "NextXchgStep", "add_merged_nakl", "sendkvtgrp_reject", "exportExcel",
                    "degroupdocs", "doc_info");

                UpdateMenuItemsState(
                    null,
                    false,
                    Client.Globals.MainWindow.GetMenuItemByName("add_docs_to_rnn"));
            }

            // The registry print tool is given its caption and is enabled only when a document is
            // selected and the user may print. exportRst follows the same rule.
            Infragistics.Win.UltraWinToolbars.ButtonTool print_rst =
                Client.Globals.MainWindow.GetButtonToolByName("print_rst");
            if (print_rst != null)
            {
                print_rst.SharedProps.Caption = "Друк реєстру";

                UpdateMenuItemsState(canAccPrint & docSel, canAccPrint & docSel,
                    "print_rst", "exportRst");
            }

            // The two arguments are opposite states derived from whether the grid filter is on.
            GridController.SetActiveFilterOperation(!_GridFilterEnabled, _GridFilterEnabled);

            // After CloseQuery, creating, sending and grid-control tools are forced off whatever
            // was set above, and filter operations are disabled.
            if (_RstClosed)
            {
                UpdateMenuItemsState(
                    false, false,
                    "copy", "print", "addprimarydoc", "send", "sendPrimary",
                    "show_grid_controller", "groupby_action", "sendAgain",
                    "sendkvtgrp_reject", "info_in_check_proto",
                    "addproutnakloninnakl", "add_docs_to_rnn", "add_procuratory");

                GridController.SetActiveFilterOperation(false, false);
            }
            else
            {
                Infragistics.Win.UltraWinToolbars.ToolBase unarchive = Client.Globals.MainWindow.GetMenuItemByName("unarchive");
                if (unarchive != null)
                {
                    // Unarchive is shown and enabled only when Client.Globals.InZvit is true.
                    unarchive.SharedProps.Enabled = unarchive.SharedProps.Visible = Client.Globals.InZvit;
                }
                // Adding documents to the register needs DocCreate and a present hardware key.
                UpdateMenuItemsState(
                    null, canAccAdd && Client.Globals.MainWindow.HWKeyPresent,
                    Client.Globals.MainWindow.GetMenuItemByName("add_docs_to_rnn"));
            }
        }

        /// <summary>
        /// Decides which send channels a single row allows. Decision order: an Undefined exchange
        /// code allows nothing. No partner (FCODE 0) allows the partner channel only for a send
        /// status that passes IsPreceedingSendStatus. Nothing sent yet allows both channels, but
        /// only for outgoing rows. If only DPA is still Wa, DPA alone is allowed. Otherwise the
        /// partner channel is allowed for outgoing rows once DPA is sendingToService, or confirmed
        /// with an exchange code other than DoNotExchange.
        /// </summary>
        private void CanSendDoc(DataRow row, out bool canSendPartner, out bool canSendDpa)
        {
            canSendPartner = canSendDpa = false;
            DFXchgCode xchgCode = row.IsNull("XCHGCODE") ? DFXchgCode.Undefined : (DFXchgCode)Convert.ToInt32(row["XCHGCODE"]);
            if (xchgCode == DFXchgCode.Undefined)
                return;

            int sendState = Convert.ToInt32(row["SENDSTT"]);
            RTFDocRoute route = (RTFDocRoute)Convert.ToInt32(row["ROUTE"]);
            NaklStatus statusPer = row.IsNull("SENDPERSON") ? NaklStatus.Wa : (NaklStatus)Convert.ToInt32(row["SENDPERSON"]);
            NaklStatus statusDpa = row.IsNull("SENDDPA") ? NaklStatus.Wa : (NaklStatus)Convert.ToInt32(row["SENDDPA"]);

            // FCODE must not be DBNull, because Convert.ToInt64 throws on DBNull.
            if (Convert.ToInt64(row["FCODE"]) == 0) // когда не выбран Контрагент
            {
                canSendPartner = ZvitInterface.NaklFunction.IsPreceedingSendStatus((DocSendStt)sendState);
                return;
            }

            if (statusPer == NaklStatus.Wa && statusDpa == NaklStatus.Wa) // когда Контрагенту и в ДПА не отправлялся
            {
                if (route == RTFDocRoute.Outgoing && NaklFunction.IsPreceedingSendStatus((DocSendStt)sendState))
                {
                    canSendDpa = canSendPartner = true;
                }
                
                return;
            }

            if (statusDpa == NaklStatus.Wa)
            {
                canSendDpa = true;
                return;
            }

            // Example: an outgoing row with partner status Wa, DPA status confirmed and an
            // exchange code other than DoNotExchange gets canSendPartner true and canSendDpa
            // false.
            if (statusDpa == NaklStatus.sendingToService 
                || (statusDpa == NaklStatus.confirmed && (xchgCode == DFXchgCode.Undefined || xchgCode != DFXchgCode.DoNotExchange)))
            {
                if (statusPer == NaklStatus.Wa || NaklFunction.IsPreceedingSendStatus((DocSendStt)sendState))
                {
                    if (route == RTFDocRoute.Outgoing)
                    {
                        canSendPartner = true;
                    }
                }
            }
        }

        /// <summary>
        /// Opens the company parameters window with its common tab selected.
        /// </summary>
        private static void sbt_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            FormCompanyParams.RunWithCommonsTabOpen(Client.Globals.MainWindow);
        }

        /// <summary>
        /// Returns the DataRow behind the binding source's current item, or null when there is
        /// none.
        /// </summary>
        public DataRow CurRow
        {
            get
            {
                DataRowView drv = BSDocs.Current as DataRowView;

                if (drv != null)
                    return drv.Row;
                else
                    return null;
            }
        }
        
        /// <summary>
        /// Fetched again when it has not been loaded yet or when the current firm has changed since
        /// the last fetch. Example: switching from firm 10 to firm 20 reloads the rights on the
        /// next read. The setter does not update _IdOrg.
        /// </summary>
        public override SubSystemSettingsCollection AccessSettings
        {
            get
            {
                if ((_AccessSettings == null) || (_IdOrg != Client.Globals.CurrentFirm))
                {
                    _AccessSettings = ObjHelper.GetManageRolesData.GetSubSystemSettings(new Dictionary<SubSystemSettingsProperty, object> {
                        { SubSystemSettingsProperty.IdUser, Client.Globals.UserID },
                        { SubSystemSettingsProperty.IdOrg, Client.Globals.CurrentFirm },
                        { SubSystemSettingsProperty.IdSubSys, (long)SubSystems.GalsaRixWayBill }
                    });

                    _IdOrg = Client.Globals.CurrentFirm;
                }
                return _AccessSettings;
            }
            set { _AccessSettings = value; }
        }

        /// <summary>
        /// Runs with _LockRefresh raised so that applying the stored filter does not trigger
        /// reloads. Any exception is swallowed and the remaining settings keep their defaults. The
        /// counter is lowered after the catch, so it is lowered on failure as well.
        /// </summary>
        protected override void LoadSettings()
        {
            _LockRefresh++;
            try
            {
                _GridController.LoadView(false, false);
                HideColGroups();

                string stype = GetType().Name;
                string configKey = stype + Client.Globals.CurrentFirm.ToString() + "@" + _InitUser;

                // Falls back to the key without firm and user when none exists for this
                // combination. SaveSettings always writes the full key, so the fallback is only
                // read.
                if (!UserConfig.IsConfigExists(configKey))
                    configKey = stype;

                Dictionary<string, string> cfg = UserConfig.GetConfig(configKey);

                string imgFileBuf;
                UserConfig.GetParam(cfg, SETK_FILTER_OPER_PTN_SAVED, out imgFileBuf);
                if (imgFileBuf != null && imgFileBuf.ToLower() == "true")
                {
                    _PartnerOperFilterSaved = true;
                }

                _FilterString = Utils.GetFilterConfigString(cfg);

                // A stored enabled filter is switched on and applied at once.
                if (Utils.CheckFilterEnabled(cfg))
                {
                    filter_on_Execute(null);
                    ProcFilterChanged(null, true);
                    _GridFilterEnabled = true;
                }

                UserConfig.GetParam(cfg, SETK_TYPE_HIDDEN, out imgFileBuf);
                // TYPENAME is hidden only when the stored value is empty or missing, which is
                // before the first SaveSettings.
                if (string.IsNullOrEmpty(imgFileBuf) && ugDocs.DisplayLayout.Bands[0].Columns.IndexOf("TYPENAME") >= 0)
                    ugDocs.DisplayLayout.Bands[0].Columns["TYPENAME"].Hidden = true;

                UserConfig.GetParam(cfg, SETK_HIDE_EMPTY_COLUMNS, out imgFileBuf);
                // A missing value means empty columns are hidden. A value that is not a boolean
                // makes Convert.ToBoolean throw, and the outer catch then skips the remaining
                // steps.
                if (string.IsNullOrEmpty(imgFileBuf))
                    _HideEmptyColumns = true;
                else
                    _HideEmptyColumns = Convert.ToBoolean(imgFileBuf);

                // Created after the settings are read, so the controller starts from the restored
                // state.
                _GridController.CreateDTController(false);

                UserConfig.GetParam(cfg, SETK_INFO_MSG_IN_PROTO, out imgFileBuf);
                Infragistics.Win.UltraWinToolbars.StateButtonTool sb = Client.Globals.MainWindow.GetStateButtonToolByName("info_in_check_proto");
                // Checked only when the stored value is exactly "true". Unlike the partner filter
                // flag above, it is compared without lower-casing.
                if (sb != null)
                    sb.Checked = imgFileBuf == "true";
            }
            catch { }
            _LockRefresh--;
        }

        /// <summary>
        /// Always writes under the firm-and-user key. It stores the filter state, "?" for
        /// type-hidden and the empty-column option. Before saving the view, it records the hidden
        /// state of each column from the column controller in OuterHiddenSettings and clears it
        /// afterwards. Any exception is swallowed.
        /// </summary>
        protected override void SaveSettings(bool saveView = true)
        {
            try
            {
                string configKey = GetType().Name + Client.Globals.CurrentFirm.ToString() + "@" + _InitUser;
                Dictionary<string, string> cfg = UserConfig.GetConfig(configKey);

                Utils.SetFilterEnabled(cfg, _GridFilterEnabled);
                Utils.SetFilterConfigString(cfg, _FilterString);

                try
                {
                    if (_PartnerOperFilterSaved)
                    {
                        UserConfig.SetParam(cfg, SETK_FILTER_OPER_PTN_SAVED, "true");
                    }

                }
                catch { }
                
                UserConfig.SetParam(cfg, SETK_TYPE_HIDDEN, "?");
                UserConfig.SetParam(cfg, SETK_HIDE_EMPTY_COLUMNS, HideEmptyColumns);
                    
                UserConfig.SaveConfig(configKey, cfg);
                _GridController.OuterHiddenSettings = new Dictionary<string, bool>();
                // Column keys are unique within a band, so Add does not meet a duplicate key here.
                foreach (Infragistics.Win.UltraWinGrid.UltraGridColumn uc in ugDocs.DisplayLayout.Bands[0].Columns)
                {
                    _GridController.OuterHiddenSettings.Add(uc.Key, !_GridController.CheckDTControllerVisState(uc.Key));
                }

                if (saveView)
                {
                    _GridController.SaveView();
                }

                _GridController.OuterHiddenSettings = null;
            }
            catch { }
        }

        /// <summary>
        /// Rights are always checked against the waybill subsystem, whatever subsystem a caller
        /// works with.
        /// </summary>
        protected override bool IsUserAccessible(SettingsType st)
        {
            return SubSystemAccess.IsAccess(SubSystems.GalsaRixWayBill, st, false);
        }

        public string CustomCaption
        {
            get { return Caption; }
            set { }
        }

        /// <summary>
        /// Fires InitializeRow again so row colours match the new data. It then collects the
        /// columns the column controller shows and passes them on to hide those that are empty.
        /// </summary>
        protected override void PerformActionsAfterShowDocs()
        {
            ugDocs.Rows.Refresh(Infragistics.Win.UltraWinGrid.RefreshRow.FireInitializeRow);
            List<string> visibleColumns = new List<string>();
            Infragistics.Win.UltraWinGrid.UltraGridBand band = ugDocs.DisplayLayout.Bands[0];

            foreach (Infragistics.Win.UltraWinGrid.UltraGridColumn uc in band.Columns)
            {
                if (_GridController.CheckDTControllerVisState(uc.Key))
                {
                    visibleColumns.Add(uc.Key);
                }
            }

            DoHideEmptyColumns(band, visibleColumns);
        }

        /// <summary>
        /// Base query parameters: the waybill registry type, the resolved firm, the user, and
        /// status navigation counts requested.
        /// </summary>
        protected override ZvitDocFlowInterface.Rst.V2.DFDocSeekRstParams InitRstQryParams()
        {
            return new ZvitDocFlowInterface.Rst.V2.DFDocSeekRstParams
            {
                RstType = GalsaRixTypes.WayBill,
                IdOrg = Client.Globals.CurrentFirmResolved,
                IdUser = Client.Globals.UserID,
                RetSttNav = true
            };
        }

        /// <summary>
        /// Receives LoadThParams as an object. It drops the SENDSTTNAME condition from the query
        /// and calls the server with summaries requested. It then stores the returned parameters
        /// and DataSet in pms, replaces the shared summaries and fills the status navigation. Any
        /// error is shown as a message instead of being thrown.
        /// </summary>
        protected override void LoadDocThread(object p)
        {
            LoadThParams pms = p as LoadThParams;
            
            try
            {
                if (pms.SeekRstParams != null && pms.SeekRstParams.Conditions != null)
                {
                    pms.SeekRstParams.Conditions.Renew();
                    // Removing SENDSTTNAME keeps that condition out of the query sent to
                    // GetGalsaRix. Renew runs again after the removal.
                    if (pms.SeekRstParams.Conditions[SENDSTTNAME] != null)
                    {
                        pms.SeekRstParams.Conditions.Remove(pms.SeekRstParams.Conditions[SENDSTTNAME]);
                        pms.SeekRstParams.Conditions.Renew();
                    }
                }

                var srv = MELVILIAEnvironment.GetObject<IDFDocsV2>();

                // Set on every load, so the response always includes totals for the Custom
                // summaries and for SummaryCalcCount.
                pms.SeekRstParams.RetSummaries = true;
                var dfDocSeekRstParams = srv.GetGalsaRix(pms.SeekRstParams);
                pms.SeekRstParams = dfDocSeekRstParams.Item2;
                pms.GalsaRixCommon = dfDocSeekRstParams.Item1.DS;

                // The grid's Custom summaries read this object at display time, so replacing it is
                // enough for new totals to appear.
                _SummaryCalc.Summaries.Clear();
                _SummaryCalc.Summaries = pms.SeekRstParams.Summaries;

                if (pms.SeekRstParams.StatusNav != null)
                {
                    // Status navigation counts are written into the GALSARIX table only when the
                    // server returned them.
                    RDStatusGroup.FillTable(pms.SeekRstParams.StatusNav, pms.GalsaRixCommon.Tables["GALSARIX"], GalsaRixTypes.WayBill);
                }
            }
            catch (Exception ex)
            {
                MsgBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Runs after data is bound. DOCNUM gets its own comparer when the column exists.
        /// SetSummaries is called here because it reads the row counts of the freshly bound grid,
        /// and UpdateMenu runs last so tool states reflect the new rows.
        /// </summary>
        protected override void SetupGridView(ZvitDocFlowInterface.Rst.V2.DFDocSeekRstParams sp)
        {
            Infragistics.Win.UltraWinGrid.UltraGridBand band = ugDocs.DisplayLayout.Bands[0];
            if (((Infragistics.Shared.KeyedSubObjectsCollectionBase)band.Columns).IndexOf(
                    "DOCNUM") >= 0)
                band.Columns["DOCNUM"].SortComparer = new NumFieldComparer();

            FilterRouteSelected();
            SetSummaries();
            HideColGroups();
            UpdateMenu();
        }

        /// <summary>
        /// Hides visible columns that have no value in any data row. A column counts as having
        /// values as soon as one row has a value other than DBNull, null or the empty string.
        /// Example: a column whose cells are all DBNull or "" is hidden, while one non-empty cell
        /// keeps it shown. Columns with values get Hidden = false, so a column hidden earlier can
        /// reappear.
        /// </summary>
        protected override void DoHideEmptyColumns(Infragistics.Win.UltraWinGrid.UltraGridBand band, List<string> visColKeys)
        {
            if (!HideEmptyColumns)
                return;

            Infragistics.Win.UltraWinGrid.UltraGridColumn[] cols = null;
            string[] visColumnsKeys = null;
            bool[] hasValues = null;

            foreach (Infragistics.Win.UltraWinGrid.UltraGridRow row in ugDocs.Rows)
            {
                if (row.IsDataRow)
                {
                    // The arrays are built on the first data row. With no data rows, cols stays
                    // null and no column changes.
                    if (cols == null)
                    {
                        List<Infragistics.Win.UltraWinGrid.UltraGridColumn> ls = new List<Infragistics.Win.UltraWinGrid.UltraGridColumn>();
                        List<string> lsk = new List<string>();
                        foreach (string st in visColKeys)
                        {
                            // The keys come from band 0's own columns in
                            // PerformActionsAfterShowDocs, so the indexer finds each one.
                            ls.Add(band.Columns[st]);
                            lsk.Add(st);
                        }

                        cols = ls.ToArray();
                        visColumnsKeys = lsk.ToArray();

                        hasValues = new bool[cols.Length];

                        // While the filter row is shown, columns with active filter conditions are
                        // marked as having values. This keeps a column the user is filtering on
                        // from disappearing.
                        if (ugDocs.Rows.FilterRow != null && ugDocs.Rows.FilterRow.Hidden == false)
                        {
                            foreach (Infragistics.Win.UltraWinGrid.ColumnFilter cf in band.ColumnFilters)
                            {
                                if (cf.FilterConditions.Count > 0 && Array.IndexOf(cols, cf.Column) >= 0)
                                {
                                    hasValues[Array.IndexOf(cols, cf.Column)] = true;
                                }
                            }
                        }
                    }

                    for (int i = 0; i < cols.Length; i++)
                    {
                        // Columns already marked are not checked again, so each column is read
                        // only until its first value is found.
                        if (!hasValues[i])
                        {
                            Infragistics.Win.UltraWinGrid.UltraGridColumn col = cols[i];
                            object value = row.Cells[col].Value;
                            if (value is string && (string)value == string.Empty)
                                value = null;
                            hasValues[i] = (value != DBNull.Value) && (value != null);
                        }
                    }
                }
            }
            if (cols != null)
            {
                for (int i = 0; i < visColumnsKeys.Length; i++)
                {
                    cols[i].Hidden = !hasValues[i];
                }
            }
        }

        /// <summary>
        /// The archive flag is ignored. Waybills are opened the same way either way.
        /// </summary>
        protected override void SetCurPropsDoc(long cardCode, bool isArchive)
        {
            SetCurPropsDoc(cardCode);
        }

        /// <summary>
        /// Disposes the previous template only when this control owns it, then clears the current
        /// document. A code of 0 or less stops there, which is how CloseQuery releases the
        /// document. If opening fails, the error is swallowed and no document stays current.
        /// </summary>
        protected override void SetCurPropsDoc(long cardCode)
        {
            IReps repData = MELVILIAEnvironment.GetObject<ZvitInterface.IReps>();

            if (_CurPropsDoc != null)
            {
                if (_CurPropsDoc.FTmpl != null && _CurPropsDoc.TemplateOwner)
                {
                    _CurPropsDoc.FTmpl.Dispose();
                }
                _CurPropsDoc = null;
            }
            if (cardCode <= 0)
                return;

            try
            {
                _CurPropsDoc = repData.OpenDocumentForProp(cardCode);
            }
            catch
            {
                return;
            }
        }

        /// <summary>
        /// All out values get defaults first, so they are valid when the method returns false.
        /// isArchive is always false. sender is Unknown for outgoing documents and DpaGroup
        /// otherwise, and isCard is true when FormCode is above 0.
        /// </summary>
        protected override bool GetCurDocRecInfo(out bool isCard, out long cardCode, out string charCode, out RTFDocRoute route, out bool isArchive, out MailAddrType sender, out long idOrg)
        {
            isCard = true;
            cardCode = 0;
            charCode = null;
            route = RTFDocRoute.None;
            isArchive = false;
            sender = MailAddrType.Unknown;
            idOrg = Client.Globals.CurrentFirmResolved;

            if (BSDocs.Current == null) return false;
            PDRstUtils.DocInfo docInfo = PDRstUtils.GetDocInfo((BSDocs.Current as DataRowView).Row);

            if (docInfo == null) return false;
            isCard = docInfo.FormCode > 0;
            cardCode = docInfo.CardCode;
            charCode = docInfo.CharCode;
            route = (RTFDocRoute)docInfo.Route;
            isArchive = false;
            sender = route == RTFDocRoute.Outgoing ? MailAddrType.Unknown : MailAddrType.DpaGroup;

            return true;
        }

        /// <summary>
        /// _LockRebuildProps stops reentry, because refreshing the record and the grid can rebuild
        /// the properties content again. It is raised inside the try block, so the finally
        /// decrement always pairs with it. When every item has been read, the previous row is
        /// reloaded from the server and the rows are recoloured.
        /// </summary>
        protected override void PropsTabViewer_EndContentBuild(object sender, BuildContentEventArgs e)
        {
            if (_LockRebuildProps > 0)
                return;
            try
            {
                _LockRebuildProps++;
                if (((UCPropsTab)_PropsTabViewer).AllItemsHaveRead)
                {
                    if (_PrevRow != null)
                    {
                        RefreshRecord(_PrevRow);
                    }
                    ((UCPropsTab)_PropsTabViewer).AllItemsHaveRead = false;
                    ugDocs.Rows.Refresh(Infragistics.Win.UltraWinGrid.RefreshRow.FireInitializeRow);
                }
            }
            finally
            {
                _LockRebuildProps--;
            }
        }

        /// <summary>
        /// Reloads one document with the current conditions. If the server returns no row, for
        /// example because the document no longer matches the filter, the local row is deleted.
        /// Otherwise the values are copied over. Errors are swallowed and the row is left
        /// unchanged.
        /// </summary>
        protected override void RefreshRecord(DataRow row)
        {
            try
            {
                IDFDocsV2 srv = MELVILIAEnvironment.GetObject<IDFDocsV2>();
                DataTable table = srv.GetGalsaRixSingleDoc(
                    Convert.ToInt64(row["CODE"]),
                    Convert.ToInt64(row["IDORG"]),
                    Client.Globals.UserID,
                    GalsaRixTypes.WayBill,
                    new ConditionsCollection(ParamsControl.Conditions)).DS.Tables["GALSARIX"];

                if (table.Rows.Count == 0)
                {
                    row.Delete();
                }
                else
                {
                    DataRow rowData = table.Rows[0];

                    // Copies by column index, so the server table must list its columns in the
                    // same order as the bound table. Read-only columns are skipped because
                    // assigning to them throws.
                    for (int i = 0; i < row.Table.Columns.Count; i++)
                    {
                        if (!row.Table.Columns[i].ReadOnly)
                        {
                            row[row.Table.Columns[i]] = rowData[rowData.Table.Columns[i]];
                        }
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Remembers the opened card code before opening the view in the NaklWayBillRst subsystem.
        /// </summary>
        protected override IUCDocEdit OpenDocView(long CardCode, bool isNakl, bool isNew, string charCode, RTFDocRoute route, long idOrg)
        {
            _PrevOpenedCardCode = CardCode;
            return PDRstUtils.OpenDocView(CardCode, isNakl, isNew, charCode, idOrg, false, true, SubSystems.NaklWayBillRst);
        }

        /// <summary>
        /// Handles an action chosen in the properties panel. It needs an open properties document
        /// and a current row, stops if the document is blocked, and keeps _RefreshTryingLock raised
        /// throughout. For documents with FormCode &gt; 0, each action maps to a right and some
        /// actions run here. The others run through NaklManager while the document is blocked.
        /// Other documents go through RtfRstManager, and then the list or view is refreshed.
        /// </summary>
        protected override void PropsTabViewer_Action(object sender, DocPropsActionEventArgs e)
        {
            ZDocumentImplData buf = _CurPropsDoc;
            if (buf == null)
                return;

            // A properties document can exist only for a current row, so BSDocs.Current is
            // expected to be set here.
            PDRstUtils.DocInfo docInfo = PDRstUtils.GetDocInfo((BSDocs.Current as DataRowView).Row);
            if (docInfo == null) return;

            long cardCode = docInfo.CardCode;
            string charCode = docInfo.CharCode;
            RTFDocRoute route = (RTFDocRoute)docInfo.Route;

            long idOrg = Client.Globals.CurrentFirmResolved;
            bool isNakl = docInfo.FormCode > 0;

            List<BlockedDocInfo> blockedDocs = new List<BlockedDocInfo>();
            if (PDRstUtils.CheckForBlocking(cardCode, docInfo.DocNum, charCode, e.Name, ref blockedDocs, true))
                return;

            // A DBNull READONLYTMPL counts as not read-only, and only the value 1 marks the
            // template read-only.
            bool roProp = CurRow.IsNull("READONLYTMPL") ? false : Convert.ToInt32(CurRow["READONLYTMPL"]) == 1;

            _RefreshTryingLock++;
            try
            {
                // Resending a receipt raises _LockUpdateProps while sending, then rebuilds the
                // panel and returns, skipping the refresh steps below.
                if (e.Name == "sendKvtAgain")
                {
                    try
                    {
                        _LockUpdateProps++;
                        PDRstUtils.SendKvtAgain(new List<long> { cardCode });
                    }
                    finally
                    {
                        _LockUpdateProps--;
                    }

                    UpdatePropsPanel();
                    return;
                }

                if (isNakl)
                {
                    // null means the action has no rights check. Only an explicit false stops it
                    // after the switch.
                    bool? isAccess = null;

                    switch(e.Name)
                    {
                        case "Open":
                            // Open uses the card code and IDORG of the properties document and
                            // marks the action performed, so the generic handler below does not
                            // run it again.
                            isAccess = PDRstUtils.IsUserAccessible(SettingsType.DocOpen, AccessSettings, true, roProp);
                            if (!(isAccess.Value))
                                break;

                            e.Perfomed = true;
                            OpenDocView(buf.FCardCode, isNakl, false,
                                CurRow["CHARCODE"].ToString(), route, (long)buf.FCardData.IDORG);
                            break;

                        case "Edit":
                        case "CreateNewVerNakl":
                            isAccess = PDRstUtils.IsUserAccessible(SettingsType.DocEdit, AccessSettings, true, roProp);
                            break;

                        case "Send":
                        case "SendPtn":
                            isAccess = PDRstUtils.IsUserAccessible(SettingsType.SendDoc, AccessSettings, true, roProp);
                            if (!(isAccess.Value))
                                break;

                            // Sending uses the whole selection, not only the document shown in the
                            // panel. The two lambdas hold _LockRefresh raised during the send.
                            PDRstUtils.DocInfoList l = GetDocInfoList();
                            if (l.Count <= 0)
                                break;
                            
                            PDRstUtils.SendPartner(
                                l, AccessSettings,
                                () => { _LockRefresh++; },
                                () => { _LockRefresh--; },
                                RefreshView);
                            e.Perfomed = true;
                            break;

                        case "SendDPA":
                            PDRstUtils.DocInfoList docInfoList = GetDocInfoList();
                            
                            // In demo mode a licence warning is shown and the action is marked
                            // performed, so nothing else runs for it. The rights check comes only
                            // after this.
                            if (Client.Globals.DemoMode)
                            {
                                MsgBox.Show(LicenseMessage.GetWarnMessage(),
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                                e.Perfomed = true;
                                break;
                            }

                            isAccess = PDRstUtils.IsUserAccessible(SettingsType.MToLinkExportDoc, AccessSettings, true, roProp);
                            if (!(isAccess.Value))
                                break;

                            if (docInfoList.Count <= 0)
                                break;

                            PDRstUtils.SendDPA(docInfoList, AccessSettings,
                                () => { _LockRefresh++; },
                                () => { _LockRefresh--; },
                                RefreshView
                                , false, true, false);
                            e.Perfomed = true;
                            break;

                        case "UnarchiveSendDpa":
                            isAccess = PDRstUtils.IsUserAccessible(SettingsType.MToLinkExportDoc, AccessSettings, true, roProp);
                            break;

                        case "Copy":
                            isAccess = PDRstUtils.IsUserAccessible(SettingsType.DocCopy, AccessSettings, true, roProp);
                            break;

                        case "Print":
                            isAccess = PDRstUtils.IsUserAccessible(SettingsType.DocAllowPrint, AccessSettings, true, roProp);
                            break;

                        case "MoveToTrash":
                            isAccess = PDRstUtils.IsUserAccessible(SettingsType.MToLinkMoveDocToTrash, AccessSettings, true, roProp);
                            break;
                    }

                    if (isAccess != null && !isAccess.Value)
                        return;

                    // Actions not handled above go to NaklManager while the document is blocked
                    // under the action name. The finally block unblocks it even if the manager
                    // throws. SetNaklEditForReSend also opens the editor afterwards.
                    if (!e.Perfomed)
                    {
                        try
                        {
                            PDRstUtils.SetDocBlocked(cardCode, e.Name, true);
                            NaklManager.OnActionNaklDoc(new List<long> { cardCode }, e, SubSystems.NaklOut);

                            if (e.Name == "SetNaklEditForReSend")
                            {
                                OpenDocView(buf.FCardCode, isNakl, false,
                                    CurRow["CHARCODE"].ToString(), route, idOrg);
                            }
                        }
                        finally
                        {
                            PDRstUtils.SetDocBlocked(cardCode, e.Name, false);
                        }
                    }
                }
                else
                {
                    bool? isAccess = null;

                    switch (e.Name)
                    {
                        case "Open":
                        case "Edit":
                            // For these documents, Open and Edit check DocMayDfrEdit and pass
                            // false for read-only, so the template flag does not block them.
                            isAccess = PDRstUtils.IsUserAccessible(SettingsType.DocMayDfrEdit, AccessSettings, true, false);
                            break;

                        case "Send":
                        case "SendAgain":
                            isAccess = PDRstUtils.IsUserAccessible(SettingsType.SendDoc, AccessSettings, true, roProp);
                            break;

                        case "Copy":
                            isAccess = PDRstUtils.IsUserAccessible(SettingsType.DocCopy, AccessSettings, true, roProp);
                            break;

                        case "Print":
                            isAccess = PDRstUtils.IsUserAccessible(SettingsType.DocAllowPrint, AccessSettings, true, roProp);
                            break;

                        case "MoveToTrash":
                            isAccess = PDRstUtils.IsUserAccessible(SettingsType.MToLinkMoveDocToTrash, AccessSettings, true, roProp);
                            break;
                    }

                    if (isAccess != null && !isAccess.Value)
                        return;

                    // On Windows 2000 the RTF manager is not used. The return still runs the outer
                    // finally, so _RefreshTryingLock is lowered.
                    if (VALRERELDocHelper.IsWindows2000()) return;
                    // The manager is created for this action only and disposed straight after it
                    // handles the action.
                    using (RtfRstManager manager = new RtfRstManager(cardCode, (IPropsTabViewer)_PropsTabViewer,
                        RTFDocPart.PNakl, false, SubSystems.GalsaRixWayBill))
                    {
                        manager._PropsTabViewer_Action(sender, e);
                    }
                }

                // Check runs after the handling for either kind of document and returns before the
                // final menu update. Without DocEdit, nothing is checked.
                if (e.Name == "Check")
                {
                    bool? isAccess = PDRstUtils.IsUserAccessible(SettingsType.DocEdit, AccessSettings, true, roProp);
                    if (isAccess.Value)
                    {
                        Infragistics.Win.UltraWinToolbars.StateButtonTool sb = Client.Globals.MainWindow.GetStateButtonToolByName("info_in_check_proto");

                        PDRstUtils.check_doc_Execute(GetDocInfoList(), ParamsControl.GetYear(), sb != null && sb.Checked);
                        e.Perfomed = true;
                    }
                    return;
                }
                else if (e.Name == DocActions.Delete.ToString() || e.Name == DocActions.ReturnBack.ToString())
                {
                    ShowDocs();
                }
                else
                {

                    RefreshView();
                    UpdateMenu();
                }
                RTFDocMenus.UpdateMenuStatusVisible(false, "import1DF");
            }
            finally
            {
                _RefreshTryingLock--;
            }
        }

        /// <summary>
        /// Drops incoming documents that cannot be copied: all of them in Executed mode, and
        /// otherwise those in sProfExp state of the two primary types (&amp;&amp; binds tighter
        /// than ||). The warning appears once. RemoveAt(i--) keeps the loop on the next item, so
        /// for [blocked, B] the index falls back to 0 and B is still checked.
        /// </summary>
        public void copy_Execute(Infragistics.Win.UltraWinToolbars.ToolBase t)
        {
            PDRstUtils.DocInfoList docsInfo = GetDocInfoList();
            bool crossFirmLegalError = false;
            for (int i = 0; i < docsInfo.Count; i++)
            {
                if (docsInfo[i].Route == (int)RTFDocRoute.Incoming && (Client.Globals.InteropMode == PrgInteropMode.Executed ||
                        docsInfo[i].SendStt == (int)DocSendStt.sProfExp &&
                            (docsInfo[i].SDocType == (int)SDoc.PrimaryDocX10_10_70 || docsInfo[i].SDocType == (int)SDoc.PrimaryDocX10_10_71)))
                {
                    if (!crossFirmLegalError)
                    {
                        crossFirmLegalError = true;
                        MsgBox.Show(DFResource.WarnCopyIncoming, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    docsInfo.RemoveAt(i--);
                }
            }
            if (docsInfo.Count == 0)
                return;

            long rtfCardCode = -1;
            List<ZDocumentImplData> docList = null;

            // The code after this reads docList and rtfCardCode, so the delegated copy must have
            // finished when RunInThread returns.
            Utils.RunInThread(() =>
                {
                    docList = PDRstUtils.copy_Execute(RTFDocPart.PNakl, docsInfo, AccessSettings, true, out rtfCardCode);
                });

            // An RTF copy opens in the document window, except on Windows 2000. Either kind of
            // copy sets _DelayUpdating.
            if (rtfCardCode > 0 && !VALRERELDocHelper.IsWindows2000())
            {
                UCDoc.Run(new UCDocRunParams { CardCode = rtfCardCode, RtfPartMode = RTFDocPart.PNakl });
                this._DelayUpdating = true;
            }
            if (docList != null)
            {
                foreach (var nakl in docList)
                {
                    // Each copied document opens in the editor that matches the interop mode.
                    if (Client.Globals.InteropMode == PrgInteropMode.Executed)
                        UCDocMain.OpenDocView(nakl, new OutNaklEditParams(), SubSystems.NaklWayBill);
                    else
                        UCDocMain2.OpenDocView(nakl, new OutNaklEditParams(), SubSystems.NaklWayBill);
                }
                _DelayUpdating = true;
            }
        }

        /// <summary>
        /// Both sendPrimary and sendPartner end in send_Execute. It never reads its tool argument,
        /// so passing the tool or null behaves the same.
        /// </summary>
        public void sendPrimary_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool)
        {
            send_Execute(tool);
        }

        public void sendPartner_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool)
        {
            send_Execute(null);
        }

        /// <summary>
        /// Needs the SendDoc right and a non-empty list. The two lambdas hold _LockRefresh raised
        /// while sending, and ShowDocs reloads the list afterwards.
        /// </summary>
        public void send_Execute(Infragistics.Win.UltraWinToolbars.ToolBase t)
        {
            if (!IsUserAccessible(SettingsType.SendDoc))
                return;

            var naklList = GetDocInfoList(null, false);
            if (naklList == null || naklList.Count == 0)
                return;

            PDRstUtils.SendPartner(
                naklList,
                AccessSettings,
                () => { _LockRefresh++; },
                () => { _LockRefresh--; },
                ShowDocs);
        }

        /// <summary>
        /// After a non-empty check, asks for confirmation. Only OK resends. The selection is read
        /// again for the actual send.
        /// </summary>
        private void sendAgain_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool)
        {
            if (!IsUserAccessible(SettingsType.SendDoc))
                return;

            var naklList = GetDocInfoList();
            if (naklList == null || naklList.Count == 0)
                return;

            if (MsgBox.Show("Обрані документи будуть відправлені повторно. Продовжити?",
                        MessageBoxButtons.OKCancel, MessageBoxIcon.Question)
                    == DialogResult.OK)
            {
                PDRstUtils.SendAgain(
                    GetDocInfoList(),
                    () => { _LockRefresh++; },
                    () => { _LockRefresh--; },
                    ShowDocs);
            }
        }

        /// <summary>
        /// Checks the selection before the rights, unlike send_Execute. An empty selection
        /// therefore returns without a rights check.
        /// </summary>
        public void sendDPA_Execute(Infragistics.Win.UltraWinToolbars.ToolBase t)
        {
            PDRstUtils.DocInfoList diList = GetDocInfoList();
            if (diList == null || diList.Count == 0)
                return;

            if (!IsUserAccessible(SettingsType.MToLinkExportDoc))
                return;

            PDRstUtils.SendDPA(diList, AccessSettings,
                () => { _LockRefresh++; },
                () => { _LockRefresh--; },
                ShowDocs);
        }

        /// <summary>
        /// Exports the registry on the server using the current conditions, the non-excluded
        /// fields, the merged grid filters and the visible sort columns. Only columns placed in
        /// grid groups become headers. The work runs on a separate thread while the UI keeps
        /// processing messages, and errors are then turned into messages.
        /// </summary>
        private void exportExcel_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool)
        {
            // The server's record count, not the grid's row count, is passed to the export.
            int rstRecCount = _SummaryCalc.Summaries.Count;

            string fileName = string.Empty;
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                // Only the chosen file name is used. The filter index is not read.
                dialog.Filter = "Excel files (*.xls)|*.xls|Excel files (*.xlsx)|*.xlsx";
                if (dialog.ShowDialog() != DialogResult.OK)
                    return;
                fileName = dialog.FileName;
            }

            var srv = MELVILIAEnvironment.GetObject<IDFDocsV2>();
            
            DFDocSeekRstParams seekRstParams = InitRstQryParams();

            seekRstParams.Conditions = new ConditionsCollection(ParamsControl.Conditions);

            seekRstParams.VisibleFields = new List<string>();

            foreach (FieldDescription fd in _Cfg.Fields)
            {
                if (!fd.Excluded)
                    seekRstParams.VisibleFields.Add(fd.Name);
            }

            _GridSetup.MergeFilterConditions(_FilterConditions, seekRstParams.Conditions);

            Dictionary<string, ZvitInterface.SrvSortOrder> sorting = new Dictionary<string, ZvitInterface.SrvSortOrder>();
            foreach (Infragistics.Win.UltraWinGrid.UltraGridColumn col in ugDocs.DisplayLayout.Bands[0].SortedColumns)
            {
                string colKey = col.Key;
                ZvitInterface.SrvSortOrder ord;
                // Columns without an ascending or descending indicator are skipped, and hidden
                // sorted columns are also dropped from the order.
                if (col.SortIndicator == Infragistics.Win.UltraWinGrid.SortIndicator.Ascending)
                    ord = ZvitInterface.SrvSortOrder.Abscending;
                else if (col.SortIndicator == Infragistics.Win.UltraWinGrid.SortIndicator.Descending)
                    ord = ZvitInterface.SrvSortOrder.Descending;
                else
                    continue;
                if (!col.Hidden)
                {
                    sorting.Add(colKey, ord);
                }
            }
            if (sorting.Count > 0)
                seekRstParams.ColumnsSorting = sorting;

            List<RstColumnHeader> colHeaders = new List<RstColumnHeader>();

            // Columns outside any group, columns with blank captions and columns the controller
            // hides are left out. Groups that end up with no columns are dropped.
            for (int groupInd = 0; groupInd < ugDocs.DisplayLayout.Bands[0].Groups.Count; groupInd++)
            {
                Infragistics.Win.UltraWinGrid.UltraGridGroup group = ugDocs.DisplayLayout.Bands[0].Groups[groupInd];
                RstColumnHeader groupColumn = new RstColumnHeader();
                groupColumn.Caption = group.Header.Caption;
                groupColumn.NestedColums = new List<RstColumnHeader>();
                foreach (Infragistics.Win.UltraWinGrid.UltraGridColumn col in group.Columns)
                {
                    if (col.Header.Caption.Trim().Length > 0 &&
                        _GridController.CheckDTControllerVisState(col.Key))
                    {
                        groupColumn.NestedColums.Add(
                            new RstColumnHeader() { Caption = col.Header.Caption, FieldName = col.Key, ValueType = col.DataType });
                    }
                }

                if (groupColumn.NestedColums.Count > 0)
                    colHeaders.Add(groupColumn);
            }

            // Without any header, the method returns silently before the wait form is shown.
            if (colHeaders.Count == 0)
                return;

            object waitForm = Client.Globals.MainWindow.ShowWait(EvreTix.Properties.Resources.WaitExport);

            try
            {
                Thread expThread = new Thread(ExportExcelTh);

                ExportExcelPrms expParam = new ExportExcelPrms()
                {
                    DocFlowIface = srv,
                    SeekParams = seekRstParams,
                    ColHeaders = colHeaders,
                    FileName = fileName,
                    RecCount = rstRecCount
                };

                expThread.Start(expParam);
                // Waits in 300 ms steps and pumps messages in between, so the window keeps
                // painting while the export runs. User input is processed during that time as
                // well.
                while (!expThread.Join(300))
                {
                    Application.DoEvents();
                }

                // The worker stores any exception in expParam.Ex. An IOException gets the "file
                // locked" message, and an InvalidOperationException whose message is
                // "Excel.Application" gets the "spreadsheet application missing" message, with a
                // different text when IsNetRealization is true. Anything else shows the full
                // exception text. Each branch returns, so the finally block hides the wait form
                // first.
                if (expParam.Ex != null)
                {
                    if (expParam.Ex is System.IO.IOException)
                    {
                        MsgBox.Show("Файл заблоковано іншим процесом.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    else if (expParam.Ex is InvalidOperationException && expParam.Ex.Message == "Excel.Application")
                    {
                        if (ZvitShared.Client.ResourceLifeTimeManager.IsNetRealization)
                        {
                          MsgBox.Show("Не встановлено Microsoft Excel на сервері Miveno.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                          return;
                        }

                        MsgBox.Show("Не встановлено Microsoft Excel.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    else
                    {
                        MsgBox.Show("Виникла помилка" + Environment.NewLine + expParam.Ex.ToString(),
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
            }
            finally
            {
                if (waitForm != null)
                    Client.Globals.MainWindow.HideWait(waitForm);
            }

            // Reached only when the export thread recorded no exception.
            MsgBox.Show("Експорт в Excel завершено успішно", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Worker for exportExcel_Execute. The server builds the file and returns an operation id,
        /// then the bytes are read from temporary storage and written to the chosen file. The
        /// temporary file is deleted in finally even if the write fails. Exceptions are stored in
        /// prms.Ex and not rethrown, because an unhandled exception on a worker thread would end
        /// the process.
        /// </summary>
        private void ExportExcelTh(object param)
        {
            ExportExcelPrms prms = param as ExportExcelPrms;

            try
            {
                Guid opId = prms.DocFlowIface.GetRstExportedXLS(prms.SeekParams, prms.ColHeaders, _DocTypeNames,
                    prms.RecCount, prms.FileName);

                IProgress prg = MELVILIAEnvironment.GetObject<IProgress>();
                try
                {
                    // FileMode.Create overwrites an existing file of that name.
                    using (System.IO.FileStream fs = new System.IO.FileStream(prms.FileName, System.IO.FileMode.Create, System.IO.FileAccess.Write))
                    {
                        byte[] tmp = prg.ReadTempFileStream(opId);
                        fs.Write(tmp, 0, tmp.Length);
                    }
                }
                finally { prg.DeleteTempFile(opId); }
            }
            catch (Exception ex)
            {
                prms.Ex = ex;
            }
        }

        /// <summary>
        /// The list is reloaded only when the delegated call returns true.
        /// </summary>
        public void send_to_1C_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool)
        {
            if (PDRstUtils.send_to_1C_Execute(GetDocInfoList()))
                ShowDocs();
        }

        /// <summary>
        /// Needs DocEdit. The protocol option follows the info_in_check_proto toggle, and the list
        /// is always reloaded afterwards.
        /// </summary>
        private void check_doc_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool)
        {
            if (!IsUserAccessible(SettingsType.DocEdit))
                return;

            Infragistics.Win.UltraWinToolbars.StateButtonTool sb =
                        Client.Globals.MainWindow.GetStateButtonToolByName("info_in_check_proto");

            PDRstUtils.check_doc_Execute(GetDocInfoList(), ParamsControl.GetYear(), sb != null && sb.Checked);
            ShowDocs();
        }

        /// <summary>
        /// The group reply reloads the list only when SendRplGrp succeeds.
        /// </summary>
        private void sendkvtgrp_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool)
        {
            PDRstUtils.DocInfoList docInfoList = GetDocInfoList();
            if (docInfoList != null && docInfoList.Count > 0)
                if (PDRstUtils.SendRplGrp(docInfoList, true))
                    ShowDocs();
        }

        /// <summary>
        /// The group rejection reloads the list whenever the selection was not empty, whatever
        /// SendRplGrp returns.
        /// </summary>
        private void sendkvtgrp_reject_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool)
        {
            PDRstUtils.DocInfoList docInfoList = GetDocInfoList();
            if (docInfoList != null && docInfoList.Count > 0)
            {
                PDRstUtils.SendRplGrp(docInfoList, false);
                ShowDocs();
            }
        }

        /// <summary>
        /// Collects the card codes of selected non-incoming documents of the two primary types and
        /// saves them in encrypted form. _LockRefresh is raised inside try, so the finally
        /// decrement always pairs with it. The list is reloaded afterwards even if no code
        /// qualified.
        /// </summary>
        public void save_crypt_doc_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool)
        {
            if (BSDocs.Current == null)
                return;

            long? formCode = null;

            var selectedDocs = GetDocInfoList();
            if (selectedDocs == null || selectedDocs.Count == 0)
                return;

            try
            {
                _LockRefresh++;

                List<long> selectedNaklCodes = new List<long>();
                List<BlockedDocInfo> blockingDocs = new List<BlockedDocInfo>();

                foreach (PDRstUtils.DocInfo di in selectedDocs)
                {
                    if (di.Route != (int)RTFDocRoute.Incoming)
                    {
                        if (di.SDocType == (int)SDoc.PrimaryDocX10_10_70 || di.SDocType == (int)SDoc.PrimaryDocX10_10_71)
                        {
                            formCode = di.CardCode;
                            selectedNaklCodes.Add(formCode.Value);
                        }
                    }
                }
                PDRstUtils.ShowBlockingListMsg("Send", blockingDocs);
                if (selectedNaklCodes.Count > 0)
                    NaklManager.SaveCryptNaklAction(NaklManager.GetNaklMainTableList(selectedNaklCodes));
            }
            finally
            {
                _LockRefresh--;
            }

            ShowDocs();

            RTFDocMenus.UpdateMenuStatusVisible(false, "import1DF");
        }

        /// <summary>
        /// Uses the J-prefixed char code when Client.Globals.IsCurrFirmJur is true and the
        /// F-prefixed one otherwise. addttnal_Execute below follows the same rule.
        /// </summary>
        public void addttnsp_Execute(Infragistics.Win.UltraWinToolbars.ToolBase t)
        {
            if (Client.Globals.IsCurrFirmJur)
                Add("J12041");
            else
                Add("F12041");
        }

        public void addttnal_Execute(Infragistics.Win.UltraWinToolbars.ToolBase t)
        {
            if (Client.Globals.IsCurrFirmJur)
                Add("J12042");
            else
                Add("F12042");
        }

        /// <summary>
        /// Reads the _AccessSettings field directly, not the AccessSettings property, so no reload
        /// by firm happens here. A positive card code means a document was created and is then
        /// remembered for the delayed update.
        /// </summary>
        public void addttrtf_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool)
        {
            long cardCode = PDRstUtils.add_Execute(RTFDocPart.PNakl, _AccessSettings, PDRstUtils.GetWayBillRTFGroup(), GetSubSystem());
            if (cardCode > 0)
            {
                _DelayUpdating = true;
                _PrevOpenedCardCode = cardCode;
            }
        }

        /// <summary>
        /// A card code of 0 or less means nothing was created, so no update is scheduled.
        /// </summary>
        public void Add(string charcode)
        {
            long cardCode = PDRstUtils.AddWayBillDoc(charcode);
            if (cardCode <= 0)
                return;

            _PrevOpenedCardCode = cardCode;
            _DelayUpdating = true;
        }

        /// <summary>
        /// The list is reloaded and the rows reinitialized only when the delete reports success.
        /// Otherwise the grid is left as it was.
        /// </summary>
        public void del_Execute(Infragistics.Win.UltraWinToolbars.ToolBase t)
        {
            bool res = false;
            Utils.RunInThread(() =>
            {
                res = PDRstUtils.del_Execute(GetDocInfoList(), AccessSettings);
            });
            if (!res)
            {
                return;
            }
            ShowDocs();
            ugDocs.Rows.Refresh(Infragistics.Win.UltraWinGrid.RefreshRow.FireInitializeRow, true);
        }
        
        public void restore_from_trash_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool)
        {
            OnTrashActionExecute(false);
        }
        
        /// <summary>
        /// Success reloads the list and recolours the rows. Failure only refreshes the current
        /// view.
        /// </summary>
        private void OnTrashActionExecute(bool inTrash)
        {
            PDRstUtils.DocInfoList docsInfo = GetDocInfoList();
            bool res = false;
            Utils.RunInThread(() => { res = PDRstUtils.OnTrashActionExecute(docsInfo, inTrash, true, true); });
            if (res)
            {
                ShowDocs();
                ugDocs.Rows.Refresh(Infragistics.Win.UltraWinGrid.RefreshRow.FireInitializeRow, true);
                return;
            }
            RefreshView();
        }

        public void bntShowDocs_Click(object sender, EventArgs e)
        {
            ShowDocs();
        }

        /// <summary>
        /// Double clicks in the filter row are ignored. Other cells open the current document in
        /// the GalsaRixWayBill subsystem, while the Enter key in UGDocs_KeyDown uses
        /// NaklWayBillRst.
        /// </summary>
        protected override void UGDocs_DoubleClickCell(object sender, Infragistics.Win.UltraWinGrid.DoubleClickCellEventArgs e)
        {
            if (e.Cell.IsFilterRowCell)
                return;

            long cardCode;
            string charCode;
            RTFDocRoute route;
            MailAddrType sender_;
            bool isArchive;
            long idOrg;
            bool isCard;

            if (GetCurDocRecInfo(out isCard, out cardCode, out charCode, out route, out isArchive, out sender_, out idOrg))
            {
                PDRstUtils.OpenDocView(cardCode, isCard, false, idOrg, false, true, SubSystems.GalsaRixWayBill);
            }
        }

        /// <summary>
        /// A change of month reloads the registry unless _LockRefresh is raised, for example while
        /// LoadSettings applies stored values. The year handler below uses the same guard.
        /// </summary>
        private void cbMonth_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_LockRefresh > 0)
                return;

            RefreshRst(false);
        }

        private void cbYear_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_LockRefresh > 0)
                return;

            RefreshRst(false);
        }

        /// <summary>
        /// Works only while the filter row is absent or hidden, so Enter and Ctrl+A in the filter
        /// row behave normally. Enter opens the current document and is marked handled. Ctrl+A is
        /// not marked handled, so the grid's own select-all still runs, and the delay timer is
        /// restarted.
        /// </summary>
        protected override void UGDocs_KeyDown(Object sender, KeyEventArgs e)
        {
            if (ugDocs.Rows.FilterRow == null || ugDocs.Rows.FilterRow.Hidden == true)
            {
                if (e.KeyCode == Keys.Return)
                {
                    e.Handled = true;

                    long cardCode;
                    string charCode;
                    RTFDocRoute route;
                    MailAddrType sender_;
                    bool isArchive;
                    long idOrg;
                    bool isCard;

                    if (GetCurDocRecInfo(out isCard, out cardCode, out charCode, out route, out isArchive, out sender_, out idOrg))
                    {
                        PDRstUtils.OpenDocView(cardCode, isCard, false, idOrg, false, true, SubSystems.NaklWayBillRst);
                    }
                }
                else if ((e.KeyCode == Keys.A) && e.Control)
                {
                    _DelayTimer.Enabled = false;
                    _DelayTimer.Enabled = true;
                }
            }
        }

        public override SubSystems GetSubSystem()
        {
            return SubSystems.GalsaRixWayBill;
        }

        /// <summary>
        /// While the properties panel is shown but pushed above the top of panel2, its height is
        /// set to fit the space below the grid with 80 pixels left over. Example: panel2 height 626
        /// and grid bottom 400 give 146. A result of 0 or less leaves the height unchanged.
        /// </summary>
        private void panel2_SizeChanged(object sender, EventArgs e)
        {
            if (_PropsTabViewer != null && ((UCPropsTab)_PropsTabViewer).PropsVisible && pnlProps.Top < 0)
            {
                int rstH = panel2.Height - ugDocs.Bottom - 80;
                if (rstH > 0)
                    pnlProps.Height = rstH;
            }
        }

        public override string DocStateText
        {
            get;
            set;
        }

        /// <summary>
        /// Builds a protocol for the active row and exports it. If the server returns id 0 with
        /// text, the text is shown instead. A null ActiveRow or any other error ends in the error
        /// message and the log. When a protocol was created, finally closes and deletes it, so it
        /// exists only for the export.
        /// </summary>
        private void doc_info_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool)
        {
            object waitForm = null;
            long protocolID = 0;
            try
            {
                waitForm = Client.Globals.MainWindow.ShowWait("Зачекате, триває формування протоколу...");
                DataRow dr = (this.ugDocs.ActiveRow.ListObject as DataRowView).Row;
                ZvitInterface.RTFDoc.RTFDocCrtParam docParams = new ZvitInterface.RTFDoc.RTFDocCrtParam();
                docParams.IsUserTmpl = false;
                docParams.IDOrg = Client.Globals.CurrentFirm;
                docParams.OrgEDRPOU = Client.Globals.CurrentFirmEDRPOU;
                docParams.CrtUserId = Client.Globals.UserID;
                docParams._RtfDocPart = ZvitInterface.RTFDoc.RTFDocPart.PNakl;
                string docName;
                // Example: DOCNAME "X", DOCNUM 15 and a date give "X №15 від <short date>". A
                // missing number or date leaves that part empty.
                docName = string.Format(
                    "{0} №{1} від {2}",
                    dr["DOCNAME"].ToString(),
                    (dr.IsNull("DOCNUM") ? string.Empty : dr["DOCNUM"].ToString()),
                    (dr.IsNull(DOCDATE) ? string.Empty : Convert.ToDateTime(dr[DOCDATE]).ToShortDateString()));
                string docProtocolHtml;
                protocolID = ZvitInterface.ObjHelper.GetRtfDoc.CreateDocProtocol(docParams, Convert.ToInt64(dr["CODE"]), Convert.ToString(dr["CHARCODE"]), docName, out docProtocolHtml);
                if (protocolID == 0 && !string.IsNullOrEmpty(docProtocolHtml))
                {
                    MsgBox.Show(docProtocolHtml);
                    return;
                }

                PDRstUtils.ExportDocProtocol(protocolID, docName);
            }
            catch (Exception ex)
            {
                MsgBox.Show("Під час формування протоколу виникла помилка: " + ex.Message);
                MELVILIA.Config.Logger.LogError(ex.ToString());
            }
            finally
            {
                if (protocolID > 0)
                {
                    ZvitInterface.ObjHelper.GetReps.CloseDocument(protocolID);
                    ZvitInterface.ObjHelper.GetReps.DeleteDocument(protocolID);
                }
                Client.Globals.MainWindow.HideWait(waitForm);
            }
        }

        #region Designer

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Splitter splProps;
        private System.Windows.Forms.Panel pnlProps;
        private Infragistics.Win.UltraWinGrid.UltraGrid ugDocs;
        private System.Windows.Forms.BindingSource bsDocs;
        private ZvitDocFlowGUI.V2.HelperForms.UCSetParamValues ParamsControl;
        private Infragistics.Win.Misc.UltraLabel ulLb_infGrid;

        /// <summary>
        /// The components container and the properties viewer are disposed only when disposing is
        /// true. The viewer field is cleared so it is not disposed twice.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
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

        private Infragistics.Win.Misc.UltraLabel lblFilterCond;
        private System.Windows.Forms.Panel panelFilterConditions;
        private System.Windows.Forms.Panel panelTop;

        /// <summary>
        /// Builds the layout. ParamsControl is docked on the left. panel2 fills the rest, with the
        /// filter summary strip and a thin strip at the top, the grid filling the middle, and the
        /// splitter and properties panel at the bottom. The grid uses the OutlookGroupBy view bound
        /// to bsDocs, which does not allow new rows. The "no documents" label and the filter strip
        /// start hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            panel2 = new System.Windows.Forms.Panel();
            ulLb_infGrid = new Infragistics.Win.Misc.UltraLabel();
            ugDocs = new Infragistics.Win.UltraWinGrid.UltraGrid();
            bsDocs = new System.Windows.Forms.BindingSource(components);
            panelFilterConditions = new System.Windows.Forms.Panel();
            lblFilterCond = new Infragistics.Win.Misc.UltraLabel();
            panelTop = new System.Windows.Forms.Panel();
            splProps = new System.Windows.Forms.Splitter();
            pnlProps = new System.Windows.Forms.Panel();
            ParamsControl = new ZvitDocFlowGUI.V2.HelperForms.UCSetParamValues();
            panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)ugDocs).BeginInit();
            ((System.ComponentModel.ISupportInitialize)bsDocs).BeginInit();
            panelFilterConditions.SuspendLayout();
            SuspendLayout();
            // 
            // panel2
            // 
            panel2.Controls.Add(ulLb_infGrid);
            panel2.Controls.Add(ugDocs);
            panel2.Controls.Add(panelFilterConditions);
            panel2.Controls.Add(panelTop);
            panel2.Controls.Add(splProps);
            panel2.Controls.Add(pnlProps);
            panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            panel2.Location = new System.Drawing.Point(330, 0);
            panel2.Name = "panel2";
            panel2.Padding = new System.Windows.Forms.Padding(6, 0, 0, 0);
            panel2.Size = new System.Drawing.Size(541, 626);
            panel2.TabIndex = 1;
            panel2.SizeChanged += panel2_SizeChanged;
            // 
            // ulLb_infGrid
            // 
            appearance2.TextHAlignAsString = "Center";
            ulLb_infGrid.Appearance = appearance2;
            ulLb_infGrid.Enabled = false;
            ulLb_infGrid.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            ulLb_infGrid.Location = new System.Drawing.Point(82, 308);
            ulLb_infGrid.Name = "ulLb_infGrid";
            ulLb_infGrid.Size = new System.Drawing.Size(441, 37);
            ulLb_infGrid.TabIndex = 26;
            ulLb_infGrid.Text = "За вказаними параметрами пошуку жодного документа не знайдено. Змініть параметри Фільтра та спробуйте знов.";
            ulLb_infGrid.Visible = false;
            // 
            // ugDocs
            // 
            ugDocs.DataSource = bsDocs;
            ugDocs.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            ugDocs.Dock = System.Windows.Forms.DockStyle.Fill;
            ugDocs.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            ugDocs.Location = new System.Drawing.Point(6, 35);
            ugDocs.Name = "ugDocs";
            ugDocs.Size = new System.Drawing.Size(535, 567);
            ugDocs.TabIndex = 7;
            ugDocs.Text = "ultraGrid1";
            // 
            // bsDocs
            // 
            bsDocs.AllowNew = false;
            // 
            // panelFilterConditions
            // 
            panelFilterConditions.Controls.Add(lblFilterCond);
            panelFilterConditions.Dock = System.Windows.Forms.DockStyle.Top;
            panelFilterConditions.Location = new System.Drawing.Point(6, 6);
            panelFilterConditions.Name = "panelFilterConditions";
            panelFilterConditions.Size = new System.Drawing.Size(535, 29);
            panelFilterConditions.TabIndex = 27;
            panelFilterConditions.Visible = false;
            // 
            // lblFilterCond
            // 
            appearance1.FontData.SizeInPoints = 10F;
            appearance1.TextVAlignAsString = "Middle";
            lblFilterCond.Appearance = appearance1;
            lblFilterCond.Dock = System.Windows.Forms.DockStyle.Fill;
            lblFilterCond.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            lblFilterCond.Location = new System.Drawing.Point(0, 0);
            lblFilterCond.Name = "lblFilterCond";
            lblFilterCond.Size = new System.Drawing.Size(535, 29);
            lblFilterCond.TabIndex = 0;
            lblFilterCond.Text = "filter_conditions";
            // 
            // panelTop
            // 
            panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            panelTop.Location = new System.Drawing.Point(6, 0);
            panelTop.Name = "panelTop";
            panelTop.Size = new System.Drawing.Size(535, 6);
            panelTop.TabIndex = 1;
            // 
            // splProps
            // 
            splProps.Dock = System.Windows.Forms.DockStyle.Bottom;
            splProps.Location = new System.Drawing.Point(6, 602);
            splProps.Name = "splProps";
            splProps.Size = new System.Drawing.Size(535, 3);
            splProps.TabIndex = 5;
            splProps.TabStop = false;
            // 
            // pnlProps
            // 
            pnlProps.Dock = System.Windows.Forms.DockStyle.Bottom;
            pnlProps.Location = new System.Drawing.Point(6, 605);
            pnlProps.Name = "pnlProps";
            pnlProps.Size = new System.Drawing.Size(535, 21);
            pnlProps.TabIndex = 6;
            // 
            // ParamsControl
            // 
            ParamsControl.AllowedRoute = RTFDocRoute.None;
            ParamsControl.BackColor = System.Drawing.Color.Transparent;
            ParamsControl.Caption = null;
            ParamsControl.ConditionName = null;
            ParamsControl.ConditionsProvider = null;
            ParamsControl.Dock = System.Windows.Forms.DockStyle.Left;
            ParamsControl.FilterHidden = false;
            ParamsControl.Location = new System.Drawing.Point(0, 0);
            ParamsControl.Name = "ParamsControl";
            ParamsControl.Size = new System.Drawing.Size(330, 626);
            ParamsControl.SubSystem = SubSystems.NaklWayBillRst;
            ParamsControl.TabIndex = 32;
            // 
            // UCWayBillRst
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.Color.Transparent;
            Controls.Add(panel2);
            Controls.Add(ParamsControl);
            Name = "UCWayBillRst";
            Size = new System.Drawing.Size(871, 626);
            panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)ugDocs).EndInit();
            ((System.ComponentModel.ISupportInitialize)bsDocs).EndInit();
            panelFilterConditions.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion
    }
}
