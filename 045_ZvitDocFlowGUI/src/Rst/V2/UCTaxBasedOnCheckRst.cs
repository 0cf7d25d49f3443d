#region Using directives

using Common.UI;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using MELVILIA.Config;
using MELVILIA.Document;
using MELVILIA.Document.Data;
using MELVILIA.Document.MetaInfo;
using ZvitClientInterface;
using ZvitDocFlowGUI;
using ZvitDocFlowInterface.Rst.V2;
using EvreTix;
using EvreTix.Doc;
using EvreTix.Doc.DocProps;
using EvreTix.RTFDoc;
using ZvitInterface;
using ZvitInterface.Adm;
using ZvitInterface.DocFlow;
using ZvitInterface.ExeCryptor;
using ZvitInterface.Extension;
using ZvitInterface.RTFDoc;
using ZvitInterface.RstCommon;
using ZvitInterface.UniCrypt;
using ZvitShared.Helpers;
using ZvitShared.Mechanics;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using Newtonsoft.Json;
using CertSKeyInfo = EvreTix.Doc.DocSigner.CertSKeyInfo;
// the certificate rows' SIGNLEVEL is a DocSignState (the stamp's keys are left out of the PRRO requests)
using SignType = ZvitInterface.DocSignState;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml;

#endregion

namespace ZvitDocFlowGUI.Rst.V2
{
	/// <summary>
	/// Вкладка реєстру в гібридному інтерфейсі.
	/// </summary>
	public class UCTaxBasedOnCheckRst : UCRstBase, ITabUserControl, ITabUserControl2, ITabUserControl4, EvreTix.Doc.DocProps.ITabPropsDocEditAdapter, IConditionalFullyUpdatingTab, ITabUserControlSubSystem, ISubSysFilter, ITabUserControlPopupOnly
	{
		/// <summary>
		/// Id of the firm for which AccessSettings last fetched the role settings and permission
		/// flags. It is static, so all instances of this tab share it, and AccessSettings fetches
		/// again whenever the current firm differs from it.
		/// </summary>
		private static long _IdOrg = 0;
		private static readonly string DEPT_GRP_CAPTION = "Філія";
		/// <summary>
		/// Handle of the wait or progress window shown while receipts are loading. ubLoad_Click
		/// swaps it and clears it only inside a lock on locker, so hiding one window and showing
		/// the next cannot interleave with the finally block that hides it.
		/// </summary>
		private static object wait = null;
		private static object locker = new object();
		#region sett_const

		/// <summary>
		/// Keys of per-user settings in the config named after the class, firm and user.
		/// LoadSettings treats an empty value as the default, and SaveSettings writes the current
		/// state back under the same keys.
		/// </summary>
		private const string SETK_TYPE_HIDDEN = "type-hidden";
        private const string SETK_HIDE_EMPTY_COLUMNS = "hide-empty-columns";
        private const string SETK_LINKED_SHOW_ALWAYS = "linked-show-always";
        private const string SETK_RVS_SHOW_ALWAYS = "rvs-show-always";
        private const string SETK_RVS_SHOW_SELSUMS = "rvs-show-selsums";
        /// <summary>
        /// Column keys that SetupGridView, DoHideEmptyColumns and PerformActionsAfterShowDocs use
        /// to find grid columns. Each lookup first checks IndexOf, so a register without one of
        /// these columns is simply skipped.
        /// </summary>
        public const string DOCDPAACC = "DOCDPAACC";
        public const string HASGOVQRY = "HASGOVQRY";
        public const string CHECKCONTR = "CHECKCONTR";
        /// <summary>
        /// Column that ties linked documents into one group. The linked-docs group view sorts on it
        /// first, and CreateTaxOnCheck writes it for a new invoice and its receipts through
        /// ObjHelper.Check.UpdateGrpId.
        /// </summary>
        private const string GRPID = "GRPID";
        public const string HASLINKED_DISP = "HASLINKED_DISP";
        public const string ISARCHIVE = "ISARCHIVE";
        public const string DELAY_REGDATE = "DELAY_REGDATE";
        public const string PDVSTT = "PDVSTT";
        public const string CHECKRVS = "CHECKRVS";

        /// <summary>
        /// Saved only as the text "true": SaveSettings writes it only while _PartnerOperFilterSaved
        /// is set, and LoadSettings sets the flag only when the stored value, lowercased, equals
        /// "true".
        /// </summary>
        private const string SETK_FILTER_OPER_PTN_SAVED = "partner-oper-filter-cond-saved";
        private const string SETK_INFO_MSG_IN_PROTO = "info-msg-in-proto";
		#endregion sett_const

		#region fields
        /// <summary>
        /// Tooltip attached to the document grid in the constructor, with a 50 ms initial delay and
        /// an 8 second auto-pop delay.
        /// </summary>
        private Infragistics.Win.ToolTip m_UGDocsToolTip;
        private System.Diagnostics.Stopwatch m_SWTooltipTime = new System.Diagnostics.Stopwatch();
        private const string GRP_PARTNER = "GRP_PARTNER";
        private const string GRP_DEPT = "GRP_DEPT";
        private const string GRP_DOCUMENT = "GRP_DOCUMENT";
        private readonly object docLock = new Object();
        private List<UltraGridRow> selRowsLst = new List<UltraGridRow>();
        private const int SIMULTANEOUSLY_OPENING_DOCS_MAX = 100;

        private const int SUMMARIES_CALC_THRESHOLD = 14900;

        private const string GALSARIX = "GALSARIX";

        /// <summary>
        /// Черги підписання.
        /// </summary>
        private Dictionary<SDoc, SignInfo[]> _SignQueues;
        /// <summary>
        /// Прапор - пермішн.
        /// </summary>
        private bool _CanAddNakl;
        /// <summary>
        /// Прапор - пермішн.
        /// </summary>
        private bool _CanAdd2Forms;
        /// <summary>
        /// Прапор - пермішн.
        /// </summary>
        private bool _PartnerNotifLetterReadOnly;
        /// <summary>
        /// Set by LoadSettings from SETK_FILTER_OPER_PTN_SAVED. SaveSettings writes that key only
        /// while this flag is true.
        /// </summary>
        private bool _PartnerOperFilterSaved;
        /// <summary>
        /// Об'єкт для обчислення сумарних значень.
        /// </summary>
        private RstSummaryCalcResult _SummaryCalc;

        /// <summary>
        /// Об'єкт для обчислення сумарних значень.
        /// </summary>
        public class RstSummaryCalcResult : ICustomSummaryCalculator
        {
            /// <summary>
            /// Об'єкт для обчислення сумарних значень.
            /// </summary>
            public DFRstSummaries Summaries;

            /// <summary>
            /// Called when for each row being summarized
            /// </summary>
            /// <param name="summarySettings"></param>
            /// <param name="row"></param>
            public void AggregateCustomSummary
            (
                SummarySettings summarySettings,
                UltraGridRow row
            )
            {
            }

            /// <summary>
            /// Called before summaries are about to be calculated
            /// </summary>
            /// <param name="summarySettings"></param>
            /// <param name="rows"></param>
            public void BeginCustomSummary(SummarySettings summarySettings, RowsCollection rows)
            {
            }

            /// <summary>
            /// Called after summaries are calculated
            /// </summary>
            /// <param name="summarySettings"></param>
            /// <param name="rows"></param>
            /// <returns></returns>
            public object EndCustomSummary(SummarySettings summarySettings, RowsCollection rows)
            {
                // The grid calls this only for the custom summaries that SetSummaries adds for
                // very large row sets. AggregateCustomSummary and BeginCustomSummary do nothing,
                // so the grid's own pass adds nothing and every value comes from Summaries.
                // LoadDocThread clears Summaries before each load, so "-" shows until
                // LoadSummaryThread stores the server's totals.
                if (this.Summaries.Count < 1)
                    return "-";
                // Maps the summarised column to one server total. ORDERDATE shows the record
                // count, the four sum columns show their matching sums, and any other column gets
                // null.
                switch (summarySettings.SourceColumn.Key)
                {
                    case "ORDERDATE":
                        return this.Summaries.Count;
                    case "SUM_TOTAL":
                        return this.Summaries.DocSum;
                    case "CHECKTAX_SUM":
                        return this.Summaries.DocSumPdv;
                    case "CHECKEXCISE_SUM":
                        return this.Summaries.DocSumExcise;
                    case "PARTPAYSUM":
                        return this.Summaries.DocSumPartPay;
                    default:
                        return null;
                }
            }
        }
        /// <summary>
        /// Set in Init1 from PDRstUtils.CanAutoSendToArchive.
        /// </summary>
        private bool _AutoSendArchive;
        /// <summary>
        /// Defaults to true when the setting is empty. Init1 passes it to the properties viewer as
        /// DisableCloseButtonForLinked.
        /// </summary>
        private bool _ShowLinkedDocsAlways;
        private bool _ShowRVSDocsAlways;
        private bool _ShowRVSDocsSelSums;
        /// <summary>
        /// Cancel request for the receipt loading. The cancel callbacks of both wait windows set
        /// it, ubLoad_Click resets it before the first request, and the polling and per-receipt
        /// loops check it.
        /// </summary>
        private bool CancelLoad;
        #region _DocTypeNames[]

        /// <summary>
        /// Описи типів документів.
        /// </summary>
        private Dictionary<long, ZvitInterface.RTFDoc.SDocItem> _DocTypeNames = new Dictionary<long, SDocItem>();

        /// <summary>
        /// Пари назви-ід. відомостей про періодичність.
        /// </summary>
        private Dictionary<PerInfo, string> _PerNames = new Dictionary<PerInfo, string>();

        /// <summary>
        /// Режим відображення у гриді пов'язаних документів із групуванням за групою пов'язаності.
        /// </summary>
        private bool _LinkedDocsGroupView;

        /// <summary>
        /// Назви типів документів на сервері.
        /// </summary>
        private List<KeyValuePair<string, int>> _DocTypeNamesSrv;

        /// <summary>
        /// Словник назв статусів ризиків.
        /// </summary>
        private Dictionary<int, string> _RiStatusesNames;
        #endregion

		#endregion fields

		#region controls
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Splitter splProps;
		private System.Windows.Forms.Panel pnlProps;
		/// <summary>
		/// Document grid, bound to bsDocs in InitializeComponent and exposed to the base class
		/// through the UGDocs override.
		/// </summary>
		private Infragistics.Win.UltraWinGrid.UltraGrid ugDocs;
		private System.Windows.Forms.BindingSource bsDocs;
		private ZvitDocFlowGUI.V2.HelperForms.UCSetParamValues ParamsControl;
		private Infragistics.Win.Misc.UltraLabel ulLb_infGrid;
		private System.Windows.Forms.Panel panelFilterConditions;
		private Infragistics.Win.Misc.UltraLabel lblFilterCond;
		private System.Windows.Forms.Panel panelTop;
		private Infragistics.Win.Misc.UltraPanel upNaklSwitchInfo;
		private Infragistics.Win.Misc.UltraLabel lblSwitchRoute;
		private Infragistics.Win.Misc.UltraButton ubCloseNaklInfo;
		private System.Windows.Forms.Panel panelLeft;
		private System.Windows.Forms.Panel panelBottom;
		private DevExpress.XtraEditors.SimpleButton ubCreate;
		private DevExpress.XtraEditors.SimpleButton ubLoad;
		private ZvitClientInterface.ZvitColorPanel zvitColorPanel1;
		private Infragistics.Win.Misc.UltraPanel panel1;
		private DevExpress.XtraEditors.SimpleButton ubCreateSummary;
		#endregion controls

		/// <summary>
		/// Matches RefreshRst(bool), so Run can marshal that call through Control.Invoke.
		/// </summary>
		private delegate void InvokeDelegate(bool loadDataOnly);

		/// <summary>
		/// Builds the designer controls, then applies styling that depends on the running
		/// application and on the subsystem colour. Button styling is skipped in CloudApp interop
		/// mode. The hide button of the parameter panel is removed, so that panel cannot be
		/// collapsed.
		/// </summary>
		public UCTaxBasedOnCheckRst()
		{
			InitializeComponent();
			if (Client.Globals.InteropMode != PrgInteropMode.CloudApp)
				CustomControls.SetButtonsStyle(new SimpleButton[] { ubLoad, ubCreateSummary, ubCreate });
			panel2.SizeChanged += new EventHandler(panel2_SizeChanged);
			zvitColorPanel1.BackColor = Client.Globals.MainWindow.GetSubSysColor(GetSubSystem());
			m_UGDocsToolTip = new Infragistics.Win.ToolTip(ugDocs);
			m_UGDocsToolTip.InitialDelay = 50;
			m_UGDocsToolTip.AutoPopDelay = 8000;
			PrmsControl.RemoveHideButton();
		}

		/// <summary>
		/// Keeps the properties panel on screen after a resize. This runs only while the panel is
		/// visible and its Top has become negative; its height is then set to the space below the
		/// grid minus 80 px. For example, panel2 at 770 px with the grid bottom at 600 gives 90 px.
		/// A result of 0 or less leaves the height unchanged.
		/// </summary>
		private void panel2_SizeChanged(object sender, EventArgs e)
        {
            if (_PropsTabViewer != null && _PropsTabViewer.PropsVisible && PanelProps.Top < 0)
            {
                int top = panel2.Height - UGDocs.Bottom - 80;
                if (top > 0)
                {
                    PanelProps.Height = top;
                }
            }
        }
        #region UCRstBase implementation
        /// <summary>
        /// Consumed by CheckFieldProps: these columns are hidden until the user turns them on.
        /// </summary>
        protected override string[] HiddenByDefaultColumns => _HiddenByDefaultColumns;

		string[] _HiddenByDefaultColumns = new string[]
		{
			"SNDNAME", "MAX_REGDATE", "DELAY_REGDATE", "REASONTP", "EDRPOU", "PKRED", "PZOB", "RNNPER", "NOTATION",
			"DOGDATE", "DOGTYPE", "SUM_20PERECENT", "SUM_7PERECENT", "SUM_CODE901", "SUM_CODE902",
			"SUM_CODE903", "PDV_7PERECENT", "PDV_20PERECENT", "WARRANT", "TTNNUM", "HASATTACH", "HBTAG_NAME",
			"STORAGE_NUM", "STORAGE_NAME", "MODNAME"
		};

		protected override UltraGrid UGDocs => ugDocs;

		protected override UltraLabel LabelNoDocuments => ulLb_infGrid;

		protected override BindingSource BSDocs => bsDocs;

		protected override ZvitDocFlowGUI.V2.HelperForms.UCSetParamValues PrmsControl => ParamsControl;

		protected override Splitter Splitter => splProps;

		protected override Panel PanelProps => pnlProps;

		protected override UltraLabel LabelFilterInfo { get { return lblFilterCond; } }

		/// <summary>
		/// Builds an empty DataTable named GALSARIX with one column per configured field, typed
		/// from the field description. RefreshRecord reads a table of the same name from the server
		/// result.
		/// </summary>
		protected override object GetDefDataSource()
		{
			RstCommonConfig rstConfig = GetCommonCfg();
			DataTable dt = new DataTable(GALSARIX);
			foreach (FieldDescription fd in rstConfig.Fields)
			{
				dt.Columns.Add(new DataColumn(fd.Name, fd.FieldType, null, MappingType.Element));
			}
			return dt;
		}

		/// <summary>
		/// Column configuration for this register type. GetDefDataSource uses it to build the empty
		/// table.
		/// </summary>
		protected override RstCommonConfig GetCommonCfg()
		{
			return ZvitInterface.RstCommon.RstCommonConfig.GetForType(ZvitInterface.RstCommon.GalsaRixTypes.TaxBasedOnCheck);
		}
		#endregion UCRstBase implementation

		/// <summary>
		/// Builds _SignQueues for the current firm from six subsystems. A subsystem that returns no
		/// sign info is skipped. The others are keyed by the document type they map to, and
		/// DocStateText later reads the queue for the current document's type. Each subsystem maps
		/// to a different SDoc, so Dictionary.Add never meets a duplicate key here.
		/// </summary>
		protected override void Init1()
		{
			_AutoSendArchive = EvreTix.RTFDoc.PDRstUtils.CanAutoSendToArchive();
			_SignQueues = new Dictionary<SDoc, SignInfo[]>();
			ISignSettings sig = MELVILIAEnvironment.GetObject<ISignSettings>();
			ZvitInterface.ZFormPartSubSys[] signSubSys = new ZvitInterface.ZFormPartSubSys[]
					{
						ZvitInterface.ZFormPartSubSys.Check,
						ZvitInterface.ZFormPartSubSys.Act,
						ZvitInterface.ZFormPartSubSys.VNN,
						ZvitInterface.ZFormPartSubSys.TaxBasedOnCheck,
                        ZvitInterface.ZFormPartSubSys.Comm,
						ZvitInterface.ZFormPartSubSys.VNP
					};
			foreach (ZvitInterface.ZFormPartSubSys subSys in signSubSys)
			{
				ZvitInterface.SignInfo[] si = sig.GetSignInfoList(ZvitClientInterface.Client.Globals.CurrentFirm, subSys);
				if (si == null || si.Length == 0) continue;
				ZvitInterface.SDoc doc;
				switch (subSys)
				{
					case ZvitInterface.ZFormPartSubSys.Check: doc = ZvitInterface.SDoc.NakLS; break;
					case ZvitInterface.ZFormPartSubSys.Act: doc = ZvitInterface.SDoc.NakLSX; break;
					case ZvitInterface.ZFormPartSubSys.VNN: doc = ZvitInterface.SDoc.NakLSVK; break;
					case ZvitInterface.ZFormPartSubSys.VNP: doc = ZvitInterface.SDoc.NakLSV; break;
					case ZvitInterface.ZFormPartSubSys.TaxBasedOnCheck: doc = ZvitInterface.SDoc.NNakLSV; break;
					// Only Comm reaches the default branch, so its queue is stored under NNakLSVK.
					default:
						doc = ZvitInterface.SDoc.NNakLSVK; break;
				}
				_SignQueues.Add(doc, si);
			}

			//описи типів документів
			_DocTypeNames = RDUtils.DocTypeNames;

			// Ties the close button of the linked-documents tab to the "show linked always"
			// setting.
			_PropsTabViewer.DisableCloseButtonForLinked = _ShowLinkedDocsAlways;
			_PropsTabViewer.EnableAppendixTab = true;

			// A data change reported by the properties viewer re-reads the current grid record.
			_PropsTabViewer.RstDataUpdated += new EventHandler<EventArgs>(_PropsTabViewer_RstDataUpdated);

			_RiStatusesNames = MELVILIAEnvironment.GetObject<IDFDocParams>().GetRIStatusNames();

			panelTop.BackColor = _ModuleBackColor;
			panelFilterConditions.BackColor = _ModuleBackColor;

		}

