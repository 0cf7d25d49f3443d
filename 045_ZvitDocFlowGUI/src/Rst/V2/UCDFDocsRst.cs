/*
 * Implements the document-flow register tab by overriding hooks and properties of UCRstBase,
 * handing it the grid, binding source, parameter control, splitter and panels created in
 * InitializeComponent. Init1 caches signing lists per document kind, the document type names and
 * the RI status names. Init2 hides the CHECKRVS column when the digital-sign module may not run.
 * SetSummaries builds the footer totals, and FilterHiddenChanged turns the current filter values
 * into a caption. Two toolbar handlers switch the grouped view of linked documents and bulk-write
 * additional codes into the selected documents, and the after-sort handler spaces out the groups
 * while the grouped-view flag set by the first handler is on.
 */
#pragma warning disable 0168, 0219
using DevExpress.XtraEditors;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolTip;
using Infragistics.Win.UltraWinToolbars;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using ZvitData.V2;
using ZvitDocFlowGUI.V2.HelperForms;
using ZvitDocFlowInterface.Rst.V2;
using EvreTix;
using EvreTix.Doc.DocProps;
using EvreTix.Nakl;
using EvreTix.RTFDoc;
using ZvitInterface;
using ZvitInterface.DocFlow;
using ZvitInterface.ExeCryptor;
using static ZvitInterface.ObjHelper;
using ZvitInterface.RstCommon;
using ZvitInterface.RTFDoc;

namespace ZvitDocFlowGUI.Rst.V2
{
    public partial class UCDFDocsRst : UCRstBase, IConditionalFullyUpdatingTab
    {        
        private const string SETK_TYPE_HIDDEN = "type-hidden";
        private const string SETK_HIDE_EMPTY_COLUMNS = "hide-empty-columns";
        private const string SETK_LINKED_SHOW_ALWAYS = "linked-show-always";
        private const string SETK_RVS_SHOW_ALWAYS = "rvs-show-always";
        //Режим загоняющий суммы по выбраным строкам при включеном режиме подытога
        private const string SETK_RVS_SHOW_SELSUMS = "rvs-show-selsums";

        /// <summary>
        /// Актуален ли в доке файл личного кабинета
        /// </summary>
        public const string DOCDPAACC = "DOCDPAACC";

        /// <summary>
        /// Признак наличия запроса контролирующего органа
        /// </summary>
        public const string HASGOVQRY = "HASGOVQRY";

        /// <summary>
        /// Признак наличия обработанного или нет запроса контр. органа
        /// </summary>
        public const string CHECKCONTR = "CHECKCONTR";

        /// <summary>
        /// Key of the grid column holding the group id of linked documents; the grouped view sorts
        /// on it and compares it row by row to find group borders.
        /// </summary>
        private const string GRPID = "GRPID";

        /// <summary>
        /// N - нет, V - есть документы без признака связки, C - есть и те и другие.
        /// </summary>
        public const string HASLINKED_DISP = "HASLINKED_DISP";

        /// <summary>
        /// Признак обработки в архиве/корзине для rst.
        /// </summary>
        public const string ISARCHIVE = "ISARCHIVE";

        /// <summary>
        /// Поле типа генерации доков-следующих доку: 0 - прямое создание (обычные УЗ), >0 - из черновика с задержкой даты.
        /// </summary>
        public const string DELAY_REGDATE = "DELAY_REGDATE";

        //На совозд ПДВ Статус для обработки вк выкладками.
        public const string PDVSTT = "PDVSTT";

        /// <summary>На совозд требование провести/перепровести РВС.</summary>
        public const string CHECKRVS = "CHECKRVS";

        /// <summary>
        /// Column keys returned through the HiddenByDefaultColumns override.
        /// </summary>
        private string[] _HiddenByDefaultColumns = new[] { "SNDNAME", "MAX_REGDATE", "DELAY_REGDATE", "REASONTP", "EDRPOU", "PKRED", "PZOB", "RNNPER", "NOTATION", "DOGDATE", "DOGTYPE", "SUM_20PERECENT", "SUM_7PERECENT", "SUM_CODE901", "SUM_CODE902", "SUM_CODE903", "PDV_7PERECENT", "PDV_20PERECENT", "PN_SIGNE", "WARRANT",
            "TTNNUM", "HASATTACH" , "HBTAG_NAME", "STORAGE_NUM", "STORAGE_NAME", "MODNAME"};

        /// <summary>
        /// Rows collected here are not touched by any method shown in this file.
        /// </summary>
        List<UltraGridRow> ListOfSelectedRows = new List<UltraGridRow>();

