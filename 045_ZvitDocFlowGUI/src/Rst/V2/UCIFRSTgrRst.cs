/*
 * Implements a document-register tab that lists report cards in a two-band grid and acts on the
 * rows the user selects. Grid filtering is applied to both bands together, and a parent row stays
 * visible while any of its children passes the filter. The ROUTE condition can be widened into an
 * OR group, and row expansion state is stored per firm in user config. On load, license checks
 * decide auditor mode and module flags before documents are shown. The print, HTML-repair and
 * PDF-export commands work the same way: they gather the CODE of each selected row, and for HTML
 * repair and PDF export also its child cards, then open each card, act on it, and close and
 * dispose it in a finally block.
 */
using MELVILIA.Config;
using MELVILIA.Document;
using MELVILIA.Document.MetaInfo;
using MELVILIA.Document.Data;
using MELVILIA.Report;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using ZvitDocFlowGUI.V2;
using ZvitDocFlowGUI.V2.HelperForms;
using ZvitDocFlowInterface.Rst.V2;
using ZvitShared.Helpers;
using ZvitClientInterface;
using ZvitInterface;
using ZvitInterface.ExeCryptor;
using static ZvitInterface.ObjHelper;
using ZvitInterface.RstCommon;
using ZvitInterface.RTFDoc;
using ZvitInterface.Utl;
using ZvitShared.Mechanics;
using DataSet = System.Data.DataSet;
using ZvitShared.Helpers;
using ZvitShared.TextControl;
using Utils = ZvitShared.TextControl.Utils;
using _FilterCondition = ZvitInterface.RstCommon.Condition;
using TidyManaged;
using AutoBool = TidyManaged.AutoBool;
using Document = TidyManaged.Document;