		/// <summary>
		/// Intentionally empty hook. SetupGridView calls it as its last step.
		/// </summary>
		protected override void BeforeRefreshRst()
		{

		}

		protected override Control GetSettingsControl()
		{
			return new ZvitDocFlowGUI.V2.HelperForms.UCAllControlsCheck();
		}

		/// <summary>
		/// Count of the server-side summaries. _SummaryCalc is created in SetSummaries.
		/// </summary>
		public override int SummaryCalcCount => _SummaryCalc.Summaries.Count;

		public override ConditionsCollection Conditions => ParamsControl.Conditions;

		/// <summary>
		/// Matches the left parameter panel's width to the main window's left-part width.
		/// </summary>
		protected override void Init2()
		{
			panelLeft.Width = Client.Globals.MainWindow.GetLeftPartWidth();
		}

		private void _PropsTabViewer_RstDataUpdated(object sender, EventArgs e)
		{
			RefreshCurRecord(false);
		}

		/// <summary>
		/// Enables the "add_docs_to_rnn" menu item only while the parameter control is in Period
		/// mode.
		/// </summary>
		private void ParamsControl_PeriodModeChanged()
		{
			UpdateMenuItemsState(ParamsControl.PerMode == ZvitDocFlowGUI.V2.HelperForms.RstPerType.Period, null, Client.Globals.MainWindow.GetMenuItemByName("add_docs_to_rnn"));
		}

		#region group_box & summaries

		#region check_group_box


		/// <summary>
		/// Shows the group-by box when any band-0 column is grouped. It only ever sets
		/// _GroupBoxEnabled to true and never clears it.
		/// </summary>
		private void CheckEnableGroupBox()
		{
			foreach (UltraGridColumn col in UGDocs.DisplayLayout.Bands[0].Columns)
			{
				if (col.IsGroupByColumn)
				{
					_GroupBoxEnabled = true;
					break;
				}
			}
			UGDocs.DisplayLayout.GroupByBox.Hidden = !_GroupBoxEnabled;
		}

		#endregion check_group_box

		/// <summary>
		/// Rebuilds the band summaries for the five known total columns. A column that is absent is
		/// skipped, so its slot stays null and no format is applied to it.
		/// </summary>
		protected override void SetSummaries()
		{
			// Slots 0 to 4 hold the fixed columns. Slot 0 gets the record-count format and every
			// other filled slot gets the "{0:N}" number format.
			SummarySettings[] summSettings = new SummarySettings[13];
			UltraGridBand band = UGDocs.DisplayLayout.Bands[0];
			UltraGridColumn colOrderDate = band.Columns.IndexOf("ORDERDATE") >= 0 ? band.Columns["ORDERDATE"] : null;
			UltraGridColumn colSumTotal = band.Columns.IndexOf("SUM_TOTAL") >= 0 ? band.Columns["SUM_TOTAL"] : null;
			UltraGridColumn colCheckTaxSum = band.Columns.IndexOf("CHECKTAX_SUM") >= 0 ? band.Columns["CHECKTAX_SUM"] : null;
			UltraGridColumn colCheckExciseSum = band.Columns.IndexOf("CHECKEXCISE_SUM") >= 0 ? band.Columns["CHECKEXCISE_SUM"] : null;
			UltraGridColumn colPartPaySum = band.Columns.IndexOf("PARTPAYSUM") >= 0 ? band.Columns["PARTPAYSUM"] : null;

			List<string> addSumKeys = new List<string>();
			// Clearing first stops repeated calls from stacking duplicate summaries on the band.
			band.Summaries.Clear();
			if(_SummaryCalc == null)
				_SummaryCalc = new RstSummaryCalcResult();
			if(_SummaryCalc.Summaries == null)
				_SummaryCalc.Summaries = new DFRstSummaries();
			// Row count comes from the binding source when the grid is bound to one, otherwise
			// from the grid's rows.
			int dsRowsCount = 0;
			BindingSource srcBind = UGDocs.DataSource as BindingSource;
			if (srcBind != null)
			{
				dsRowsCount = srcBind.Count;
			}
			else
			{
				dsRowsCount = UGDocs.Rows.Count;
			}

			// At one million rows or more, summaries switch to the custom calculator, which shows
			// the server's totals instead of having the grid count and sum every row. For example,
			// 1,200,000 rows use the custom path, while 50,000 rows use the grid's own Count and
			// Sum.
			bool calc = dsRowsCount >= 1000000;

			if (calc)
			{
				if (colOrderDate != null)
					summSettings[0] = band.Summaries.Add(SummaryType.Custom, _SummaryCalc, colOrderDate, SummaryPosition.UseSummaryPositionColumn, colOrderDate);
				if (colSumTotal != null)
					summSettings[1] = band.Summaries.Add(SummaryType.Custom, _SummaryCalc, colSumTotal, SummaryPosition.UseSummaryPositionColumn, colSumTotal);
				if (colCheckTaxSum != null)
					summSettings[2] = band.Summaries.Add(SummaryType.Custom, _SummaryCalc, colCheckTaxSum, SummaryPosition.UseSummaryPositionColumn, colCheckTaxSum);
				if (colCheckExciseSum != null)
					summSettings[4] = band.Summaries.Add(SummaryType.Custom, _SummaryCalc, colCheckExciseSum, SummaryPosition.UseSummaryPositionColumn, colCheckExciseSum);
				if (colPartPaySum != null)
					summSettings[3] = band.Summaries.Add(SummaryType.Custom, _SummaryCalc, colPartPaySum, SummaryPosition.UseSummaryPositionColumn, colPartPaySum);
			}
			else
			{
				if (colOrderDate != null)
					summSettings[0] = band.Summaries.Add(colOrderDate.Key, SummaryType.Count, null, colOrderDate, SummaryPosition.UseSummaryPositionColumn, colOrderDate);
				if (colSumTotal != null)
					summSettings[1] = band.Summaries.Add(colSumTotal.Key, SummaryType.Sum, null, colSumTotal, SummaryPosition.UseSummaryPositionColumn, colSumTotal);
				if (colCheckTaxSum != null)
					summSettings[2] = band.Summaries.Add(colCheckTaxSum.Key, SummaryType.Sum, null, colCheckTaxSum, SummaryPosition.UseSummaryPositionColumn, colCheckTaxSum);
				if (colCheckExciseSum != null)
					summSettings[4] = band.Summaries.Add(colCheckExciseSum.Key, SummaryType.Sum, null, colCheckExciseSum, SummaryPosition.UseSummaryPositionColumn, colCheckExciseSum);
				if (colPartPaySum != null)
					summSettings[3] = band.Summaries.Add(colPartPaySum.Key, SummaryType.Sum, null, colPartPaySum, SummaryPosition.UseSummaryPositionColumn, colPartPaySum);
			}

			int ind = 3;

			foreach (string key in addSumKeys)
			{
				UltraGridColumn col = band.Columns[key];
				ind++;
				if (col == null) continue;
				if (calc)
					summSettings[ind] = band.Summaries.Add(SummaryType.Custom, _SummaryCalc, col, SummaryPosition.UseSummaryPositionColumn, col);
				else
					summSettings[ind] = band.Summaries.Add(col.Key, SummaryType.Sum, null, col, SummaryPosition.UseSummaryPositionColumn, col);
			}

			// The count summary shows its value as "Записів = n".
			if (summSettings[0] != null)
				summSettings[0].DisplayFormat = "Записів = {0}";

			for (int i = 1; i < summSettings.Length; i++)
			{
				if (summSettings[i] != null)
					summSettings[i].DisplayFormat = "{0:N}";
			}
		}

		#endregion group_box & summaries

		/// <summary>
		/// Runs when the filter panel's visibility changes. While the parameter panel is shown the
		/// caption strip is hidden. While it is hidden, a one-line summary of the main conditions
		/// is built, with each section wrapped in a pair of '^' characters.
		/// </summary>
		protected override void FilterHiddenChanged()
		{
			if (!ParamsControl.FilterHidden)
			{
				panelFilterConditions.Visible = false;
				return;
			}

			panelFilterConditions.Visible = true;
			Dictionary<string, object> conditions = ParamsControl.GetConditionValues(new string[]
			{
				"ROUTE", "SDOCTYPE", "DOCNUM", "PEDRPOU", "PNAME", "PINDTAXNUM"
			});

			object value, value2, value3;
			StringBuilder sb2 = new StringBuilder();
			StringBuilder sb = new StringBuilder();

			// Route section: a null value means all routes, and Incomin and Outgoing get their own
			// captions. Any other value shows the archive caption in archive mode and the trash
			// caption otherwise.
			if (conditions.TryGetValue("ROUTE", out value))
			{
				sb2.Append("^");

				sb2.Append(DFRstRes.CptRoute + " ");

				if (value == null)
					sb2.Append(DFRstRes.CptAll);
				else if (Convert.ToInt16(value) == (short)ZvitInterface.RTFDoc.RTFDocRoute.Incomin)
					sb2.Append(DFRstRes.CptIncomin);
				else if (Convert.ToInt16(value) == (short)ZvitInterface.RTFDoc.RTFDocRoute.Outgoing)
					sb2.Append(DFRstRes.CptOutgiong);
				else if (ParamsControl.IsArchiveMode)
					sb2.Append(DFRstRes.CptArchive);
				else
					sb2.Append(DFRstRes.CtpTrash);

				sb2.Append("^");
			}

			// Text for the extra fields, supplied by the parameter control. It is added as its own
			// section only when it is not empty.
			string archiveInfoStr = ParamsControl.GetFieldInfoString();

			if (archiveInfoStr.Length > 0)
			{
				sb2.Append("^");
				sb2.Append(archiveInfoStr);
				sb2.Append("^");
			}

			#region Document Info

			// Document section. Each id in the SDOCTYPE list is mapped through _DocTypeNames to
			// its Num, shown in guillemets and separated by commas, and ids with no entry are
			// skipped. For example, ids 5 and 7 with only 5 known give «num5». A non-empty DOCNUM
			// is appended as " №value".
			conditions.TryGetValue("SDOCTYPE", out value);
			conditions.TryGetValue("DOCNUM", out value2);

			if (value != null || value2 != null)
			{
				if (value is List<int>)
				{
					ZvitInterface.RTFDoc.SDocItem item;

					List<int> docTypes = value as List<int>;
					int ind = 0;
					foreach (int i in docTypes)
					{
						if (_DocTypeNames.TryGetValue(i, out item))
						{
							if (ind > 0)
								sb.Append(",");
							sb.AppendFormat("\u00AB{0}\u00BB", item.Num);
							ind++;
						}
					}

					sb.Append(" ");
				}

				if (value2 != null && value2.ToString().Length > 0)
				{
					sb.AppendFormat(" №{0}", value2);
				}

				if (sb.Length > 0)
				{
					sb2.Append("^");
					sb2.Append(DFRstRes.CptDoc + " ");
					sb2.Append(sb);
					sb2.Append("^");
					// Cleared so the partner section can reuse the same builder.
					sb.Length = 0;
				}
			}
			#endregion Document Info

			#region Partner Info

			// Partner section, built from the tax code, the quoted name and the individual tax
			// number; each part appears only when it is not empty.
			conditions.TryGetValue("PEDRPOU", out value);
			conditions.TryGetValue("PNAME", out value2);
			conditions.TryGetValue("PINDTAXNUM", out value3);

			if (value != null || value2 != null || value3 != null)
			{
				if (value != null && value.ToString().Length > 0)
					sb.AppendFormat(" {0}", value);

				if (value2 != null && value2.ToString().Length > 0)
					sb.AppendFormat(" \"{0}\"", value2);

				if (value3 != null && value3.ToString().Length > 0)
					sb.AppendFormat(" " + DFRstRes.CptIPN, value3);

				if (sb.Length > 0)
				{
					sb2.Append("^");
					sb2.Append(DFRstRes.CptPartner + " ");
					sb2.Append(sb);
					sb2.Append("^");
				}
			}
			#endregion Partner Info

			lblFilterCond.Text = sb2.ToString();
		}

		#region ShowHidePartnerPan
		/// <summary>
		/// Обробник події "Пов’язані документи.відобр. група"
		/// </summary>
		/// <param name="tool"></param>
		private void showpdlinked_Execute(ToolBase tool)
		{
			// Turns the linked-documents group view on or off from the state of the "showpdlinked"
			// button. When checked, GRPID is removed and then added back as the first, descending
			// sort key, which fires the sort events below. When unchecked, row spacing is reset,
			// the GRPID sort is removed and band indentation is restored.
			var button = Client.Globals.MainWindow.GetMenuItemByName("showpdlinked") as StateButtonTool;

			if (button == null) return;

			UltraGridBand band = UGDocs.DisplayLayout.Bands[0];
			if (button.Checked)
			{
				_LinkedDocsGroupView = true;
				if (band.SortedColumns.IndexOf(GRPID) > -1)
					band.SortedColumns.Remove(GRPID);
				band.SortedColumns.Add(GRPID, true);
				return;
			}
			foreach (UltraGridRow row in UGDocs.Rows.All)
			{
				row.RowSpacingBefore = -1;
			}
			_LinkedDocsGroupView = false;
			if (band.SortedColumns.IndexOf(GRPID) > -1)
				band.SortedColumns.Remove(GRPID);
			band.ResetIndentation();
		}
		/// <summary>
		/// In group view, adds a visual gap between linked groups. All spacing is reset first. Then
		/// each row whose GRPID text differs from the previous row's gets 7 px of space before it.
		/// For example, values A, A, B, null give a gap before B and another before the null row;
		/// the walk stops after the first null value.
		/// </summary>
		protected override void UGDocs_AfterSortChange(object sender, BandEventArgs e)
		{
			if (_LinkedDocsGroupView)
			{
				UltraGridColumn colGrp = UGDocs.DisplayLayout.Bands[0].Columns[GRPID];
				object oldValue = DBNull.Value;

				foreach (UltraGridRow row in UGDocs.Rows.All)
				{
					row.RowSpacingBefore = -1;
					row.RowSpacingAfter = -1;
				}
				foreach (UltraGridRow row in UGDocs.Rows.All)
				{
					object curValue = row.Cells[colGrp].Value;
					if (oldValue == DBNull.Value)
						oldValue = curValue;
					else
					{
						if (String.CompareOrdinal(oldValue.ToString(), curValue.ToString()) != 0)
							row.RowSpacingBefore = 7;
						oldValue = curValue;
						if (curValue == DBNull.Value) break;
					}
				}
			}
		}
		/// <summary>
		/// Keeps GRPID out of a user-chosen sort. In group view, the sort list is rebuilt with
		/// GRPID first (descending), followed by the user's columns in their original order and
		/// direction.
		/// </summary>
		protected override void UGDocs_BeforeSortChange(object sender, BeforeSortChangeEventArgs e)
		{
			if (e.SortedColumns.IndexOf(GRPID) > -1)
				e.SortedColumns.Remove(GRPID);

			if (_LinkedDocsGroupView)
			{
				List<string> colKeys = new List<string>();
				List<bool> orders = new List<bool>();

				foreach (UltraGridColumn col in e.SortedColumns)
				{
					if (col.Key == GRPID)
						continue;
					colKeys.Add(col.Key);
					orders.Add(col.SortIndicator == SortIndicator.Descending);
				}
				e.SortedColumns.Clear();
				e.SortedColumns.Add(GRPID, true);
				for (int i = 0; i < colKeys.Count; i++)
				{
					e.SortedColumns.Add(colKeys[i], orders[i]);
				}
			}
		}

		/// <summary>
		/// Built lazily on first read as a list of lowercase type names with their ids, taken from
		/// RDUtils.DocTypeNames. Reading it also refreshes _DocTypeNames.
		/// </summary>
		private List<KeyValuePair<string, int>> DocTypeNamesSrv
		{
			get
			{
				if (_DocTypeNamesSrv == null)
				{
					_DocTypeNamesSrv = new List<KeyValuePair<string, int>>();
					_DocTypeNames = RDUtils.DocTypeNames;
					foreach (var item in _DocTypeNames)
						_DocTypeNamesSrv.Add(new KeyValuePair<string, int>(item.Value.Name.ToLower(), (int)item.Key));
				}
				return _DocTypeNamesSrv;
			}
		}

		#endregion ShowHidePartnerPan

		#region printing/exporting

		/// <summary>
		/// Prints the selected documents. The print access right is checked first. Then the CODE of
		/// each selected row is collected, skipping null and DBNull, and nothing is printed when no
		/// code remains.
		/// </summary>
		public void print_Execute(ToolBase t)
		{
			if (!SubSystemAccess.IsAccess(SubSystems.CheckRST, ZvitInterface.Adm.SettingsType.PrintingOfPrimaryDocuments,
				true)) return;
			object[] rows = GridController.GetSelectedRows(UGDocs, false);

			if (rows == null || rows.Length == 0)
				return;

			List<long> codes = new List<long>();
			foreach (object row in rows)
			{
				object c = ((UltraGridRow)row).Cells["CODE"].Value;
				if (c != null && !(c is DBNull)) codes.Add(Convert.ToInt64(c));

			}
			if (codes.Count > 0)
			{
				EvreTix.Doc.DocManager.PrintDocumentList(codes, GetSubSystem());
			}
		}