        //Начинает работу не только на уровне вкладки, но и на уровне группы настроек.
        private const string SETK_FILTER_OPER_PTN_SAVED = "partner-oper-filter-cond-saved";
        private const string SETK_INFO_MSG_IN_PROTO = "info-msg-in-proto";
        private const string GRP_PARTNER = "GRP_PARTNER";
        private const string GRP_DEPT = "GRP_DEPT";
        private const string GRP_DOCUMENT = "GRP_DOCUMENT";
        private const int SIMULTANEOUSLY_OPENING_DOCS_MAX = 100;
        private const int SUMMARIES_CALC_THRESHOLD = 14900;

        private Infragistics.Win.IUIElementDrawFilter _ExistingDrawFilter;
		/// <summary>
		/// Keyed by document kind and filled in Init1 only for subsystems whose signing list is
		/// non-null and non-empty, so a missing key means no signing settings for that kind.
		/// </summary>
		private Dictionary<ZvitInterface.SDoc, ZvitInterface.SignInfo[]> _SignQueues;
        private bool _CanAddNakl;
        private bool _CanAdd2Forms;
        private bool _CanAddExpNakl;
        private bool _CanAddExp2Forms;
        private bool _PartnerNotifLetterReadOnly;

        private bool _PartnerOperFilterSaved;
        //Тут объект, через который получаем результаты вычислений.
        private RstSummaryCalcResult _SummaryCalc;
        /// <summary>
        /// Replaced in Init1 by RDUtils.DocTypeNames; FilterHiddenChanged looks up type ids here to
        /// show their Num values in the filter caption.
        /// </summary>
        Dictionary<long, SDocItem> _DocTypeNames = new Dictionary<long, SDocItem>();
        private Dictionary<ZvitDocFlowInterface.Rst.V2.PerInfo, string> _PerNames = new Dictionary<ZvitDocFlowInterface.Rst.V2.PerInfo, string>();
        Dictionary<int, string> _RiStatusesNames;
        private bool _ShowLinkedDocsAlways;
        private bool _ShowRVSDocsAlways;
        private bool _ShowRVSDocsSelSums;
        readonly string[] SumTxtArray = new string[] { "Сума", "Заг. сума ПДВ", "Сума без ПДВ" };

        private bool _AutoSendArchive;
        private bool _LinkedDocsGroupView; //контроллирует сортировку при групповом отображении
        private List<KeyValuePair<string, int>> _DocTypeNamesSrv;
        /// <summary>
        /// Nine column keys whose totals SetSummaries places in slots 4 to 12 of its 13-slot array,
        /// one fixed slot per key in this order.
        /// </summary>
        readonly string[] SUMS_PDV_COLS_PERCENTS = new string[]{"SUM_20PERECENT", "SUM_7PERECENT","SUM_14PERECENT",
            "SUM_CODE901", "SUM_CODE902", "SUM_CODE903", "PDV_7PERECENT","PDV_14PERECENT", "PDV_20PERECENT" };

        private const string Red = "Red";
        private const string Black = "Black";
        private UltraToolTipInfo toolTipInfo;
        private const string GALSARIX = "GALSARIX";
        private const string SelectedRecordsTxt = " Виділених записів";
        private const string TooltipTitleStr = " Суми по виділеним рядкам:";
        private bool isShowTooltip;
        private Stopwatch m_SWTooltipTime = new Stopwatch();
        private readonly object docLock = new object();

        private IContainer components;
        private Panel panel2;
        private Splitter splProps;
        private Panel pnlProps;
        private Infragistics.Win.UltraWinGrid.UltraGrid ugDocs;
        private BindingSource bsDocs;
        private UCSetParamValues ParamsControl;
        private Infragistics.Win.Misc.UltraLabel ulLb_infGrid;
        private Panel panelFilterConditions;
        private Infragistics.Win.Misc.UltraLabel lblFilterCond;
        private Panel panelTop;
        private Infragistics.Win.Misc.UltraPanel upNaklSwitchInfo;
        private Infragistics.Win.Misc.UltraLabel lblSwitchRoute;
        private Infragistics.Win.Misc.UltraButton ubCloseNaklInfo;
        private UltraToolTipManager ultraToolTipMgr;
        
#region UCBase

        /// <summary>
        /// Wires panel resizing after InitializeComponent, because panel2 and the tooltip manager
        /// exist only once the designer code has run.
        /// </summary>
        public UCDFDocsRst()
            : base()
        {
            InitializeComponent();
            this.panel2.SizeChanged += new EventHandler(panel2_SizeChanged);
            // Fetches the tooltip object bound to the documents grid so later code can reuse it
            // instead of looking it up again.
            toolTipInfo = this.ultraToolTipMgr.GetUltraToolTip(ugDocs);
        }

