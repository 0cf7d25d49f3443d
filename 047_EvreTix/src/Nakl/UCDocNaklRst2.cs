/*
 * Shows one register document as a paged, editable grid with its header fields and a toolbar of
 * period, year, register-type, state and page selectors, all bound to the shared DocNaklRst data
 * set. The constructor wires the document's events to handlers here, so the document drives combo
 * refreshes, state, read-only mode and the sum footer. When the document refills data, it raises
 * RefreshFillParamEvent, and this control supplies the current page, sort and filter. Setting
 * Filter reloads the data and rebuilds paging. Grid selection is tracked by the CODE column
 * through UGridSelRows, saved on each selection change and restored after the layout loads.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;

using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;

using ZvitInterface;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using MELVILIA.Config;
using MELVILIA.Document;
using Infragistics.Win.UltraWinEditors;

namespace EvreTix.Nakl
{
	[ToolboxItem(false)] [DesignTimeVisible(false)]
	public partial class UCDocNaklRst2 : UserControl, ITabUserControl2, ITabUserControl, IDocNaklRstTab
	{
		private bool _NewView;
		private double sum4_a6;
		private double sum4_a7;
		private double sum4_a8;
		private double sum4_a9;
		private double sum4_a10;
		private double sum4_a11;
		private double sum4_a13;

		private double sum4_a71;
		private double sum4_a81;
		private double sum4_a73;
		private double sum4_a83;

		private double sum4_a14;

		public bool ClickedM = false;
		
		private INakl NaklIntf;
		private IReps RepsIntf;

		private DocNaklRst FDocNaklRst;
		/// <summary>
		/// Starts at 1; the refill handler lowers it to PageCount when data shrinks.
		/// </summary>
		private int CurrPage = 1;					// Теущая страница

		private int RowCount;
		private int _PageCount;

		public PerCombo PerCombos;
		public GridController gridController;
		private bool _SaveView;

		public UltraGrid FGrid;

		private string CurrCellUpdated;

		/// <summary>
		/// The setter also pushes the count into the pager editor's PagerComboDataFilter, which the
		/// constructor installs; if the editor holds another filter type, only the field is set.
		/// </summary>
		private int PageCount
		{
			get
			{
				return this._PageCount;
			}
			set
			{
				PagerComboDataFilter filter = this.uCEditorPages.DataFilter as PagerComboDataFilter;

				this._PageCount = value;

				if (filter != null)
				{
					filter.PageCount = this._PageCount;
				}
			}
		}

		/// <summary>
		/// Assigned at the end of the constructor, so it is null until construction finishes;
		/// LoadView checks for that.
		/// </summary>
		public UGridSelRows<decimal> UGridSelRows { get; }

		private List<DocNaklFilterCondition> FFilterConditionList = new List<DocNaklFilterCondition>();

		public long CurrentNaklCode
		{
			get { return CurrCode; }
			set { CurrCode = value; }
		}

		/// <summary>
		/// The setter reloads in order: reset the page, refill the data, rebuild the page combos
		/// from the new data, save, then rebuild the footer.
		/// </summary>
		public List<DocNaklFilterCondition> Filter
		{
			get
			{
				return FFilterConditionList;
			}
			set
			{
				// Null empties the current list in place and keeps the same instance; a non-null
				// list replaces the reference, so the caller's list is used directly.
				if (value == null)
					FFilterConditionList.Clear();
				else
					FFilterConditionList = value;

				ReSetCurrPage();

				FDocNaklRst.GetDS();
				this.UpdatePageCombos();

				this.SaveEvent();

				this.RebuildSumFooter();
			}
		}

		// Конструктор
		public UCDocNaklRst2(DocNaklRst docNaklRst) : this(docNaklRst, false)
		{
		}

		/// <summary>
		/// FDocNaklRst must be assigned before InitializeComponent's controls are configured below,
		/// since every step after it reads the document's mode, type and period.
		/// </summary>
		public UCDocNaklRst2(DocNaklRst docNaklRst, bool newView)
		{
			_NewView = newView;

			NaklIntf = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(INakl)) as INakl;
			RepsIntf = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IReps)) as IReps;

			CurrCellUpdated = string.Empty;
			this.FDocNaklRst = docNaklRst as DocNaklRst;
			PerCombos = new PerCombo();
			
			InitializeComponent();

			// Embedded documents hide the state label and its combo.
			if (this.FDocNaklRst.EmbeddedMode == true)
			{
				this.ultraLabel8.Visible = false;
				this.uceState.Visible = false;
			}

			// Installed before anything sets PageCount, so the setter can forward the count to
			// this filter.
			this.uCEditorPages.DataFilter = new PagerComboDataFilter();
			// The special panel shows only for nrtRst3 and nrtRst5; the top panel shows for every
			// type ordered before nrtRst11 in the enum.
			this.Panel_Spec.Visible = (this.FDocNaklRst.RstType == NaklGalsaRixType.nrtRst3 || this.FDocNaklRst.RstType == NaklGalsaRixType.nrtRst5);
			this.Top_uPanel.Visible = this.FDocNaklRst.RstType < NaklGalsaRixType.nrtRst11 ;
			this.FGrid = this.uGrid;

			#region work with toolbar

			// разбиваем строку периода на сам период и год
			this.tsComboPeriod.SelectedIndexChanged -= tsComboPeriod_SelectedIndexChanged;
			// Period and year handlers are detached while InitCombos fills the combos, so the
			// initial fill does not run them as a user change.
			this.tsComboYear.SelectedIndexChanged -= tsComboYear_SelectedIndexChanged;
			this.PerCombos.InitCombos(this.FDocNaklRst.PerDate, this.FDocNaklRst.PerType, this.tsComboPeriod, this.tsComboYear
				, false, this.FDocNaklRst.IsRVODDoc ? 2015 : 0 /*Начиная с 2015 года будем хранить РВО*/
				);
			this.tsComboPeriod.SelectedIndexChanged += tsComboPeriod_SelectedIndexChanged;
			this.tsComboYear.SelectedIndexChanged += tsComboYear_SelectedIndexChanged;

			// комбик с типами ведомости
			this.tsTypeRst.SelectedIndexChanged -= tsTypeRst_SelectedIndexChanged;
			// The type list is rebuilt and the text set with the handler detached for the same
			// reason.
			this.ExplicitRstTypeRefresh();
			this.tsTypeRst.Text = DocNaklRst.GetTestNklItem((int)this.FDocNaklRst.RstType);
			this.tsTypeRst.SelectedIndexChanged += tsTypeRst_SelectedIndexChanged;
			#endregion

			// Both binding sources read the same data set.
			this.Main_bindingSource.DataSource = this.FDocNaklRst.DS;
			this.Tab2_bindingSource.DataSource = this.FDocNaklRst.DS;

			gridController = new GridController(this, this.uGrid);
			// Only column widths persist in the saved view; sort order is not stored.
			gridController.StoreColWidthOnly = true;
			gridController.StoreSort = false;

			FDocNaklRst.NaklStatusEvent += ChangeStatus;
			FDocNaklRst.NaklRstEvent += UpdatePerCombos;
			FDocNaklRst.NaklRstTypeEvent += UpdateRstTypeCombos;
			FDocNaklRst.NaklRstSaveEvent += SaveEvent;
			FDocNaklRst.RefreshFillParamEvent += FDocNaklRst_RefreshFillParamEvent;
			FDocNaklRst.NaklRstPageEvent += this.UpdatePageCombos;
			FDocNaklRst.NaklStateEvent += UpdateState;
			FDocNaklRst.NaklRstRebuildSumFooterEvent += RebuildSumFooter;
			FDocNaklRst.NaklRstReadOnlyEvent += SetReadOnly;
			FDocNaklRst.ExplicitRstTypeRefreshEvent += ExplicitRstTypeRefresh;
			FDocNaklRst.NaklHKVEvent += DocNaklHKVHandler;

			// Fields bound with OnPropertyChanged write to the data on each edit; the two date
			// editors use the default mode and write on validation. ultraTextEditor7 binds Text
			// rather than Value.
			this.ultraTextEditor1.DataBindings.Add(new Binding("Value", this.Main_bindingSource, "NUMDOC", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.uDateTimeEditor1.DataBindings.Add(new Binding("Value", this.Main_bindingSource, "N1", true));
			this.uDateTimeEditor2.DataBindings.Add(new Binding("Value", this.Main_bindingSource, "N2", true));
			this.ultraTextEditor4.DataBindings.Add(new Binding("Value", this.Main_bindingSource, "N3", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.ultraTextEditor7.DataBindings.Add(new Binding("Text", this.Main_bindingSource, "N4", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.ultraTextEditor6.DataBindings.Add(new Binding("Value", this.Main_bindingSource, "R0G5", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.ultraTextEditor5.DataBindings.Add(new Binding("Value", this.Main_bindingSource, "R0G4", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.uCheck3.DataBindings.Add(new Binding("Checked", this.Main_bindingSource, "R0G3S", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.uCheck2.DataBindings.Add(new Binding("Checked", this.Main_bindingSource, "R0G2S", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.uCheck1.DataBindings.Add(new Binding("Checked", this.Main_bindingSource, "R0G1S", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));

			RefreshLblPeriod();
			// The state combo handler is detached while UpdateState fills it.
			this.tsState.SelectedIndexChanged -= tsState_SelectedIndexChanged;
			this.UpdateState();
			this.tsState.SelectedIndexChanged += tsState_SelectedIndexChanged;
			// If the toolbar item hosts a check editor, its changes are written to HKV by
			// ch_CheckedChanged.
			UltraCheckEditor ch = this.ts.Control as UltraCheckEditor;
			if (ch != null)
			{
				ch.CheckedChanged += new EventHandler(ch_CheckedChanged);
			}

			// The alternate image is used in every interop mode except TK2021.
			if (Client.Globals.InteropMode != PrgInteropMode.TK2021)
			{
				this.btLoad1C.Image = global::EvreTix.Properties.Resources.newLoad1C;
			}

			// Each selection change saves the selected rows' CODE values.
			this.UGridSelRows = new UGridSelRows<decimal>(this.FGrid, "CODE");
			this.FGrid.AfterSelectChange += new AfterSelectChangeEventHandler(this.FGrid_AfterSelectChange);
		}

		private void FGrid_AfterSelectChange(object sender, AfterSelectChangeEventArgs e)
		{
			this.UGridSelRows.SaveSelectedRows();
		}

		/// <summary>
		/// The layout loads first, then the selection is restored. The save handler is detached
		/// during the restore so each row being reselected does not save a partial selection over
		/// the stored one.
		/// </summary>
		public void LoadView()
		{
			gridController.LoadView(true, false);
			_SaveView = true;

			if (this.UGridSelRows != null)
			{
				this.FGrid.AfterSelectChange -= new AfterSelectChangeEventHandler(this.FGrid_AfterSelectChange);
				this.UGridSelRows.LoadSelectedRows();
				this.FGrid.AfterSelectChange += new AfterSelectChangeEventHandler(this.FGrid_AfterSelectChange);
			}
		}
		public void SaveView()
		{
			gridController.SaveView(false, false, true);
		}

		private void ExplicitRstTypeRefresh()
		{
			// Items come from the document's period date and RVOD flag; clearing first keeps
			// repeated refreshes from duplicating entries.
			List<NaklRstTypeItem> rstTypeitems = DocNaklRst.GetRstTypes(this.FDocNaklRst.PerDate, this.FDocNaklRst.IsRVODDoc);
			this.tsTypeRst.Items.Clear();
			foreach (NaklRstTypeItem item in rstTypeitems)
				this.tsTypeRst.Items.Add(item);
		}
		
		private void ch_CheckedChanged(object sender, EventArgs e)
		{
			UltraCheckEditor ch = this.ts.Control as UltraCheckEditor;
			if (ch != null )
			{
				// Checked maps to 1 and unchecked to 0.
				this.FDocNaklRst.HKV = ch.Checked ? 1 : 0;
			}
		}
		/// <summary>
		/// Looks up the toolbar tool by name on the main window and sets its check box from HKV;
		/// any value other than 1 unchecks it.
		/// </summary>
		private void DocNaklHKVHandler()
		{
			ControlContainerTool tool = Client.Globals.MainWindow.GetControlContainerToolByName(this.ts.Name);
			if (tool != null && tool.Control != null)
			{
				UltraCheckEditor uce = tool.Control as UltraCheckEditor;
				if (uce != null)
				{
					uce.Checked = this.FDocNaklRst.HKV == 1;
				}
			}
		}

		private void SetReadOnly(bool setValue)
		{
			// Read-only mode hides empty rows, blocks edits on band 0 and the whole layout, stops
			// adding rows and disables edit menu items. False restores editing with the add row at
			// the bottom.
			if (setValue)
			{
				this.uGrid.DisplayLayout.EmptyRowSettings.ShowEmptyRows = false;
				this.uGrid.DisplayLayout.Bands[0].Override.AllowUpdate = DefaultableBoolean.False;
				this.uGrid.DisplayLayout.Override.AllowUpdate = DefaultableBoolean.False;
				this.uGrid.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
				this.FDocNaklRst.EnableMenuItems(false, ZvitInterface.MenuEnableType.etEdit);
			}
			else
			{
				this.uGrid.DisplayLayout.EmptyRowSettings.ShowEmptyRows = true;
				this.uGrid.DisplayLayout.Bands[0].Override.AllowUpdate = DefaultableBoolean.True;
				this.uGrid.DisplayLayout.Override.AllowUpdate = DefaultableBoolean.True;
				this.uGrid.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.TemplateOnBottom;
				this.FDocNaklRst.EnableMenuItems(true, ZvitInterface.MenuEnableType.etEdit);
			}
		}

		// возвращает ссодержимое выделенных строк
		public List<long> GetSelectedRowCodes()
		{
			// Rows whose CODE is DBNull are skipped; with no selection the list is empty.
			List<long> result = new List<long>();
			UltraGridRow[] rows = GridController.GetSelectedRows(FGrid, false);
			foreach (UltraGridRow row in rows)
				if (row.Cells["CODE"].Value != DBNull.Value)
					result.Add(Convert.ToInt64(row.Cells["CODE"].Value));
			return result;
		}

		/// <summary>
		/// These feed the sort fields of the refill arguments. With no column, sorting falls back
		/// to RECNO, and any indicator other than Descending sorts ascending.
		/// </summary>
		private UltraGridColumn curSortedColumn;
		private SortIndicator curSortIndicator;
		/// <summary>
		/// Backing value for CurrentNaklCode.
		/// </summary>
		private long CurrCode;

		private System.Windows.Forms.Timer _DelayTimer;

		private System.ComponentModel.IContainer components;
		private InputGrid uGrid;
		private BindingSource Tab2_bindingSource;
		private ZvitData.NaklDS naklDS;
		public ToolStrip toolStrip1;
		private ToolStripLabel tsLblPer;
		private ToolStripComboBox tsComboPeriod;
		private ToolStripComboBox tsComboYear;
		private ToolStripSeparator toolStripSeparator2;
		private ToolStripLabel TypeRst_toolStripLabel;
		private UltraDropDown ultraDropDown1;
		private UltraDataSource uDSrc;
		private ToolStripComboBox tsTypeRst;
		private UltraPanel Top_uPanel;
		private UltraLabel ultraLabel4;
		private UltraLabel ultraLabel3;
		private UltraLabel ultraLabel2;
		private UltraLabel ultraLabel1;
		private UltraTextEditor ultraTextEditor4;
		private UltraTextEditor ultraTextEditor3;
		private UltraTextEditor ultraTextEditor2;
		private UltraTextEditor ultraTextEditor1;
		private BindingSource Main_bindingSource;
		private UltraPanel Panel_Spec;
		private UltraTextEditor ultraTextEditor6;
		private UltraLabel ultraLabel6;
		private UltraTextEditor ultraTextEditor5;
		private UltraLabel ultraLabel5;
		private UltraCheckEditor uCheck3;
		private UltraCheckEditor uCheck2;
		private UltraCheckEditor uCheck1;
		private UltraTextEditor ultraTextEditor7;
		private UltraLabel ultraLabel7;
		private UltraDateTimeEditor uDateTimeEditor2;
		private UltraDateTimeEditor uDateTimeEditor1;
		private UltraLabel ultraLabel9;
		private UltraPanel upState;
		private UltraLabel ultraLabel8;
		private UltraComboEditor uceState;
		private ToolStripLabel tsLblStatus;
		private UltraComboEditor uCEditorPages;
		private ToolStripLabel toolStripLabel1;
		private ToolStripComboBox tsState;
		private ToolStripSeparator toolStripSeparator1;
		private ToolStripButton btLoad1C;
		private ToolStripLabel tsLblPortion;
		private ToolStripComboBox tsPortion;
		private ToolStripCheckBox ts;
		private ToolStripLabel toolStripLabel2;
		private ToolStripComboBox tscbDept;

		void FDocNaklRst_RefreshFillParamEvent(object sender, DocNaklRstParam args)
		{
			// Proceeds only in two cases: MoveType is unset and the control is visible, or
			// MoveType is mtFromIndividual, whatever the visibility. Any other move type returns
			// with the arguments untouched.
			if ((args.MoveType.HasValue == false && this.Visible == false) || (args.MoveType.HasValue == true && args.MoveType.Value != NaklMoveType.mtFromIndividual))
				return;

			// обновление страниц: это может быть только move, остальные действия (save, clear) не приводят к обновлению страниц
			args.FillFirstTable = false;
			// Example: on page 5, a filter leaves 3 pages, so CurrPage becomes 3. When the main
			// table is empty, the page is left as it is.
			if (this.FDocNaklRst.DS.FJ1201501_MAIN.Count > 0 && CurrPage > this.PageCount)
				CurrPage = PageCount; // страница может уменьшаться при фильтрации

			args.Page = CurrPage;

			if (curSortedColumn != null)
				args.SortFiled = curSortedColumn.Key;
			else
				args.SortFiled = "RECNO";

			if (curSortIndicator == SortIndicator.Descending)
				args.SortType = DocNaklRstSortType.Desc;
			else
				args.SortType = DocNaklRstSortType.Asc;

			// Passes the live list instance, not a copy.
			args.FilterConditionCollection = this.Filter;
		}

		
				
		private double _ToDouble(object obj)
		{
			if (obj == DBNull.Value)
				return 0;
			return Convert.ToDouble(obj);
		}
	}
}