		/// <summary>
		/// Exports the selected documents to PDF, under the same access check and code collection
		/// as printing. Each document is opened in full. The finally block closes and disposes
		/// every document opened so far, even if a later open or the export throws.
		/// </summary>
		public void exportPDF_Execute(ToolBase t)
		{
			if (!SubSystemAccess.IsAccess(SubSystems.CheckRST, ZvitInterface.Adm.SettingsType.PrintingOfPrimaryDocuments,
				true)) return;
			object[] rows = GridController.GetSelectedRows(UGDocs, false);

			if (rows == null || rows.Length == 0)
				return;

			List<long> codes = new List<long>();
			foreach (object row in rows)
			{
				object c = ((UltraGridRow)row).Cells["CODE"].Value;
				if (c != null && !(c is DBNull)) codes.Add(Convert.ToInt64(c));

			}
			if (codes.Count > 0)
			{
				var docProvider = MELVILIAEnvironment.GetObject<IReps>();

				var docs = new List<ZDocumentImplData>();

				bool res = true;

				try
				{
					foreach (var code in codes)
					{
						docs.Add(docProvider.OpenDocument(code, true));
					}

					using (var printing = new EvreTix.Doc.DocPrint())
					{
						res = printing.PrintDocumentsToPdf(docs, GetSubSystem(), null, null);
                    }
				}
				finally
				{
					foreach (var doc in docs)
					{
						docProvider.CloseDocument(doc.FCardCode);
						doc.Dispose();
					}
				}

				if (res)
					ZvitClientInterface.MsgBox.Show("Експорт документів в PDF завершено успішно", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

				// A second collection after WaitForPendingFinalizers reclaims the objects whose
				// finalizers ran in the first pass.
				GC.Collect();
				GC.WaitForPendingFinalizers();
				GC.Collect();
			}
		}

		#endregion printing/exporting

		#region view_settings

		protected override void CustomizeLayout()
		{
        }
		#endregion view_settings
		#region custom_actions
		/// <summary>
		/// Обробник події "push_button" - друк реєстру.
		/// </summary>
		/// <param name="tool"></param>
		public void print_rst_Execute(ToolBase tool)
		{
			PDRstUtils.print_doc_Execute(UGDocs);
		}
		/// <summary>
		/// Keeps the group-by box in step with the toolbar button and turns the linked group view
		/// button off. When grouping is turned off, every sort is cleared. The loop relies on
		/// SortIndicator.None taking the column out of SortedColumns; otherwise it would never end.
		/// When grouping is on, summaries are rebuilt and the linked view button is disabled; when
		/// it is off, that button is enabled again.
		/// </summary>
		public void groupby_action_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool)
		{
			var stateButtonTool = tool as Infragistics.Win.UltraWinToolbars.StateButtonTool;
			_GroupBoxEnabled = stateButtonTool.Checked;
			UGDocs.DisplayLayout.GroupByBox.Hidden = !_GroupBoxEnabled;
			var statusButton = Client.Globals.MainWindow.GetMenuItemByName("showpdlinked") as StateButtonTool;

			if (statusButton != null)
				statusButton.Checked = false;

			if (!_GroupBoxEnabled)
			{
				UltraGridBand band = UGDocs.DisplayLayout.Bands[0];
				while (band.SortedColumns.Count > 0)
					band.SortedColumns[0].SortIndicator = SortIndicator.None;
			}
			if (_GroupBoxEnabled)
			{
				SetSummaries();
				if (statusButton != null)
					statusButton.SharedProps.Enabled = false;
			}
			else
			{
				if (statusButton != null)
					statusButton.SharedProps.Enabled = true;
			}
		}

		/// <summary>
		/// Opens the automatic processing dialog modally and disposes it when it closes.
		/// </summary>
		public void auto_proc_rst_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool)
		{
			using(EvreTix.RTFDoc.FormAutoProcRst frm = new EvreTix.RTFDoc.FormAutoProcRst())
				frm.ShowDialog();
		}

		/// <summary>
		/// Обробник події "Ексел"
		/// </summary>
		/// <param name="tool"></param>
		private void exportExcel_Execute(ToolBase tool)
		{
			ExportGridToExel();
		}

		/// <summary>
		/// Обробник події "push_button" - оновити реєстр.
		/// </summary>
		/// <param name="tool"></param>
		public void refresh_Execute(ToolBase tool)
		{
			ShowDocs();
		}
		#endregion custom_actions

		#region grid_events

		protected override void UGDocs_InitializeLayout(object sender, InitializeLayoutEventArgs e)
		{
		}

		protected override void UGDocs_InitializeRow(object sender, InitializeRowEventArgs e)
		{
		}
		#endregion grid_events

		private IDFDocParams DFDocParams
		{
			get
			{
				return MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IDFDocParams)) as IDFDocParams;
			}
		}

		/// <summary>
		/// Відкриває вкладку реєстру.
		/// </summary>
		public static void Run()
		{
			// Opens the tab, or brings back the existing one. A demo run, or a firm whose licence
			// does not allow the module, gets a warning and nothing opens. Otherwise an existing
			// instance in the main window is reused or a new one is linked. RefreshRst(false) then
			// runs synchronously through Invoke while a wait window is shown, and the finally
			// block hides it.
			IProtect protect = MELVILIAEnvironment.GetObject<IProtect>();
			if (Client.Globals.DemoMode || !protect.CanRunModule(Client.Globals.CurrentFirm, SubSystems.CheckRST))
			{
				MsgBox.Show(LicenseMessage.GetWarnMessage(), MessageBoxButtons.OK, MessageBoxIcon.Stop);
				return;
			}

			UCTaxBasedOnCheckRst rst = null;
			foreach (UserControl uc in Client.Globals.MainWindow.TabUserControls)
			{
				rst = uc as UCTaxBasedOnCheckRst;
				if (rst != null)
					break;
			}
			if (rst == null)
			{
				rst = new UCTaxBasedOnCheckRst();
				Client.Globals.MainWindow.LinkControl(rst);
			}

			object waitObj = Client.Globals.MainWindow.ShowWait("Зачекайте...");
			try
			{
				Client.Globals.MainWindow.ActivateControl(rst);
				Client.Globals.MainWindow.ApplySubSysSubColor(SubSystems.Informator, rst);
				Application.DoEvents();
				rst.Invoke(new InvokeDelegate(rst.RefreshRst), new object[] { false });
				Application.DoEvents();
			}
			finally
			{
				Client.Globals.MainWindow.HideWait(waitObj);
			}
		}

		/// <summary>
		/// Releases the current properties document (card code 0 only disposes and clears it),
		/// saves the parameter and grid settings, and sets _RstClosed. LoadSummaryThread checks
		/// that flag, so a late summary result does not touch the closed grid. Closing is never
		/// refused.
		/// </summary>
		public override bool CloseQuery()
		{
			SetCurPropsDoc(0, false);
			ParamsControl.SaveSettings();
			SaveSettings(true);
			_RstClosed = true;
			return true;
		}

		/// <summary>
		/// Fixed caption; the setter ignores any value.
		/// </summary>
		public override string Caption
		{
			get { return "Створення податкових накладних на основі чеків"; }
			set { }
		}

		/// <summary>
		/// The main menu update is wrapped in Begin/EndMainUpdate, with the end in finally. Edit,
		/// copy and save items are disabled for this register, and "editCheck" is enabled only when
		/// exactly one row is selected.
		/// </summary>
		public override void UpdateMenu()
		{
			Client.Globals.MainWindow.BeginMainUpdate();
			try
			{
				base.UpdateMenu();
				UpdateMenuItemsState(true, true, "show_grid_controller");
				UpdateMenuItemsState(false, false, "add", "del", "edit", "copy", "save", "add_rec", "del_rec", "edit_rec", "move", "find", "saveall", "exportAll", "showpdlinked");
				object[] rows = GridController.GetSelectedRows(UGDocs, false);
				bool singleSelected = rows != null && rows.Length == 1;
				UpdateMenuItemsState(singleSelected, true, "editCheck");
				GridController.SetActiveFilterOperation(!_GridFilterEnabled, _GridFilterEnabled);
			}
			finally
			{
				Client.Globals.MainWindow.EndMainUpdate();
			}
		}

		/// <summary>
		/// Recomputes the link-creation menu items. All of them are disabled first, then selected
		/// rows are examined once per distinct CHARCODE; rows with SENDSTT equal to 53 or with a
		/// null CHARCODE are not considered. Column ordinals are read from the first row that
		/// counts. For example, three rows where two share a CHARCODE are evaluated twice.
		/// "degroupdocs" needs at least one selected row and "groupdocs" at least two.
		/// </summary>
		private void RefreshLinkButtonState(List<ZvitData.V2.DFDocsDS.GALSARIXRow> selectedRows, bool showParentButton)
		{
			UpdateMenuItemsState(false, false, "addactatinvoice", "addvnoninvoice", "addnaklonact", "addnaklonvn", "addActDif", "groupdocs", "addvnnnoninvoice", "addactnnoninvoice", "addnnoninvoice", "degroupdocs");
			if (!IsUserAccessible(SettingsType.ArchivingDocuments))
				UpdateMenuItemsState(false, false, "archiveDocs", "archiveAllDocs");

			bool canCreateLinked = SubSystemAccess.IsAccess(SubSystems.PrimaryGalsaRix, SettingsType.CreateLinkedDocuments, false);
			bool userCanCreate = IsUserAccessible(SettingsType.CreateLinkedDocuments);
			bool canAddNakl = userCanCreate && _CanAddNakl;
			UpdateMenuItemsState(canCreateLinked | userCanCreate, canCreateLinked | userCanCreate, "addpruserset");

			if (selectedRows == null)
				return;

			Dictionary<string, bool> charCodes = new Dictionary<string, bool>();
			int charCodeOrd = -1;
			int docTypeOrd = -1;
			foreach (ZvitData.V2.DFDocsDS.GALSARIXRow row in selectedRows)
			{
				if (row.SENDSTT == 53)
					continue;
				if (charCodeOrd < 0)
				{
					charCodeOrd = row.Table.Columns["CHARCODE"].Ordinal;
					docTypeOrd = row.Table.Columns["SDOCTYPE"].Ordinal;
				}
				if (row[charCodeOrd] == DBNull.Value)
					continue;
				string charCode = row[charCodeOrd].ToString();
				if (charCodes.ContainsKey(charCode))
					continue;
				charCodes.Add(charCode, true);

				if (!row.IsNull(docTypeOrd))
				{
					switch (Convert.ToInt16(row[docTypeOrd]))
					{
						case (short)SDoc.NakLSX:
							UpdateMenuItemsState(canAddNakl, canAddNakl, "addnaklonact");
							showParentButton = true;
							break;
						case (short)SDoc.NNakLSV:
							if (Client.Globals.InteropMode != PrgInteropMode.CloudApp)
							{
								UpdateMenuItemsState(canCreateLinked, canCreateLinked, "addActDif");
								UpdateMenuItemsState(canAddNakl, canAddNakl, "addnaklonvn");
								showParentButton = true;
							}
							break;
					}
				}

				if (row.SDOCTYPE == (short)SDoc.NakLSVK)
				{
					UpdateMenuItemsState(canCreateLinked, canCreateLinked, "addvnoninvoice", "addactatinvoice");
					UpdateMenuItemsState(canAddNakl, canAddNakl, "addnnoninvoice");
					UpdateMenuItemsState(canAddNakl & canCreateLinked, canAddNakl & canCreateLinked, "addvnnnoninvoice", "addactnnoninvoice");
					showParentButton = true;
				}
			}

			if (selectedRows.Count > 0)
			{
				UpdateMenuItemsState(true, true, "degroupdocs");
				if (selectedRows.Count > 1)
					UpdateMenuItemsState(true, true, "groupdocs");
			}

			if (Client.Globals.InteropMode != PrgInteropMode.CloudApp)
			{
				bool canAddPrimary = userCanCreate && (_CanAddNakl || _CanAdd2Forms);
				UpdateMenuItemsState(canAddPrimary, canAddPrimary, "addprimarydoc");
				UpdateMenuItemsState(canCreateLinked | canAddPrimary, canCreateLinked | canAddPrimary, "createlinkeddocs");
			}
		}

		private static void sbt_ToolClick(object sender, ToolClickEventArgs e)
		{
			EvreTix.FormCompanyParams.RunWithCommonsTabOpen(Client.Globals.MainWindow);
		}

#region Filters
		/// <summary>
		/// Typed row behind the binding source's current item, or null when there is no current row
		/// or it is of another type.
		/// </summary>
		public ZvitData.V2.DFDocsDS.GALSARIXRow CurRow
		{
			get
			{
				BindingSource bs = this.BSDocs as BindingSource;

				if (bs != null)
				{
					DataRowView drv = bs.Current as DataRowView;

					if (drv != null)
						return drv.Row as ZvitData.V2.DFDocsDS.GALSARIXRow;
				}

				return null;
			}


		}
		/// <summary>
		/// Доступні в реєстрі налаштування.
		/// </summary>
		public override SubSystemSettingsCollection AccessSettings
		{
			// Role settings cached per firm. While the cache is set and the shared _IdOrg equals
			// the current firm, the cached value is returned. Otherwise the Informator subsystem
			// settings are fetched again and the permission flags recomputed. Administrators
			// always get both add flags. Other users get a flag when the status of the relevant
			// form is not RestrictedNeWrite; the form code is chosen by whether the current firm
			// is a legal entity.
			get
			{
				if (_AccessSettings != null && _IdOrg == Client.Globals.CurrentFirm) return _AccessSettings;
				_AccessSettings = MELVILIAEnvironment.GetObject<ZvitInterface.Adm.IManageRoles>().GetSubSystemSettings(
					new Dictionary<SubSystemSettingsProperty, object>
					{
						[SubSystemSettingsProperty.IdUser] = Client.Globals.UserID,
						[SubSystemSettingsProperty.IdOrg] = Client.Globals.CurrentFirm,
						[SubSystemSettingsProperty.IdSubSystem] = (long)SubSystems.Informator
					});
				IRTFs rd = MELVILIAEnvironment.GetObject<IRTFs>();
				_CanAddNakl = ObjHelper.GetUser.CheckUserAdministrator(Client.Globals.UserID) || (rd.GetRTFDocumentStatus(_InitUser, Client.Globals.IsCurrFirmJur ? "J12010" : "F12010", Client.Globals.CurrentFirm) != RDRestrictionKind.RestrictedNeWrite);
				_CanAdd2Forms = ObjHelper.GetUser.CheckUserAdministrator(Client.Globals.UserID) || (rd.GetRTFDocumentStatus(_InitUser, Client.Globals.IsCurrFirmJur ? "J12012" : "F12012", Client.Globals.CurrentFirm) != RDRestrictionKind.RestrictedNeWrite);
				_PartnerNotifLetterReadOnly = rd.CheckIsTemplateReadOnly(this._InitUser, "CltMail", NaklOpt.NaklOptMain);
				_IdOrg = Client.Globals.CurrentFirm;
				return _AccessSettings;
			}
			set { _AccessSettings = value; }

		}
		#endregion Filters