        protected override object GetDefDataSource()
        {
            // An empty typed table is the default data source until real data is loaded.
            return new DFDocsDS.GALSARIXDataTable();
        }

        /// <summary>
        /// Uses the shared register configuration for the DocFlow type.
        /// </summary>
        protected override RstCommonConfig GetCommonCfg()
        {
            return RstCommonConfig.GetForType(GalsaRixTypes.DocFlow);
        }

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

        private void panel2_SizeChanged(object sender, EventArgs e)
        {
            // Resizes the properties panel only while it is visible and its Top has gone negative,
            // that is, while it has been pushed above the panel's visible area.
            if (_PropsTabViewer != null && ((EvreTix.Doc.DocProps.UCPropsTab)_PropsTabViewer).PropsVisible
                  && PanelProps.Top < 0)
            {
                // The new height is the space below the grid minus 80; for example a panel height
                // of 600 with the grid bottom at 300 gives 220. A zero or negative result leaves
                // the height unchanged.
                int heightForPanel = panel2.Height - (UGDocs.Bottom) - 80;
                if (heightForPanel > 0)
                    PanelProps.Height = heightForPanel;
            }
        }

        protected override string[] HiddenByDefaultColumns
        {
            get
            {
                return _HiddenByDefaultColumns;
            }
        }

		protected override void Init1()
		{
            // Reads once at initialisation whether documents may be sent to the archive
            // automatically.
            _AutoSendArchive = PDRstUtils.CanAutoSendToArchive();
            // Recreated on every Init1 call, so signing lists from a previous firm do not remain.
            _SignQueues = new Dictionary<SDoc, SignInfo[]>();
            ISignSettings ss = MELVILIA.Config.MELVILIAEnvironment.GetObject<ISignSettings>();
            // Six subsystems are read; each non-empty list is stored under the document kind that
            // the switch below maps it to.
            ZvitInterface.ZFormPartSubSys[] signCacheSupportedSubsystems = new ZvitInterface.ZFormPartSubSys[] {
                                    ZvitInterface.ZFormPartSubSys.DocFlow,
                                    ZvitInterface.ZFormPartSubSys.DF_D2,
                                    ZvitInterface.ZFormPartSubSys.DF_P2PDV,
                                    ZvitInterface.ZFormPartSubSys.DF_EXPORT2FORM,
                                    ZvitInterface.ZFormPartSubSys.DF_ACCEPT,
                                    ZvitInterface.ZFormPartSubSys.DF_EXPORT_NAKL,
                                };
            foreach (ZvitInterface.ZFormPartSubSys st in signCacheSupportedSubsystems)
            {
                ZvitInterface.SignInfo[] arr = ss.GetSignInfoList(Globals.CurrentFirm, st);
                if (arr != null && arr.Length != 0)
                {
                    ZvitInterface.SDoc doc;
                    // DocFlow, DF_D2, DF_P2PDV, DF_EXPORT_NAKL and DF_EXPORT2FORM have their own
                    // kinds; only DF_ACCEPT reaches the default and becomes Account. Each
                    // subsystem thus gets a different key, so Dictionary.Add never throws on a
                    // duplicate here.
                    switch (st)
                    {
                        case
                        ZvitInterface.ZFormPartSubSys.DocFlow:
                            doc = SDoc.Nakl;
                            break;
                        case
                        ZvitInterface.ZFormPartSubSys.DF_D2:
                            doc = SDoc.IncomingTN;
                            break;
                        case
                        ZvitInterface.ZFormPartSubSys.DF_P2PDV:
                            doc = SDoc.OutgoingP2PdvNaklPSK;
                            break;
                        case
                        ZvitInterface.ZFormPartSubSys.DF_EXPORT_NAKL:
                            doc = SDoc.Export;
                            break;
                        case
                        ZvitInterface.ZFormPartSubSys.DF_EXPORT2FORM:
                            doc = SDoc.Export2;
                            break;
                        default:
                            doc = SDoc.Account;
                            break;
                    }
                    _SignQueues.Add(doc, arr);
                }
            }

            // DOCNUM is sorted with NumFieldComparer rather than the grid's default comparison of
            // cell values.
            this.UGDocs.DisplayLayout.Bands[0].Columns["DOCNUM"].SortComparer = new NumFieldComparer();
            this._DocTypeNames = RDUtils.DocTypeNames;

            ((UCPropsTab)_PropsTabViewer).DisableCloseButtonForLinked = _ShowLinkedDocsAlways;

            ((UCPropsTab)_PropsTabViewer).EnableAppendixTab = true;
            ((UCPropsTab)_PropsTabViewer).RstDataUpdated += new EventHandler(_PropsTabViewer_RstDataUpdated);
            // RI status names come from the IDFDocParams environment object and are cached for the
            // lifetime of the tab.
            _RiStatusesNames = MELVILIA.Config.MELVILIAEnvironment.GetObject<IDFDocParams>().GetRIStatusNames();
            // Both top panels take the module background colour held by the base.
            panelTop.BackColor = _ModuleBackColor;
            panelFilterConditions.BackColor = _ModuleBackColor;
		}