namespace ZvitDocFlowGUI.Rst.V2
{
	public partial class UCIFRSTgrRst: UCRstBase
		, EvreTix.ITabUserControl
		, EvreTix.ITabUserControl2
		, EvreTix.ITabUserControl4
		, EvreTix.Doc.DocProps.ITabPropsDocEditAdapter
		, EvreTix.IConditionalFullyUpdatingTab
        , EvreTix.ITabUserControlPopupOnly
        , EvreTix.ITabUserPopUp
    {
        private const string SETK_TYPE_HIDDEN = "type-hidden";
        private const string SETK_HIDE_EMPTY_COLUMNS = "hide-empty-columns";
        private const string SETK_FILTER_OPER_PTN_SAVED = "partner-oper-filter-cond-saved";
        private const string SETK_INFO_MSG_IN_PROTO = "info-msg-in-proto";
        private const int SUMMARIES_CALC_THRESHOLD = 14900;

        #region Crutch for incorect grid rows filtration for fixed and non-fixed cols

        private bool _PartnerOperFilterSaved = false;

        private RstMinSummaryCalcResult _SummaryCalc;

        private long cntShowDocAndSaveExpand;

        private ZvitInterface.SignerChecker _SignerChecker;

        private static long _IdOrg;
        private bool _CrateLock;
        private bool _isIFRS;
        private bool _isCorp;
        private bool _isCoprDeptReps;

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

        /// <summary>
        /// Resolved on first read from the main organisation of the current context and then cached
        /// for the life of this control.
        /// </summary>
        private ZvitInterface.SignerChecker SignerChecker // need lazy init
        {
            get
            {
                if (this._SignerChecker == null)
                {
                    this._SignerChecker = CtxDetached.GetMainOrgInstance(Client.Globals.Ctx).RROSignerChecker;
                }
                return this._SignerChecker;
            }
        }

        protected override UltraGrid UGDocs
        {
            get
            {
                return this.ugDocs;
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
                return this.bsDocs;
            }
        }

        protected override UCSetParamValues PrmsControl
        {
            get
            {
                return this.ParamsControl;
            }
        }

        protected override Splitter Splitter
        {
            get
            {
                return this.splProps;
            }
        }

        protected override Panel PanelProps
        {
            get
            {
                return this.pnlProps;
            }
        }

        protected override Infragistics.Win.Misc.UltraLabel LabelFilterInfo
        {
            get
            {
                return this.lblFilterCond;
            }
        }

        /// <summary>
        /// Wires the grid events that keep band 0 and band 1 filtering in step; the panel resize
        /// handler is attached here too.
        /// </summary>
        public UCIFRSTgrRst()
        {
            InitializeComponent();
            this.panel2.SizeChanged += new System.EventHandler(this.panel2_SizeChanged);
            this.ugDocs.BeforeRowFilterChanged -= new BeforeRowFilterChangedEventHandler(this.UGDocs_BeforeRowFilterChanged);
            this.ugDocs.AfterRowFilterChanged -= new AfterRowFilterChangedEventHandler(this.UGDocs_AfterRowFilterChanged);
            this.ugDocs.InitializeLayout += new InitializeLayoutEventHandler(this.UgDocs_InitializeLayout);
            this.ugDocs.FilterRow += new FilterRowEventHandler(this.UgDocs_FilterRow);
            this.ugDocs.FilterCellValueChanged += new FilterCellValueChangedEventHandler(this.UgDocs_FilterCellValueChanged);
        }

        /// <summary>
        /// Both before/after filter-change handlers are detached first so the copy below does not
        /// re-enter them. The filter is applied once, band 0 column filters are copied onto band 1,
        /// and the filter is applied again so child rows are judged by the same conditions. This
        /// requires the layout to have at least two bands.
        /// </summary>
        private void UgDocs_FilterCellValueChanged(object sender, FilterCellValueChangedEventArgs e)
        {
            this.ugDocs.BeforeRowFilterChanged -= new BeforeRowFilterChangedEventHandler(this.UGDocs_BeforeRowFilterChanged);
            this.ugDocs.AfterRowFilterChanged -= new AfterRowFilterChangedEventHandler(this.UGDocs_AfterRowFilterChanged);
            e.FilterCell.ApplyFilters();
            this.ugDocs.DisplayLayout.Bands[0].Override.RowFilterMode = RowFilterMode.AllRowsInBand;
            this.ugDocs.DisplayLayout.Bands[1].Override.RowFilterMode = RowFilterMode.AllRowsInBand;
            this.ugDocs.DisplayLayout.Bands[1].ColumnFilters.ClearAllFilters();
            this.ugDocs.DisplayLayout.Bands[1].ColumnFilters.CopyFrom(this.ugDocs.DisplayLayout.Bands[0].ColumnFilters);
            e.FilterCell.ApplyFilters();
        }

        /// <summary>
        /// Filtering every row of a band, not only the visible ones, is what lets parent and child
        /// bands be filtered against the same conditions.
        /// </summary>
        private void UgDocs_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            e.Layout.Override.RowFilterMode = RowFilterMode.AllRowsInBand;
        }

