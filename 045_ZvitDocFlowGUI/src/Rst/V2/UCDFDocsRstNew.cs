/*
 * Shows a grid of documents for the SubSys_Doc subsystem on top of UCRstBase, giving the base
 * class its grid, binding source, parameter control and panels through overrides. Summary
 * functions picked in the grid's summary dialog are localized, left-aligned and saved per column
 * to user config. When the parameter panel is hidden, the active conditions are condensed into
 * caret-delimited text in lblFilterCond. A linked-documents view keeps GRPID first on every sort
 * change and spaces groups apart after sorting. Most toolbar handlers take documents from
 * GetDocInfoList, pass them to PDRstUtils, and pair the call with ShowDocs or with a raised
 * _LockRefresh.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using MELVILIA.Config;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using static ZvitData.RTFDocDS;
using ZvitData.V2;
using static ZvitData.V2.DFDocsDS;
using ZvitDocFlowInterface.Rst.V2;
using EvreTix;
using EvreTix.Doc;
using EvreTix.Doc.DocProps;
using EvreTix.RTFDoc;
using ZvitInterface.Adm;
using ZvitInterface.DocFlow;
using ZvitInterface.ExeCryptor;
using static ZvitInterface.ObjHelper;
using ZvitInterface.RstCommon;
using ZvitDocFlowGUI.V2;
using ZvitDocFlowGUI.V2.HelperForms;


namespace ZvitDocFlowGUI.Rst.V2
{
    public partial class UCDFDocsRstNew : UCRstBase, ITabUserControl, ITabUserControl2, ITabUserControl4, ITabPropsDocEditAdapter, IConditionalFullyUpdatingTab, ITabUserControlSubSystem, ZvitInterface.ISubSysFilter, ITabUserControlPopupOnly
    {
        private const string SETK_TYPE_HIDDEN = "type-hidden";
        private const string SETK_HIDE_EMPTY_COLUMNS = "hide-empty-columns";
        private const string SETK_LINKED_SHOW_ALWAYS = "linked-show-always";
        private const string SETK_RVS_SHOW_ALWAYS = "rvs-show-always";
        private const string SETK_RVS_SHOW_SELSUMS = "rvs-show-selsums";
        
        // Дата прийняття-видачі
        public const string DOCDPAACC = nameof(DOCDPAACC);

        public const string CHECKCONTR = "CHECKCONTR";

        // Группа для вывода связанных
        private const string GRPID = nameof(GRPID);

        // Признак наличия связанных документов
        public const string HASLINKED_DISP = nameof(HASLINKED_DISP);

        public const string ISARCHIVE = nameof(ISARCHIVE);

        public const string DELAY_REGDATE = nameof(DELAY_REGDATE);

        public const string PDVSTT = nameof(PDVSTT);

        /// <summary>
        /// Column key that Init2 hides when the current firm may not run the Budget_PDListRVS
        /// module.
        /// </summary>
        public const string CHECKRVS = nameof(CHECKRVS);

        private const string SETK_FILTER_OPER_PTN_SAVED = "partner-oper-filter-cond-saved";
        private const string SETK_INFO_MSG_IN_PROTO = "info-msg-in-proto";


        /// <summary>
        /// Tooltip bound to ugDocs in the constructor, with a short initial delay and a long
        /// auto-pop delay.
        /// </summary>
        private Infragistics.Win.ToolTip m_UGDocsToolTip;

        /// <summary>
        /// Column keys handed out through HiddenByDefaultColumns; DELAY_REGDATE here matches the
        /// DELAY_REGDATE constant, whose value equals its own name because it is declared with
        /// nameof.
        /// </summary>
        private string[] _HiddenByDefaultColumns = new string[]
        {
            "SNDNAME",
            "MAX_REGDATE",
            "DELAY_REGDATE",
            "REASONTP",
            "EDRPOU",
            "PKRED",
            "PZOB",
            "RNNPER",
            "NOTATION",
            "DOGDATE",
            "DOGTYPE",
            "MODNAME"
        };

        protected override string[] HiddenByDefaultColumns
        {
            get => _HiddenByDefaultColumns;
        }

        /// <summary>
        /// These overrides give UCRstBase the designer-created controls of this class, so the
        /// shared base code works on ugDocs, bsDocs, ParamsControl, splProps, pnlProps and the two
        /// labels.
        /// </summary>
        protected override Infragistics.Win.UltraWinGrid.UltraGrid UGDocs
        {
            get
            {
                return ugDocs;
            }
        }

        protected override Infragistics.Win.Misc.UltraLabel LabelNoDocuments
        {
            get
            {
                return ulLb_infGrid;
            }
        }

        protected override BindingSource BSDocs
        {
            get
            {
                return bsDocs;
            }
        }

        protected override ZvitDocFlowGUI.V2.HelperForms.UCSetParamValues PrmsControl
        {
            get
            {
                return ParamsControl;
            }
        }

        protected override Splitter Splitter
        {
            get
            {
                return splProps;
            }
        }

        protected override Panel PanelProps
        {
            get
            {
                return pnlProps;
            }
        }

        protected override Infragistics.Win.Misc.UltraLabel LabelFilterInfo
        {
            get
            {
                return lblFilterCond;
            }
        }

        private const int SIMULTANEOUSLY_OPENING_DOCS_MAX = 100;

        /// <summary>
        /// Status names loaded in Init1 from IDFDocParams.GetRIStatusNames.
        /// </summary>
        private Dictionary<int, string> _RiStatusesNames;

        private List<Infragistics.Win.UltraWinGrid.UltraGridRow> selRowsLst = new List<UltraGridRow>();

        private IUIElementDrawFilter _ExistingDrawFilter;

        private bool _PartnerNotifLetterReadOnly = false;

        private Stopwatch m_SWTooltipTime = new Stopwatch();

        /// <summary>
        /// Replaced in Init1 by RDUtils.DocTypeNames; FilterHiddenChanged looks up int type codes
        /// here, and they widen to the long key.
        /// </summary>
        private Dictionary<long, ZvitInterface.RTFDoc.SDocItem> _DocTypeNames = new Dictionary<long, ZvitInterface.RTFDoc.SDocItem>();
        private Dictionary<PerInfo, string> _PerNames = new Dictionary<PerInfo, string>();

        private bool _CanAddNakl = false;
        private bool _CanAdd2Forms = false;
        private bool _CanAddExpNakl = false;
        private bool _CanAddExp2Forms = false;
        private bool _PartnerOperFilterSaved = false;

        /// <summary>
        /// Copied to _PropsTabViewer.DisableCloseButtonForLinked in Init1, so the viewer keeps
        /// whatever value this field has at that moment.
        /// </summary>
        private bool _ShowLinkedDocsAlways;
        private bool _ShowRVSDocsAlways;
        private bool _ShowRVSDocsSelSums;

        private bool _AutoSendArchive;

        /// <summary>
        /// Set by showpdlinked_Execute; while true, both sort handlers keep GRPID as the first
        /// sorted column and AfterSortChange puts gaps between groups.
        /// </summary>
        private bool _LinkedDocsGroupView;

        /// <summary>
        /// Config section where AfterSummaryDialog stores one entry per column key, holding that
        /// column's summary type names joined by commas.
        /// </summary>
        private const string RED_SummarySettings = "Grid_RED_SummarySettings";
        private const string keyRed = "Red";
        private const string keyBlk = "Black";
        /// <summary>
        /// Maps a column key to the summary type names shown for it; a column's entry is dropped
        /// and rebuilt from the band each time its summary dialog closes with changes.
        /// </summary>
        private readonly Dictionary<string, List<string>> DictColumnToSummariesCollectionNonCustom = new Dictionary<string, List<string>>();

        private RstSummaryCalcResult _SummaryCalc;
        /// <summary>
        /// Reads _SummaryCalc.Summaries.Count directly, so _SummaryCalc must be assigned before
        /// this property is read.
        /// </summary>
        public override int SummaryCalcCount
        {
            get
            {
                return _SummaryCalc.Summaries.Count;
            }
        }

        /// <summary>
        /// Taken straight from ParamsControl, so the conditions always reflect what the parameter
        /// panel holds now.
        /// </summary>
        public override ZvitInterface.RstCommon.ConditionsCollection Conditions
        {
            get
            {
                return ParamsControl.Conditions;
            }
        }

        private System.ComponentModel.IContainer components;

        private Dictionary<string, string> cfgREDGroupSummaries;

        private const string SIDESIGN = "SIDESIGN";

        private long _IdOrg;

        private Panel panel2;
        private Splitter splProps;
        private Panel pnlProps;
        private UltraGrid ugDocs;
        private BindingSource bsDocs;
        private ZvitDocFlowGUI.V2.HelperForms.UCSetParamValues ParamsControl;
        private UltraLabel ulLb_infGrid;
        private Panel panelFilterConditions;
        private UltraLabel lblFilterCond;
        private Panel panelTop;
        private UltraPanel upNaklSwitchInfo;
        private UltraLabel lblSwitchRoute;
        private UltraButton ubCloseNaklInfo;


        public UCDFDocsRstNew()
        {
            InitializeComponent();
            // Runs on every construction and sets the same shared strings each time.
            LocalizeUltraGridSummaryDialog();
            // Keeps the properties panel height in step with panel2; see panel2_SizeChanged.
            panel2.SizeChanged += panel2_SizeChanged;

            // Created after InitializeComponent, because the grid it attaches to must exist by
            // then.
            m_UGDocsToolTip = new Infragistics.Win.ToolTip(ugDocs);
            //https://developer.infragistics.com/support/devtrac/ifbzw2103860013
            m_UGDocsToolTip.InitialDelay = 50;
            m_UGDocsToolTip.AutoPopDelay = 8000;

        }

        /// <summary>
        /// Title and font are set before the try, so they apply even when the button search fails.
        /// The buttons are looked for as the last two children of Controls[0].Controls[0] and told
        /// apart by Name, not by position, so either order works. Any exception, such as an index
        /// out of range when that nesting is absent, is swallowed by the empty catch and the
        /// buttons keep their default texts.
        /// </summary>
        private void ugDocs_BeforeSummaryDialog(object sender,
            BeforeSummaryDialogEventArgs e)
        {
            e.SummaryDialog.Text = "Вибір функції";
            e.SummaryDialog.Font = new Font("Segoe UI", 8, FontStyle.Regular);

            try
            {
                if (e.SummaryDialog.Controls.Count > 0)
                {
                    if (e.SummaryDialog.Controls[0].Controls != null)
                    {
                        if (e.SummaryDialog.Controls[0].Controls[0].Controls.Count>0)
                        {
                            var mainLayout = e.SummaryDialog.Controls[0].Controls[0].Controls;
                            if (mainLayout != null)
                            {
                                if (mainLayout.Count>1)
                                {

                                    // Positional picks only: appendBtn is the last child and okBtn
                                    // the one before it; the Name checks below decide which one
                                    // really is OK and which is cancel.
                                    var appendBtn = mainLayout[mainLayout.Count - 1];
                                    var okBtn = mainLayout[mainLayout.Count - 2];

                                    // Example: children ending in cancelUltraButton, okUltraButton
                                    // give appendBtn the OK role, so it is widened to 95, moved to
                                    // left 60 and retitled, while okBtn gets the cancel text.
                                    if (appendBtn.Name == "okUltraButton")
                                    {
                                        appendBtn.Width = 95;
                                        appendBtn.Left = 60;
                                        appendBtn.Text = "Застосувати";
                                    }
                                    else if (okBtn.Name == "okUltraButton")
                                    {
                                        okBtn.Width = 95;
                                        okBtn.Left = 60;
                                        okBtn.Text = "Застосувати";
                                    }

                                    if (okBtn.Name == "cancelUltraButton")
                                    {
                                        okBtn.Text = "Скасувати";
                                    }
                                    else if (appendBtn.Name == "cancelUltraButton")
                                    {
                                        appendBtn.Text = "Скасувати";
                                    }

                                }
                            }
                            
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Static, so a single count is shared by all instances; AfterSummaryDialog resets it and
        /// adds up the summary names written for every column in the dictionary.
        /// </summary>
        private static int TotalAggregatedNumber { get; set; }

        /// <summary>
        /// Keeps DictColumnToSummariesCollectionNonCustom and user config in step with the
        /// summaries chosen for e.Column. Only Count, Sum, Average, Maximum and Minimum summaries
        /// whose SourceColumn is that column are recorded; Custom summaries never reach the
        /// dictionary. Example: picking Sum and Count on a column keyed AMOUNT stores "Sum,Count",
        /// in band.Summaries order, under key AMOUNT in the Grid_RED_SummarySettings section.
        /// </summary>
        private void ugDocs_AfterSummaryDialog(object sender,
            AfterSummaryDialogEventArgs e)
        {
            // Creates the list the first time a key is seen and then appends, without checking
            // whether the name is already present.
            void AddSummariesToColumn(string key, string value)
            {
                if (!DictColumnToSummariesCollectionNonCustom.ContainsKey(key))
                    DictColumnToSummariesCollectionNonCustom[key] = new List<string>();

                DictColumnToSummariesCollectionNonCustom[key].Add(value);
            }


            // Closing the dialog without changes touches neither the dictionary nor config.
            if (e.SummariesChanged == false)
                return;
            
            var band = ugDocs.DisplayLayout.Bands[0];
            UltraGridColumn column = e.Column;

            // if this key(column) exists in the dict
            // remove the whole collection
            if (DictColumnToSummariesCollectionNonCustom.ContainsKey(column.Key))
                DictColumnToSummariesCollectionNonCustom.Remove(column.Key);


            // The band is scanned after the dialog has closed, so the rebuilt list mirrors what
            // the grid now holds for this column.
            foreach (SummarySettings summary in band.Summaries)
            {
                // if summary is displayed in the function summary row
                if (summary.SourceColumn == column &&
                    summary.SummaryType != SummaryType.Custom)
                {
                    if (summary.SummaryType == Infragistics.Win.UltraWinGrid.SummaryType.Count ||
                        summary.SummaryType == Infragistics.Win.UltraWinGrid.SummaryType.Sum ||
                        summary.SummaryType == Infragistics.Win.UltraWinGrid.SummaryType.Average ||
                        summary.SummaryType == Infragistics.Win.UltraWinGrid.SummaryType.Maximum || 
                        summary.SummaryType == Infragistics.Win.UltraWinGrid.SummaryType.Minimum)
                    {
                        string summaryTypeKeyString = summary.SummaryType.ToString();
                        // Each recorded summary is left-aligned in the summary row.
                        summary.Appearance.TextHAlign = HAlign.Left;
                        AddSummariesToColumn(column.Key, summaryTypeKeyString);
                    }                    
                }
            }
          
            //this block is needed for
            //client side config synchonization
            TotalAggregatedNumber = 0;
            // Only columns that are still in the dictionary are written again. When the edited
            // column has no summaries left, it is cleared in config; other columns cleared earlier
            // are not rewritten here.
            if (DictColumnToSummariesCollectionNonCustom.Count > 0)
            {
                foreach (string key in DictColumnToSummariesCollectionNonCustom.Keys)
                {
                    // Every key still in the dictionary is rewritten, not only the edited column,
                    // and TotalAggregatedNumber ends as the sum of all their list lengths.
                    List<string> sumas = DictColumnToSummariesCollectionNonCustom[key];
                    TotalAggregatedNumber+= sumas.Count;

                    string value = string.Join(",", sumas);

                    ZvitClientInterface.UserConfig.SetConfigValue(RED_SummarySettings, key, value);
                }
            }
            if (!DictColumnToSummariesCollectionNonCustom.ContainsKey(column.Key))
            {
                ZvitClientInterface.UserConfig.SetConfigValue(RED_SummarySettings, column.Key, string.Empty);
            }
            


        }

        /// <summary>
        /// Strings go to the grid's static resource customizer, so they apply to summary dialogs of
        /// every UltraGrid in the process, not only ugDocs; SummaryDialogNone is the one entry left
        /// in English.
        /// </summary>
        private static void LocalizeUltraGridSummaryDialog()
        {
            Infragistics.Shared.ResourceCustomizer rc = Infragistics.Win.UltraWinGrid.Resources.Customizer;

            rc.SetCustomizedString("SummaryDialogDescription", "Вибiр що застосувати");
            rc.SetCustomizedString("SummaryDialogOkButton", "Застосувати");
            rc.SetCustomizedString("SummaryDialogOkButtonText", "Застосувати");
            rc.SetCustomizedString("SummaryDialogCancelButton", "Скасувати");
            rc.SetCustomizedString("SummaryDialogCancelButtonText", "Скасувати");
            rc.SetCustomizedString("SummaryDialogAverage", "Середнє");
            rc.SetCustomizedString("SummaryDialogCount", "Кількість");
            rc.SetCustomizedString("SummaryDialogSum", "Сума");
            rc.SetCustomizedString("SummaryDialogMinimum", "Мінімум");
            rc.SetCustomizedString("SummaryDialogMaximum", "Максимум");
            rc.SetCustomizedString("SummaryDialogNone", "No summary");

            rc.SetCustomizedString("SummaryTypeAverage", "Середнє");
            rc.SetCustomizedString("SummaryTypeCount", "Кількість");
            rc.SetCustomizedString("SummaryTypeSum", "Сума");
            rc.SetCustomizedString("SummaryTypeMinimum", "Мінімум");
            rc.SetCustomizedString("SummaryTypeMaximum", "Максимум");
        }


        #region Overriden

        protected override object GetDefDataSource()
        {
            return new GALSARIXDataTable();
        }

        /// <summary>
        /// GetCommonCfg and GetGalsaRixType both use SubSys_Doc, so the config read matches the
        /// type this list reports.
        /// </summary>
        protected override RstCommonConfig GetCommonCfg()
        {
            return RstCommonConfig.GetForType(GalsaRixTypes.SubSys_Doc);
        }

        protected override GalsaRixTypes GetGalsaRixType()
        {
            return GalsaRixTypes.SubSys_Doc;
        }

        /// <summary>
        /// Acts only when the props viewer exists, its panel is visible and the panel has been
        /// pushed above the top edge. The new height leaves 80 below the grid's bottom: panel2 600
        /// tall with the grid ending at 400 gives 120; a result of zero or less leaves the height
        /// unchanged.
        /// </summary>
        private void panel2_SizeChanged(object sender, EventArgs e)
        {
            if (_PropsTabViewer != null && _PropsTabViewer.PropsVisible && PanelProps.Top < 0)
            {
                int newHeight = panel2.Height - UGDocs.Bottom - 80;

                if (newHeight > 0)
                    PanelProps.Height = newHeight;
            }
        }

        /// <summary>
        /// Loads the lookups this control uses (archive auto-send flag, document type names, RI
        /// status names) and wires the props viewer; _PropsTabViewer must already exist, since its
        /// members are set without a null check.
        /// </summary>
        protected override void Init1()
        {
            var isgnStt = MELVILIA.Config.MELVILIAEnvironment.GetObject<ZvitInterface.ISignSettings>();

            _AutoSendArchive = EvreTix.RTFDoc.PDRstUtils.CanAutoSendToArchive();

            // DOCNUM rows are ordered by NumFieldComparer instead of the grid's default value
            // comparison.
            ugDocs.DisplayLayout.Bands[0].Columns["DOCNUM"].SortComparer = new EvreTix.RTFDoc.NumFieldComparer();

            _DocTypeNames = ZvitInterface.RTFDoc.RDUtils.DocTypeNames;

            _PropsTabViewer.DisableCloseButtonForLinked = _ShowLinkedDocsAlways;
            _PropsTabViewer.EnableAppendixTab = true;

            // Whenever the props viewer reports updated data, the current row is refreshed through
            // RefreshCurRecord(false).
            _PropsTabViewer.RstDataUpdated += _PropsTabViewer_RstDataUpdated;

            _RiStatusesNames = MELVILIA.Config.MELVILIAEnvironment.GetObject<IDFDocParams>().GetRIStatusNames();


            panelTop.BackColor = _ModuleBackColor;
            panelFilterConditions.BackColor = _ModuleBackColor;
        }

        protected override Control GetSettingsControl()
        {
            return new UCAllControls()
            {
                RstType = GalsaRixTypes.SubSys_Doc,
            };
        }

        /// <summary>
        /// Hides CHECKRVS when IProtect says the current firm may not run Budget_PDListRVS;
        /// otherwise the column's hidden state is left as it was.
        /// </summary>
        protected override void Init2()
        {
            UltraGridBand band = ugDocs.DisplayLayout.Bands[0];

            if (!MELVILIA.Config.MELVILIAEnvironment.GetObject<ZvitInterface.ExeCryptor.IProtect>().CanRunModule(Globals.CurrentFirm, ZvitInterface.SubSystems.Budget_PDListRVS))
                band.Columns[CHECKRVS].Hidden = true;
        }

        void _PropsTabViewer_RstDataUpdated(object sender, EventArgs e)
        {
            RefreshCurRecord(false);
        }

        /// <summary>
        /// The condition summary panel is visible only while the parameter panel is hidden. Each
        /// part that has a value is wrapped as ^text^, so two parts in a row meet as ^^. Example:
        /// route 1 and document number 12, with no field info, give ^&lt;CptRoute&gt;
        /// &lt;CptIncomin&gt;^^&lt;CptDoc&gt;  №12^.
        /// </summary>
        protected override void FilterHiddenChanged()
        {
            if (!ParamsControl.FilterHidden)
            {
                panelFilterConditions.Visible = false;
                return;
            }

            panelFilterConditions.Visible = true;

            object Route, SDocType, DocNum, ptnEDPOU, ptnName, ptnIPN;

            StringBuilder sbLeftAll = new StringBuilder();
            StringBuilder sb = new StringBuilder();

            // Every read below goes through TryGetValue, so a condition absent from fos simply
            // drops its part of the text.
            var fos = ParamsControl.GetConditionValues(new string[] { "ROUTE",
                "SDOCTYPE", "DOCNUM", "PEDRPOU", "PNAME", "PINDTAXNUM" });

            if (fos.TryGetValue("ROUTE", out Route))
            {

                sbLeftAll.Append("^");
                sbLeftAll.Append(DFRstRes.CptRoute).Append(" ");
                // Null means all routes, 1 incoming, 2 outgoing; any other value shows archive in
                // archive mode and trash otherwise. Convert.ToInt16 needs a value convertible to a
                // short.
                if (Route == null)
                {
                    sbLeftAll.Append(DFRstRes.CptAll);
                }
                else if (Convert.ToInt16(Route) == 1)
                    sbLeftAll.Append(DFRstRes.CptIncomin);
                else if (Convert.ToInt16(Route) == 2)
                    sbLeftAll.Append(DFRstRes.CptOutgiong);
                else if (ParamsControl.IsArchiveMode)
                {
                    sbLeftAll.Append(DFRstRes.CptArchive);
                }
                else
                {
                    sbLeftAll.Append(DFRstRes.CtpTrash);
                }

                sbLeftAll.Append("^");
            }

            // Field info from ParamsControl forms its own ^...^ part when it is not empty.
            String sFieldsInfo = ParamsControl.GetFieldInfoString();
            if (sFieldsInfo.Length > 0)
            {
                sbLeftAll.Append("^");
                sbLeftAll.Append(sFieldsInfo);
                sbLeftAll.Append("^");
            }

            fos.TryGetValue("SDOCTYPE", out SDocType);
            fos.TryGetValue("DOCNUM", out DocNum);
            if (SDocType != null || DocNum != null)
            {
                // dynamic для документов РВС фильтр типа List<int>,
                // для списка документов заявок в фильтре DocItem

                if (SDocType is List<int>)
                {
                    // Only a List<int> of type codes is listed; any other SDocType form adds
                    // nothing here. Example: codes 3 and 8 with only 8 known give «Num of type 8»
                    // and a space. The space is added even when no code matched, so the document
                    // part then appears with just its caption.
                    ZvitInterface.RTFDoc.SDocItem di;
                    List<int> types = SDocType as List<int>;
                    int i = 0;
                    foreach (int dt in types)
                    {
                        if (_DocTypeNames.TryGetValue(dt, out di))
                        {
                            // A comma is put before every found type except the first, so codes
                            // that were not found do not affect the separators.
                            if (i > 0) sb.Append(",");
                            sb.AppendFormat("«{0}»", di.Num);
                            i++;
                        }
                    }
                    sb.Append(" ");
                }

                // The number is added only when non-empty, after a space and the № sign.
                if (DocNum != null && DocNum.ToString().Length > 0)
                    sb.AppendFormat(" №{0}", DocNum);

                if (sb.Length > 0)
                {
                    sbLeftAll.Append("^");
                    sbLeftAll.Append(DFRstRes.CptDoc + " ");
                    sbLeftAll.Append(sb);
                    sbLeftAll.Append("^");
                    // Cleared so the partner part below starts from an empty builder.
                    sb.Length = 0;
                }
            }

            // These keys are among those passed to GetConditionValues above.
            fos.TryGetValue("PEDRPOU", out ptnEDPOU);
            fos.TryGetValue("PNAME", out ptnName);
            fos.TryGetValue("PINDTAXNUM", out ptnIPN);

            // Each present partner value adds its own piece: EDRPOU as is, the name in double
            // quotes, and the IPN through DFRstRes.CptIPN used as a format string with the value
            // as {0}.
            if (ptnEDPOU != null || ptnName != null || ptnIPN != null)
            {
                if (ptnEDPOU != null && ptnEDPOU.ToString().Length > 0)
                    sb.AppendFormat(" {0}", ptnEDPOU);
                if (ptnName != null && ptnName.ToString().Length > 0)
                    sb.AppendFormat(" \"{0}\"", ptnName);
                if (ptnIPN != null && ptnIPN.ToString().Length > 0)
                    sb.AppendFormat(" " + DFRstRes.CptIPN, ptnIPN);

                if (sb.Length > 0)
                {
                    sbLeftAll.Append("^");
                    sbLeftAll.Append(DFRstRes.CptPartner + " ");
                    sbLeftAll.Append(sb);
                    sbLeftAll.Append("^");
                }
            }

            // The label is replaced as a whole, so conditions that were removed disappear from it.
            lblFilterCond.Text = sbLeftAll.ToString();
        }



        /// <summary>
        /// Only the code from GetCurDocRecInfo is used; a code of zero or less opens nothing, yet
        /// the control is activated in the main window either way.
        /// </summary>
        private void show_window_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool)
        {
            GetCurDocRecInfo(out bool gotDoc, out long code, out string grpID,
                out var docRoute, out var isRZ, out var mailAddrType, out var completeDocCode);

            if (code > 0)
                DocManager.show_window(code);

            Globals.MainWindow.ActivateControl(this);
        }

        /// <summary>
        /// The menu item's checked state, not the tool argument, picks the mode; if the item is not
        /// found nothing changes. Turning on adds GRPID as a descending sort after removing any
        /// earlier entry, so it is never listed twice; turning off clears row spacing, removes
        /// GRPID from the sort and resets band indentation.
        /// </summary>
        private void showpdlinked_Execute(ToolBase tool)
        {
            StateButtonTool btn = Globals.MainWindow.GetMenuItemByName("showpdlinked") as StateButtonTool;

            if (btn == null) return;

            UltraGridBand band = ugDocs.DisplayLayout.Bands[0];

            if (btn.Checked)
            {
                _LinkedDocsGroupView = true;
                if (band.SortedColumns.IndexOf(GRPID) > -1)
                    band.SortedColumns.Remove(GRPID);
                band.SortedColumns.Add(GRPID, true);
            }
            else
            {
                foreach (UltraGridRow row in ugDocs.Rows.All)
                    row.RowSpacingBefore = -1;

                _LinkedDocsGroupView = false;
                if (band.SortedColumns.IndexOf(GRPID) > -1)
                    band.SortedColumns.Remove(GRPID);

                band.ResetIndentation();
            }
        }

        /// <summary>
        /// In the linked view, rows are walked in display order and a gap of 7 goes before each row
        /// whose GRPID text differs ordinally from the previous row's. Example: A, A, B, B, C gives
        /// gaps before the third and fifth rows. lastValue starts as DBNull to mark the first row,
        /// and the walk stops at the first later row whose GRPID is DBNull, after that row's gap is
        /// set.
        /// </summary>
        protected override void UGDocs_AfterSortChange(object sender, BandEventArgs e)
        {
            if (_LinkedDocsGroupView)
            {
                UltraGridColumn column = ugDocs.DisplayLayout.Bands[0].Columns[GRPID];
                object lastValue = DBNull.Value;
                // All spacing is cleared first so gaps from an earlier order do not stay on rows
                // that are no longer group boundaries.
                foreach (UltraGridRow row in ugDocs.Rows.All)
                {
                    row.RowSpacingBefore = -1;
                    row.RowSpacingAfter = -1;
                }
                foreach (UltraGridRow row in ugDocs.Rows.All)
                {
                    object value = row.Cells[column].Value;
                    if (lastValue == DBNull.Value)
                    {
                        // значение для первой строки
                        lastValue = value;
                    }
                    else
                    {
                        if (string.CompareOrdinal(lastValue.ToString(), value.ToString()) != 0)
                            row.RowSpacingBefore = 7;
                        lastValue = value;
                        if (value == DBNull.Value)
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// GRPID is always taken out of the user's new sort list; in the linked view the list is
        /// rebuilt with GRPID first, descending, then the user's columns with their directions
        /// kept. Example: DOCNUM ascending then DATE descending becomes GRPID descending, DOCNUM
        /// ascending, DATE descending.
        /// </summary>
        protected override void UGDocs_BeforeSortChange(object sender, BeforeSortChangeEventArgs e)
        {
            if (e.SortedColumns.IndexOf(GRPID) > -1)
                e.SortedColumns.Remove(GRPID);
            if (_LinkedDocsGroupView)
            {
                // Этот код "вставляет" группировку в начало списка сортировок
                List<string> columns = new List<string>();
                List<bool> directions = new List<bool>();
                foreach (UltraGridColumn column in e.SortedColumns)
                {
                    if (column.Key == GRPID)
                        continue;
                    columns.Add(column.Key);
                    // Keys and directions are copied out first because the list is cleared before
                    // it is refilled.
                    directions.Add(column.SortIndicator == SortIndicator.Descending);
                }
                e.SortedColumns.Clear();
                e.SortedColumns.Add(GRPID, true);
                for (int i = 0; i < columns.Count; i++)
                {
                    e.SortedColumns.Add(columns[i], directions[i]);
                }
            }
        }

        /// <summary>
        /// ShowDocs runs in finally, so the list is reloaded even when signing throws.
        /// </summary>
        public void signMultipleDocs_Execute(Infragistics.Win.UltraWinToolbars.ToolBase t)
        {
            var infos = GetDocInfoList();
                        
            SwitchableSendProgress pr = new SwitchableSendProgress();
            try
            {
                PDRstUtils.SignDocuments(infos, pr);
            }
            finally
            {
                ShowDocs();
            }
            
        }

        /// <summary>
        /// Body is the same as signMultipleDocs_Execute; what gets signed depends only on what
        /// GetDocInfoList returns.
        /// </summary>
        public void signsingledoc_Execute(Infragistics.Win.UltraWinToolbars.ToolBase t)
        {
            var infos = GetDocInfoList();

            SwitchableSendProgress pr = new SwitchableSendProgress();
            try
            {
                PDRstUtils.SignDocuments(infos, pr);
            }
            finally
            {
                ShowDocs();
            }
        }

        /// <summary>
        /// _LockRefresh is raised while printing and lowered in finally, so it returns to its prior
        /// value even if printing throws; no reload follows.
        /// </summary>
        public void print_Execute(ToolBase t)
        {
            var infos = GetDocInfoList();

            _LockRefresh++;
            try
            {
                PDRstUtils.Print(ZvitInterface.RTFDoc.RTFDocPart.Attach, infos, this.AccessSettings, this.GetSubSystem());
            }
            finally
            {
                _LockRefresh--;
            }
        }

        /// <summary>
        /// The success message comes from finally and only for a positive count; if the export
        /// throws, exp stays 0 and nothing is shown.
        /// </summary>
        public void exportDocTagsNotsPDF_Execute(ToolBase t)
        {
            var infos = GetDocInfoList();

            _LockRefresh++;
            int exp = 0;
            try
            {
                exp = PDRstUtils.exportDocsWithNotationstagsHistogy(infos);
            }
            finally
            {
                _LockRefresh--;
                if (exp > 0)
                {
                    MsgBox.Show("Експорт документів завершено успішно");
                }
            }
        }
        
        /// <summary>
        /// Collects one root document code per linked group and exports those. For each selected
        /// document whose GrpId is not yet accepted, the linked set for its CardCode is fetched and
        /// rows without IDPARENT count as roots. Exactly one root gives its CODE; none or several
        /// give 0, and then the GrpId is not recorded, so another selected document of the same
        /// group triggers a new lookup.
        /// </summary>
        public void exportStructuredDocsPDF_Execute(ToolBase t)
        {
            var infos = GetDocInfoList();
            List<string> grpIDs = new List<string>();
            List<long> routFromPDCard = new List<long>();

            foreach (PDRstUtils.DocInfo info in infos)
            {
                if (!grpIDs.Contains(info.GrpId))
                {
                    var items = ZvitInterface.ObjHelper.GetRTFs.GetLinkedDocsRst(new List<long>() { info.CardCode }, Globals.MainAndChildOrgCodes, 15000, 0, true);

                    long routCode = 0;
                    int itemsCount = 0;
                    foreach (RDLINKSRSTRow rst in items)
                    {
                        if (rst["IDPARENT"] == DBNull.Value)
                        {
                            itemsCount++;
                            routCode = (long)rst["CODE"];
                        }
                        // Placed after the root test, so the loop stops as soon as a second root
                        // appears. Example: roots 101 then 205 leave routCode at 0.
                        if (itemsCount > 1)
                        {
                            routCode = 0;
                            break;
                        }
                    }

                    if (routCode > 0)
                    {
                        grpIDs.Add(info.GrpId);
                        routFromPDCard.Add(routCode);
                    }
                }
            }

            // Runs with _LockRefresh raised and shows the message only for a positive count, as
            // exportDocTagsNotsPDF_Execute does.
            _LockRefresh++;
            int exp = 0;
            try
            {
                exp = PDRstUtils.exportStructuredDocsPDF(routFromPDCard);
            }
            finally
            {
                _LockRefresh--;
                if (exp> 0)
                {
                    MsgBox.Show("Експорт пов'язаних документів завершено успішно");
                }
            }
        }

        /// <summary>
        /// PDF export for the current subsystem with _LockRefresh raised; no reload follows.
        /// </summary>
        public void exportPDF_Execute(ToolBase t)
        {
            var infos = GetDocInfoList();

            _LockRefresh++;
            try
            {
                PDRstUtils.ExportToPdf(infos, GetSubSystem());
            }
            finally
            {
                _LockRefresh--;
            }
        }

        /// <summary>
        /// Prints the grid itself rather than the selected documents.
        /// </summary>
        public void print_rst_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool)
        {
            PDRstUtils.print_doc_Execute(this.ugDocs);
        }

        /// <summary>
        /// The tool must be a StateButtonTool; its checked state shows or hides the group-by box.
        /// The linked-documents item is unchecked here and enabled only while the box is off, so
        /// both grouping modes are never offered at once.
        /// </summary>
        public void groupby_action_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool)
        {
            Infragistics.Win.UltraWinToolbars.StateButtonTool btn = tool as Infragistics.Win.UltraWinToolbars.StateButtonTool;
            _GroupBoxEnabled = btn.Checked;
            ugDocs.DisplayLayout.GroupByBox.Hidden = !_GroupBoxEnabled;

            StateButtonTool showpd = Globals.MainWindow.GetMenuItemByName("showpdlinked") as StateButtonTool;
            if (showpd != null)
                showpd.Checked = false;
            if (!_GroupBoxEnabled)
            {
                UltraGridBand band = ugDocs.DisplayLayout.Bands[0];
                // Setting a sorted column's indicator to None removes it from SortedColumns, so
                // the count drops each pass; the loop depends on that to end.
                while (band.SortedColumns.Count > 0)
                {
                    band.SortedColumns[0].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.None;
                }
            }

            if (_GroupBoxEnabled)
            {
                if (showpd != null)
                    showpd.SharedProps.Enabled = false;
            }
            else
            {
                if (showpd != null)
                    showpd.SharedProps.Enabled = true;
            }
        }

        /// <summary>
        /// Needs the CansExportDocs right, otherwise nothing happens; afterward the list is
        /// reloaded and the cursor set back to Default.
        /// </summary>
        public void export_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool)
        {
            if (!IsUserAccessible(SettingsType.CansExportDocs))
                return;

            PDRstUtils.Export(GetSubSystem(),GetDocInfoList());
            ShowDocs();
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Same access check and follow-up as export_Execute, but the documents are sent as PDF by
        /// mail.
        /// </summary>
        public void sendpdfmail_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool)
        {
            if (!IsUserAccessible(SettingsType.CansExportDocs))
                return;

            PDRstUtils.SendPdfMail(GetDocInfoList());
            ShowDocs();
            Cursor = Cursors.Default;
        }

        public void exportSignedRTF_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool)
        {
          // Passes no tool; exportDoc_Execute does not use its argument.
          exportDoc_Execute(null);
        }

        public void exportDoc_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool)
        {
           // ShowDocs is handed to ExportSigned as a callback instead of being called here.
           PDRstUtils.ExportSigned(GetDocInfoList(), ShowDocs, GetGalsaRixType());
        }

        public void resign_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool)
        {
            // ShowDocs is both handed to ReSign and called once more after it returns.
            PDRstUtils.ReSign(GetDocInfoList(), ShowDocs);
            ShowDocs();
        }


        /// <summary>
        /// Virtual, so a derived control can replace the ERP export; the list is reloaded
        /// afterward.
        /// </summary>
        public virtual void exportERP_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool)
        {
            var info = GetDocInfoList();
            PDRstUtils.exportERP_Execute(info);
            ShowDocs();
        }

        /// <summary>
        /// Same collect, export and reload sequence as exportERP_Execute, but not virtual.
        /// </summary>
        public void exportSAP_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool)
        {
            var info = GetDocInfoList();
            PDRstUtils.exportSAP_Execute(info);
            ShowDocs();
        }

        #endregion
    }
}