		protected override void BeforeRefreshRst()
		{	
			UltraGridBand band = this.UGDocs.DisplayLayout.Bands[0];		
			// Columns listed in ColsToFormatWithSeparatedThousands that are absent from the band
			// are skipped, so the list may name columns the current layout lacks; every present
			// one gets the FMT format.
			foreach (string colName in ColsToFormatWithSeparatedThousands)
			{
				int idx = (band.Columns.Exists(colName)) ? band.Columns.IndexOf(colName) : -1;
				if (idx != -1) 
					band.Columns[idx].Format = FMT;
			}			
		}

        protected override Control GetSettingsControl()
        {
            return new UCAllControls();
        }

        public override int SummaryCalcCount
        {
            get
            {
                // Returns 0 when the calculator or its summaries collection has not been created
                // yet, that is, before SetSummaries has run.
                return _SummaryCalc?.Summaries?.Count ?? 0;
            }
        }

        public override ConditionsCollection Conditions
        {
            get { return ParamsControl.Conditions; }
        }

        protected override void Init2()
        {
            UltraGridBand band = this.UGDocs.DisplayLayout.Bands[0];
            // When the firm may not run the digital-sign subsystem, the CHECKRVS column is hidden,
            // since the re-posting flag it shows belongs to that subsystem.
            if (!MELVILIA.Config.MELVILIAEnvironment.GetObject<IProtect>().CanRunModule(Globals.CurrentFirm, SubSystems.nbrDigSgn))
            {
                band.Columns[CHECKRVS].Hidden = true;
            }
        }

        void _PropsTabViewer_RstDataUpdated(object sender, EventArgs e)
        {
            // Reloads the current grid record whenever the properties tab reports that it changed
            // the register data.
            RefreshCurRecord(false);
        }
        #endregion

        #region Functions

        private void ParamsControl_PeriodModeChanged()
        {
            // The add_docs_to_rnn menu item is handed to UpdateMenuItemsState together with a flag
            // that is true only in RstPerType.Period mode.
            UpdateMenuItemsState(ParamsControl.PerMode == RstPerType.Period, null, Globals.MainWindow.GetMenuItemByName("add_docs_to_rnn"));
        }
        
        void CheckEnableGroupBox() 
        {
            // Stops at the first grouped column; the flag is only ever set to true here, so the
            // box stays visible if it was enabled before, even with no grouped column.
            foreach (UltraGridColumn item in UGDocs.DisplayLayout.Bands[0].Columns)
            {
                if (item.IsGroupByColumn)
                {
                    _GroupBoxEnabled = true;
                    break;
                }
            }

            this.UGDocs.DisplayLayout.GroupByBox.Hidden = !_GroupBoxEnabled;
        }
        #endregion

        #region DataSet