        /// <summary>
        /// Overrides the grid's decision for a parent row: if the parent failed the filter but at
        /// least one row of its first child band passed, the parent is kept so that child remains
        /// reachable. A row with no children keeps the grid's verdict.
        /// </summary>
        private void UgDocs_FilterRow(object sender, FilterRowEventArgs e)
        {
            if (e.Row.HasChild() && e.Row.IsFilteredOut && e.Row.ChildBands.Count != 0)
            {
                foreach (UltraGridRow childRow in e.Row.ChildBands[0].Rows)
                {
                    if (!childRow.IsFilteredOut)
                    {
                        e.RowFilteredOut = false;
                        return;
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// Returns a copy of the parameter conditions; the copy is only altered when ROUTE holds
        /// the route matching the user's mode (1 for an auditor, 2 otherwise).
        /// </summary>
        public override ConditionsCollection Conditions
        {
            get
            {
                ConditionsCollection conds = new ConditionsCollection(this.ParamsControl.Conditions);
                Condition cond = conds.FirstOrDefault(c => c.Name == "ROUTE");
                if (cond == null)
                {
                    return conds;
                }
                int rt;
                // A missing or non-numeric ROUTE value leaves the conditions untouched.
                if (!int.TryParse(cond.Value?.ToString(), out rt) || rt != (this.IsAuditor? 1 : 2))
                {
                    return conds;
                }
                // The ROUTE condition is moved into a new group numbered one above the highest
                // existing group. For example, a maximum GrpId of 0 gives group 1, and a maximum
                // of -1 also gives group 1. The list cannot be empty here because it contains the
                // ROUTE condition.
                int grpId = conds.Max(c => c.GrpId);
                if (grpId < 0)
                {
                    grpId = 1;
                }
                else
                {
                    grpId++;
                }
                cond.GrpId = grpId;
                cond.LogicalOperator = FilterConditionLogicalOperator.Or;
                // A second ROUTE condition with value 3 is inserted just before the original in
                // the same OR group, so rows on route 3 also match.
                conds.Insert(conds.IndexOf(cond), new Condition(cond){ Name = "ROUTE", Value = 3, GrpId = grpId, LogicalOperator = FilterConditionLogicalOperator.Or });
                return conds;
            }
        }

        private bool? _IsAuditor;

        /// <summary>
        /// Evaluated once per control. The module check covers a combined set of subsystems for the
        /// current firm, and the cached result drives both the route filter and the settings
        /// control.
        /// </summary>
        private bool IsAuditor
        {
            get
            {
                if (this._IsAuditor == null)
                {
                    ZvitInterface.ExeCryptor.IProtect prot = MELVILIA.Config.MELVILIAEnvironment.GetObject<IProtect>();
                    this._IsAuditor = prot.CanRunModule(
                        ZvitClientInterface.Client.Globals.CurrentFirm,
                        ZvitInterface.SubSystems.Zvit | ZvitInterface.SubSystems.Dov | ZvitInterface.SubSystems.Arch | ZvitInterface.SubSystems.Redu | ZvitInterface.SubSystems.XBRLAnl);
                }
                return this._IsAuditor.Value;
            }
        }

        private Dictionary<long, SDocItem> _DocTypeNames = new Dictionary<long, SDocItem>();

        private List<KeyValuePair<string, int>> _DocTypeNamesSrv = null;
        /// <summary>
        /// Built lazily. It reloads the type-name dictionary from RDUtils and turns each entry into
        /// a pair of the lowercased name and the integer type code.
        /// </summary>
        private List<KeyValuePair<string, int>> DocTypeNamesSrv
        {
            get
            {
                if (this._DocTypeNamesSrv == null)
                {
                    this._DocTypeNamesSrv = new List<KeyValuePair<string, int>>();
                    this._DocTypeNames = RDUtils.DocTypeNames;
                    foreach (var item in this._DocTypeNames)
                    {
                        this._DocTypeNamesSrv.Add(new KeyValuePair<string, int>(item.Value.Name.ToLower(), (int)item.Key));
                    }
                }
                return this._DocTypeNamesSrv;
            }
        }

        private Dictionary<PerInfo, string> _PerNames = new Dictionary<PerInfo, string>();
        private bool _ShowLinkedDocsAlways = true;

        /// <summary>
        /// Reads the checked state of the toggle button, applies it to the props viewer's close
        /// button for linked documents, and refreshes the current record so the change shows at
        /// once.
        /// </summary>
        public void linkedDocsShowAllways_Execute(ToolBase tool)
        {
            this._ShowLinkedDocsAlways = ((StateButtonTool)tool).Checked;
            this._PropsTabViewer.DisableCloseButtonForLinked = ((StateButtonTool)tool).Checked;
            this.RefreshCurRecord(true);
        }

        /// <summary>
        /// Only selected rows with a non-null CODE are printed, and nothing is printed when no row
        /// qualifies. Child cards are not added here, unlike in the HTML and PDF commands.
        /// </summary>
        public void print_Execute(ToolBase t)
        {
            List<long> lsCardCodes = new List<long>();
            foreach (UltraGridRow row in (object[])GridController.GetSelectedRows(this.ugDocs, false))
            {
                if (row.Cells != null)
                {
                    object val = row.Cells["CODE"].Value;
                    if (val != null && val != DBNull.Value)
                    {
                        lsCardCodes.Add(Convert.ToInt64(val));
                    }
                }
            }
            if (lsCardCodes.Count < 1)
            {
                return;
            }
            EvreTix.Doc.DocManager.PrintDocumentList(lsCardCodes, ZvitInterface.SubSystems.Zvit | ZvitInterface.SubSystems.XBRLAnl);
        }

        /// <summary>
        /// Skipped while IsFirstLoadExpand is set, which LoadExpandConfig sets after reading a
        /// stored value. Otherwise it rebuilds rowExpandDict from the current grid and writes it as
        /// "code,flag;" pairs. For example, {42: expanded, 7: collapsed} becomes "42,1;7,0;".
        /// </summary>
        private void SaveExpandConfig() {
			if (this.IsFirstLoadExpand)
			{
				return;
			}
			Dictionary<string, string> config = ZvitClientInterface.UserConfig.GetConfig(this.GetType().Name);
            rowExpandDict.Clear();
            SaveDocExpands();
			string configval = string.Empty;
			foreach (KeyValuePair<long, bool> item in rowExpandDict)
			{
				configval += string.Format("{0},{1};", item.Key, Convert.ToInt32(item.Value).ToString());
			}

			// Either adds or overwrites the per-firm key, so other entries in this type's config
			// are kept.
			if (!config.ContainsKey(XBRL_EXPANDGRIDPRM))
			{
				config.Add(XBRL_EXPANDGRIDPRM, configval);
			}
			else
			{
				config[XBRL_EXPANDGRIDPRM] = configval;
			}
			ZvitClientInterface.UserConfig.SaveConfig(this.GetType().Name, config);
		}

		/// <summary>
		/// Parses the string written by SaveExpandConfig. The empty piece after the final ';' has
		/// fewer than two parts and is skipped. A non-numeric part makes Convert throw, and a
		/// repeated code makes Dictionary.Add throw.
		/// </summary>
		private void LoadExpandConfig()
		{
			Dictionary<string, string> config = ZvitClientInterface.UserConfig.GetConfig(this.GetType().Name);
			if (!config.ContainsKey(XBRL_EXPANDGRIDPRM))
			{
				return;
			}
			string configval = config[XBRL_EXPANDGRIDPRM];
			if (string.IsNullOrEmpty(configval))
			{
				return;
			}
			this.rowExpandDict.Clear();
			foreach (string prm in configval.Split(new char[] { ';' }))
			{
				string[] keyval = prm.Split(new char[] { ',' });
				if (keyval.Length == 2)
				{
					this.rowExpandDict.Add(Convert.ToInt64(keyval[0]), Convert.ToBoolean(Convert.ToInt32(keyval[1])));
				}
			}
			this.IsFirstLoadExpand = true;
		}

		private Dictionary<long, bool> rowExpandDict = new Dictionary<long, bool>();

		/// <summary>
		/// The config key starts with the current firm's identifier, so each firm keeps its own
		/// expansion state.
		/// </summary>
		private string XBRL_EXPANDGRIDPRM = ZvitClientInterface.Client.Globals.CurrentFirm.ToString() + "_XBRL_FIRMPRM";

		#region CommonConfigurations

		protected override RstCommonConfig GetCommonCfg()
		{
			return RstCommonConfig.GetForType(GalsaRixTypes.DocList);
		}

		#endregion

		#region Changes

		#region Data load iface

		/// <summary>
		/// Sorting on AGE is turned into a sort on VIK_DN followed by AGE, using the same direction
		/// and group-by flag, so rows order first by VIK_DN. Any other sort columns requested
		/// together with AGE are dropped by the Clear.
		/// </summary>
		protected override void UGDocs_BeforeSortChange(object sender, BeforeSortChangeEventArgs e)
		{
			bool ageBand = false;
			bool ageBandDesc = false;
			bool ageBandGroupBy = false;
			foreach (UltraGridColumn gridCol in e.SortedColumns)
			{
				if (gridCol.Key == "AGE")
				{
					ageBand = true;
					ageBandDesc = e.SortedColumns[gridCol.Key].SortIndicator == SortIndicator.Descending;
					ageBandGroupBy = gridCol.IsGroupByColumn;
				}
			}
			if (ageBand)
			{
				e.SortedColumns.Clear();
				e.SortedColumns.Add("VIK_DN", ageBandDesc, ageBandGroupBy);
				e.SortedColumns.Add("AGE", ageBandDesc, ageBandGroupBy);
			}
		}

		#endregion

		private bool IsFirstLoadExpand = false;

		#endregion

		/// <summary>
		/// Auditors can only pick the incoming route. The IFRS flag needs both a successful key
		/// check for this firm and the module right, while the corporate flags need only the module
		/// right. These flags are set before ShowDocs loads the grid.
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			ZvitInterface.ExeCryptor.IProtect prot = MELVILIA.Config.MELVILIAEnvironment.GetObject<IProtect>();
			if (this.IsAuditor)
			{
				this.ParamsControl.AllowedRoute = RTFDocRoute.Incoming;
			}
			this._PropsTabViewer.SubSystem = ZvitInterface.SubSystems.Zvit | ZvitInterface.SubSystems.Dov; // для типів присвоєння
			this._PropsTabViewer.DisableCloseButtonForLinked = this._ShowLinkedDocsAlways;
			ZvitInterface.ExeCryptor.KeyChkResult res = prot.CanProcess(Client.Globals.CurrentFirm, ZvitShared.Client.ResourceLifeTimeManager.IsNetRealization);
			this._isIFRS = res == ZvitInterface.ExeCryptor.KeyChkResult.Ok && prot.CanRunModule(ZvitClientInterface.Client.Globals.CurrentFirm, ZvitInterface.SubSystems.XBRLAnl);
			this._isCorp = prot.CanRunModule(ZvitClientInterface.Client.Globals.CurrentFirm, ZvitInterface.SubSystems.XBRLCorp_Main | ZvitInterface.SubSystems.XBRLCorp_ManagementReport | ZvitInterface.SubSystems.XBRLCorp_CSR);
			this._isCoprDeptReps = prot.CanRunModule(ZvitClientInterface.Client.Globals.CurrentFirm, ZvitInterface.SubSystems.XBRLCorp_DeptReps);
			this.ShowDocs();

			// Until a hard-coded cut-off, a notice is shown once per user config key. Only Cancel
			// stores the "banner" flag, so after Yes (which tries to open a browser page and
			// swallows any failure) or No, the notice appears again on the next load.
			if(DateTime.Now < new DateTime(2025, 4, 1))
			{
                string key = this.GetType().Name + "_htmlbanner";
                Dictionary<string, string> config = ZvitClientInterface.UserConfig.GetConfig(key);
                if (!config.ContainsKey("banner"))
				{
                    switch (ZvitClientInterface.MsgBox.Show("Функція «Переформувати html» відтепер доступна в модулі «Фінансова звітність за МСФЗ (формат iXBRL)» DocDesk.  Ознайомитись детальніше?",
                    MessageBoxButtons.YesNoCancel, MessageBoxIcon.Asterisk))
                    {
                        case DialogResult.Cancel:
                            if (!config.ContainsKey("banner"))
                            {
                                config.Add("banner", "1");
                            }
                            else
                            {
                                config["banner"] = "1";
                            }
                            ZvitClientInterface.UserConfig.SaveConfig(key, config);
                            return;
                        case DialogResult.Yes:
                            try
                            {
                                Utils.GetBrowserProcessObject("https://news.example/uk/blog/nova-funkcija-pereformuvati-html").Start();
                            }
                            catch
                            {

                            }
                            return;
                    }
                }
			}	
		}


		/// <summary>
		/// Offers only two period modes, no date and a date range, and passes the auditor flag on
		/// to the settings control.
		/// </summary>
		protected override Control GetSettingsControl()
		{
			return new UCAllControlsIFRS(new List<RstPerType> { RstPerType.WithoutDate, RstPerType.DateRange }, this.IsAuditor);
		}

		/// <summary>
		/// The summary is placed on CHARCODE, or on the first column if the band has no CHARCODE.
		/// </summary>
		protected override void SetSummaries()
		{
			SummarySettings[] summariesAll = new SummarySettings[4];
			UltraGridBand band = this.ugDocs.DisplayLayout.Bands[0];
			UltraGridColumn column;
			if (band.Columns.IndexOf("CHARCODE") < 0)
			{
				column = band.Columns[0];
			}
			else
			{
				column = band.Columns["CHARCODE"];
			}

			band.Summaries.Clear();

			if (this._SummaryCalc == null)
			{
				this._SummaryCalc = new RstMinSummaryCalcResult();
			}
			if (this._SummaryCalc.Summaries == null)
			{
				this._SummaryCalc.Summaries = new DFRstSummaries();
			}

			// With at least 15000 rows and none filtered out, the count comes from the precomputed
			// summary object instead of a grid Count over every row. Any active filter switches
			// back to the live Count, so the shown number matches the visible rows.
			if (this.ugDocs.Rows.Count >= 15000 && this.ugDocs.Rows.FilteredInRowCount == this.ugDocs.Rows.Count)
			{
				summariesAll[0] = band.Summaries.Add(SummaryType.Custom, this._SummaryCalc, column, SummaryPosition.Center, column);
			}
			else
			{
				summariesAll[0] = band.Summaries.Add(column.Key, SummaryType.Count, null, column, SummaryPosition.Center, column);
			}
			summariesAll[0].DisplayFormat = "Записів = {0}";
		}

		#region ITabUserControl2
		/// <summary>
		/// Shows the panel only when parameters are hidden and fills its label with segments
		/// wrapped in '^'. The segments are route, date range, document types and partner, in that
		/// order.
		/// </summary>
		protected override void FilterHiddenChanged()
		{
			if (!this.ParamsControl.FilterHidden)
			{
				this.panelFilterConditions.Visible = false;

				return;
			}
			this.panelFilterConditions.Visible = true;

			Dictionary<string, object> condVals = this.ParamsControl.GetConditionValues(new string[] { "ROUTE", DOCDATE, "SDOCTYPE_E", "PEDRPOU", "PNAME" });
			object val, val2;
			StringBuilder sb = new StringBuilder();
			StringBuilder strVal = new StringBuilder();

			if (condVals.TryGetValue("ROUTE", out val))
			{
				sb.Append("^");
				sb.Append(DFRstRes.CptRoute + " ");
				// A null route means all routes; 1 is incoming and 2 is outgoing. Any other value
				// is shown as archive or trash depending on the archive mode.
				if (val == null)
				{
					sb.Append(DFRstRes.CptAll);
				}
				else if (Convert.ToInt16(val) == 1)
				{
					sb.Append(DFRstRes.CptIncomin);
				}
				else if (Convert.ToInt16(val) == 2)
				{
					sb.Append(DFRstRes.CptOutgiong);
				}
				else if (this.ParamsControl.IsArchiveMode)
				{
					sb.Append(DFRstRes.CptArchive);
				}
				else
				{
					sb.Append(DFRstRes.CtpTrash);
				}
				sb.Append("^");
			}
			else
			{
				sb.Append("^");
				sb.Append(DFRstRes.CptRoute + " ");
				sb.Append(DFRstRes.CptAll);
				sb.Append("^");
			}

			string dateRng = this.ParamsControl.GetFieldInfoString();
			if (dateRng.Length > 0)
			{
				sb.Append("^");
				sb.Append(dateRng);
				sb.Append("^");
			}

			// Only type codes found in the type-name dictionary are listed, as quoted numbers
			// separated by commas. If none match, strVal stays empty and the segment is left out.
			if (condVals.TryGetValue("SDOCTYPE_E", out val) && val != null)
			{
				if (val is List<int>)
				{
					SDocItem docTypeName;
					List<int> docTypeCodes = val as List<int>;
					int inc = 0;
					foreach (int code in docTypeCodes)
					{
						if (this._DocTypeNames.TryGetValue(code, out docTypeName))
						{
							if (inc > 0)
							{
								strVal.Append(",");
							}
							strVal.AppendFormat("«{0}»", docTypeName.Num);
							inc++;
						}
					}
					strVal.Append(" ");
				}
				if (strVal.Length > 0)
				{
					sb.Append("^");
					sb.Append(DFRstRes.CptDoc + " ");
					sb.Append(strVal);
					sb.Append("^");
					strVal.Length = 0;
				}
			}

			// The partner segment puts the code first and then the quoted name; either part is
			// left out when empty. strVal was reset after the type segment, so the two segments do
			// not mix.
			condVals.TryGetValue("PEDRPOU", out val);
			condVals.TryGetValue("PNAME", out val2);
			if (val != null || val2 != null)
			{
				if (val != null && (val.ToString()).Length > 0)
				{
					strVal.AppendFormat(" {0}", val);
				}
				if (val2 != null && (val2.ToString()).Length > 0)
				{
					strVal.AppendFormat(" \"{0}\"", val2);
				}
				if (strVal.Length > 0)
				{
					sb.Append("^");
					sb.Append(DFRstRes.CptPartner + " ");
					sb.Append(strVal);
					sb.Append("^");
				}
			}

			this.lblFilterCond.Text = sb.ToString();
		}
		#endregion

		/// <summary>
		/// Processes each selected card and its child cards in turn, under a wait window that is
		/// hidden even if processing throws. A text protocol of per-card counts is shown at the
		/// end.
		/// </summary>
		public void HTMLCleanAndRepair_Execute(ToolBase t)
		{
			StringBuilder sb = new StringBuilder();
			List<long> lsCardCodes = new List<long>();

			object waitWnd = ZvitClientInterface.Client.Globals.MainWindow.ShowWait("Зачекайте. Виконується обробка html-вставок...");
			try
			{
				foreach (UltraGridRow row in (object[])ZvitClientInterface.GridController.GetSelectedRows(this.ugDocs, false))
				{
					if (row.Cells != null)
					{
						object val = row.Cells["CODE"].Value;
						if (val != null && val != DBNull.Value)
						{
							lsCardCodes.Add(Convert.ToInt64(val));
							DataTable ds = ZvitInterface.ObjHelper.GetReps.GetCardCodesByIdParent(Convert.ToInt64(val));
							foreach (DataRow r in ds.Rows)
							{
								if (r["CODE"] != null && r["CODE"] != DBNull.Value)
								{
									lsCardCodes.Add(Convert.ToInt64(r["CODE"]));
								}
							}
						}
					}
				}
				foreach (var cardCode in lsCardCodes)
				{
					long countField = 0;
					long countTextField = 0;
					long countText = 0;
					long countCorrect = 0;

					ZvitInterface.ZDocumentImplData dr = ZvitInterface.ObjHelper.GetReps.OpenDocument(cardCode, false);
					try
					{
					// Only cards that are editable and have not moved past the not-processed send
					// status are changed; the others get a one-line note. The finally block still
					// closes the card after continue.
					if (dr.ReadOnly || dr.FDocSendStt > (ZvitInterface.DocSendStt)ZvitInterface.DocSendStatus.NonProcessed)
					{
						sb.AppendLine(string.Format("{0} {1} {2}\n    Обробка можлива лише документів у стані готуються", 
							dr.FCardData.MODDATE, dr.FTmpl.FTmplData.CHARCODE, dr.FDocumentName));
						continue;
					}
					MELVILIA.Document.VisualDocument loadedDoc = dr.GetDocumentInstance();
					foreach (PropertyInfo info in loadedDoc.Class.Properties)
					{

						// Table properties are walked row by row, and every child property counts
						// as a field. Only fields tagged with dictionary "2305" are cleaned, and
						// only non-null values are counted as non-empty.
						if (info.Type == TypeProperty.Table)
						{
							foreach (IDocumentRow tRow in loadedDoc.GetTable(info.Name))
							{
								foreach (PropertyInfo infoChild in tRow.Properties)
								{
									countField++;
									if (infoChild.Dictionary == "2305")
									{
										countTextField++;
										if (tRow.GetValue(infoChild) != null)
										{
											countText++;
											string val = tRow.GetStringValue(infoChild);
											string val2 = HTMLCleanAndRepair(val);
											// Line-ending differences are ignored, so a value
											// counts as corrected and is written back only when
											// the cleaned text differs in some other way.
											if (val2.Replace("\r", "") != val.Replace("\r", ""))
											{
												countCorrect++;
												tRow.SetValue(infoChild.Name, val2);
											}
										}
									}
								}
							}
						}
						else
						{
							countField++;
							if (info.Dictionary == "2305")
							{
								countTextField++;
								if (loadedDoc.GetValue(info) != null)
								{
									countText++;
									string val = loadedDoc.GetStringValue(info);
									string val2 = HTMLCleanAndRepair(val);
									if (val2.Replace("\r", "") != val.Replace("\r", ""))
									{
										countCorrect++;
										loadedDoc.SetValue(info, val2);
									}
								}
							}
						}
					}
					// The card is saved only if at least one field changed, so untouched cards are
					// not rewritten.
					if (countCorrect > 0)
					{
						dr.SaveDocument(ZvitInterface.ObjHelper.GetReps);
					}
					sb.AppendLine(string.Format("{0} {1} {2}\n    всього полів: {3}, html-включень: {4}, непорожніх: {5}, виправлено: {6}",
							dr.FCardData.MODDATE, dr.FTmpl.FTmplData.CHARCODE, dr.FDocumentName, countField, countTextField, countText, countCorrect));
					}
					finally
					{
						ZvitInterface.ObjHelper.GetReps.CloseDocument(cardCode);
						dr.Dispose();
					}
				}
			}
			finally
			{
				ZvitClientInterface.Client.Globals.MainWindow.HideWait(waitWnd);
			}
			
			ZvitClientInterface.FormTextPrm.CallFormTextPrm(DateTime.Now.Year, sb.ToString(), "Протокол обробки html-включень");
		}

		/// <summary>
		/// Runs the project pre-processing first, then HTML Tidy on the UTF-8 bytes with XHTML
		/// output and body-only output. ForceOutput makes Tidy return text even when it reports
		/// errors. The result is wrapped back in a body element.
		/// </summary>
		private string HTMLCleanAndRepair(string val)
		{
			string val2 = val;

			val2 = TextUtil.PreProcessingHTML(val2);
			using (MemoryStream ms = new MemoryStream(Encoding.UTF8.GetBytes(val2)))
			using (Document doc = Document.FromStream(ms))
			{
				doc.OutputXhtml = true;
				doc.MaximumErrors = 0;
				doc.ForceOutput = true;
				doc.OutputBodyOnly = AutoBool.Yes;
				doc.CleanAndRepair();
				val2 = doc.Save();
				val2 = "<body>\n" + val2 + "\n</body>";
				return val2;
			}
		}



		#region PDF
		/// <summary>
		/// Collects selected CODE values plus their child cards. withInclusions becomes true as
		/// soon as any child card is found, and this tells the PDF printer to handle inclusions.
		/// </summary>
		public void exportPDF_Execute(ToolBase t)
		{
			List<long> lsCardCodes = new List<long>();
			object[] dt = GridController.GetSelectedRows(this.ugDocs, false);
			bool withInclusions = false;
			foreach (UltraGridRow row in dt)
			{
				if (row.Cells != null)
				{
					object val = row.Cells["CODE"].Value;
					if (val != null && val != DBNull.Value)
					{
						lsCardCodes.Add(Convert.ToInt64(val));
						
						DataTable ds = ZvitInterface.ObjHelper.GetReps.GetCardCodesByIdParent(Convert.ToInt64(val));
						foreach (DataRow r in ds.Rows)
						{
							if (r["CODE"] != null && r["CODE"] != DBNull.Value)
							{
								lsCardCodes.Add(Convert.ToInt64(r["CODE"]));
								withInclusions = true;
							}
						}
					}
				}
			}
			if (lsCardCodes.Count > 0)
			{

				ZvitInterface.IReps reps = ZvitInterface.ObjHelper.GetReps;
				List<ZvitInterface.ZDocumentImplData> docs = new List<ZvitInterface.ZDocumentImplData>();

				bool printResult = true;
				// Every card opened so far is closed and disposed in finally, even if opening a
				// later card or printing throws.
				try
				{
					foreach (var code in lsCardCodes)
					{
						docs.Add(reps.OpenDocument(code, true));
					}
					using (EvreTix.Doc.DocPrint dp = new EvreTix.Doc.DocPrint())
					{
						printResult = dp.PrintDocumentsToPdf(docs, ZvitInterface.SubSystems.Zvit | ZvitInterface.SubSystems.XBRLAnl, null, null, PdfKvtPrintType.Document_OwerPage, true, withInclusions);
					}
				}
				finally
				{
					foreach (var dr in docs)
					{
						reps.CloseDocument(dr.FCardCode);
						dr.Dispose();
					}
				}
				// The success message depends on the printer's result; a false result shows
				// nothing.
				if (printResult)
				{
					ZvitClientInterface.MsgBox.Show("Експорт документів в PDF завершено успішно", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				}
				// Forces two collections with a wait for finalizers in between, so objects
				// released during finalization are also reclaimed after a large export.
				GC.Collect();
				GC.WaitForPendingFinalizers();
				GC.Collect();

			}
		}




		#endregion
	}
}
