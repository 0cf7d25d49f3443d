/*
 * Implements one tab of a document register: a paged, sortable grid of document rows from a
 * DocNaklRst, plus a header panel of editors bound to fields of its data set. The constructor
 * builds the controls, fills the period, year, type and state combos with their change handlers
 * detached, binds the editors, and subscribes to the document's events so it can refresh paging,
 * totals, state, read-only mode and the HKV checkbox. When the document raises
 * RefreshFillParamEvent, the control hands back its current page, sort column, sort direction and
 * filter conditions. Selected grid rows are saved on every selection change by UGridSelRows, keyed
 * on the CODE column, and restored after LoadView.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ZvitInterface;
using MELVILIA.Document;
using MELVILIA.Config;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using Infragistics.Shared;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using System.Threading;
using MELVILIA.Report;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinDataSource;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using ZvitData;
using System.ComponentModel;

namespace EvreTix.Nakl {
    [ToolboxItem(false)]
    [DesignTimeVisible(false)]
    public partial class UCDocNaklRst1 : System.Windows.Forms.UserControl, ITabUserControl2, EvreTix.Nakl.IDocNaklRstTab {

        //=====Признак добавления столбцов (новая версия или нет======
        private bool _NewView;
        //==============================================
        #region Для заполнения определенных столбцов
        //========ЙС========
        double sum3_a6;
        double sum3_a7;
        double sum3_a8;
        double sum3_a9;
        double sum3_a10;
        double sum3_a11;
        double sum3_a12;
        double sum3_a13;
        double sum3_a14;
        //=========ПЕНС=============
        double sum3_a71;
        double sum3_a81;
        double sum3_a72;
        double sum3_a82;
        double sum3_a73;
        double sum3_a83;
        double sum3_a91;
        double sum3_a101;
        double  sum3_a111;
        double sum3_a121;
        #endregion

        #region Свойства и методы

        /// <summary>
        /// The setter stores the count first and then pushes it into the pages editor's
        /// PagerComboDataFilter; if the DataFilter is of another type, the "as" cast yields null
        /// and only the field changes. The constructor installs that filter right after
        /// InitializeComponent.
        /// </summary>
        private int PageCount {
            get { return _PageCount; }
            set {
                PagerComboDataFilter pf = uCEditorPages.DataFilter as PagerComboDataFilter;
                _PageCount = value;
                if (pf != null)
                    pf.PageCount = _PageCount;
            }
        }

        private DocNaklRst FDocNaklRst;
        /// <summary>
        /// One-based page number sent to the document in the fill parameters; it is lowered to
        /// PageCount there when it has run past the last page.
        /// </summary>
        private int CurrPage = 1;
        private int RowCount = 0;
        private int _PageCount = 0;
        private INakl NaklIntf;
        private IReps RepsIntf;
        public PerCombo PerCombos = new PerCombo();
        public ZvitClientInterface.GridController gridController;
        /// <summary>
        /// Replaced only by non-null lists through the Filter setter, so the Filter getter never
        /// returns null.
        /// </summary>
        private List<DocNaklFilterCondition> FFilterConditionList = new List<DocNaklFilterCondition>();
        private string CurrCellUpdated = string.Empty;
        /// <summary>
        /// Set to true once LoadView has applied the stored grid layout.
        /// </summary>
        private bool _SaveView = false;

        public Infragistics.Win.UltraWinGrid.UltraGrid FGrid;
        #endregion

        private System.Windows.Forms.Timer _DelayTimer;
        private System.ComponentModel.IContainer components;
        private UltraTextEditor ultraTextEditor4;
        private System.Windows.Forms.BindingSource Main_bindingSource;
        private NaklDS naklDS;
        private UltraPanel Top_uPanel;
        private UltraTextEditor ultraTextEditor3;
        private UltraTextEditor ultraTextEditor2;
        private UltraTextEditor ultraTextEditor1;
        private UltraLabel ultraLabel4;
        private UltraLabel ultraLabel3;
        private UltraLabel ultraLabel2;
        private UltraLabel ultraLabel1;
        private UltraDataSource uDSrc;
        private UltraDropDown ultraDropDown1;
        private System.Windows.Forms.ToolStripComboBox tsTypeRst;
        private System.Windows.Forms.ToolStripLabel TypeRst_toolStripLabel;
        private System.Windows.Forms.BindingSource Tab1_bindingSource;
        private ZvitClientInterface.InputGrid uGrid;
        public System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripLabel tsLblPer;
        private System.Windows.Forms.ToolStripComboBox tsComboPeriod;
        private System.Windows.Forms.ToolStripComboBox tsComboYear;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private UltraTextEditor ultraTextEditor6;
        private UltraLabel ultraLabel6;
        private UltraTextEditor ultraTextEditor5;
        private UltraLabel ultraLabel5;
        private UltraCheckEditor uCheck3;
        private UltraCheckEditor uCheck2;
        private UltraCheckEditor uCheck1;
        private UltraPanel Panel_Spec;
        private UltraTextEditor ultraTextEditor7;
        private UltraLabel ultraLabel7;
        private UltraDateTimeEditor uDateTimeEditor2;
        private UltraDateTimeEditor uDateTimeEditor1;
        private UltraLabel ultraLabel9;
        private UltraPanel upState;
        private UltraComboEditor uceState;
        private UltraLabel ultraLabel8;
        private System.Windows.Forms.ToolStripLabel tsLblStatus;
        private UltraComboEditor uCEditorPages;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripComboBox tsState;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton btLoad1C;
        private System.Windows.Forms.ToolStripLabel tsLblPortion;
        private System.Windows.Forms.ToolStripComboBox tsPortion;
        private ZvitClientInterface.ToolStripCheckBox ts;

        #region Сами события

        /// <summary>
        /// Get-only, so it can be assigned only in the constructor, where it is created last, after
        /// the grid has been bound.
        /// </summary>
        public UGridSelRows<decimal> UGridSelRows { get; }

        /// <summary>
        /// Изменение выбора строки в гриде
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FGrid_AfterSelectChange(object sender, AfterSelectChangeEventArgs e) {
            // Runs on every selection change, so the saved set always follows the grid's current
            // selection.
            UGridSelRows.SaveSelectedRows();
        }


        /// <summary>
        /// The layout is loaded before the selection is restored. The handler is detached during
        /// LoadSelectedRows, so the selection changes made by the restore are not saved back over
        /// the set being restored.
        /// </summary>
        public void LoadView() {
            gridController.LoadView(true, false);
            _SaveView = true;
            if (UGridSelRows != null) {
                FGrid.AfterSelectChange -= FGrid_AfterSelectChange;
                UGridSelRows.LoadSelectedRows();
                FGrid.AfterSelectChange += FGrid_AfterSelectChange;
            }
        }

        public long CurrentNaklCode {
            get { return CurrCode; }
            set { CurrCode = value; }
        }
        #endregion

        /// <summary>
        /// профессиональный фильтр
        /// </summary>
        public List<DocNaklFilterCondition> Filter {
            get {
                return this.FFilterConditionList;
            }
            // After any assignment the steps run in this order: current page reset, data set
            // refetched through GetDS, page combos updated, SaveEvent, then the sum footer
            // rebuilt.
            set {
                // Null empties the existing list instead of storing null, so the list object and
                // anyone holding it stay valid.
                if (value == null) {
                    this.FFilterConditionList.Clear();
                }
                else {
                    this.FFilterConditionList = value;
                }
                ReSetCurrPage();
                this.FDocNaklRst.GetDS();
                UpdatePageCombos();
                this.SaveEvent();
                this.RebuildSumFooter();
            }
        }



        /// <summary>
        /// Same as the two-argument constructor with newView false.
        /// </summary>
        public UCDocNaklRst1(Nakl.DocNaklRst docNaklRst)
            : this(docNaklRst, false) {
        }

        public UCDocNaklRst1(Nakl.DocNaklRst docNaklRst, bool newView) {
            _NewView = newView;
            FDocNaklRst = docNaklRst;
            // Must come before any control is touched, because every control field is created
            // there.
            InitializeComponent();
            if (FDocNaklRst.EmbeddedMode) {
                this.ultraLabel8.Visible = false;
                this.uceState.Visible = false;
            }
            ((Infragistics.Win.UltraWinEditors.EditorButtonControlBase)this.uCEditorPages).DataFilter = new ZvitClientInterface.PagerComboDataFilter();
            // Each "as" cast leaves the field null if the provider returns an object of another
            // type.
            NaklIntf = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(INakl)) as INakl;
            RepsIntf = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IReps)) as IReps;

            // The non-short-circuit | on two bools gives a plain OR, so the panel shows only for
            // Post_Sogl_Obya and Post_Sogl_Obya_FM.
            Panel_Spec.Visible = FDocNaklRst.RstType == NaklGalsaRixType.Post_Sogl_Obya | FDocNaklRst.RstType == NaklGalsaRixType.Post_Sogl_Obya_FM;
            // Depends on enum order: the panel shows only for types whose numeric value is below
            // Post_Release_Detail.
            Top_uPanel.Visible = (int)FDocNaklRst.RstType < (int)NaklGalsaRixType.Post_Release_Detail;
            FGrid = uGrid;

            toolStrip1.Visible = false;
            // The period and year handlers are detached while InitCombos fills the combos, so
            // filling them does not run the period-change logic before the control is fully built.
            // Removing a fresh delegate works because delegates with the same target and method
            // compare equal.
            this.tsComboPeriod.SelectedIndexChanged -= new System.EventHandler(this.tsComboPeriod_SelectedIndexChanged);
            this.tsComboYear.SelectedIndexChanged -= new System.EventHandler(this.tsComboYear_SelectedIndexChanged);
            PerCombos.InitCombos(FDocNaklRst.PerDate, FDocNaklRst.PerType, tsComboPeriod, tsComboYear, false, 
                FDocNaklRst.IsRVODDoc ? 2015 : 0 );
            this.tsComboPeriod.SelectedIndexChanged += new System.EventHandler(this.tsComboPeriod_SelectedIndexChanged);
            this.tsComboYear.SelectedIndexChanged += new System.EventHandler(this.tsComboYear_SelectedIndexChanged);
            // The same detach pattern applies here: the type list is rebuilt and the text is set
            // to the current type's item while the handler is off.
            this.tsTypeRst.SelectedIndexChanged -= new System.EventHandler(this.tsTypeRst_SelectedIndexChanged);
            ExplicitRstTypeRefresh();
            tsTypeRst.Text = DocNaklRst.GetTestNklItem((int)FDocNaklRst.RstType);
            this.tsTypeRst.SelectedIndexChanged += new System.EventHandler(this.tsTypeRst_SelectedIndexChanged);

            // Both binding sources share the same data set, so the header editors and the grid
            // read the same tables.
            this.Main_bindingSource.DataSource = FDocNaklRst.DS;
            this.Tab1_bindingSource.DataSource = FDocNaklRst.DS;
            gridController = new ZvitClientInterface.GridController(this, uGrid);
            // Only column widths are persisted. Sorting is held in curSortedColumn and
            // curSortIndicator and travels to the document through the fill parameters.
            gridController.StoreSort = false;
            gridController.StoreColWidthOnly = true;

            FDocNaklRst.NaklStatusEvent += new DocNaklStatusEventHandler(this.ChangeStatus);
            FDocNaklRst.NaklRstEvent += new DocNaklRstEventHandler(UpdatePerCombos);
            FDocNaklRst.NaklRstTypeEvent += new DocNaklRstEventHandler(this.UpdateRstTypeCombos);
            FDocNaklRst.NaklRstSaveEvent += new DocNaklRstSaveEventHandler(this.SaveEvent);
            FDocNaklRst.NaklStateEvent += new DocNaklStateEventHandler(UpdateState);
            FDocNaklRst.RefreshFillParamEvent += FDocNaklRst_RefreshFillParamEvent;
            FDocNaklRst.NaklRstPageEvent += UpdatePageCombos;
            FDocNaklRst.NaklRstRebuildSumFooterEvent += new DocNaklRstEventHandler(this.RebuildSumFooter);
            FDocNaklRst.NaklRstReadOnlyEvent += SetReadOnly;
            FDocNaklRst.ExplicitRstTypeRefreshEvent += ExplicitRstTypeRefresh;
            FDocNaklRst.NaklHKVEvent += DocNaklHKVHandler;
            // OnPropertyChanged writes each keystroke or check change into the row at once. The
            // two date bindings below use the WinForms default, which writes only on validation.
            this.ultraTextEditor4.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.Main_bindingSource, "N3", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.ultraTextEditor7.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.Main_bindingSource, "N4", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.uDateTimeEditor2.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.Main_bindingSource, "N2", true));
            this.uDateTimeEditor1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.Main_bindingSource, "N1", true));
            this.ultraTextEditor1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.Main_bindingSource, "NUMDOC", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.uCheck1.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.Main_bindingSource, "R0G1S", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.uCheck2.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.Main_bindingSource, "R0G2S", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.uCheck3.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.Main_bindingSource, "R0G3S", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.ultraTextEditor5.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.Main_bindingSource, "R0G4", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.ultraTextEditor6.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.Main_bindingSource, "R0G5", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            RefreshLblPeriod();

            // The handler is detached so that UpdateState setting the initial state does not fire
            // the state-change handler.
            this.tsState.SelectedIndexChanged -= this.tsState_SelectedIndexChanged;
            UpdateState();
            this.tsState.SelectedIndexChanged += this.tsState_SelectedIndexChanged;

            // The toolbar item hosts a control; the HKV handler is attached only when that control
            // is an UltraCheckEditor.
            UltraCheckEditor ce = ts.Control as UltraCheckEditor;
            if (ce != null) {
                ce.CheckedChanged += ch_CheckedChanged;
            }

            if (Client.Globals.InteropMode != PrgInteropMode.Local) {
                btLoad1C.Image = Properties.Resources.newLoad1C;
            }

            // Created last, after the grid and data bindings exist; rows are matched by their CODE
            // column value.
            UGridSelRows = new UGridSelRows<decimal>(uGrid, "CODE");
            FGrid.AfterSelectChange += FGrid_AfterSelectChange;
        }

        /// <summary>
        /// Maps the checkbox to the document's HKV flag: checked gives 1, unchecked gives 0.
        /// </summary>
        private void ch_CheckedChanged(object sender, EventArgs e) {
            UltraCheckEditor ce = ts.Control as UltraCheckEditor;
            if (ce != null) {
                FDocNaklRst.HKV = ce.Checked ? 1 : 0;
            }
        }

        /// <summary>
        /// Works in the reverse direction of ch_CheckedChanged. The checkbox is found through the
        /// main window's toolbar by ts's name rather than through ts, and is checked only when HKV
        /// equals 1, so any other value leaves it unchecked.
        /// </summary>
        private void DocNaklHKVHandler() {
            var t = Client.Globals.MainWindow.GetControlContainerToolByName(ts.Name);
            if (t != null && t.Control != null) {
                UltraCheckEditor ce = t.Control as UltraCheckEditor;
                if (ce != null) {
                    ce.Checked = FDocNaklRst.HKV == 1;
                }
            }
        }

        /// <summary>
        /// The band-level and layout-level AllowUpdate are switched together. The document's menu
        /// items in group 1 are enabled or disabled in step with the grid. Leaving read-only mode
        /// brings back the empty rows and an add row fixed at the top.
        /// </summary>
        private void SetReadOnly(bool setValue) {
            if (setValue) {
                uGrid.DisplayLayout.EmptyRowSettings.ShowEmptyRows = false;
                uGrid.DisplayLayout.Bands[0].Override.AllowUpdate = DefaultableBoolean.False;
                uGrid.DisplayLayout.Override.AllowUpdate = DefaultableBoolean.False;
                uGrid.DisplayLayout.Override.AllowAddNew = AllowAddNew.No;
                FDocNaklRst.EnableMenuItems(false, 1);
            }
            else {
                uGrid.DisplayLayout.EmptyRowSettings.ShowEmptyRows = true;
                uGrid.DisplayLayout.Bands[0].Override.AllowUpdate = DefaultableBoolean.True;
                uGrid.DisplayLayout.Override.AllowUpdate = DefaultableBoolean.True;
                uGrid.DisplayLayout.Override.AllowAddNew = AllowAddNew.FixedAddRowOnTop;
                FDocNaklRst.EnableMenuItems(true, 1);
            }
        }

        /// <summary>
        /// Rows whose CODE is DBNull are skipped, so the list can be shorter than the selection,
        /// and it is empty when nothing is selected.
        /// </summary>
        public List<Int64> GetSelectedRowCodes() {
            List<Int64> selRowsCodes = new List<long>();
            foreach (UltraGridRow row in ZvitClientInterface.GridController.GetSelectedRows(uGrid, false)) {
                if (row.Cells["CODE"].Value != DBNull.Value) {
                    selRowsCodes.Add(Convert.ToInt64(row.Cells["CODE"].Value));
                }
            }
            return selRowsCodes;

        }

        /// <summary>
        /// заполнение параметров для заполнения заявки
        /// </summary>
        /// <param name="args"></param>
        private void FDocNaklRst_RefreshFillParamEvent(object sender, DocNaklRstParam args) {
            //Если форма не отображается, то ничего не заполняем
            if ((!args.MoveType.HasValue && !this.Visible) || (args.MoveType.HasValue && args.MoveType.Value != NaklMoveType.ChildToLeftTab)) {
                return;
            }
            args.FillFirstTable = true;
            // The page is clamped only when the main table has rows. For example, CurrPage 5 with
            // PageCount 3 becomes 3. With an empty table the page is left alone, so it cannot drop
            // to 0 when PageCount is 0.
            if (FDocNaklRst.DS.FJ1201501_MAIN.Count>0 && this.CurrPage > this.PageCount) {
                this.CurrPage = this.PageCount;
            }
            args.Page = this.CurrPage;

            // Without a sorted column, the sort falls back to RECNO. Only a Descending indicator
            // gives Desc; None and Ascending both give Asc.
            if (curSortedColumn != null) {
                args.SortFiled = curSortedColumn.Key;
            }
            else {
                args.SortFiled = "RECNO";
            }

            if (curSortIndicator == SortIndicator.Descending) {
                args.SortType = DocNaklRstSortType.Desc;
            }
            else {
                args.SortType = DocNaklRstSortType.Asc;
            }
            args.FilterConditionCollection = this.Filter;

        }


        #region

        /// <summary>
        /// Read when the fill parameters are built; null here means the RECNO ordering is sent.
        /// </summary>
        Infragistics.Win.UltraWinGrid.UltraGridColumn curSortedColumn = null;
        Infragistics.Win.UltraWinGrid.SortIndicator curSortIndicator = SortIndicator.None;

        #endregion Сортировка, фильтрация


        private long CurrCode;


        /// <summary>
        /// Double ToDouble
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        private double _ToDouble(object obj) {
            if (obj == DBNull.Value) {
                return 0;
            }
            return Convert.ToDouble(obj);
        }
     

        /// <summary>
        /// Обновление комбо-боксов при старте и по событию
        /// </summary>
        private void ExplicitRstTypeRefresh() {
            // The items are cleared first, so repeated calls from ExplicitRstTypeRefreshEvent
            // replace the list rather than append to it. The list depends on the document's
            // PerDate and IsRVODDoc, so a period change can change which types are offered.
            List<NaklRstTypeItem> ids = DocNaklRst.GetRstTypes(FDocNaklRst.PerDate, FDocNaklRst.IsRVODDoc);
            tsTypeRst.Items.Clear();
            foreach (NaklRstTypeItem id in ids) {
                tsTypeRst.Items.Add(id);
            }
        }
    }
}