        protected override void SetSummaries()
        {
            // Thirteen slots: 0 to 3 for count, sum, VAT sum and sum without VAT, and 4 to 12 for
            // the nine columns of SUMS_PDV_COLS_PERCENTS.
            SummarySettings[] sums = new SummarySettings[13];
            UltraGridBand band = this.UGDocs.DisplayLayout.Bands[0];
            var docdateCol = band.Columns[DOCDATE];
            var docsumCol = band.Columns[DOCSUM];
            var sumpdvCol = band.Columns[SUMPDV];
            var sumnopdvCol = band.Columns[SUMNOPDV];
            
            // Existing summaries are cleared first, so calling this again does not stack duplicate
            // footer rows.
            band.Summaries.Clear();
            if (_SummaryCalc == null)
                _SummaryCalc = new RstSummaryCalcResult();
            if (_SummaryCalc.Summaries == null)
                _SummaryCalc.Summaries = new DFRstSummaries();

            int recordsCount = 0;
            // The row count is taken from the binding source when the grid is bound to one,
            // otherwise from the grid rows.
            BindingSource bs = UGDocs.DataSource as BindingSource;
            if(bs != null)
            {
                recordsCount = bs.Count;
            }
            else
            {
                recordsCount = UGDocs.Rows.Count;
            }
            // At 1,000,000 rows or more the grid's own Count and Sum summaries are replaced by
            // custom ones computed by _SummaryCalc; for example 999,999 rows still use the
            // built-in Sum, and 1,000,000 rows switch to the custom calculator.
            bool bigdata = recordsCount >= 1000000;
            if (bigdata)
            {
                sums[0] =
                    band.Summaries.Add(SummaryType.Custom, _SummaryCalc, docdateCol, SummaryPosition.UseSummaryPositionColumn, docdateCol);
                sums[1] =
                    band.Summaries.Add(SummaryType.Custom, _SummaryCalc, docsumCol, SummaryPosition.UseSummaryPositionColumn, docsumCol);
                sums[2] =
                    band.Summaries.Add(SummaryType.Custom, _SummaryCalc, sumpdvCol, SummaryPosition.UseSummaryPositionColumn, sumpdvCol);
                sums[3] =
					band.Summaries.Add(SummaryType.Custom, _SummaryCalc, sumnopdvCol, SummaryPosition.UseSummaryPositionColumn, sumnopdvCol);
            }
            else
            {
                // In the normal branch each of the four base columns is checked for null, and a
                // missing column leaves its slot empty.
                if (docdateCol != null)
                    sums[0] =
                        band.Summaries.Add(docdateCol.Key, SummaryType.Count, null, docdateCol, SummaryPosition.UseSummaryPositionColumn, docdateCol);
                if (docsumCol != null)
                    sums[1] =
                        band.Summaries.Add(docsumCol.Key, SummaryType.Sum, null, docsumCol, SummaryPosition.UseSummaryPositionColumn, docsumCol);
                if (sumpdvCol != null)
                    sums[2] =
                        band.Summaries.Add(sumpdvCol.Key, SummaryType.Sum, null, sumpdvCol, SummaryPosition.UseSummaryPositionColumn, sumpdvCol);
                if (sumnopdvCol != null)
                    sums[3] =
						band.Summaries.Add(sumnopdvCol.Key, SummaryType.Sum, null, sumnopdvCol, SummaryPosition.UseSummaryPositionColumn, sumnopdvCol);
            }

            // sumIx starts at 3 and is incremented before the null check, so the first percent
            // column lands in slot 4 and a missing column still uses up its slot; for example if
            // SUM_7PERECENT is absent, slot 5 stays null and SUM_14PERECENT still goes to slot 6.
            int sumIx = 3;
            foreach (string colName in SUMS_PDV_COLS_PERCENTS)
            {
                var colPdv = band.Columns[colName];
                sumIx++;
                if (colPdv != null)
                {
                    sums[sumIx] = bigdata ? band.Summaries.Add(SummaryType.Custom, _SummaryCalc,
                        colPdv, SummaryPosition.UseSummaryPositionColumn, colPdv) : band.Summaries.Add(
                        colPdv.Key, SummaryType.Sum, null, colPdv, SummaryPosition.UseSummaryPositionColumn, colPdv);
                }
            }

            // One culture with separated thousands is shared by every money summary.
            IFormatProvider ip = GetCultureInfoWithSeparatedThousands();


            // Slot 0 is the record count and gets its own label; all other non-empty slots are
            // shown with two decimals in the thousands-separated culture.
            sums[0].DisplayFormat = "Записів = {0}";
            for (int i = 1; i < sums.Length; i++)
            {
                if (sums[i] != null)
                {
                    sums[i].DisplayFormat = "{0:N2}";
                    sums[i].DisplayFormatProvider = ip;
                }
            }
        }
        #endregion

        #region Filter