#region RST_load

		/// <summary>
		/// Columns listed in HiddenByDefaultColumns start hidden. Tax code and department columns
		/// are locked off without the hardware key or in CloudApp mode, and CHECKCONTR is locked
		/// off in CloudApp mode. For example, "EDRPOU" in CloudApp mode is both hidden by default
		/// and locked.
		/// </summary>
		protected override void CheckFieldProps(string name, out bool disabledByDefault, out bool disabledPermanently)
		{
			disabledByDefault = Array.IndexOf(HiddenByDefaultColumns, name) >= 0;
			disabledPermanently =
				((!Client.Globals.MainWindow.HWKeyPresent) || Client.Globals.InteropMode == PrgInteropMode.CloudApp) &&
				(name == "EDRPOU" || name == "DEPT" || name == "DEPTNAME");
			if (name == CHECKCONTR && Client.Globals.InteropMode == PrgInteropMode.CloudApp) disabledPermanently = true;
		}

		/// <summary>
		/// Loads the per-user view. _LockRefresh is raised so the month and year combo handlers
		/// skip refreshing while values are restored. The decrement sits after the catch, so it
		/// still runs when loading fails. The config named for firm and user is used if it exists;
		/// otherwise the shared config named after the class is read.
		/// </summary>
		protected override void LoadSettings()
		{
			_LockRefresh++;

			try
			{
				_GridController.LoadView(false, false);

				HideColGroups();

				string cf = this.GetType().Name, cn;

				if (!UserConfig.IsConfigExists(cn = cf + Client.Globals.CurrentFirm.ToString() + "@" + _InitUser.ToString()))
					cn = cf;

				Dictionary<string, string> cfg = UserConfig.GetConfig(cn);
				string value;
				UserConfig.GetParam(cfg, SETK_FILTER_OPER_PTN_SAVED, out value);
				if (value != null && value.ToLower() == "true")
					_PartnerOperFilterSaved = true;

				// A saved grid filter that was enabled is reapplied: the filter is turned on and
				// the filter-changed processing runs once.
				_FilterString = Utils.GetFilterConfigString(cfg);
				if (Utils.CheckFilterEnabled(cfg))
				{
					this.filter_on_Execute(null);
					_GridFilterEnabled = true;
					ProcFilterChanged(null, true);
				}
				// An empty value hides the TYPENAME column. SaveSettings always writes a non-empty
				// marker, so after the first save the user's own column state is kept.
				UserConfig.GetParam(cfg, SETK_TYPE_HIDDEN, out value);
				if (string.IsNullOrEmpty(value))
				{
					UGDocs.DisplayLayout.Bands[0].Columns["TYPENAME"].Hidden = true;
				}

				// Hide-empty, show-linked and show-RVS all default to true when their setting is
				// empty. The selected-sums flag is read but always set to false.
				UserConfig.GetParam(cfg, SETK_HIDE_EMPTY_COLUMNS, out value);
				if (string.IsNullOrEmpty(value))
					_HideEmptyColumns = true;
				else
				{
					_HideEmptyColumns = Convert.ToBoolean(value);
				}

				UserConfig.GetParam(cfg, SETK_LINKED_SHOW_ALWAYS, out value);
				if (string.IsNullOrEmpty(value))
					_ShowLinkedDocsAlways = true;
				else
				{
					_ShowLinkedDocsAlways = Convert.ToBoolean(value);
				}

				UserConfig.GetParam(cfg, SETK_RVS_SHOW_ALWAYS, out value);
				if (string.IsNullOrEmpty(value))
					_ShowRVSDocsAlways = true;
				else
				{
					_ShowRVSDocsAlways = Convert.ToBoolean(value);
				}

				UserConfig.GetParam(cfg, SETK_RVS_SHOW_SELSUMS, out value);
				_ShowRVSDocsSelSums = false;

				_GridController.CreateDTController(false);

				UserConfig.GetParam(cfg, SETK_INFO_MSG_IN_PROTO, out value);

				var button1 = Client.Globals.MainWindow.GetStateButtonToolByName("info_in_check_proto");
				if (button1 != null)
					button1.Checked = value == "true";

			}
			catch
			{ }

			_LockRefresh--;
		}

		/// <summary>
		/// Always saves to the config named for firm and user, even when LoadSettings read the
		/// class-wide fallback. Column visibility from the column controller is handed to the grid
		/// controller through OuterHiddenSettings for the duration of SaveView and cleared
		/// afterwards. Any exception is swallowed.
		/// </summary>
		protected override void SaveSettings(bool isSaveView = true)
		{
			try
			{
				string cf = this.GetType().Name;

				string cn = cf + Client.Globals.CurrentFirm.ToString() + "@" + _InitUser.ToString();

				Dictionary<string, string> cfg = UserConfig.GetConfig(cn);

				Utils.SetFilterEnabled(cfg, _GridFilterEnabled);
				Utils.SetFilterConfigString(cfg, _FilterString);
				try
				{
					foreach (UltraGridGroup grp in UGDocs.DisplayLayout.Bands[0].Groups)
					{
						if (grp.Header.Caption == DEPT_GRP_CAPTION)
						{
							int group_position = grp.Header.VisiblePosition;
							break;
						}
					}
					if (_PartnerOperFilterSaved)
						UserConfig.SetParam(cfg, SETK_FILTER_OPER_PTN_SAVED, "true");
				}
				catch
				{ }
				// Any non-empty value stops LoadSettings from forcing TYPENAME hidden.
				UserConfig.SetParam(cfg, SETK_TYPE_HIDDEN, "?");
				UserConfig.SetParam(cfg, SETK_HIDE_EMPTY_COLUMNS, HideEmptyColumns);
				UserConfig.SetParam(cfg, SETK_LINKED_SHOW_ALWAYS, _ShowLinkedDocsAlways);
				UserConfig.SetParam(cfg, SETK_RVS_SHOW_ALWAYS, _ShowRVSDocsAlways);
				UserConfig.SetParam(cfg, SETK_RVS_SHOW_SELSUMS, _ShowRVSDocsSelSums);

				var button = Client.Globals.MainWindow.GetStateButtonToolByName("info_in_check_proto");
				if (button != null)
					UserConfig.SetParam(cfg, SETK_INFO_MSG_IN_PROTO, button.Checked.ToString().ToLower());

				UserConfig.SaveConfig(cn, cfg);

				_GridController.OuterHiddenSettings = new Dictionary<string, bool>();
				foreach (UltraGridColumn col in UGDocs.DisplayLayout.Bands[0].Columns)
				{
					_GridController.OuterHiddenSettings.Add(col.Key, !_GridController.CheckDTControllerVisState(col.Key));
				}
				if (isSaveView)
					_GridController.SaveView();
				_GridController.OuterHiddenSettings = null;
			}
			catch
			{ }
		}

		protected override bool IsUserAccessible(SettingsType st)
		{
			return SubSystemAccess.IsAccess(SubSystems.Informator, st, false);
		}

		public string CustomCaption
		{
			get { return Caption; }
			set { }
		}

		/// <summary>
		/// Runs after documents are shown. The creation date and last-operation columns are sized
		/// to the visible rows. Every column the controller marks visible is then unhidden, except
		/// INTRASHDATE when trash is not selected. Empty columns are hidden next, and in CloudApp
		/// mode four columns are hidden outright.
		/// </summary>
		protected override void PerformActionsAfterShowDocs()
		{
			UltraGridBand band = UGDocs.DisplayLayout.Bands[0];
			if (band.Columns.IndexOf("CRTDATE") >= 0)
				band.Columns["CRTDATE"].PerformAutoResize(PerformAutoSizeType.VisibleRows);
			if (band.Columns.IndexOf("LASTOPER") >= 0)
				band.Columns["LASTOPER"].PerformAutoResize(PerformAutoSizeType.VisibleRows);

			List<string> visColKeys = new List<string>();
			try
			{
				UGDocs.BeginUpdate();
				foreach (UltraGridColumn col in band.Columns)
				{
					bool visible = _GridController.CheckDTControllerVisState(col.Key);
					if (col.Key == "INTRASHDATE" && !ParamsControl.IsIntrashSelected)
						continue;
					if (visible)
						visColKeys.Add(col.Key);
				}
				foreach (string key in visColKeys)
				{
					band.Columns[key].Hidden = false;
				}
			}
			finally
			{
				UGDocs.EndUpdate();
			}

			DoHideEmptyColumns(band, visColKeys);

			if (Client.Globals.InteropMode == PrgInteropMode.CloudApp)
			{
				if (band.Columns.IndexOf(HASLINKED_DISP) >= 0)
					band.Columns[HASLINKED_DISP].Hidden = true;
				if (band.Columns.IndexOf(CHECKCONTR) >= 0)
					band.Columns[CHECKCONTR].Hidden = true;
				if (band.Columns.IndexOf("CHECKCONTRDISP") >= 0)
					band.Columns["CHECKCONTRDISP"].Hidden = true;
				if (band.Columns.IndexOf(CHECKRVS) >= 0)
					band.Columns[CHECKRVS].Hidden = true;
			}
		}

		/// <summary>
		/// Query parameters for this register type, using the resolved current firm and the current
		/// user.
		/// </summary>
		protected override DFDocSeekRstParams InitRstQryParams()
		{
			return new DFDocSeekRstParams
			{
				RstType = GalsaRixTypes.TaxBasedOnCheck,
				IdOrg = Client.Globals.CurrentFirmResolved,
				IdUser = Client.Globals.UserID
			};
		}

		/// <summary>
		/// Fetches the register rows with summaries requested. The returned parameters replace the
		/// request's, and the data set goes to the load parameters. Summaries are cleared so the
		/// custom summary shows "-" until LoadSummaryThread brings the totals. Any failure is shown
		/// as a message.
		/// </summary>
		protected override void LoadDocThread(object p)
		{
			LoadThParams lp = p as LoadThParams;
			try
			{
				IDFDocsV2 api = MELVILIAEnvironment.GetObject<IDFDocsV2>();
				lp.SeekRstParams.RetSummaries = true;

                var result = api.GetMinGalsaRix(ref lp.SeekRstParams);
                lp.SeekRstParams = result.Item2;
                lp.GalsaRixCommon = result.Item1.DS;
				_SummaryCalc.Summaries.Clear();
			}
			catch (Exception ex)
			{
				MsgBox.Show(ex.Message);
			}
		}

		/// <summary>
		/// Fetches the server totals separately. While waitThread is Running or in WaitSleepJoin
		/// the result is discarded. Otherwise the totals are stored, and unless the tab is closed
		/// every band summary is refreshed on the UI thread through BeginInvoke.
		/// </summary>
		protected override void LoadSummaryThread(object p)
		{
			LoadThParams lp = p as LoadThParams;
			try
			{
				IDFDocsV2 api = MELVILIAEnvironment.GetObject<IDFDocsV2>();
				lp.SeekRstParams.RetSummaries = true;
				lp.SeekRstParams = api.GetGalsaRix3(lp.SeekRstParams).Item2;
				if (waitThread != null && (waitThread.ThreadState == System.Threading.ThreadState.WaitSleepJoin || waitThread.ThreadState == System.Threading.ThreadState.Running))
					return;
				_SummaryCalc.Summaries = lp.SeekRstParams.Summaries;
				if (!_RstClosed) UGDocs.BeginInvoke((MethodInvoker)(() =>
				{
					foreach (SummarySettings summ in UGDocs.DisplayLayout.Bands[0].Summaries)
					{
						summ.Refresh();
					}
				}));
			}
			catch (Exception ex)
			{
				MsgBox.Show(ex.Message);
			}
		}

		/// <summary>
		/// Shapes the grid after a load. Column captions follow the selected route, sort comparers
		/// are set for the number, linked and image columns, and then summaries, column groups, the
		/// menu and the BeforeRefreshRst hook run in that order.
		/// </summary>
		protected override void SetupGridView(DFDocSeekRstParams sp)
		{

			UltraGridBand band = UGDocs.DisplayLayout.Bands[0];
			UltraGridColumn colRoute = band.Columns.IndexOf("ROUTE") >= 0 ? band.Columns["ROUTE"] : null;
			UltraGridColumn colCrtDate = band.Columns.IndexOf("CRTDATE") >= 0 ? band.Columns["CRTDATE"] : null;
			UltraGridColumn colSndName = band.Columns.IndexOf("SNDNAME") >= 0 ? band.Columns["SNDNAME"] : null;

			if (band.Columns.IndexOf("INTRASHDATE") >= 0)
			{
				band.Columns["INTRASHDATE"].Hidden = !ParamsControl.IsIntrashSelected || !_GridController.CheckDTControllerVisState("INTRASHDATE");
			}

			if (band.Columns.IndexOf("DOCNUM") >= 0)
			{
				band.Columns["DOCNUM"].SortComparer = new EvreTix.RTFDoc.NumFieldComparer();
			}

			RTFDocRoute route = FilterRouteSelected();
			if (colRoute != null)
				colRoute.Hidden = ((route != RTFDocRoute.All) || !_GridController.CheckDTControllerVisState("ROUTENAME"));

			// With all routes shown, the date and party columns get combined captions; otherwise
			// they get the incoming or outgoing caption.
			if (route == RTFDocRoute.All)
			{
				if (colCrtDate != null)
					colCrtDate.Header.Caption = "Створено/Отримано";
				if (colSndName != null)
					colSndName.Header.Caption = "Відправник/Отримувач";
			}
			else if (route == RTFDocRoute.Incomin)
			{
				if (colCrtDate != null)
					colCrtDate.Header.Caption = "Отримано";
				if (colSndName != null)
					colSndName.Header.Caption = "Отримувач";
			}
			else
			{
				if (colCrtDate != null)
					colCrtDate.Header.Caption = "Створено";
				if (colSndName != null)
					colSndName.Header.Caption = "Відправник";
			}

			if (band.Columns.IndexOf(HASLINKED_DISP) >= 0)
			{
				band.Columns[HASLINKED_DISP].SortComparer = new LinkedDocsSortComparer();
				band.Columns[HASLINKED_DISP].GroupByEvaluator = new LinkedDocGroupEvaluator();
			}

			if (band.Columns.IndexOf(DOCDPAACC) >= 0)
			{
				band.Columns[DOCDPAACC].SortComparer = new GrdImgSortComparer();
			}

			if (band.Columns.IndexOf(HASGOVQRY) >= 0)
			{
				band.Columns[HASGOVQRY].SortComparer = new GrdImgSortComparer();
			}

			if (band.Columns.IndexOf(ISARCHIVE) >= 0)
			{
				band.Columns[ISARCHIVE].SortComparer = new GrdImgSortComparer();
			}
			if (band.Columns.IndexOf(CHECKRVS) >= 0)
			{
				band.Columns[CHECKRVS].SortComparer = new GrdImgSortComparer();
			}

			SetSummaries();

			HideColGroups();
			UpdateMenu();

			BeforeRefreshRst();
		}

		/// <summary>
		/// Hides each visible column that has no meaningful value in any data row; rows that are
		/// not data rows, such as group-by rows, are skipped. Columns that carry an active filter
		/// condition while the filter row is shown are marked as kept from the start, so a filter
		/// never hides its own column. Once a column is seen to hold a value it is not checked
		/// again. For example, a column that is empty in every row ends hidden, while one value in
		/// any row keeps it shown.
		/// </summary>
		protected override void DoHideEmptyColumns(UltraGridBand band, List<string> visColKeys)
		{
			if (!HideEmptyColumns) return;
			UltraGridColumn[] cols = null;
			string[] keys = null;
			bool[] isEmptyHiden = null;
			UltraGridColumn colGrpId = band.Columns.IndexOf(GRPID) >= 0 ? band.Columns[GRPID] : null;
			UltraGridColumn colLinkedDisp = band.Columns.IndexOf(HASLINKED_DISP) >= 0 ? band.Columns[HASLINKED_DISP] : null;
			UltraGridColumn colDelay = band.Columns.IndexOf(DELAY_REGDATE) >= 0 ? band.Columns[DELAY_REGDATE] : null;
			UltraGridColumn colGovDoc = band.Columns.IndexOf(HASGOVQRY) >= 0 ? band.Columns[HASGOVQRY] : null;
			UltraGridColumn colIsArchive = band.Columns.IndexOf(ISARCHIVE) >= 0 ? band.Columns[ISARCHIVE] : null;
			UltraGridColumn colCheckRvs = band.Columns.IndexOf(CHECKRVS) >= 0 ? band.Columns[CHECKRVS] : null;

			foreach (UltraGridRow row in UGDocs.Rows)
			{
				if (row.IsDataRow)
				{
					ZvitData.V2.DFDocsDS.GALSARIXRow dr = ((DataRowView)row.ListObject).Row as ZvitData.V2.DFDocsDS.GALSARIXRow;
					if (cols == null)
					{
						List<UltraGridColumn> colLst = new List<UltraGridColumn>();
						List<string> strLst = new List<string>();
						foreach (string k in visColKeys)
						{
							colLst.Add(band.Columns[k]);
							strLst.Add(k);
						}
						cols = colLst.ToArray();
						keys = strLst.ToArray();

						isEmptyHiden = new bool[cols.Length];

						if (UGDocs.Rows.FilterRow != null && !UGDocs.Rows.FilterRow.Hidden)
							foreach (ColumnFilter cf in band.ColumnFilters)
							{
								if (cf.FilterConditions.Count > 0 && Array.IndexOf(cols, cf.Column) >= 0)
								{
									isEmptyHiden[Array.IndexOf(cols, cf.Column)] = true;
								}
							}
					}
					for (int i = 0; i < cols.Length; i++)
					{
						if (!isEmptyHiden[i])
						{
							UltraGridColumn col = cols[i];
							object val = row.GetCellValue(col);
							string s = val as string;
							// An empty string counts as no value, the same as null.
							if (s != null && string.IsNullOrEmpty(s))
								val = null;
							// Some columns count as empty for specific values: ISARCHIVE equal to
							// 0, HASLINKED_DISP when the row's GRPID is DBNull, HASGOVQRY equal to
							// 0 or without a typed row, DELAY_REGDATE below 0, and CHECKRVS below
							// 1. In the second test && binds tighter than ||, so it reads as two
							// separate column checks.
							if (col == colIsArchive && Convert.ToInt32(row.GetCellValue(colIsArchive)) == 0)
								val = null;
							else if (col == colLinkedDisp && row.GetCellValue(colGrpId) == DBNull.Value ||
									 col == colGovDoc && (dr == null || (!dr.IsHASGOVQRYNull() && dr.HASGOVQRY == 0)))
								val = null;
							else if (col == colDelay && val != DBNull.Value && Convert.ToInt32(row.GetCellValue(colDelay)) < 0)
								val = null;
							else if (col == colCheckRvs && val != DBNull.Value && Convert.ToInt32(row.GetCellValue(colCheckRvs)) < 1)
								val = null;

							// In CloudApp mode the linked column never counts as filled.
							if (Client.Globals.InteropMode == PrgInteropMode.CloudApp && col == colLinkedDisp)
								val = null;
							isEmptyHiden[i] = val != DBNull.Value && val != null;
						}
					}
				}
			}
			if (cols != null)
				for (int i = 0; i < keys.Length; i++)
				{
					cols[i].Hidden = !isEmptyHiden[i];
				}
		}
		#endregion RST_load

		#region props_retrieving
		protected override void SetCurPropsDoc(long cardCode)
		{
			SetCurPropsDoc(cardCode, false);
		}

		/// <summary>
		/// Releases the previous properties document, disposing its template only when it owns it.
		/// A card code of 0 or less only clears it. An archived document is opened from the
		/// archive. A normal open that fails shows a message asking to refresh the register and
		/// logs the exception. Errors from the archive path are swallowed by the outer catch.
		/// </summary>
		protected override void SetCurPropsDoc(long cardCode, bool isArchived)
		{
			var docProvider = MELVILIAEnvironment.GetObject<IReps>();

			if (_CurPropsDoc != null)
			{
				if (_CurPropsDoc.FTmpl != null)
					if (_CurPropsDoc.TemplateOwner)
						_CurPropsDoc.FTmpl.Dispose();
				_CurPropsDoc = null;
			}
			if (cardCode <= 0) return;
			try
			{

				if (isArchived)
				{
					_CurPropsDoc = docProvider.OpenDocumentForPropFromArchive(cardCode);
				}
				else
				{
					try
					{
						_CurPropsDoc = docProvider.OpenDocumentForProp(cardCode);
					}
					catch (Exception ex)
					{
						MsgBox.Show("Будь ласка, оновіть реєстр для можливості перегляду документа", MessageBoxButtons.OK,
							MessageBoxIcon.Information);
						Logger.LogException(ex);
					}
				}
			}
			catch { }
		}

		/// <summary>
		/// Заповнюємо можливі дії для накладної.
		/// </summary>
		/// <param name="route">Шлях документу.</param>
		/// <param name="sender">Відправник документу.</param>
		/// <returns></returns>
		protected override bool PreparePossibleActions(ZvitInterface.RTFDoc.RTFDocRoute route, ZvitInterface.MailAddrType sender)
		{
			// Builds the action list for the properties panel. "Create invoice by check" is always
			// offered. "Open invoice by check" is added only when the current document has a
			// non-zero IDPARENT. The "absent" list is passed empty and the method returns true.
			string daAbsent = string.Empty;
			string daPresent = string.Empty;

			System.Text.StringBuilder sb = new System.Text.StringBuilder();

			sb.Append(ZvitInterface.Doc.DocEditAction.DOT);
			sb.Append(ZvitInterface.Doc.DocEditAction.CreateNaklByCheck);
			sb.Append(ZvitInterface.Doc.DocEditAction.BR);

			if (_CurPropsDoc != null)
			{
				if (!_CurPropsDoc.FCardData.IsIDPARENTNull() && _CurPropsDoc.FCardData.IDPARENT != 0)
				{
					sb.Append(ZvitInterface.Doc.DocEditAction.DOT);
					sb.Append(ZvitInterface.Doc.DocEditAction.OpenNaklByCheck);
					sb.Append(ZvitInterface.Doc.DocEditAction.BR);
				}
			}

			daPresent = sb.ToString();

			_PropsTabViewer.SetActionContent(daAbsent, daPresent);
			return true;
		}

		/// <summary>
		/// Shows the subordinate documents of a card in a custom "rvsdocs" tab. The tab and its
		/// UCLinkedDocs grid are created on first use, and the grid is re-created if the tab has no
		/// control. The tab is visible only when the fetch returns rows, and it is brought to front
		/// only when _ShowRVSDocsAlways is set.
		/// </summary>
		protected override void CheckShowRVS(long cardCode)
		{
			UltraTab tab = _PropsTabViewer.FindCustomTab("rvsdocs");
			EvreTix.RTFDoc.UCLinkedDocs grd;

			if (tab == null)
			{
				tab = _PropsTabViewer.CreateCustomTab("rvsdocs", "Підпорядковані документи");
				grd = new EvreTix.RTFDoc.UCLinkedDocs();
				grd.Dock = DockStyle.Fill;
				tab.TabPage.Controls.Add(grd);
			}
			else
				if (tab.TabPage.Controls.Count == 0)
			{
				grd = new EvreTix.RTFDoc.UCLinkedDocs();
				grd.Dock = DockStyle.Fill;
				tab.TabPage.Controls.Add(grd);
			}
			else
			{
				grd = tab.TabPage.Controls[0] as EvreTix.RTFDoc.UCLinkedDocs;
			}

            ZvitData.RTFDocDS.RDLINKSRSTDataTable rstData = ObjHelper.GetNakl.GetRvsDocsRst(cardCode, Client.Globals.CurrentFirmResolved);

			if (rstData != null && rstData.Count > 0)
			{
				grd.SetLinkedGalsaRix(rstData);
				tab.Visible = true;
				if (_ShowRVSDocsAlways)
					_PropsTabViewer.ShowCustomTab("rvsdocs");
			}
			else
			{
				tab.Visible = false;
			}
		}

		/// <summary>
		/// Reports only the card code, from the current row's CODE. The other outputs keep their
		/// defaults: not a card, no char code, route All, not archived, internal sender,
		/// organisation 0. It returns false when there is no current row.
		/// </summary>
		protected override bool GetCurDocRecInfo(out bool isCard, out long cardCode, out string charCode, out ZvitInterface.RTFDoc.RTFDocRoute route, out bool isArchive, out ZvitInterface.MailAddrType sender, out long idOrg)
		{
			isCard = false;
			cardCode = 0;
			charCode = null;
			route = ZvitInterface.RTFDoc.RTFDocRoute.All;
			isArchive = false;
			sender = MailAddrType.Internal;
			idOrg = 0;
			DataRowView drv = bsDocs.Current as DataRowView;
			if (drv != null)
			{
				DataRow rw = drv.Row;
				if (rw != null)
				{
					cardCode = Convert.ToInt64(rw["CODE"]);
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Remembers the card code and opens the document for viewing in this register's subsystem.
		/// </summary>
		protected override IUCDocEdit OpenDocView(long CardCode, bool isNakl, bool isNew, string charCode, ZvitInterface.RTFDoc.RTFDocRoute route, long idOrg)
		{
            _PrevOpenedCardCode = CardCode;
			return EvreTix.Doc.DocManager.OpenDocView(MELVILIAEnvironment.GetObject<ZvitInterface.IReps>().OpenDocument(CardCode, false), GetSubSystem());
		}

		/// <summary>
		/// Opens an archived document after checking the archive-view right for its route. An
		/// archive status of 2 means the external archive file is disconnected, and a warning with
		/// its path is shown. -1 means no archive file is attached. In both cases nothing opens.
		/// </summary>
		private void OpenDocViewFromArchive(long CardCode, bool isNakl, string charCode, RTFDocRoute route, bool activateControl)
		{
            if ((((route == RTFDocRoute.Incomin) && !IsUserAccessible(SettingsType.ViewIncominDocsFromArchive)) ||
                ((route == RTFDocRoute.Outgoing) && !IsUserAccessible(SettingsType.ViewInternalDocsFromArchive))))
			{
                MsgBox.Show(EvreTix.Properties.Resources.OperationAccessError, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
			}

            _PrevOpenedCardCode = CardCode;
			int status = -1;
			string naklOutIdPath = string.Empty;
			ZvitInterface.ObjHelper.GetRDHistory.GetArchiveStatusAndPathByCode(CardCode, ref naklOutIdPath, ref status);
            if (status == 2)
            {
                MsgBox.Show(string.Format("Звіт збережено у зовнішній архів {0}." + Environment.NewLine +
                    "Файл архіву відключено. Для перегляду звіту підключіть файл архіву.", naklOutIdPath),
                    "Попередження", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
			}
			else if (status == -1)
			{
				MsgBox.Show("Увага! Відсутній підключений файл архіву з первинними документами. Додайте файл архіву за вказаний період в меню \"Адміністрування - Архівування документів\"",
					"Попередження", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}

			EvreTix.RTFDoc.PDRstUtils.OpenDocViewFromArchive(CardCode, RTFDocPart.Main, isNakl, charCode, activateControl);
		}

		protected override EvreTix.RTFDoc.PDRstUtils.DocInfo GetCurDocInfo()
		{
			if (bsDocs.Current == null) return null;
			return GetDocInfo(((DataRowView)bsDocs.Current).Row as ZvitData.V2.DFDocsDS.GALSARIXRow);
		}

		private EvreTix.RTFDoc.PDRstUtils.DocInfo GetDocInfo(ZvitData.V2.DFDocsDS.GALSARIXRow rw)
		{
			return EvreTix.RTFDoc.PDRstUtils.GetDocInfo(rw);
		}

		/// <summary>
		/// Picks the sign queue for the current properties document. A form code that is a PN form
		/// uses the NakLS queue, and any other positive code uses NakLSV. With no form code, the
		/// SDOCTYPE of the template's first card row is used, falling back to NNakLSVK. A queue
		/// that is not found becomes an empty array before the state text is built.
		/// </summary>
		public override string DocStateText
		{
			get
			{
				SignInfo[] si = null;
				if (_CurPropsDoc.FormCode > 0)
				{
					if (_CurPropsDoc.FormCode.IsPNForm())
						_SignQueues.TryGetValue(SDoc.NakLS, out si);
					else
						_SignQueues.TryGetValue(SDoc.NakLSV, out si);
				}
				else
				{
					var ztd = _CurPropsDoc.FTmpl as ZRTFTemplateImplData;

					if ((ztd != null) && (ztd.TmplDS.RDCARD.Count > 0) &&
						_SignQueues.TryGetValue((SDoc)ztd.TmplDS.RDCARD[0].SDOCTYPE, out si))
					{
					}
					else
						_SignQueues.TryGetValue(SDoc.NNakLSVK, out si);
				}
				return EvreTix.RTFDoc.PDRstUtils.GetDocStateText(_CurPropsDoc, si ?? new SignInfo[0]);
			}
			set { }
		}

		/// <summary>
		/// _LockRebuildProps guards against re-entry. After all items are read, the previous row is
		/// refreshed and the grid re-initialises its rows. For documents without a form code, the
		/// first protocol item with status Created gets the file name OUTID + ".XML". The returns
		/// inside try still pass through the finally decrement.
		/// </summary>
		protected override void PropsTabViewer_EndContentBuild(object sender, BuildContentEventArgs e)
		{
			if (_LockRebuildProps > 0) return;
			try
			{
				_LockRebuildProps++;

				if (_PropsTabViewer.AllItemsHaveRead)
				{
					if (_PrevRow != null)
						RefreshRecord(_PrevRow);

					_PropsTabViewer.AllItemsHaveRead = false;

					UGDocs.Rows.Refresh(RefreshRow.FireInitializeRow);
				}
				if (_CurPropsDoc != null && _CurPropsDoc.FormCode == 0)
				{
					foreach (ZvitInterface.Doc.ProtoItemData pid in e.ProtoData)
					{
						if (pid.Status == ZvitInterface.DocSendStt.Created)
						{
							var ztd = _CurPropsDoc.FTmpl as ZRTFTemplateImplData;
							if (ztd == null || ztd.TmplDS == null)
								break;

							if (ztd.TmplDS.RDCARD.Count == 0)
								return;

							string fnm = ztd.TmplDS.RDCARD[0]["OUTID"].ToString();
							if (String.IsNullOrEmpty(fnm))
								break;

							pid.FileName = fnm + ".XML";
							return;
						}
					}
				}
			}
			finally
			{
				_LockRebuildProps--;
			}
		}
		#endregion props_retrieving

		/// <summary>
		/// Re-reads one row from the server under the current conditions. When the server returns
		/// nothing the row is deleted. Otherwise values are copied column by column by position,
		/// skipping read-only columns, which assumes both tables have the same column order.
		/// Exceptions are swallowed, so a failed refresh leaves the row unchanged.
		/// </summary>
		protected override void RefreshRecord(DataRow row)
		{
			try
			{
                DataTable dt = MELVILIAEnvironment.GetObject<IDFDocsV2>().GetGalsaRixSingleDoc(
                    Convert.ToInt64(row["CODE"]), Convert.ToInt64(row["IDORG"]), Client.Globals.UserID,
                    GalsaRixTypes.TaxBasedOnCheck,
                    new ConditionsCollection(ParamsControl.Conditions)).DS.Tables[GALSARIX];

                // When the server no longer returns the document under the current filter, the
                // refreshed row is deleted.
                if (dt.Rows.Count == 0)
                {
                    row.Delete();
                    return;
                }

				DataRow rfRow = dt.Rows[0];
				for (int i = 0; i < row.Table.Columns.Count; i++)
				{
					if (row.Table.Columns[i].ReadOnly == true)
						continue;

					row[row.Table.Columns[i]] = rfRow[rfRow.Table.Columns[i]];

				}
			}
			catch
			{ }
		}

		/// <summary>
		/// Handles actions chosen in the properties panel while _RefreshTryingLock is raised.
		/// "OpenNaklByCheck" opens the parent document when IDPARENT is set. "CreateNaklByCheck"
		/// creates invoices for the selected rows.
		/// </summary>
		protected override void PropsTabViewer_Action(object sender, EvreTix.Doc.DocProps.DocPropsActionEventArgs e)
		{
			ZDocumentImplData doc = _CurPropsDoc;
			if (doc == null) return;
			_RefreshTryingLock++;
			try
			{
				if (e.Name == "OpenNaklByCheck")
				{
					if (!doc.FCardData.IsIDPARENTNull() && doc.FCardData.IDPARENT != 0)
					{
						EvreTix.Doc.DocManager.OpenDocView(MELVILIAEnvironment.GetObject<ZvitInterface.IReps>().OpenDocument(doc.FCardData.IDPARENT, false), GetSubSystem());
						return;
					}
				}
				if (e.Name == "CreateNaklByCheck")
				{
					CreateTaxOnCheck(true);
					return;
				}

			}
			finally
			{
				_RefreshTryingLock--;
			}
		}

		private void bntShowDocs_Click(object sender, EventArgs e)
		{
			ShowDocs();
		}

		/// <summary>
		/// A double-click on a data cell opens the current document. Clicks in the filter row are
		/// ignored.
		/// </summary>
		protected override void UGDocs_DoubleClickCell(object sender, DoubleClickCellEventArgs e)
		{
			if (e.Cell.IsFilterRowCell) return;
			bool isCard;
			long cardCode;
			string charCode;
			ZvitInterface.RTFDoc.RTFDocRoute route;
			bool isArchive;
			ZvitInterface.MailAddrType docSender;

			long idOrg;
			if (GetCurDocRecInfo(out isCard, out cardCode, out charCode, out route, out isArchive, out docSender, out idOrg))
			{
				if (!isArchive)
				{
					OpenDocView(cardCode, isCard, false, charCode, route, idOrg);
				}
				else
				{
					OpenDocViewFromArchive(cardCode, isCard, charCode, route, true);
				}
			}
		}

		/// <summary>
		/// Returns row at mouse position.
		/// </summary>
		/// <param name="aPoint"></param>
		/// <param name="grid"></param>
		/// <returns></returns>
		public static UltraGridRow GetRowAtPoint(Point aPoint, UltraGrid grid)
		{
			UIElement anElement = null;
			UltraGridRow aRow = null;

			try
			{
				anElement = grid.DisplayLayout.UIElement.ElementFromPoint(aPoint);
				if (anElement == null)
				{
					return null;
				}
				aRow = (UltraGridRow)anElement.GetContext(typeof(UltraGridRow));
			}
			catch { }
			return aRow;
		}

		protected override void UGDocs_AfterSelectChange(object sender, AfterSelectChangeEventArgs e) { }

		protected override void UGDocs_MouseMove(object sender, MouseEventArgs e)
		{
		}

		/// <summary>
		/// заполнить фильтр для создания пустого
		/// </summary>
		/// <param name="emptyTbl">пустая заготовка для фильтра</param>
		public void FillFilter(DataTable emptyTbl)
		{
			// Fills the first row of a blank filter table with placeholder values: -15 for the
			// type and route fields, DateTime.MinValue formatted as dd.MM.yyyy for both period
			// ends, and empty strings for the partner fields. AcceptChanges leaves the row
			// unmodified. The table must already hold a row.
			var fr = emptyTbl.Rows[0];
			fr["DOCTYPE"] = -15;
			string minDate = DateTime.MinValue.ToString("dd.MM.yyyy");
			fr["PERTO"] = minDate;
			fr["PERFROM"] = minDate;
			string empty = string.Empty;
			fr["PARTNERDEPT"] = empty;
			fr["PARTNEREDRPOU"] = empty;
			fr["ROUTE"] = -15;
			fr["SUBROUTE"] = -15;
			emptyTbl.AcceptChanges();
		}
		/// <summary>Применить фильтр с сохранением статусбара</summary>
		/// <param name="filtdict">фильтр</param>
		public void ApplyFilter(Dictionary<string, string> filtdict)
		{
			// Always throws InvalidOperationException; this register does not support applying a
			// filter dictionary.
			throw new InvalidOperationException("Operation excluded");
		}

		/// <summary>
		/// Общий метод для фильтра ReadFilter & ApplyFilter
		/// </summary>
		/// <param name="filtdict"></param>
		private void SelectOptionSet(Dictionary<string, string> filtdict, string optionSet)
		{
			throw new InvalidOperationException("Operation excluded");
		}

		/// <summary>
		/// Refreshes when the month changes, except while LoadSettings holds _LockRefresh.
		/// </summary>
		private void cbMonth_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (_LockRefresh > 0) return;
			ShowDocs();
		}

		private void cbYear_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (_LockRefresh > 0) return;
			ShowDocs();
		}

		#region grid_events
		/// <summary>
		/// Івент нажатия клавиши в таблице
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected override void UGDocs_KeyDown(object sender, KeyEventArgs e)
		{
			// Ignored while the filter row is shown, so typing there is not taken as a command.
			// Enter opens the current document. Ctrl+A turns _DelayTimer off and on again, which
			// restarts its interval.
			if (UGDocs.Rows.FilterRow != null && !UGDocs.Rows.FilterRow.Hidden) return;

			if (e.KeyCode == Keys.Enter)
			{
				e.Handled = true;
				bool isCard;
				long cardCode;
				string charCode;
				ZvitInterface.RTFDoc.RTFDocRoute route;
				bool isArchive;
				ZvitInterface.MailAddrType docSender;

				long idOrg;
				if (GetCurDocRecInfo(out isCard, out cardCode, out charCode, out route, out isArchive, out docSender, out idOrg))
				{
					if (!isArchive)
						OpenDocView(cardCode, isCard, false, charCode, route, idOrg);
					else
						OpenDocViewFromArchive(cardCode, isCard, charCode, route, true);
				}
			}
			else if (e.KeyCode == Keys.A && e.Control)//Ctrl+A
			{
				_DelayTimer.Enabled = false;
				_DelayTimer.Enabled = true;
			}
		}
		#endregion grid_events

		/// <summary>
		/// Opens the document window for the current card code when one exists.
		/// </summary>
		private void show_window_Execute(ToolBase tool)
		{
			bool isCard;
			long cardCode;
			string charCode;
			ZvitInterface.RTFDoc.RTFDocRoute route;
			bool isArchive;
			ZvitInterface.MailAddrType sender;
			long idOrg;
			GetCurDocRecInfo(out isCard, out cardCode, out charCode, out route, out isArchive, out sender, out idOrg);

			if (cardCode > 0)
			{
				EvreTix.Doc.DocManager.show_window(cardCode);
			}
		}

		public override ZvitInterface.SubSystems GetSubSystem()
		{
			return ZvitInterface.SubSystems.CheckRST;
		}

		public bool UsedFRTmpl()
		{
			return true;
		}


		private void ubCloseNaklInfo_Click(object sender, EventArgs e)
		{
			upNaklSwitchInfo.Visible = false;
		}

		/// <summary>
		/// Centres the three buttons horizontally in the bottom panel. For example, a 552 px panel
		/// and a 205 px button give a left edge of 173.
		/// </summary>
		private void panelBottom_SizeChanged(object sender, EventArgs e)
		{
			ubLoad.Left = (panelBottom.Width - ubLoad.Width) / 2;
			ubCreate.Left = (panelBottom.Width - ubCreate.Width) / 2;
			ubCreateSummary.Left = (panelBottom.Width - ubCreateSummary.Width) / 2;
		}

		/// <summary>
		/// Loads receipts from the remote service for a chosen period. A period, an optional
		/// receipt number and a certificate are asked for first. Transactions are then listed month
		/// by month, and each one not yet stored is downloaded and imported. A protocol of the
		/// counts is shown at the end, and the register is refreshed. A failed request or a cancel
		/// returns early, without the protocol or the refresh.
		/// </summary>
		private void ubLoad_Click(object sender, EventArgs e)
		{
			DateTime periodFrom, periodTo;
			string chequeNum;
			
			// Cancelling the period dialog ends the load.
			if (!ZvitDocFlowGUI.V2.HelperForms.FormGetCheck.Run(out periodFrom, out periodTo, out chequeNum)) return;

			CertSKeyInfo certInfoOrg = null;
			var orgKey = ObjHelper.GetCert.GetSertReestr(2, Client.Globals.CurrentFirmEDRPOU, CertAppointment.Signing);

			if (orgKey == null || orgKey.CERTIF == null || orgKey.CERTIF.Rows.Count == 0)
			{
				MsgBox.Show("Відсутній сертифікат жодної з відповідальних осіб", Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Stop);
				return;
			}

			// Keeps only certificates usable for this request: rows whose FORSIGN is null or below
			// 1 are deleted, and so are rows whose SIGNLEVEL is null or equals the stamp level.
			// AcceptChanges then commits the deletions, so the selection form sees only the rows
			// that remain.
			foreach(var row in orgKey.CERTIF)
			{
				if (row.IsFORSIGNNull() || row.FORSIGN < 1)
				{
					row.Delete();
					continue;
				}
				if (row.IsSIGNLEVELNull() || row.SIGNLEVEL == Convert.ToInt32(SignType.Stamp))
				{
					row.Delete();
					continue;
				}
			}
			orgKey.CERTIF.AcceptChanges();

			using (FormSelectCert formSelectCert = new FormSelectCert(new SignInfo(DocSignState.Action), orgKey.CERTIF))
			{
                if (formSelectCert.ShowDialog() == DialogResult.OK)
                    certInfoOrg = formSelectCert.CertSKeyInfo;
            }
			// Closing the certificate form without a choice ends the load.
			if(certInfoOrg == null)
			{
				return;
			}
			// orgPartVoters counts every transaction found in the period. dict counts only newly
			// imported receipts per registrar and does not count storno receipts.
			long orgPartVoters = 0L;
			var dict = new Dictionary<string, long>();
			try
			{
			long code;
			CancelLoad = false;
			// The cancel button of this wait window sets CancelLoad, which the loops below check.
			wait = Client.Globals.MainWindow.ShowWaitCanceled("Отримуємо перелік чеків з СОД РРО", (s, a) => { CancelLoad = true;});
			List<Transactions> transfers = new List<Transactions>();

				// Splits the period into calendar months. After the first step dt is the first day
				// of the next month, and dt2 is the month's last day clipped to periodTo. For
				// example, day 15 of one month to day 10 two months later gives three requests:
				// day 15 to month end, the whole next month, then day 1 to day 10.
				for (DateTime dt = periodFrom; dt <= periodTo; dt = new DateTime(dt.Year, dt.Month, 1).AddMonths(1))
				{
					DateTime dtNext = new DateTime(dt.Year, dt.Month, 1).AddMonths(1);
					DateTime dt2 = dtNext.AddDays(-1);
					dt2 = periodTo < dt2 ? periodTo : dt2;
					CmdTransactionsListReq req = new CmdTransactionsListReq
					{
						Command = "TransactionsDetails",
						Edrpou = Client.Globals.CurrentFirmEDRPOU,
						Drfo = certInfoOrg.DRFO,
						From = dt.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture),
						To = dt2.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture),
						DocumentClass = "Check",
					};
					// A receipt number that parses as a long narrows the request to that fiscal
					// number; text that does not parse is ignored.
					if(!string.IsNullOrEmpty(chequeNum) && long.TryParse(chequeNum, out code))
						req.NumsFiscal = new List<long>() {code};

					// Ignoring nulls leaves out unset properties, such as the fiscal number list
					// when no number was given.
					string request = JsonConvert.SerializeObject(req, new JsonSerializerSettings() { NullValueHandling = NullValueHandling.Ignore });
					var responseText = SendJson(certInfoOrg, request);
					// A null from SendJson means a message was already shown; the load stops and
					// the finally block hides the wait window.
					if (responseText == null) return;
					var response = JsonConvert.DeserializeObject<TransactionsDetailsResp>(responseText);
					// A non-empty RequestId other than "0" together with an ErrorCode means the
					// server is still working. The result is polled every 300 ms, with DoEvents
					// keeping the UI alive, until ErrorCode is no longer "RequestProcessing". A
					// cancel leaves the whole load.
					var requestId = (response?.RequestId ?? string.Empty).Trim();
					if (!string.IsNullOrEmpty(requestId) && requestId != "0")
					{
						if (!string.IsNullOrEmpty(response?.ErrorCode?.Trim()))
						{
							do
							{
								if (CancelLoad) return;
								Application.DoEvents();
								System.Threading.Thread.Sleep(300);
								response = GetObtainResult<TransactionsDetailsResp>(certInfoOrg, requestId,
									Client.Globals.CurrentFirmEDRPOU, certInfoOrg.DRFO);
							} while (response?.ErrorCode == "RequestProcessing");
						}
					}

                    // At this point the response may be one returned by polling. A response whose
                    // Transactions is null is not guarded here.
                    if (response == null) return;
                    if (!string.IsNullOrEmpty(response.ErrorMessage))
                    {
                        MsgBox.Show(response.ErrorMessage, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        return;
                    }

                    // Keeps sales receipts of the goods, return and storno subtypes that are not
                    // revoked or storned. They are ordered by registrar, and duplicates with the
                    // same fiscal number, time, registrar and subtype are reduced to the first.
                    var transactions = response.Transactions
								.Where(x => x != null && x.DocumentType == "SaleGoods"
													  && (x.DocumentSubType == "CheckGoods" || x.DocumentSubType == "CheckReturn" || x.DocumentSubType == "CheckStorno")
													  && !x.Revoked && !x.Storned)
								.OrderBy(p => p.RegistrarNumFiscal)
								.GroupBy(p => new {p.NumFiscal, p.OrderDateTime, p.RegistrarNumFiscal, p.DocumentSubType})
								.Select(g => g.First()).ToList();

					transfers.AddRange(transactions);
				}
				orgPartVoters = transfers.Count;

				// Swaps the wait window for a progress window under the lock. Its cancel button
				// also sets CancelLoad.
				lock (locker)
				{
					ZvitClientInterface.Client.Globals.MainWindow.HideWait(wait);
					wait = null;
					wait = ZvitClientInterface.Client.Globals.MainWindow.ShowProgressCanceled("Триває завантаження чеків",
						transfers.Count, "P3", (s, a) => { CancelLoad = true;});
				}
				// For each transaction, FindCardCode looks for a stored receipt with the same
				// fiscal number, registrar and date. Only those not found, with a code of 0 or
				// less, are downloaded, so a repeated load skips receipts it already has.
				for (int i = 0; i < transfers.Count; i++)
				{
					var transaction = transfers[i];
					if (CancelLoad) break;
					ZvitClientInterface.Client.Globals.MainWindow.UpdateProgress(wait, transfers.Count, i,
						$"Триває завантаження чеків для ПРРО {transaction.RegistrarNumFiscal}");
					Application.DoEvents();
					var cardCode = ObjHelper.Check.FindCardCode(transaction.NumFiscal, transaction.RegistrarNumFiscal.ToString(), transaction.OrderDateTime.Date, Client.Globals.CurrentFirm);
					if (cardCode <= 0)
					{
						if (CancelLoad) break;

						// Asks for the sender-signed XML of one receipt.
						CmdTransactionsDocReq req = new CmdTransactionsDocReq()
						{
							ForceSod = true,
							Edrpou = Client.Globals.CurrentFirmEDRPOU,
							Drfo = certInfoOrg.DRFO,
							DocumentClass = "Check",
							RegistrarNumFiscal = (long)transaction.RegistrarNumFiscal,
							OrderDate = transaction.OrderDateTime,
							OrderNumsFiscal = new List<string>() { transaction.NumFiscal },
							Type = "SignedBySenderXml"
						};
						string requestText = JsonConvert.SerializeObject(req, new JsonSerializerSettings() { NullValueHandling = NullValueHandling.Ignore });
						var responseText = SendJson(certInfoOrg, requestText);
						if (responseText == null) return;
						var response = JsonConvert.DeserializeObject<CmdTransactionsDocResp>(responseText);
						var requestId = (response?.RequestId ?? string.Empty).Trim();
						if (!string.IsNullOrEmpty(requestId) && requestId != "0")
						{
							if (!string.IsNullOrEmpty(response?.ErrorCode?.Trim()))
							{
								// Polls every 100 ms without DoEvents. A cancel leaves the polling
								// loop, and the check after it leaves the per-receipt loop.
								do
								{
									if (CancelLoad) break;
									Thread.Sleep(100);
									response = GetObtainResult<CmdTransactionsDocResp>(certInfoOrg, requestId,
										Client.Globals.CurrentFirmEDRPOU, certInfoOrg.DRFO);
								} while (response?.ErrorCode == "RequestProcessing");
							}
						}
						if (CancelLoad) break;
						if (response == null) return;
						// The first returned document is base64 XML. A storno receipt only updates
						// the state of the receipt it cancels and is not counted. Any other
						// receipt is imported and counted under its registrar number.
						byte[] byteReceipt = Convert.FromBase64String(response.Documents[0]);
						if (transaction.DocumentSubType == "CheckStorno")
						{
							LoadCheckStorno(byteReceipt);
							continue;
						}
						ImportCheck(transaction,  byteReceipt);
						var key = transaction.RegistrarNumFiscal.ToString();
						if (dict.ContainsKey(key))
							dict[key]++;
						else
							dict.Add(key, 1);
					}
				}
				}
			finally
			{
				// Hides whichever window is current, wait or progress, however the loading ended.
				lock (locker)
				{
					ZvitClientInterface.Client.Globals.MainWindow.HideWait(wait);
					wait = null;
				}
            }
            // UpdateHB runs on a background task that is not awaited, so the protocol can appear
            // before it finishes.
            System.Threading.Tasks.Task _task = new System.Threading.Tasks.Task(() =>
			{
                ObjHelper.Check.UpdateHB(Client.Globals.CurrentFirm);

			});
            _task.Start();
            StringBuilder sbMsg = new StringBuilder();
			// The protocol lists the total found in the period, the sum of newly loaded receipts
			// and one line per registrar.
			sbMsg.AppendLine(string.Format("Усього за період {0}-{1} наявно чеків: {2}", periodFrom.ToShortDateString(), periodTo.ToShortDateString(), orgPartVoters));
			sbMsg.AppendLine(string.Format("З них завантажено нових: {0}", dict.Values.Sum(v => v)));
			sbMsg.AppendLine("В розрізі ПРРО:");
			foreach (var pair in dict)
			{
				sbMsg.AppendLine(string.Format("  ПРРО {0}: {1}", pair.Key, pair.Value));
			}

			FormTextPrm.CallFormTextPrm(DateTime.Now.Year, sbMsg.ToString(), "Протокол завантаження чеків");


			// Reloads the parameter configuration and refreshes the register so the imported
			// receipts show.
			ParamsControl.ReloadConfig();
			ParamsControl.Refresh();
			ShowDocs();
		}

        /// <summary>
        /// Stores one receipt as a new document of the SCHECK form group. PerDate is the first day
        /// of the current month: on day 17, AddDays(-16) lands on day 1. The document is opened in
        /// full. All tables but MAIN are emptied so template rows do not mix with receipt rows. The
        /// XML is then copied into the header and into the TAB1, TAB2 and TAB3 rows, and the
        /// document is saved. The finally block closes and disposes it even if a step throws.
        /// </summary>
        private void ImportCheck(Transactions c, byte[] bytes)
        {
            var frmCode = ObjHelper.GetReps.GetFormCodeByGrpCode("SCHECK", false, false, DateTime.Today);

            DocCrtParam param = new DocCrtParam
            {
                CrtUserId = Client.Globals.UserID,
                FormCode = frmCode,
                IDOrg = Client.Globals.CurrentFirm,
                ModUserId = Client.Globals.UserID,
                OrgEDRPOU = Client.Globals.CurrentFirmEDRPOU,
                PerType = EPeriodType.Day,
                PerDate = DateTime.Now.Date.AddDays(1 - DateTime.Now.Day),
                Flags = 1
            };

            long id = ObjHelper.GetReps.CreateDocument(param);
            ZDocumentImplData doc = ObjHelper.GetReps.OpenDocument(id, true);
            try
            {
            System.Data.DataSet ds = doc.GetDocumentDS();
            foreach (DataTable t in ds.Tables)
            {
                if (t.TableName != "MAIN")
                {
                    t.Rows.Clear();
                    t.AcceptChanges();
                }
            }
            doc.SetDocumentDS(ds);
            // The receipt bytes are decoded as windows-1251, and the whole text is kept in the
            // CHECK_DATA field.
            var txt = System.Text.Encoding.GetEncoding("windows-1251").GetString(bytes);
            var xml = XmlUtils.LoadXml(txt);
            var document = doc.GetDocumentInstance();
            // Scripting is turned off while fields are filled.
            document.Script.isScriptAllow = false;
            document.SetValue("CHECK_DATA", txt);

            // LoadNodes copies every element whose name matches a header property. The explicit
            // LoadNode calls then map elements whose names differ from their target fields.
            LoadNodes(xml.ChildNodes, document);

            LoadNode(xml, document, "/CHECK/CHECKHEAD/OFFLINE", "CHOFFLINE");
            LoadNode(xml, document, "/CHECK/CHECKHEAD/COMMENT", "KOMMENT");
            LoadNode(xml, document, "/CHECK/CHECKHEAD/CASHREGISTERNUM", "CASHREGNUM");

            LoadNode(xml, document, "/CHECK/CHECKTOTAL/SUM", "SUM_TOTAL");
            LoadNode(xml, document, "/CHECK/CHECKTOTAL/DISCOUNTSUM", "DISCOUNTSUM");

            // Each body row becomes a TAB1 row with NUMREC numbered from 1; tax rows go to TAB2
            // and payment rows to TAB3.
            var nodes = xml.SelectNodes("/CHECK/CHECKBODY/ROW");
            foreach (XmlNode node in nodes)
            {
                IDocumentTable table = document.GetTable("TAB1");
                IDocumentRow row = table.GetRow(table.NewRow());
                row.SetValue("NUMREC", row.RowIndex + 1);
                LoadNodes(node.ChildNodes, row);
                LoadNode(node, row, "COMMENT", "KOMMENT");
                LoadNode(node, row, "NAME", "CHECKBODY_NAME");
                LoadNode(node, row, "CODE", "CHECKBODY_CD");

            }
            nodes = xml.SelectNodes("/CHECK/CHECKTAX/ROW");
            foreach (XmlNode node in nodes)
            {
                IDocumentTable table = document.GetTable("TAB2");
                IDocumentRow row = table.GetRow(table.NewRow());
                LoadNodes(node.ChildNodes, row);
                LoadNode(node, row, "SUM", "CHECKTAX_SUM");
                LoadNode(node, row, "TYPE", "TYPE_TAX");
                LoadNode(node, row, "SIGN", "INCL_TAX");
            }
            nodes = xml.SelectNodes("/CHECK/CHECKPAY/ROW");
            foreach (XmlNode node in nodes)
            {
                IDocumentTable table = document.GetTable("TAB3");
                IDocumentRow row = table.GetRow(table.NewRow());
                LoadNodes(node.ChildNodes, row);
                LoadNode(node, row, "SUM", "CHECKPAY_SUM");
            }

            doc.SaveDocument(ObjHelper.GetReps);

			// After saving, a return receipt passes ORDERRETNUM, the number of the receipt it
			// returns, to LoadCheckReturn.
			if (c.DocumentSubType == "CheckReturn")
			{
				object val = document.GetValue("ORDERRETNUM");
				if (val != null)
				{
					ObjHelper.Check.LoadCheckReturn(val.ToString());
				}
			}
            
            }
            finally
            {
			ObjHelper.GetReps.CloseDocument(id);
			doc.Dispose();
            }
        }

        /// <summary>
        /// Copies the value at one XPath into a named field. A missing node, an empty or nil value,
        /// or an unknown property leaves the field untouched. Dates go through ParseXMLDate.
        /// Numeric text has its decimal separator swapped to the app culture's currency separator:
        /// "12.50" becomes "12,50" when that separator is ",". "true" and "false" become 1 and 0. A
        /// failed SetValue is ignored.
        /// </summary>
        private void LoadNode(XmlNode xml, IDocumentRow row, string xpath, string fldName)
        {
            XmlNode node = xml.SelectSingleNode(xpath);
            if (node == null)
                return;
            var val = GetXmlNodeValue(node);
            if (val == null || string.IsNullOrEmpty(val))
                return;

            PropertyInfo p;
            // A row with no DocumentTable is the document header, so the property is looked up on
            // the document itself.
            if (row.DocumentTable == null)
                p = row.Doc.GetPropertyInfoByName(fldName);
            else
                p = row.DocumentTable.GetPropertyByName(fldName);

            if (p == null)
                return;
            object v;
            if (p.Type == TypeProperty.Date || p.Type == TypeProperty.DateTime)
            {
                v = ParseXMLDate(val);
            }
            else if (p.Type == TypeProperty.Numeric || p.Type == TypeProperty.Sum)
            {
                if (MELVILIAEnvironment.AppCulture.NumberFormat.CurrencyDecimalSeparator == "," && val.Contains("."))
                {
                    v = val.Replace(".", ",");
                }
                else if (MELVILIAEnvironment.AppCulture.NumberFormat.CurrencyDecimalSeparator == "." && val.Contains(","))
                {
                    v = val.Replace(",", ".");
                }
                else 	if (val == "true")
					v = 1;
				else if (val == "false")
					v = 0;
				else
                    v = val;
            }
            else
            {
                v = val;
            }
            try
            {
                row.SetValue(p, v);
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Walks the XML recursively and copies each element whose name matches a property of the
        /// row or header, converting values as LoadNode does. Text nodes are skipped. An element
        /// with element children is walked first and then gives no value itself, because
        /// GetXmlNodeValue returns null for it. Elements named CODE are always skipped; the body
        /// rows map CODE explicitly.
        /// </summary>
        private static void LoadNodes(XmlNodeList nodes, IDocumentRow row)
        {
            if (nodes == null || nodes.Count == 0)
                return;
            foreach (XmlNode childNode in nodes)
            {
                if (childNode.NodeType == XmlNodeType.Text)
                    continue;
                if (childNode.HasChildNodes && childNode.FirstChild.NodeType != XmlNodeType.Text)
                    LoadNodes(childNode.ChildNodes, row);
                if (childNode.Name == "CODE")
                    continue;
                var val = GetXmlNodeValue(childNode);
                if (val == null || string.IsNullOrEmpty(val))
                    continue;

                PropertyInfo p;
                if (row.DocumentTable == null)
                    p = row.Doc.GetPropertyInfoByName(childNode.Name);
                else
                    p = row.DocumentTable.GetPropertyByName(childNode.Name);

                if (p == null)
                    continue;
                object v;
                if (p.Type == TypeProperty.Date || p.Type == TypeProperty.DateTime)
                {
                    v = ParseXMLDate(val);
                }
                else if (p.Type == TypeProperty.Numeric || p.Type == TypeProperty.Sum)
                {
	                if (MELVILIAEnvironment.AppCulture.NumberFormat.CurrencyDecimalSeparator == "," && val.Contains("."))
                    {
                        v = val.Replace(".", ",");
                    }
                    else if (MELVILIAEnvironment.AppCulture.NumberFormat.CurrencyDecimalSeparator == "." && val.Contains(","))
                    {
                        v = val.Replace(",", ".");
                    }
                    else if (val == "true")
						v = 1;
                    else if (val == "false")
                        v = 0;
                    else
                        v = val;
                }
                else
                {
                    v = val;
                }

                try
                {
                    row.SetValue(p, v);
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Exact fallback formats: dotted day.month.year, eight digits with no separators, and
        /// eight digits followed by hours, minutes and seconds.
        /// </summary>
        private static string[] _DateFormats = new string[] { "dd\\.MM\\.yyyy", "ddMMyyyy", "ddMMyyyyHHmmss" };
        /// <summary>
        /// An invariant-culture TryParse is tried first, then the exact formats; null means neither
        /// matched, and the field is then set to null.
        /// </summary>
        private static object ParseXMLDate(string val)
        {
            if (string.IsNullOrEmpty(val))
                return null;
            DateTime dt;
            if (DateTime.TryParse(val, CultureInfo.InvariantCulture, DateTimeStyles.None, out dt))
            {
                return dt;
            }
            if (DateTime.TryParseExact(val, _DateFormats, CultureInfo.InvariantCulture, DateTimeStyles.None, out dt))
            {
                return dt;
            }
            return null;
        }

        /// <summary>
        /// Returns the text of an element's first child. It returns null when there is no child,
        /// when the first child is an element (whose Value is null), or when an xsi:nil attribute
        /// equals "true".
        /// </summary>
        private static string GetXmlNodeValue(XmlNode node)
        {
            if (node.FirstChild == null)
                return null;
            if (node.FirstChild.Value == null)
                return null;
            if (node.Attributes != null)
            {
                XmlAttribute attr = node.Attributes.GetNamedItem("xsi:nil") as XmlAttribute;
                if (attr != null && attr.Value == "true")
                    return null;
            }
            return node.FirstChild.Value;
        }
		/// <summary>
		/// This polls once for a pending server request identified by requestId. The reply is
		/// deserialized as T, and a null reply from SendJson gives the default value of T.
		/// </summary>
		private T GetObtainResult<T>(CertSKeyInfo orgKeyInfo, string requestId, string edrpou, string drfo)
		{
			// Each poll is a separate ObtainResult request, signed and sent through SendJson like
			// any other. Callers repeat it while ErrorCode is "RequestProcessing".
			CmdObtainResultReq req = new CmdObtainResultReq()
			{
				Edrpou = edrpou,
				Drfo = drfo,
				RequestId = requestId,
			};

			string request = JsonConvert.SerializeObject(req, new JsonSerializerSettings() { NullValueHandling = NullValueHandling.Ignore });
			var responseText = SendJson(orgKeyInfo, request);
			if (responseText == null) return default(T);
			return JsonConvert.DeserializeObject<T>(responseText);
		}
		/// <summary>
		/// Формування запиту та відправка на сервер прро
		/// </summary>
		/// <param name="orgKeyInfo"></param>
		/// <param name="json"></param>
		/// <returns></returns>
		private static string SendJson(CertSKeyInfo orgKeyInfo, string json)
		{
            byte[] binSignature;
            // Signs the UTF-8 bytes of the JSON with the selected certificate's key, token,
            // certificate and password.
            int signResult = UniCryptWrapper.MakeSign(Encoding.UTF8.GetBytes(json), out binSignature,
                orgKeyInfo.CertSk.Sk, orgKeyInfo.CertSk.Token, orgKeyInfo.CertSk.Cert, orgKeyInfo.CertSk.Pwd, true, ZvitClientInterface.Client.Globals.UserID, true, interopMode: ZvitClientInterface.Client.Globals.InteropMode);
            // A failed signing is told as the transport's failures are, and null tells callers to stop.
            if (signResult != 0 || binSignature == null || binSignature.Length < 13)
            {
                MsgBox.Show(UniCryptWrapper.GetCryptErrorString(signResult), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return null;
            }

            // The first 13 bytes of the signing output are dropped before sending.
            byte[] signature = new byte[binSignature.Length - 13];
			Array.Copy(binSignature, 13, signature, 0, binSignature.Length - 13);
			string message = string.Empty;
			// Only the trimmed signing output is sent; the JSON is not passed separately. A
			// non-empty message from the transport is shown and returns null. Otherwise the reply
			// bytes are decoded as UTF-8.
			byte[] binResult = ObjHelper.Check.SendRequest(Client.Globals.UserID, signature, ref message);
			if (!string.IsNullOrEmpty(message))
			{
				MsgBox.Show(message, MessageBoxButtons.OK, MessageBoxIcon.Information);
				return null;
			}
			return Encoding.UTF8.GetString(binResult);
		}

		private void ubCreate_Click(object sender, EventArgs e)
		{
			CreateTaxOnCheck(false);
		}

		/// <summary>
		/// Creates tax invoices from stored receipts, for the selected rows or for the filter
		/// period. Rows returned by GetChecks are grouped by day, or by month and year in summary
		/// mode. Each group and each non-empty rate table (MainRate or WithoutVAT) gets one new
		/// invoice, linked to its receipts through IDPARENT and GRPID, with lines copied from the
		/// rate table. Every invoice is saved and opened for viewing. The finally block hides the
		/// wait window and refreshes the register, even after an early return.
		/// </summary>
		private void CreateTaxOnCheck(bool useSelectedRows, bool isSummary = false)
		{
			// Summary mode asks for confirmation unless the user config holds DONTSHOWMSG set to
			// something other than "false". The config key is passed to the dialog, and any answer
			// but OK cancels.
			if (isSummary)
			{
				var k = this.GetType().Name + Client.Globals.CurrentFirm.ToString() + "@" + _InitUser.ToString();
				var cfg = UserConfig.GetConfig(k);
				if (cfg != null)
				{
					if (!cfg.ContainsKey("DONTSHOWMSG") || cfg["DONTSHOWMSG"] == "false")
					{
						if (MsgBox.SafeMsgBox("Зведена податкова накладна за щоденними підсумками операцій може бути складена на операції з постачання товарів/послуг особам, які не зареєстровані платниками ПДВ, за готівку два і більше разів на місяць, тобто, коли постачання мають безперервний або ритмічний характер роботи, якщо попередньо на такі операції податкові накладні не були складені, згідно п. 201.4 ст. 201 ПКУ та п. 19 Порядку № 1307\r\nСтворити зведену податкову накладну?", "", MessageBoxButtons.OKCancel, MessageBoxIcon.Question,
						MessageBoxDefaultButton.Button1, null, true, k) != DialogResult.OK)
						{
							return;
						}
					}
				}
			}

			List<long> selCardCodes = new List<long>();
			DateTime periodFrom = DateTime.Now;
			DateTime periodTo = DateTime.Now;
			List<string> chequeGoods = new List<string>();
			List<string> chequeRRO = new List<string>();

			// Collects the CODE of each selected data row. Without useSelectedRows the list stays
			// empty.
			if (useSelectedRows)
			{
				foreach (object row in (object[])GridController.GetSelectedRows(UGDocs, false))
				{
					UltraGridRow ugr = row as UltraGridRow;

					if (row == null || !ugr.IsDataRow) continue;

					selCardCodes.Add(Convert.ToInt64(ugr.Cells["CODE"].Value));
				}
			}

			// The period comes from the DOCDATE condition's two values; without that condition
			// both ends stay at the current time. The CHECKGO and CHECKRRO conditions narrow the
			// receipts when present.
			if (ParamsControl.Conditions.Any(cond => cond.Name == DOCDATE))
			{
				periodFrom = Convert.ToDateTime(ParamsControl.Conditions[DOCDATE].Value);
				periodTo = Convert.ToDateTime(ParamsControl.Conditions[DOCDATE].Value2);
            }
			if(ParamsControl.Conditions.Any(cond => cond.Name == "CHECKGO"))
            {
				chequeGoods = ParamsControl.Conditions["CHECKGO"].Value as List<string>;
            }
			if (ParamsControl.Conditions.Any(cond => cond.Name == "CHECKRRO"))
			{
				chequeRRO = ParamsControl.Conditions["CHECKRRO"].Value as List<string>;
			}

			object wProcess = null;
			
			try
			{
				wProcess = Client.Globals.MainWindow.ShowWait("Зачекайте...");
				bool isNotAllPayed;
				var result = ObjHelper.Check.GetChecks(Client.Globals.CurrentFirm, periodFrom, periodTo, selCardCodes, chequeGoods, chequeRRO, out isNotAllPayed);

				// Work goes on only when the result has at least two tables. A partly paid receipt
				// triggers a notice, and rows in both of the first two tables trigger a
				// mixed-rates warning.
				if (result != null && result.Tables.Count >= 2)
				{
					if (isNotAllPayed)
						MsgBox.Show("Створення податкових накладних на основі чеків з частковою сплатою буде реалізовано в наступних версіях програми. На поточний момент такі чеки не будуть враховані.", MessageBoxButtons.OK, MessageBoxIcon.Information);

					if(result.Tables[0].Rows.Count > 0 && result.Tables[1].Rows.Count > 0)
					    MsgBox.Show("Увага! В обраних чеках присутні позиції зі ставками ПДВ 0, 7, 14, 20% та із ставкою податку Без ПДВ. Для позицій в чеку, які звільнені від оподаткування, будуть створені окремі податкові накладні.", "Попередження", MessageBoxButtons.OK, MessageBoxIcon.Warning);

					// group holds one Docs row per distinct ORDERDATE, ordered by date.
					// mainRateDocRows are Docs rows with a non-zero PRC and warDocRows those with
					// PRC 0; each has its own one-row-per-date group list.
					var docRows = result.Tables["Docs"].Rows.Cast<DataRow>();
					var dateB = DateTime.Today;
					var dateE = DateTime.Today;
					var group = docRows
						.Where(r => r["ORDERDATE"] != null && !(r["ORDERDATE"] == DBNull.Value))
						.GroupBy(r => r["ORDERDATE"]).Select(g => g.First()).OrderBy(r => r["ORDERDATE"]).ToList();
					var mainRateDocRows = result.Tables["Docs"].Rows.Cast<DataRow>().Where(r => Convert.ToUInt32(r["PRC"]) != 0);

					List<DataRow> mainRateGroup = mainRateDocRows
						.Where(r => r["ORDERDATE"] != null && !(r["ORDERDATE"] == DBNull.Value))
						.GroupBy(r => r["ORDERDATE"]).Select(g => g.First()).ToList();

					var warDocRows = result.Tables["Docs"].Rows.Cast<DataRow>().Where(r => Convert.ToUInt32(r["PRC"]) == 0);
					List<DataRow> warGroup = warDocRows
						.Where(r => r["ORDERDATE"] != null && !(r["ORDERDATE"] == DBNull.Value))
						.GroupBy(r => r["ORDERDATE"]).Select(g => g.First()).ToList();
					// Summary mode regroups all three lists by month and year (columns M and Y),
					// so each invoice covers a month.
					if(isSummary)
					{
						group = docRows.Where(r => r["ORDERDATE"] != null && !(r["ORDERDATE"] == DBNull.Value)).
							GroupBy(r => new{ m=r["M"], y=r["Y"]}).Select(g => g.First()).OrderBy(r => r["ORDERDATE"]).ToList();

						mainRateGroup = mainRateDocRows.Where(r => r["ORDERDATE"] != null && !(r["ORDERDATE"] == DBNull.Value)).
							GroupBy(r => new { m = r["M"], y = r["Y"] }).Select(g => g.First()).ToList();

						warGroup = warDocRows.Where(r => r["ORDERDATE"] != null && !(r["ORDERDATE"] == DBNull.Value)).
							GroupBy(r => new { m = r["M"], y = r["Y"] }).Select(g => g.First()).ToList();
					}

					// For each group row and each non-empty rate table other than Docs, the window
					// [dateB, dateE) is one day, or in summary mode the month from M and Y. For
					// example, a row dated day D gives D to D+1. A table is skipped when its rate
					// group has no row in the window, and tables other than MainRate take their
					// links from warDocRows.
					foreach (DataRow groupRow in group)
					{
						foreach (DataTable sourceTable in result.Tables)
						{
							if (sourceTable.Rows.Count <= 0 || sourceTable.TableName == "Docs") continue;
                            var rows = sourceTable.TableName == "MainRate" ? mainRateDocRows : warDocRows;
							dateB = Convert.ToDateTime(groupRow["ORDERDATE"]);
							dateE = dateB.AddDays(1);
							if (isSummary)
							{
								dateB = new DateTime(Convert.ToInt32(groupRow["Y"]), Convert.ToInt32(groupRow["M"]), 1);
								dateE = dateB.AddMonths(1);
							}
                            if (sourceTable.TableName == "MainRate" && !mainRateGroup.Where(r => (Convert.ToDateTime(r["ORDERDATE"]) >= dateB) && (Convert.ToDateTime(r["ORDERDATE"]) < dateE)).Any())
							continue;
							if (sourceTable.TableName == "WithoutVAT" && !warGroup.Where(r => (Convert.ToDateTime(r["ORDERDATE"]) >= dateB) && (Convert.ToDateTime(r["ORDERDATE"]) < dateE)).Any())
								continue;
							DocCrtParam param = new DocCrtParam();
							param.FormCode = EvreTix.RTFDoc.RTFView.RTFDocMain.GetNewFormCodeForNakl(false);

                            // A missing form code, or a form without access or read-only, ends the
                            // whole run. Invoices made in earlier iterations stay, and the finally
                            // block still refreshes.
                            if (param.FormCode <= 0)
                                return;

							if (!Client.BlankAccess.CheckBlankAccess((long)param.FormCode, true) || ObjHelper.GetAccessToForms.CheckFormIsReadonly(Client.Globals.UserID, Client.Globals.CurrentFirm, (long)param.FormCode))
							{
								return;
							}
							// The invoice period is the first day of the window's month, with the
							// Day period type.
							param.PerDate = new DateTime(dateB.Year, dateB.Month, 1);
							param.PerType = EPeriodType.Day;
							param.IDOrg = Client.Globals.CurrentFirm;
							param.OrgEDRPOU = Client.Globals.CurrentFirmEDRPOU;
							param.CrtUserId = Client.Globals.UserID;


							long id = ObjHelper.GetReps.CreateDocument(param);
							if (id > 0)
							{
								object grpid = null;
								List<long> cardCodes = new List<long>();
                                // Decides the group id. If receipts in the window already carry
                                // exactly one distinct GRPID, it is reused and applied to the new
                                // invoice and the receipts without one. With two or more distinct
                                // values, grpid stays null and no card codes are listed. With
                                // none, a new uppercase GUID covers the invoice and every receipt
                                // in the window.
                                var docRowsOrDate = rows.Where(row => Convert.ToDateTime(row["ORDERDATE"]) >= dateB && Convert.ToDateTime(row["ORDERDATE"]) < dateE);
                                if (docRowsOrDate.Any(row => (row[GRPID] != null && !(row[GRPID] == DBNull.Value))))
                                {
                                    if (docRowsOrDate.Where(row => (row[GRPID] != null && !(row[GRPID] == DBNull.Value))).GroupBy(r => r[GRPID])
                                        .Count() < 2)
                                    {
                                        foreach (DataRow docRow in docRowsOrDate.Where(row => (row[GRPID] != null && !(row[GRPID] == DBNull.Value))))
                                        {
                                            grpid = docRow[GRPID];
                                            break;
                                        }

                                        cardCodes.Add(id);

                                        //оновлюємо grpid
                                        foreach (DataRow docRow in docRowsOrDate.Where(row => (row[GRPID] == null || (row[GRPID] == DBNull.Value))))
                                        {
                                            cardCodes.Add(Convert.ToInt64(docRow["CARDCODE"]));
                                        }
                                    }
                                }
                                else
                                {
                                    grpid = Guid.NewGuid().ToString("D").ToUpper();
                                    cardCodes.Add(id);
                                    foreach (DataRow docRow in docRowsOrDate)
                                    {
                                        cardCodes.Add(Convert.ToInt64(docRow["CARDCODE"]));
                                    }
                                }
								// Each receipt in the window gets the new invoice as its parent;
								// PreparePossibleActions offers "open invoice" from that link.
								foreach (DataRow docRow in docRowsOrDate)
								{
									ObjHelper.GetReps.SetIdParentByCardCode(Convert.ToInt64(docRow["CARDCODE"]), id);
								}
								// The group id update runs on a background task that is not
								// awaited.
								Task _task = new Task(() =>
								{
									ObjHelper.Check.UpdateGrpId(grpid, cardCodes);
								});
								_task.Start();

								var ztd = ObjHelper.GetReps.OpenDocument(id, true);
								var doc = ztd.GetDocumentInstance();

								// N11 gets the last day of the window, dateE minus one day: the
								// receipt day itself, or the month's last day in summary mode. N14
								// is "02" for summary invoices and "11" otherwise. N26 is set only
								// for the WithoutVAT table and N27 only in summary mode.
								doc.SetValue("N11", dateE.AddDays(-1));
								doc.SetValue("NAKL_TYPE", 1);
								doc.SetValue("N3", "Неплатник");
								doc.SetValue("N4", "100000000000");
								doc.SetValue("N13", 1);
								doc.SetValue("N14", isSummary ? "02" : "11");

								if (sourceTable.TableName == "WithoutVAT")
								{
									doc.SetValue("N26", "Без ПДВ");
								}
								if(isSummary)
									doc.SetValue("N27", "4");

								doc.SetValue("N19", 1);
								//работа с табличной частью
								var tblNakl = doc.GetTable("TAB1");
								int i = 0;
                                // Invoice lines come from the rate table's own rows in the window,
                                // not from Docs.
                                docRowsOrDate = sourceTable.Rows.Cast<DataRow>().Where(row => Convert.ToDateTime(row["ORDERDATE"]) >= dateB && Convert.ToDateTime(row["ORDERDATE"]) < dateE);
                                if (isSummary)
								{
                                    // Summary mode merges lines with the same name, UKTZED, DKPP,
                                    // unit name, unit code and price. The first row of each group
                                    // gets the summed AMOUNT, with DBNull counted as 0, so AMOUNT
                                    // is made writable first. For example, amounts 2 and 3 for one
                                    // item give a single line of 5. The sum is written while the
                                    // foreach below runs.
                                    sourceTable.Columns["AMOUNT"].ReadOnly = false;
                                    docRowsOrDate = docRowsOrDate.GroupBy(
										r => new
										{
											B13 = r["CHECKBODY_NAME"],
											B131 = r["UKTZED"],
											B133 = r["DKPP"],
											B14 = r["UNITNM"],
											B141 = r["UNITCD"],
											B16 = r["PRICE"],
										}).Select(g =>
										{
											var first = g.First();
											first["AMOUNT"] = g.Sum(x => x["AMOUNT"] == DBNull.Value ? 0 : Convert.ToDecimal(x["AMOUNT"]));
											return first;
										} );
								}
								foreach (DataRow sourcerow in docRowsOrDate)
								{
									// Reuses the table's existing last empty row for the first
									// line. If TAB1 starts with one row, i=0 writes row 0 and i=1
									// adds a row. If it starts empty, i=0 compares with -1 and
									// adds the row.
									if (i != tblNakl.GetRowCount() - 1)
										tblNakl.NewRow();
									IDocumentRow row = tblNakl.GetRow(i);

									row.SetValue("TAB1_A13", sourcerow["CHECKBODY_NAME"]);
									row.SetValue("TAB1_A131", sourcerow["UKTZED"]);
									row.SetValue("TAB1_A133", sourcerow["DKPP"]);
									row.SetValue("TAB1_A14", sourcerow["UNITNM"]);
									// A unit code of exactly three characters gets a leading "0",
									// giving four characters.
									row.SetValue("TAB1_A141", sourcerow["UNITCD"].ToString().Count() == 3 ? (object)("0" + sourcerow["UNITCD"]) : sourcerow["UNITCD"]);//назва кодової величини
									decimal A15 = sourcerow["AMOUNT"] != DBNull.Value ? Convert.ToDecimal(sourcerow["AMOUNT"]) : 0;//кількість
									// Price is rounded to 6 places. A10 is quantity × price
									// rounded to 2 places, and A20 is A10 × rate / 100 for rates
									// 20, 7 and 14 only. For example, 3 × 12.345678 gives 37.04,
									// and at rate 20 the tax is 7.408. WithoutVAT lines are
									// written with the rate value 903.
									decimal A16 = sourcerow["PRICE"] != DBNull.Value ? Math.Round(Convert.ToDecimal(sourcerow["PRICE"]), 6) : 0;//ціна з нпдв

									int PRC = sourceTable.TableName == "WithoutVAT" ? 903 : Convert.ToInt32(sourcerow["PRC"]);//ставка податку
									row.SetValue("TAB1_A15", A15);
									row.SetValue("TAB1_A16", A16);
									row.SetValue("TAB1_A8", PRC);

									if (!string.IsNullOrEmpty(A16.ToString()) && !string.IsNullOrEmpty(A16.ToString()))
									{
										decimal A10 = Math.Round(A15 * A16, 2);
										row.SetValue("TAB1_A10", A10);// Загальна сума (у валюті рахунка-фактури)

										if (PRC == 20 || PRC == 7 || PRC == 14)
											row.SetValue("TAB1_A20", A10 * PRC / 100);// Сума податку на додану вартість
									}
									i++;
								}

								// Scripting is turned back on and the document recalculated before
								// saving.
								if (doc.Script != null)
								{
									doc.Script.isScriptAllow = true;
									doc.Script.CalculateDocument();
								}

								// Saves and closes the invoice, then opens it for viewing in the
								// primary-documents subsystem.
								ztd.SaveDocument(ObjHelper.GetReps);
								ObjHelper.GetReps.CloseDocument(id);

								//відкриваємо для перегляду
								EvreTix.RTFDoc.PDRstUtils.OpenDocView(id, true, true, ztd.FCardData.CHARCODE, Client.Globals.CurrentFirm, false, true, SubSystems.PrimaryGalsaRix);
							}
						}
					}
				}
			}
			finally
			{
				Client.Globals.MainWindow.HideWait(wProcess);
				ShowDocs();
			}
		}

		private void createTaxOnCheck_Execute(ToolBase tool)
		{
			this.CreateTaxOnCheck(true);
		}

		private void editCheck_Execute(ToolBase tool)
		{
			bool isCard;
			long cardCode;
			string charCode;
			ZvitInterface.RTFDoc.RTFDocRoute route;
			bool isArchive;
			ZvitInterface.MailAddrType sender;

			long idOrg;
			if (GetCurDocRecInfo(out isCard, out cardCode, out charCode, out route, out isArchive, out sender, out idOrg))
			{
				if (!isArchive)
				{
					OpenDocView(cardCode, isCard, false, charCode, route, idOrg);
				}
				else
				{
					OpenDocViewFromArchive(cardCode, isCard, charCode, route, true);
				}
			}
		}

		private void loadCheck_Execute(ToolBase tool)
		{
			this.ubLoad_Click(null, null);
		}

		private void ubCreateSummary_Click(object sender, EventArgs e)
		{
			CreateTaxOnCheck(false, true);
		}

		private void createSummaryTaxOnCheck_Execute(ToolBase tool)
		{
			this.CreateTaxOnCheck(true, true);
		}

        /// <summary>
        /// Reads ORDERSTORNUM, the number of the receipt being cancelled, from a storno receipt and
        /// passes it to UpdateStan with the value 3. A missing or empty node does nothing.
        /// </summary>
        void LoadCheckStorno(byte[] bytes)
        {
            var xml = XmlUtils.LoadXml(System.Text.Encoding.GetEncoding("windows-1251").GetString(bytes));

            XmlNode node = xml.SelectSingleNode("/CHECK/CHECKHEAD/ORDERSTORNUM");
            if (node == null)
                return;
            var val = GetXmlNodeValue(node);
            if (val == null || string.IsNullOrEmpty(val))
                return;

			ObjHelper.Check.UpdateStan(val, 3);
		}

		/// <summary>
		/// Disposes the designer components and the properties viewer, then clears the viewer
		/// reference before the base disposal runs.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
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
		/// Builds the layout. The right panel holds the grid (bound to bsDocs, in OutlookGroupBy
		/// style), the filter caption strip, the hidden route notice and the properties panel with
		/// its splitter. The left panel holds the parameter control above a bottom panel with the
		/// load, summary and create buttons, whose click and resize handlers are wired here.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCTaxBasedOnCheckRst));
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			this.bsDocs = new System.Windows.Forms.BindingSource(this.components);
			this.panel2 = new System.Windows.Forms.Panel();
			this.ulLb_infGrid = new Infragistics.Win.Misc.UltraLabel();
			this.ugDocs = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.upNaklSwitchInfo = new Infragistics.Win.Misc.UltraPanel();
			this.lblSwitchRoute = new Infragistics.Win.Misc.UltraLabel();
			this.ubCloseNaklInfo = new Infragistics.Win.Misc.UltraButton();
			this.panelFilterConditions = new System.Windows.Forms.Panel();
			this.lblFilterCond = new Infragistics.Win.Misc.UltraLabel();
			this.panelTop = new System.Windows.Forms.Panel();
			this.splProps = new System.Windows.Forms.Splitter();
			this.pnlProps = new System.Windows.Forms.Panel();
			this.panelLeft = new System.Windows.Forms.Panel();
			this.ParamsControl = new ZvitDocFlowGUI.V2.HelperForms.UCSetParamValues();
			this.panelBottom = new System.Windows.Forms.Panel();
			this.ubCreate = new DevExpress.XtraEditors.SimpleButton();
			this.ubLoad = new DevExpress.XtraEditors.SimpleButton();
			this.zvitColorPanel1 = new ZvitClientInterface.ZvitColorPanel();
			this.panel1 = new Infragistics.Win.Misc.UltraPanel();
			this.ubCreateSummary = new DevExpress.XtraEditors.SimpleButton();
			((System.ComponentModel.ISupportInitialize)(this.bsDocs)).BeginInit();
			this.panel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ugDocs)).BeginInit();
			this.upNaklSwitchInfo.ClientArea.SuspendLayout();
			this.upNaklSwitchInfo.SuspendLayout();
			this.panelFilterConditions.SuspendLayout();
			this.panelLeft.SuspendLayout();
			this.panelBottom.SuspendLayout();
			this.zvitColorPanel1.SuspendLayout();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// bsDocs
			// 
			this.bsDocs.AllowNew = false;
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.ulLb_infGrid);
			this.panel2.Controls.Add(this.ugDocs);
			this.panel2.Controls.Add(this.upNaklSwitchInfo);
			this.panel2.Controls.Add(this.panelFilterConditions);
			this.panel2.Controls.Add(this.panelTop);
			this.panel2.Controls.Add(this.splProps);
			this.panel2.Controls.Add(this.pnlProps);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel2.Location = new System.Drawing.Point(552, 0);
			this.panel2.Margin = new System.Windows.Forms.Padding(4);
			this.panel2.Name = "panel2";
			this.panel2.Padding = new System.Windows.Forms.Padding(8, 0, 0, 0);
			this.panel2.Size = new System.Drawing.Size(609, 770);
			this.panel2.TabIndex = 1;
			// 
			// ulLb_infGrid
			// 
			appearance1.TextHAlignAsString = "Center";
			this.ulLb_infGrid.Appearance = appearance1;
			this.ulLb_infGrid.Enabled = false;
			this.ulLb_infGrid.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.ulLb_infGrid.Location = new System.Drawing.Point(109, 379);
			this.ulLb_infGrid.Margin = new System.Windows.Forms.Padding(4);
			this.ulLb_infGrid.Name = "ulLb_infGrid";
			this.ulLb_infGrid.Size = new System.Drawing.Size(588, 46);
			this.ulLb_infGrid.TabIndex = 26;
			this.ulLb_infGrid.Text = "За вказаними параметрами пошуку жодного документа не знайдено. Змініть параметри Фільтра та спробуйте знов.";
			this.ulLb_infGrid.Visible = false;
			// 
			// ugDocs
			// 
			this.ugDocs.DataSource = this.bsDocs;
			this.ugDocs.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
			this.ugDocs.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ugDocs.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.ugDocs.Location = new System.Drawing.Point(8, 121);
			this.ugDocs.Margin = new System.Windows.Forms.Padding(4);
			this.ugDocs.Name = "ugDocs";
			this.ugDocs.Size = new System.Drawing.Size(601, 619);
			this.ugDocs.TabIndex = 7;
			this.ugDocs.Text = "ultraGrid1";
			// 
			// upNaklSwitchInfo
			// 
			this.upNaklSwitchInfo.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
			// 
			// upNaklSwitchInfo.ClientArea
			// 
			this.upNaklSwitchInfo.ClientArea.Controls.Add(this.lblSwitchRoute);
			this.upNaklSwitchInfo.ClientArea.Controls.Add(this.ubCloseNaklInfo);
			this.upNaklSwitchInfo.Dock = System.Windows.Forms.DockStyle.Top;
			this.upNaklSwitchInfo.Location = new System.Drawing.Point(8, 43);
			this.upNaklSwitchInfo.Margin = new System.Windows.Forms.Padding(4);
			this.upNaklSwitchInfo.Name = "upNaklSwitchInfo";
			this.upNaklSwitchInfo.Size = new System.Drawing.Size(601, 78);
			this.upNaklSwitchInfo.TabIndex = 28;
			this.upNaklSwitchInfo.Visible = false;
			// 
			// lblSwitchRoute
			// 
			appearance2.ForeColor = System.Drawing.Color.Red;
			appearance2.TextVAlignAsString = "Middle";
			this.lblSwitchRoute.Appearance = appearance2;
			this.lblSwitchRoute.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblSwitchRoute.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.lblSwitchRoute.Location = new System.Drawing.Point(29, 0);
			this.lblSwitchRoute.Margin = new System.Windows.Forms.Padding(4);
			this.lblSwitchRoute.Name = "lblSwitchRoute";
			this.lblSwitchRoute.Padding = new System.Drawing.Size(5, 5);
			this.lblSwitchRoute.Size = new System.Drawing.Size(572, 78);
			this.lblSwitchRoute.TabIndex = 0;
			this.lblSwitchRoute.Text = resources.GetString("lblSwitchRoute.Text");
			// 
			// ubCloseNaklInfo
			// 
			appearance3.ImageHAlign = Infragistics.Win.HAlign.Center;
			appearance3.ImageVAlign = Infragistics.Win.VAlign.Middle;
			this.ubCloseNaklInfo.Appearance = appearance3;
			this.ubCloseNaklInfo.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
			this.ubCloseNaklInfo.Dock = System.Windows.Forms.DockStyle.Left;
			this.ubCloseNaklInfo.Location = new System.Drawing.Point(0, 0);
			this.ubCloseNaklInfo.Margin = new System.Windows.Forms.Padding(4);
			this.ubCloseNaklInfo.Name = "ubCloseNaklInfo";
			this.ubCloseNaklInfo.Size = new System.Drawing.Size(29, 78);
			this.ubCloseNaklInfo.TabIndex = 1;
			this.ubCloseNaklInfo.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
			this.ubCloseNaklInfo.Click += new System.EventHandler(this.ubCloseNaklInfo_Click);
			// 
			// panelFilterConditions
			// 
			this.panelFilterConditions.Controls.Add(this.lblFilterCond);
			this.panelFilterConditions.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelFilterConditions.Location = new System.Drawing.Point(8, 7);
			this.panelFilterConditions.Margin = new System.Windows.Forms.Padding(4);
			this.panelFilterConditions.Name = "panelFilterConditions";
			this.panelFilterConditions.Size = new System.Drawing.Size(601, 36);
			this.panelFilterConditions.TabIndex = 27;
			this.panelFilterConditions.Visible = false;
			// 
			// lblFilterCond
			// 
			appearance4.FontData.SizeInPoints = 10F;
			appearance4.TextVAlignAsString = "Middle";
			this.lblFilterCond.Appearance = appearance4;
			this.lblFilterCond.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblFilterCond.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.lblFilterCond.Location = new System.Drawing.Point(0, 0);
			this.lblFilterCond.Margin = new System.Windows.Forms.Padding(4);
			this.lblFilterCond.Name = "lblFilterCond";
			this.lblFilterCond.Size = new System.Drawing.Size(601, 36);
			this.lblFilterCond.TabIndex = 0;
			this.lblFilterCond.Text = "filter_conditions";
			// 
			// panelTop
			// 
			this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelTop.Location = new System.Drawing.Point(8, 0);
			this.panelTop.Margin = new System.Windows.Forms.Padding(4);
			this.panelTop.Name = "panelTop";
			this.panelTop.Size = new System.Drawing.Size(601, 7);
			this.panelTop.TabIndex = 1;
			// 
			// splProps
			// 
			this.splProps.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.splProps.Location = new System.Drawing.Point(8, 740);
			this.splProps.Margin = new System.Windows.Forms.Padding(4);
			this.splProps.Name = "splProps";
			this.splProps.Size = new System.Drawing.Size(601, 4);
			this.splProps.TabIndex = 5;
			this.splProps.TabStop = false;
			// 
			// pnlProps
			// 
			this.pnlProps.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnlProps.Location = new System.Drawing.Point(8, 744);
			this.pnlProps.Margin = new System.Windows.Forms.Padding(4);
			this.pnlProps.Name = "pnlProps";
			this.pnlProps.Size = new System.Drawing.Size(601, 26);
			this.pnlProps.TabIndex = 6;
			// 
			// panelLeft
			// 
			this.panelLeft.Controls.Add(this.ParamsControl);
			this.panelLeft.Controls.Add(this.panelBottom);
			this.panelLeft.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelLeft.Location = new System.Drawing.Point(0, 0);
			this.panelLeft.Margin = new System.Windows.Forms.Padding(4);
			this.panelLeft.Name = "panelLeft";
			this.panelLeft.Size = new System.Drawing.Size(552, 770);
			this.panelLeft.TabIndex = 33;
			// 
			// ParamsControl
			// 
			this.ParamsControl.AllowedRoute = ZvitInterface.RTFDoc.RTFDocRoute.All;
			this.ParamsControl.BackColor = System.Drawing.Color.Transparent;
			this.ParamsControl.Caption = null;
			this.ParamsControl.ConditionName = null;
			this.ParamsControl.ConditionsProvider = null;
			this.ParamsControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ParamsControl.FilterHidden = false;
			this.ParamsControl.Location = new System.Drawing.Point(0, 0);
			this.ParamsControl.Margin = new System.Windows.Forms.Padding(5);
			this.ParamsControl.Name = "ParamsControl";
			this.ParamsControl.Size = new System.Drawing.Size(552, 580);
			this.ParamsControl.SubSystem = ZvitInterface.SubSystems.PrimaryGalsaRix;
			this.ParamsControl.TabIndex = 32;
			this.ParamsControl.VisibleButtonParams = true;
			// 
			// panelBottom
			// 
			this.panelBottom.Controls.Add(this.ubCreate);
			this.panelBottom.Controls.Add(this.ubCreateSummary);
			this.panelBottom.Controls.Add(this.ubLoad);
			this.panelBottom.Controls.Add(this.zvitColorPanel1);
			this.panelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelBottom.Location = new System.Drawing.Point(0, 580);
			this.panelBottom.Margin = new System.Windows.Forms.Padding(4);
			this.panelBottom.Name = "panelBottom";
			this.panelBottom.Size = new System.Drawing.Size(552, 190);
			this.panelBottom.TabIndex = 33;
			this.panelBottom.SizeChanged += new System.EventHandler(this.panelBottom_SizeChanged);
			// 
			// ubCreate
			// 
			this.ubCreate.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
			this.ubCreate.Appearance.Options.UseFont = true;
			this.ubCreate.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
			this.ubCreate.Location = new System.Drawing.Point(117, 128);
			this.ubCreate.Margin = new System.Windows.Forms.Padding(4);
			this.ubCreate.Name = "ubCreate";
			this.ubCreate.Size = new System.Drawing.Size(205, 46);
			this.ubCreate.TabIndex = 15;
			this.ubCreate.Text = "Створити \r\nподаткову накладну";
			this.ubCreate.Click += new System.EventHandler(this.ubCreate_Click);
			// 
			// ubCreateSummary
			// 
			this.ubCreateSummary.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
			this.ubCreateSummary.Appearance.Options.UseFont = true;
			this.ubCreateSummary.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
			this.ubCreateSummary.Location = new System.Drawing.Point(117, 73);
			this.ubCreateSummary.Margin = new System.Windows.Forms.Padding(4);
			this.ubCreateSummary.Name = "ubCreateSummary";
			this.ubCreateSummary.Size = new System.Drawing.Size(205, 46);
			this.ubCreateSummary.TabIndex = 36;
			this.ubCreateSummary.Text = "Створити зведену \r\nподаткову накладну";
			this.ubCreateSummary.Click += new System.EventHandler(this.ubCreateSummary_Click);
			// 
			// ubLoad
			// 
			this.ubLoad.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
			this.ubLoad.Appearance.Options.UseFont = true;
			this.ubLoad.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
			this.ubLoad.Location = new System.Drawing.Point(117, 18);
			this.ubLoad.Margin = new System.Windows.Forms.Padding(4);
			this.ubLoad.Name = "ubLoad";
			this.ubLoad.Size = new System.Drawing.Size(205, 46);
			this.ubLoad.TabIndex = 14;
			this.ubLoad.Text = "Завантажити чеки";
			this.ubLoad.Click += new System.EventHandler(this.ubLoad_Click);
			// 
			// zvitColorPanel1
			// 
			this.zvitColorPanel1.BackColor = System.Drawing.Color.White;
			this.zvitColorPanel1.Controls.Add(this.panel1);
			this.zvitColorPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.zvitColorPanel1.Location = new System.Drawing.Point(0, 0);
			this.zvitColorPanel1.Margin = new System.Windows.Forms.Padding(4);
			this.zvitColorPanel1.Name = "zvitColorPanel1";
			this.zvitColorPanel1.Padding = new System.Windows.Forms.Padding(6);
			this.zvitColorPanel1.Size = new System.Drawing.Size(552, 190);
			this.zvitColorPanel1.TabIndex = 35;
			// 
			// panel1
			// 
			this.panel1.AutoScroll = true;
			this.panel1.AutoSize = true;
			this.panel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.panel1.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(8, 7);
			this.panel1.Margin = new System.Windows.Forms.Padding(4);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(540, 178);
			this.panel1.TabIndex = 18;
			// 
			// UCTaxBasedOnCheckRst
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Transparent;
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.panelLeft);
			this.Margin = new System.Windows.Forms.Padding(4);
			this.Name = "UCTaxBasedOnCheckRst";
			this.Size = new System.Drawing.Size(1161, 770);
			((System.ComponentModel.ISupportInitialize)(this.bsDocs)).EndInit();
			this.panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ugDocs)).EndInit();
			this.upNaklSwitchInfo.ClientArea.ResumeLayout(false);
			this.upNaklSwitchInfo.ResumeLayout(false);
			this.panelFilterConditions.ResumeLayout(false);
			this.panelLeft.ResumeLayout(false);
			this.panelBottom.ResumeLayout(false);
			this.zvitColorPanel1.ResumeLayout(false);
			this.zvitColorPanel1.PerformLayout();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.ResumeLayout(false);
		}

		#endregion
	}
}