        protected override void FilterHiddenChanged()
        {
            // The condition caption panel is shown only while FilterHidden is true; otherwise it
            // is hidden and the caption is not rebuilt.
            if (!ParamsControl.FilterHidden)
            {
                panelFilterConditions.Visible = false;
                return;
            }

            panelFilterConditions.Visible = true;
            // Only these six condition keys are read, and a key that has no value is simply absent
            // from the returned dictionary.
            Dictionary<string, object> values = ParamsControl.GetConditionValues("ROUTE", "SDOCTYPE", "DOCNUM", "PEDRPOU", "PNAME","PINDTAXNUM");
            object oRoute, oDocType, oDocNum, oPEdrpou, oPName, oPartnerIPN;

            StringBuilder sb = new StringBuilder();
            StringBuilder sb2 = new StringBuilder();

            // Each part of the caption is enclosed in ^ marks. A null route means all routes, 1
            // incoming and 2 outgoing; any other value is shown as archive in archive mode and as
            // trash otherwise.
            if (values.TryGetValue("ROUTE", out oRoute))
            {
                sb.Append("^");
                sb.Append(DFRstRes.CptRoute + " ");                

                if (oRoute == null)
                    sb.Append(DFRstRes.CptAll);
                else if (Convert.ToInt16(oRoute) == 1)
                    sb.Append(DFRstRes.CptIncomin);
                else if (Convert.ToInt16(oRoute) == 2)
                    sb.Append(DFRstRes.CptOutgiong);
                else if (ParamsControl.IsArchiveMode)
                    sb.Append(DFRstRes.CptArchive);
                else
                    sb.Append(DFRstRes.CtpTrash);
                sb.Append("^");
            }

            // The parameter control's own field summary, when not empty, becomes a separate
            // ^-delimited part.
            string value = ParamsControl.GetFieldInfoString();
            if (value.Length > 0)
            {
                sb.Append("^");
                sb.Append(value);
                sb.Append("^");
            }

            values.TryGetValue("SDOCTYPE", out oDocType);
            values.TryGetValue("DOCNUM", out oDocNum);
            if (oDocType != null || oDocNum != null)
            {
                // Types are listed only when the value is a List<int>; any other non-null value
                // adds no type names, and the document part then carries only the number, if there
                // is one.
                if (oDocType is List<int>)
                {
                    SDocItem item;
                    
                    List<int> SDocList = oDocType as List<int>;
                    int stepCount = 0;
                    // A comma is put before every resolved type except the first, so unknown ids
                    // do not affect the separators.
                    foreach (int idSDoc in SDocList)
                    {
                        if (_DocTypeNames.TryGetValue((long)idSDoc, out item))
                        {
                            if (stepCount > 0)
                            {
                                sb2.Append(",");
                            }
                            // For ids [5, 99, 7] where 99 is unknown, this yields «num of 5»,«num
                            // of 7», with the comma placed by stepCount rather than by list
                            // position.
                            sb2.AppendFormat("«{0}»", item.Num);
                            stepCount++;
                        }
                    }
                    // The trailing space separates the type list from the number appended next,
                    // even when no type id was found.
                    sb2.Append(" ");
                }
                
                // An empty document number string is treated like no number.
                if (oDocNum != null && oDocNum.ToString().Length > 0)
                    sb2.AppendFormat(" №{0}", oDocNum);
                if (sb2.Length > 0)
                {
                    sb.Append("^");
                    sb.Append(DFRstRes.CptDoc + " ");
                    sb.Append(sb2);
                    sb.Append("^");
                    // sb2 is emptied so the partner part below starts with a clean buffer.
                    sb2.Length = 0;
                }
            }

            // These keys are looked up under the same names that were requested from
            // GetConditionValues above.
            values.TryGetValue("PEDRPOU", out oPEdrpou);
            values.TryGetValue("PNAME", out oPName);
            values.TryGetValue("PINDTAXNUM", out oPartnerIPN);
            // Each partner value is added only when it is non-null and its text is non-empty; the
            // part is written only if at least one value was added.
            if (oPEdrpou != null || oPName != null || oPartnerIPN != null)
            {
                if (oPEdrpou != null && oPEdrpou.ToString().Length > 0)
                    sb2.AppendFormat(" {0}", oPEdrpou);
                if (oPName != null && oPName.ToString().Length > 0)
                    sb2.AppendFormat(" \"{0}\"", oPName);
                // The CptIPN resource text is used as the format string, so the IPN value appears
                // where that text places its {0}.
                if (oPartnerIPN != null && oPartnerIPN.ToString().Length > 0)
                    sb2.AppendFormat(" " + DFRstRes.CptIPN, oPartnerIPN);
                if (sb2.Length > 0)
                {
                    sb.Append("^");
                    sb.Append(DFRstRes.CptPartner + " ");
                    sb.Append(sb2);
                    sb.Append("^");
                }
            }

            // The caption is the concatenation of the ^-delimited parts in the order route, field
            // info, document, partner.
            lblFilterCond.Text = sb.ToString();
        }

        #endregion

        private void showpdlinked_Execute(ToolBase tool)
        {
            // The handler quietly does nothing when the main window has no showpdlinked state
            // button.
            StateButtonTool sbt = Globals.MainWindow.GetMenuItemByName("showpdlinked") as StateButtonTool;
            if (sbt == null)
                return;
            UltraGridBand band = this.UGDocs.DisplayLayout.Bands[0];
            // When checked, GRPID is removed and added again so that it ends up as the last sort
            // column; the sort change then triggers the spacing logic in UGDocs_AfterSortChange.
            if (sbt.Checked)
            {
                _LinkedDocsGroupView = true;
                if (band.SortedColumns.IndexOf(GRPID) > -1)
                    band.SortedColumns.Remove(GRPID);
                band.SortedColumns.Add(GRPID, true);
            }
            else
            {
                // When unchecked, spacing is reset to -1 on all rows, the group sort is dropped
                // and the band indentation is restored, undoing what the grouped view applied.
                foreach (UltraGridRow row in this.UGDocs.Rows.All)
                {
                    row.RowSpacingBefore = -1;
                }
                _LinkedDocsGroupView = false;
                if (band.SortedColumns.IndexOf(GRPID) > -1)
                    band.SortedColumns.Remove(GRPID);
                band.ResetIndentation();
            }
        }
               
        private void nakl_additional_fill_Execute(ToolBase tool)
        {
            DateTime? g_dtFrom, g_dtTo;
            // Only the start of the register's date range is used; when it is empty the dialog
            // starts from the first day of the current month.
            ParamsControl.GetDateRange(out g_dtFrom, out g_dtTo);

            //Данные с диалога формы.
            string uktZed = string.Empty;
            string dkpp = string.Empty;
            string agriculturial = string.Empty;
            string unitsServices = string.Empty;
            string unitsServicesNum = string.Empty;
            string codeTag = string.Empty;
            int? ks = null;
            int? kb = null;
            string personCode = string.Empty;
            string person = string.Empty;
            bool? isImport = false;

            bool selectAll = false;

            string codeTax = string.Empty;
            bool changeWithoutTax = false;
            string codeLgot = string.Empty;

            List<long> pnList = new List<long>();
            List<long> d2List = new List<long>();
            
            //Открыть диалог.
            if (!g_dtFrom.HasValue)
                g_dtFrom = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
            // Cancelling the dialog leaves every document unchanged; its values are copied out
            // before the form is disposed.
            using (FormGroupUpdate f = new FormGroupUpdate(g_dtFrom.Value))
            {
                if (f.ShowDialog() != DialogResult.OK)
                    return;

                uktZed = f.UktZed;
                isImport = f.Imported;
                agriculturial = f.Agriculturial;
                dkpp = f.DKPP;
                unitsServices = f.UnitsServices;
                unitsServicesNum = f.UnitsServicesNum;
                selectAll = f.SelectAll;
                codeTag = f.CodeTag;
                ks = f.Ks;
                kb = f.Kb;
                personCode = f.PersonCode;
                person = f.Person;
				codeTax = f.CodeTax;
                changeWithoutTax = f.ChangeWithoutTax;
				codeLgot = f.Lgot;
            }

            //Получить документы на которые есть право на изменения.
            List<DFDocsDS.GALSARIXRow> dRows = GetDocInfoListRst<DFDocsDS.GALSARIXRow>(null, selectAll);
            if ((dRows == null) || (dRows.Count == 0))
                return;

            //Разделить их на группы (РН, Н2стол).
            foreach (DFDocsDS.GALSARIXRow row in dRows)
            {
                // Only rows with SENDSTT 0 and ISARCHIVE of 0 or less are changed, sorted by form
                // type into two id lists; rows of any other form are ignored.
                if ((row.SENDSTT == 0) && (row.ISARCHIVE <= 0))
                {
                    if (NaklFunction.IsPNForm(row.CHARCODE))
                        pnList.Add(row.CODE);
                    else if (NaklFunction.IsD2Form(row.CHARCODE))
                        d2List.Add(row.CODE);
                }
            }

            if ((pnList.Count < 1) && (d2List.Count < 1))
            {
                MsgBox.Show("Обрані документи не можуть бути змінені.", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            int updatedCount = 0;
            Dictionary<string, string> NaklDict = new Dictionary<string, string>();
            Dictionary<string, string> NakldDict = new Dictionary<string, string>();

            // Only non-empty dialog values are put into the two dictionaries, so a field left
            // blank is not overwritten in the documents.
            if (!string.IsNullOrEmpty(uktZed))
                NaklDict.Add("UKTZED", uktZed);
            if (!string.IsNullOrEmpty(agriculturial))
                NaklDict.Add("AGRICULTURIAL", agriculturial);
            if (!string.IsNullOrEmpty(dkpp))
                NaklDict.Add("DKPP", dkpp);
            if (!string.IsNullOrEmpty(unitsServices))
                NaklDict.Add("UNITSERVICES", unitsServices);
            if (!string.IsNullOrEmpty(unitsServicesNum))
                NaklDict.Add("UNITSERVICESNUM", unitsServicesNum);

            if (!string.IsNullOrEmpty(codeTag))
                NakldDict.Add("CODETAG", codeTag);
            if(ks != null)
                NakldDict.Add("KS", ks.Value.ToString());
            if (kb != null)
                NakldDict.Add("KB", kb.Value.ToString());
            // INN and N10 are added together and only when the person code is given, even if the
            // person name is empty.
            if (!string.IsNullOrEmpty(personCode))
            {
                NakldDict.Add("INN", personCode);
                NakldDict.Add("N10", person);
            }
            if (!string.IsNullOrEmpty(codeTax))
                NaklDict.Add("CODETAX", codeTax);
            if (!string.IsNullOrEmpty(codeLgot))
                NaklDict.Add("LGOT", codeLgot);

            if (pnList.Count > 0)
            {
                // The first list is sent in chunks of at most 900 ids; for example 2,000 ids make
                // calls for 0 to 899, 900 to 1,799 and 1,800 to 1,999.
                for (int i = 0; i < pnList.Count; i += 900)
                {
                    List<long> smallList = pnList.Skip(i).Take(900).ToList();
                    updatedCount += GetNakl.UpdateNaklAdditionalCodes(smallList, isImport, true, NaklDict, NakldDict, changeWithoutTax);
                }
            }            
            if (d2List.Count > 0)
            {
                // The second list goes in one call, with false instead of true as the third
                // argument.
                updatedCount += GetNakl.UpdateNaklAdditionalCodes(d2List, isImport, false, NaklDict, NakldDict, changeWithoutTax);
            }

            // The document count in the message is the size of both lists, not the number of
            // documents actually changed; a total of zero updated records shows the second message
            // instead.
            if (updatedCount != 0)
                MsgBox.Show(string.Format("Оновлено записів - {0} в {1} документах.", updatedCount, pnList.Count + d2List.Count), MessageBoxButtons.OK, MessageBoxIcon.Information);
            else
                MsgBox.Show("В усіх обраних документах УКТ ЗЕД вже заповнено", MessageBoxButtons.OK, MessageBoxIcon.Information);
            // A log event is written for each entry returned by GetDocInfoList, not only for the
            // documents in the two lists above.
            foreach (PDRstUtils.DocInfo di in GetDocInfoList())
            {
                Globals.CurrentEvent(ZvitInterface.LogEnum.Update, PeriodInfo.GetPeriodAnsiName(di.DocDate, EPeriodType.Quarter, true) + "  " + di.CharCode + "  " + di.DocName);
            }   
        }

        /// <summary>
        /// Runs after every sort but acts only while the grouped view is on.
        /// </summary>
        protected override void UGDocs_AfterSortChange(object sender, BandEventArgs e)
        {
            // контролируем расположения связанных документов при групповом отображении
            if (_LinkedDocsGroupView)
            {
                var col = UGDocs.DisplayLayout.Bands[0].Columns[GRPID];
                object val = DBNull.Value;
                // Spacing is first reset on every row, so gaps from an earlier sort order do not
                // remain.
                foreach (UltraGridRow row in UGDocs.Rows.All)
                {
                    row.RowSpacingBefore = -1;
                    row.RowSpacingAfter = -1;
                }                
                // The first row with a non-null GRPID sets the starting value; after that, each
                // row whose GRPID text differs from the previous row's gets a spacing of 7 before
                // it. For GRPID values A, A, B, B, C the gaps appear before the third and fifth
                // rows.
                foreach (UltraGridRow row in UGDocs.Rows.All)
                {
                    var curVal = row.Cells[col].Value;
                    if (val == DBNull.Value)
                        val = curVal;
                    else
                    {
                        // The values are compared as strings by ordinal comparison, so ids of any
                        // type are compared through their text.
                        if (string.CompareOrdinal(val.ToString(), curVal.ToString()) != 0)
                        {
                            row.RowSpacingBefore = 7;
                        }
                        val = curVal;
                        // The walk stops at the first null GRPID met after the starting value,
                        // which marks the end of the grouped rows in the current order.
                        if (curVal == DBNull.Value) break;
                    }                    
                }
            }
        }
    }
}
