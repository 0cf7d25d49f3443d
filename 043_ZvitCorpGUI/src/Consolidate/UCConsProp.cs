/*
 * Edits one ConsolidationProperty (consProp) inside a main-window tab. A list view on the left
 * selects one of eight tab pages, whose grids and editors show and change the property's forms,
 * organizations, section fields, filter fields, sort fields, script and general options, plus the
 * consolidated reports already produced for it. Run opens a new tab or reuses one, and the
 * constructor keeps a snapshot that later change checks compare against. The *_Execute methods
 * each take a toolbar ToolBase and act on the page named by the active tab key; UpdateMenu then
 * resets the main-window tools for that page. Saving goes through the IReps service, and executing
 * saves first, then reloads the report grid.
 */
using System;
using System.Collections.Generic;
using Infragistics.Win.UltraWinGrid;
using ZvitInterface;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using EvreTix.galsarix;
using ZvitShared;
using ZvitData;
using System.Data;
using System.Drawing;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.Misc;
using HideTabHeaders_CS;
using MELVILIA.Config;

namespace ZvitCorpGUI.Consolidate {
    /// <summary>
    /// A tab user control that owns one editable consProp and its snapshot consPropOrig. The grids
    /// on its pages either share the DataSet built by LoadTables or bind straight to the lists held
    /// inside consProp.
    /// </summary>
    [System.ComponentModel.DesignTimeVisible(false)]
    public class UCConsProp : System.Windows.Forms.UserControl, EvreTix.ITabUserControl, EvreTix.ITabUserControl2 {

        /// <summary>
        /// Nesting counter rather than a flag: while it is above zero, the period ValueChanged
        /// handlers do not write back into consProp and RefreshRepsGrid does nothing. Each ++ is
        /// paired with a -- in a finally block.
        /// </summary>
        private int _LockRefresh = 0;
        /// <summary>
        /// Period pickers for the start of the source range, the end of the source range and the
        /// result period. Init builds them, and save_Execute copies their PerType and PerDate into
        /// consProp.
        /// </summary>
        private EvreTix.PerComboInfragistics _PerComboBeg;
        private EvreTix.PerComboInfragistics _PerComboEnd;
        private EvreTix.PerComboInfragistics _PerCombo;
        /// <summary>
        /// Holds TAB_PARENT and TAB_CHILD and is shared by the four form grids (ulgForms, ulgFS,
        /// ulgFF, ulgSortForm). LoadTables replaces it with a new instance each time it runs.
        /// </summary>
        private DataSet DS = new DataSet();

        /// <summary>
        /// Row counts of the main and the secondary grid on the current page, filled by
        /// ElementCount. UpdateMenu enables filtering and search only when either one is above
        /// zero.
        /// </summary>
        private int key1;
        private int key2;
        /// <summary>
        /// Index of the last activated lvNav item. The filter, search and count switches use it as
        /// a page number.
        /// </summary>
        private int keyi;

        /// <summary>
        /// Copy of consProp taken at construction and after every save; IsModified compares
        /// consProp against it.
        /// </summary>
        private ZvitInterface.ConsolidationProperty consPropOrig;
        public ZvitInterface.ConsolidationProperty consProp;

        /// <summary>
        /// One GridController per grid, also stored in the grid's Tag. The filter_on, filter_off
        /// and find handlers call them according to keyi.
        /// </summary>
        private GridController _GridControllerForms;
        private GridController _GridControllerOrgs;
        private GridController _GridControllerFS;
        private GridController _GridControllerFSF;
        private GridController _GridControllerFF;
        private GridController _GridControllerFFF;
        private GridController _GridControllerSortForm;
        private GridController _GridControllerSort;
        private GridController _GridControllerReps;
        /// <summary>
        /// Scratch tables for top-level forms (IdParent not above zero) and child forms, filled by
        /// LoadTables.
        /// </summary>
        private DataTable ParentForms;
        private DataTable ChildForms;

        private System.ComponentModel.IContainer components;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl11;
        private Infragistics.Win.UltraWinGrid.UltraGrid ulgOrgs;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl12;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl utcF;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl3;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uChk_GenInfoInc;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ultraComboEditor_SrcConsPeriodType;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ultraComboEditor_OrgLinkType;
        private Infragistics.Win.Misc.UltraLabel ullOrgsType;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor ulTE_Name;
        private Infragistics.Win.Misc.UltraLabel ullName;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private Infragistics.Win.UltraWinGrid.UltraGrid ulgForms;
        private Infragistics.Win.UltraWinListView.UltraListView lvNav;
        private Infragistics.Win.UltraWinGrid.UltraGrid ulgFS;
        private Infragistics.Win.UltraWinGrid.UltraGrid ulgFF;
        private Infragistics.Win.UltraWinGrid.UltraGrid ulgFSF;
        private System.Windows.Forms.Splitter splitter3;
        private System.Windows.Forms.Splitter splitter2;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor uCEdPerBeg;
        private Infragistics.Win.Misc.UltraLabel uLabelPeriodBeg;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor uCEdPerYearBeg;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor uCEdPerEnd;
        private Infragistics.Win.Misc.UltraLabel uLabelPeriodEnd;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor uCEdPerYearEnd;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor ulTE_GroupName;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.UltraWinGrid.UltraGrid ulgFFF;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor uCEdPer;
        private Infragistics.Win.Misc.UltraLabel uLabelPeriod;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor uCEdPerYear;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl4;
        private Infragistics.Win.UltraWinGrid.UltraGrid ugReps;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uchk_Tmpl;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uce_ExecuteScript;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl5;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl6;
        private System.Windows.Forms.RichTextBox ScriptBox;
        private Infragistics.Win.UltraWinGrid.UltraGrid ulgSort;
        private System.Windows.Forms.Splitter splitter4;
        private Infragistics.Win.UltraWinGrid.UltraGrid ulgSortForm;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uce_IncMainZvit;
        private System.Windows.Forms.ContextMenuStrip Script_contextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uce_AutoCalculate;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uce_AddCons;
        private Infragistics.Win.UltraWinDataSource.UltraDataSource ultraDataSource1;
        private Infragistics.Win.UltraWinDataSource.UltraDataSource ultraDataSource2;
        private ZvitClientInterface.ZvitColorPanel zvitClrLeftPanel;
        private System.Windows.Forms.Panel panel1;
        private ZvitClientInterface.ZvitColorLabel zvitColorLabel1;
        private System.Windows.Forms.Panel panel2;

        /// <summary>
        /// Resolved from the environment on every access instead of being cached in a field.
        /// </summary>
        private ZvitInterface.IReps RepsIntf {
            get { return MELVILIAEnvironment.GetObject<ZvitInterface.IReps>(); }
        }

        /// <summary>
        /// The order matters. Controls are created first, then each grid gets its controller and
        /// the left panel takes the sub-system colour. After that consProp is stored and copied,
        /// LoadTables builds the form tables, and Init binds everything to them.
        /// </summary>
        public UCConsProp(ConsolidationProperty cp) {
            InitializeComponent();
            //
            //  Инициализация таблицы бланков
            //
            _GridControllerForms = new GridController(ulgForms);
            // Storing the controller in Tag lets code that only holds the grid reach its
            // controller.
            ulgForms.Tag = _GridControllerForms;
            //
            //  Инициализация таблицы организаций
            //
            _GridControllerOrgs = new GridController(ulgOrgs);
            ulgOrgs.Tag = _GridControllerOrgs;
            //
            //  Инициализация таблицы "Панель выделения разделов отчета"
            //
            _GridControllerFS = new GridController(ulgFS);
            ulgFS.Tag = _GridControllerFS;
            //
            //  Инициализация таблицы "Раздел"
            //
            _GridControllerFSF = new GridController(ulgFSF);
            ulgFSF.Tag = _GridControllerFSF;
            //
            // Инициализация таблицы "Панель выделения атрибутов отчета"
            //
            _GridControllerFF = new GridController(ulgFF);
            ulgFF.Tag = _GridControllerFF;
            //
            // Инициализация таблицы "Атрибут"
            //
            _GridControllerFFF = new GridController(ulgFFF);
            ulgFFF.Tag = _GridControllerFFF;
            //
            // Инициализация таблицы "Таблица сортировки"
            //
            _GridControllerSort = new GridController(ulgSort);
            ulgSort.Tag = _GridControllerSort;
            //
            // Инициализация таблицы "Панель сортировки отчета"
            //
            _GridControllerSortForm = new GridController(ulgSortForm);
            ulgSortForm.Tag = _GridControllerSortForm;
            //
            // Инициализация таблицы "Отчеты"
            //
            _GridControllerReps = new GridController(ugReps);
            ugReps.Tag = _GridControllerReps;
            //
            //
            //
            zvitClrLeftPanel.Width = Globals.MainWindow.GetLeftPartWidth();
            // The colour is applied to both the navigation panel and the thin strip above the tab
            // control.
            Color _Color = Globals.MainWindow.GetSubSysColor(SubSystems.Consolidate);
            zvitClrLeftPanel.BackColor = _Color;
            zvitColorLabel1.Appearance.BackColor = _Color;
            //
            //
            //
            consProp = cp;
            // Copy constructor: the snapshot is taken before Init writes default periods into
            // consProp.
            consPropOrig = new ConsolidationProperty(consProp);
            // Must run before Init, because Init calls DataBind, which binds the form grids to the
            // DS filled here.
            LoadTables();
            //обязательно вызвать перед Init
            CheckModified = true;
            Init();
        }

        /// <summary>
        /// While true, IsModified compares consProp with the snapshot. It starts false by default,
        /// which is why the constructor sets it.
        /// </summary>
        private bool CheckModified;
        /// <summary>
        /// Once a comparison finds a difference, CheckModified is cleared, so every later call
        /// reports modified without comparing again. save_Execute does not set it back.
        /// </summary>
        private bool IsModified {
            get {
                if (!CheckModified)
                    return true;

                // CompareTo returning anything other than 0 counts as a change.
                if (consProp.CompareTo(consPropOrig) != 0) {
                    CheckModified = false;
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Returns false only when the user picks Cancel, which keeps the tab open. Yes saves and
        /// then closes; No closes and discards the edits.
        /// </summary>
        public bool CloseQuery() {
            if (!IsModified) {
                return true;
            }
            // Asked only when IsModified reports a change, so an unchanged property closes
            // silently.
            DialogResult result = MsgBox.Show(Properties.Resources.AskSaveData, Globals.PrgName,
                MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning);

            if (result == DialogResult.Yes) {
                save_Execute(null);
            }
            else if (result == DialogResult.Cancel) {
                return false;
            }
            return true;
        }

        /// <summary>
        /// The caption is fixed by a resource string and assignments to it are ignored.
        /// </summary>
        public string Caption {
            get { return Properties.Resources.UCConsProp; }
            set { }
        }

        /// <summary>
        /// Refreshes the main window's tooltip for this tab with the current name text.
        /// </summary>
        public void RefreshView() {
            Globals.MainWindow.SetToolTipText(this, ulTE_Name.Text);
        }

        /// <summary>
        /// First disables add, delete, up and down for every page, then turns on only what the
        /// active page allows. After that it sets the filter and find tools from the row counts and
        /// shows the execute tool according to access rights.
        /// </summary>
        public void UpdateMenu() {
            Infragistics.Win.UltraWinToolbars.ToolBase it = null;
            it = Globals.MainWindow.GetMenuItemByName("add_rec");
            if (it != null)
                it.SharedProps.Enabled = false;

            it = Globals.MainWindow.GetMenuItemByName("del_rec");
            if (it != null)
                it.SharedProps.Enabled = false;

            it = Globals.MainWindow.GetMenuItemByName("edit_up");
            if (it != null)
                it.SharedProps.Enabled = false;

            it = Globals.MainWindow.GetMenuItemByName("edit_down");
            if (it != null)
                it.SharedProps.Enabled = false;

            // With no active tab, only the four record tools have been reset; the filter, find and
            // execute tools keep their previous state.
            if (utcF.ActiveTab == null)
                return;

            switch (utcF.ActiveTab.Key) {
                // On the forms and orgs pages, adding is always allowed, while deleting needs at
                // least one entry in the matching list of consProp.
                case "forms":
                    it = Globals.MainWindow.GetMenuItemByName("add_rec");
                    if (it != null)
                        it.SharedProps.Enabled = true;
                    it = Globals.MainWindow.GetMenuItemByName("del_rec");
                    if (it != null) {
                        if (consProp.Forms == null || consProp.Forms.Count < 1)
                            it.SharedProps.Enabled = false;
                        else
                            it.SharedProps.Enabled = true;
                    }
                    break;
                case "orgs":
                    it = Globals.MainWindow.GetMenuItemByName("add_rec");
                    if (it != null)
                        it.SharedProps.Enabled = true;
                    it = Globals.MainWindow.GetMenuItemByName("del_rec");
                    if (it != null) {
                        if (consProp.Orgs == null || consProp.Orgs.Count < 1)
                            it.SharedProps.Enabled = false;
                        else
                            it.SharedProps.Enabled = true;
                    }
                    break;
                // The sections, filters and sort pages attach entries to a form, so adding needs
                // at least one form. Deleting depends on the rows in the right-hand grid of that
                // page.
                case "sections":
                    it = Globals.MainWindow.GetMenuItemByName("add_rec");
                    if (it != null) {
                        if (consProp.Forms == null || consProp.Forms.Count < 1)
                            it.SharedProps.Enabled = false;
                        else
                            it.SharedProps.Enabled = true;
                    }

                    it = Globals.MainWindow.GetMenuItemByName("del_rec");
                    if (it != null)
                        it.SharedProps.Enabled = ulgFSF.Rows.Count > 0;
                    break;
                case "filters":
                    it = Globals.MainWindow.GetMenuItemByName("add_rec");
                    if (it != null) {
                        if (consProp.Forms == null || consProp.Forms.Count < 1)
                            it.SharedProps.Enabled = false;
                        else
                            it.SharedProps.Enabled = true;
                    }

                    it = Globals.MainWindow.GetMenuItemByName("del_rec");
                    if (it != null)
                        it.SharedProps.Enabled = ulgFFF.Rows.Count > 0;
                    break;
                // Up and down stay enabled whenever the sort grid has rows. MoveUpOrDown itself
                // refuses to move past either end.
                case "sort":
                    it = Globals.MainWindow.GetMenuItemByName("add_rec");
                    if (it != null) {
                        if (consProp.Forms == null || consProp.Forms.Count < 1)
                            it.SharedProps.Enabled = false;
                        else
                            it.SharedProps.Enabled = true;
                    }

                    it = Globals.MainWindow.GetMenuItemByName("del_rec");
                    if (it != null)
                        it.SharedProps.Enabled = ulgSort.Rows.Count > 0;

                    it = Globals.MainWindow.GetMenuItemByName("edit_up");
                    if (it != null)
                        it.SharedProps.Enabled = ulgSort.Rows.Count > 0;

                    it = Globals.MainWindow.GetMenuItemByName("edit_down");
                    if (it != null)
                        it.SharedProps.Enabled = ulgSort.Rows.Count > 0;

                    break;
                // Reports come only from execution, so this page never enables adding. Delete is
                // enabled only when the report grid has rows.
                case "reps":
                    if (ugReps.Rows.Count > 0) {
                        it = Globals.MainWindow.GetMenuItemByName("del_rec");
                        if (it != null)
                            it.SharedProps.Enabled = true;
                    }
                    break;
                case "common":
                    break;
            }

            // Refreshes key1 and key2 for the page selected by keyi before they are tested below.
            ElementCount();

            // Example: on the sections page with 3 forms and no sections, key1 is 3 and key2 is 0,
            // so filtering and find are offered.
            if (key1 > 0 || key2 > 0) {
                it = Globals.MainWindow.GetMenuItemByName("filter_on");
                UltraGrid tlv_sf = null;
                // FindActiveGrid returns the first grid found on the page, so on two-grid pages
                // the filter-row state is read from that one grid only.
                if (utcF.ActiveTab != null)
                    tlv_sf = FindActiveGrid(utcF.ActiveTab.TabPage);
                if (tlv_sf == null) {
                    GridController.SetActiveFilterOperation(false, false);

                }
                else {
                    // Passes whether the filter row is hidden and its negation, so exactly one of
                    // the two filter operations is reported as available.
                    bool ret = tlv_sf.Rows.FilterRow.Hidden;
                    GridController.SetActiveFilterOperation(ret, !ret);
                }
                it = Globals.MainWindow.GetMenuItemByName("find");
                it.SharedProps.Enabled = true;
            }
            else {
                GridController.SetActiveFilterOperation(false, false);
                it = Globals.MainWindow.GetMenuItemByName("find");
                it.SharedProps.Enabled = false;
            }

            // The execute tool is both shown and enabled only when the user has Build-level access
            // to the consolidation sub-system.
            it = Globals.MainWindow.GetMenuItemByName("consexec");
            if (it != null)
                it.SharedProps.Enabled = it.SharedProps.Visible = SubSystemAccess.IsAccess(SubSystems.Consolidate,
                    ZvitInterface.Adm.SettingsType.Build, false);
        }

        /// <summary>
        /// Opens consProp in a tab. When a tab already edits a property with the same Id, that tab
        /// is activated instead of opening a second one.
        /// </summary>
        public static void Run(IMainWindow w, ConsolidationProperty cp) {
            UCConsProp uc = null;
            // Each registered tab control is walked up its Parent chain until a UCConsProp is
            // found. The first one found decides the result for that tab, whether or not its Id
            // matches.
            foreach (UserControl ctrl in w.TabUserControls) {
                Control ctr = ctrl;
                do {
                    if (ctr is UCConsProp) {
                        uc = ctr as UCConsProp;
                        // A match on Id ends both loops with uc set. A UCConsProp with another Id
                        // resets uc to null and moves on to the next tab.
                        if (uc != null && cp.Id == uc.consProp.Id) {
                            break;
                        }
                        else {
                            uc = null;
                            break;
                        }
                    }
                    ctr = ctr.Parent;
                }
                while (ctr != null);
                if (uc != null)
                    break;
            }

            // A new control is linked into the main window only when no open tab has this Id.
            if (uc == null) {
                uc = new UCConsProp(cp);
                w.LinkControl(uc);
            }

            // Runs for both the reused and the new control, so the tab comes to the front with the
            // sub-system colours applied.
            w.ActivateControl(uc);
            w.ApplySubSysSubColor(SubSystems.Consolidate, uc);
        }

        /// <summary>
        /// Period values are read from the combo objects instead of the bound fields, because the
        /// combos hold the latest choice even when a ValueChanged write-back was skipped.
        /// </summary>
        private void save_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool) {
            consProp.PerType = _PerCombo.PerType;
            consProp.PerDate = _PerCombo.PerDate;
            consProp.SrcBegPerType = _PerComboBeg.PerType;
            consProp.SrcBegPerDate = _PerComboBeg.PerDate;
            consProp.SrcEndPerType = _PerComboEnd.PerType;
            consProp.SrcEndPerDate = _PerComboEnd.PerDate;
            // Every save stamps the current firm and the current user onto the property.
            consProp.IdOrg = Globals.CurrentFirm;
            consProp.IdUser = Globals.UserID;
            ZvitInterface.IReps reps = MELVILIAEnvironment.GetObject<ZvitInterface.IReps>();
            reps.SaveConsProp(consProp, Globals.UserID);
            // After a successful save the new state becomes the comparison base. A failing
            // SaveConsProp throws before this line, so the old snapshot stays in place.
            consPropOrig = new ConsolidationProperty(consProp);
        }

        /// <summary>
        /// Copies the current property, with unsaved edits, into a new tab.
        /// </summary>
        private void copy_Execute(Infragistics.Win.UltraWinToolbars.ToolBase t) {
            ConsolidationProperty cp = new ConsolidationProperty(this.consProp);
            // Новый идентификатор
            cp.Id = Guid.NewGuid();
            // With the fresh Guid no open tab can match, so Run always opens a new control for the
            // copy.
            UCConsProp.Run(Globals.MainWindow, cp);
        }

        private void add_rec_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool) {
            // The action depends on the key of the active tab. The keys are set in
            // InitializeComponent: common, forms, orgs, sections, filters, sort, script, reps.
            string key = utcF.ActiveTab.Key;
            switch (key) {
                case "forms": {
                    // Lists in consProp may be null on a new property, so they are created before
                    // the first add.
                    if (consProp.Forms == null) {
                        consProp.Forms = new List<ConsolidationForms>();
                    }

                    #region Проход записей
                    int c = -1;
                    DateTime dt = consProp.PerDate.Value;
                    EPeriodType tt = consProp.PerType.Value;

                    // Iterates the rows returned by the form selection dialog and turns each into
                    // a ConsolidationForms entry.
                    foreach (DataRow dr in EvreTix.FormSelectReport.GetFormSelectTemplate(c, dt, tt,
                        ZvitInterface.SubSystems.Build)) {
                        ConsolidationForms r = new ConsolidationForms();
                        r.Code = Convert.ToInt64(dr["CODE"]);
                        r.CharCode = dr["CHARCODE"].ToString();
                        r.Name = dr["NAME"].ToString();
                        // Without IDPARENT, IdParent keeps its default value, and LoadTables then
                        // treats the form as top-level.
                        if (dr["IDPARENT"] != null && dr["IDPARENT"] != DBNull.Value)
                            r.IdParent = Convert.ToInt64(dr["IDPARENT"]);
                        bool add = true;
                        // A form is skipped when one with the same Code and IdParent is already
                        // listed. The same Code under a different parent is still added.
                        foreach (ConsolidationForms r1 in consProp.Forms) {
                            if (r1.Code == r.Code && r1.IdParent == r.IdParent) {
                                add = false;
                                break;
                            }
                        }
                        if (add) {
                            DataTable tab_rule;
                            MELVILIA.Document.VisualDocument tab_rule_ocr;
                            // Loads the form's rule table and its visual document. The rule table
                            // supplies default sort fields and the document supplies the column
                            // captions.
                            this.RepsIntf.GetConsRules((int) r.Code, out tab_rule, out tab_rule_ocr);
                            #region Сортировка
                            // Default sorting is taken only when the rule table has a SORT column.
                            // Rows with SORT above 0 are taken in ascending SORT order.
                            if (tab_rule.Columns.IndexOf("SORT") != -1) {
                                DataRow[] rs = tab_rule.Select("SORT > 0", "SORT");
                                if (rs.Length > 0) {
                                    r.Sort = new SortableBindingList<ConsolidationSort>();
                                    DataSet ds1 = new VisualDocDSConverter(tab_rule_ocr, true).GetDS();
                                    foreach (DataRow r_s in rs) {
                                        ConsolidationSort sort = new ConsolidationSort();
                                        // TABNUM selects the table of the converted DataSet: 0
                                        // maps to MAIN, and for example 2 maps to TAB2.
                                        Int16 tabnum = Convert.ToInt16(r_s["TABNUM"]);
                                        if (tabnum == 0) {
                                            sort.TableName = "MAIN";
                                        }
                                        else {
                                            sort.TableName = "TAB" + tabnum.ToString();
                                        }
                                        sort.FieldName = r_s["NAME"].ToString();
                                        // The caption comes from the matching column of the
                                        // DataSet converted from the rule document.
                                        sort.FieldCaption = ds1.Tables[sort.TableName].Columns[sort.FieldName].Caption;
                                        // The SORT value from the rules becomes the entry's
                                        // SortNum unchanged, for example 1, 2, 5 if the rule gives
                                        // those values.
                                        sort.SortNum = Convert.ToInt16(r_s["SORT"]);
                                        r.Sort.Add(sort);
                                    }
                                }
                            }
                            #endregion
                            consProp.Forms.Add(r);
                        }
                    }
                    #endregion
                    
                    // The form tables are rebuilt from consProp.Forms before rebinding, so new
                    // parents and children appear in all four form grids.
                    LoadTables();
                    DataBind();
                    break;
                }
                case "orgs": {
                    if (consProp.Orgs == null) {
                        consProp.Orgs = new List<ConsolidationOrgs>();
                    }

                    #region Проход записей (Установы)
                    // Fetches the short organization list of the root folder (0) from the IOrg
                    // provider.
                    OrgDS dstOrg_List = ((IOrg)MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IOrg))).GetFolderOrgsList(0);
                    DataTable dt_orgs = ((DataTable)dstOrg_List.OrgShortList).Clone();
                    bool addorg;
                    foreach (DataRow dr in ((DataTable)dstOrg_List.OrgShortList).Rows) {
                        addorg = false;
                        foreach (ConsolidationOrgs r1 in consProp.Orgs) {
                            if (r1.Code == Convert.ToInt64(dr["CODE"])) {
                                addorg = true;
                            }
                        }
                        if (!addorg)
                            dt_orgs.ImportRow(dr);
                    }
                    if (dt_orgs.Columns.Contains("CODE"))
                        dt_orgs.Columns["CODE"].ExtendedProperties.Add("invisible", 1);
                    dt_orgs.ExtendedProperties.Add("dtreadonly", true);
                    // GetRecords receives the organizations already chosen, and every record it
                    // returns is appended to consProp.Orgs.
                    List<System.Collections.Generic.Dictionary<string, object>> listitems = ZvitCorpGUI.Org.FormOrgSpr.GetRecords(consProp.Orgs, new List<string>());
                    dstOrg_List.Dispose();
                    dstOrg_List = null;
                    dt_orgs.Dispose();
                    dt_orgs = null;
                    // Each returned record must carry CODE, EDRPOU, DEPT and SHORTNAME keys.
                    foreach (System.Collections.Generic.Dictionary<string, object> dr in listitems) {
                        ConsolidationOrgs r = new ConsolidationOrgs();
                        r.Code = Convert.ToInt64(dr["CODE"]);
                        r.EDRPOU = dr["EDRPOU"].ToString();
                        r.DEPT = dr["DEPT"].ToString();
                        r.ShortName = dr["SHORTNAME"].ToString();
                        consProp.Orgs.Add(r);
                    }
                    #endregion
                    
                    DataBind();
                    break;
                }
                case "sections": {
                    // Sections are attached to the form selected in the upper grid, so the case
                    // does nothing without forms or without an active row there.
                    if (consProp.Forms.Count < 1)
                        return;
                    if (this.ulgFS.ActiveRow == null)
                        return;

                    #region Добавление разделов
                    bool add1;
                    // Child rows of ulgFS also carry CODE, so the active row may be a parent or a
                    // child form.
                    Int64 codeFI = Convert.ToInt64(ulgFS.ActiveRow.Cells["CODE"].Value);
                    ConsolidationForms fi = null;
                    foreach (ConsolidationForms fil in consProp.Forms) {
                        if (fil.Code == codeFI) {
                            fi = fil;
                        }
                    }
                    // A CODE that matches no form in consProp ends the case without changes.
                    if (fi == null) {
                        return;
                    }
                    if (fi.Sections == null)
                        fi.Sections = new List<ConsolidationSections>();

                    // Candidate organization fields, leaving out those whose Name already appears
                    // as a section's FieldName.
                    List<ConsolidateOrgField> fields1 = ConsolidateOrgFields.GetList();
                    SortableBindingList<ConsolidateField> rowsText1 = new SortableBindingList<ConsolidateField>();
                    
                    foreach (ConsolidateOrgField ffz in fields1) {
                        add1 = false;
                        foreach (ConsolidationSections ff in fi.Sections) {
                            if (ff.FieldName == ffz.Name) {
                                add1 = true;
                                break;
                            }
                        }
                        if (!add1) {
                            rowsText1.Add(new ConsolidateField(ffz));
                        }
                    }
                    // Candidate form fields: the columns of the MAIN table of the form's document,
                    // leaving out names already used as sections.
                    SortableBindingList<ConsolidateField> rows1 = new SortableBindingList<ConsolidateField>();
                    #region Поля бланка
                    int codeFS = (int) fi.Code;
                    DataTable tab_rule;
                    MELVILIA.Document.VisualDocument tab_rule_ocr;
                    MELVILIAEnvironment.GetObject<ZvitInterface.IReps>().GetConsRules(codeFS, out tab_rule, out tab_rule_ocr);
                    DataSet ds = new VisualDocDSConverter(tab_rule_ocr, true).GetDS();
                    foreach (System.Data.DataTable tb in ds.Tables) {
                        if (tb.TableName != "MAIN")
                            continue;
                        foreach (DataColumn cr in tb.Columns) {
                            // Any exception while one column is being checked is swallowed, and
                            // that column is simply not offered.
                            try {
                                add1 = false;
                                foreach (ConsolidationSections ff in fi.Sections) {
                                    if (ff.FieldName == cr.ColumnName) {
                                        add1 = true;
                                        break;
                                    }
                                }
                                if (!add1) {
                                    ConsolidateField row = new ConsolidateField();
                                    row.Name = cr.ColumnName;
                                    row.Caption = cr.Caption;
                                    rows1.Add(row);
                                }
                            }
                            catch {
                            }
                        }
                    }
                    #endregion

                    // Run shows both candidate lists and returns the chosen fields. Each choice
                    // becomes a section that keeps its caption, name and OrgField.
                    foreach (ConsolidateField row in FormSelectField.Run(rows1, rowsText1)) {
                        ConsolidationSections ss = new ConsolidationSections();
                        ss.FieldCaption = row.Caption;
                        ss.FieldName = row.Name;
                        ss.OrgField = row.OrgField;
                        fi.Sections.Add(ss);
                    }
                    // The lower grid is rebound to the form's section list so the new entries show
                    // up at once.
                    this.ulgFSF.DataSource = fi.Sections;
                    this.ulgFSF.DataBind();
                    #endregion
                    break;
                }
                case "filters": {
                    if (consProp.Forms.Count < 1)
                        return;
                    if (this.ulgFF.ActiveRow == null)
                        return;

                    #region Добавление атрибутов "Фильтрация"
                    bool add11;
                    // Same flow as the sections case, but the entries go into the form's Filters
                    // list.
                    Int64 codeFI1 = Convert.ToInt64(ulgFF.ActiveRow.Cells["CODE"].Value);
                    ConsolidationFilters fil = null;
                    // Only the first form whose Code matches is handled, because the loop breaks
                    // after processing it.
                    foreach (ConsolidationForms fi in consProp.Forms) {
                        if (fi.Code == codeFI1) {
                            fil = null;
                            if (fi.Filters == null)
                                fi.Filters = new List<ConsolidationFilters>();
                            // Organization fields already used as a filter FieldName are left out
                            // of the offer.
                            List<ConsolidateOrgField> fields = ConsolidateOrgFields.GetList();
                            SortableBindingList<ConsolidateField> rowsText = new SortableBindingList<ConsolidateField>();

                            foreach (ConsolidateOrgField ff in fields) {
                                add11 = false;
                                foreach (ConsolidationFilters ffs in fi.Filters) {
                                    if (ffs.FieldName == ff.Name) {
                                        add11 = true;
                                        break;
                                    }
                                }

                                if (!add11) {
                                    rowsText.Add(new ConsolidateField(ff));
                                }
                            }
                            // Form fields come from the MAIN table of the form's document, and
                            // names already filtered are skipped.
                            SortableBindingList<ConsolidateField> rows = new SortableBindingList<ConsolidateField>();
                            #region Поля бланка
                            int codeFI = (int) fi.Code;
                            DataTable tab_rule;
                            MELVILIA.Document.VisualDocument tab_rule_ocr;
                            MELVILIAEnvironment.GetObject<ZvitInterface.IReps>().GetConsRules(codeFI, out tab_rule,
                                out tab_rule_ocr);
                            DataSet ds = new VisualDocDSConverter(tab_rule_ocr, true).GetDS();
                            foreach (System.Data.DataTable tb in ds.Tables) {
                                if (tb.TableName != "MAIN")
                                    continue;
                                foreach (DataColumn cr in tb.Columns) {
                                    try {
                                        add11 = false;
                                        foreach (ConsolidationFilters ff in fi.Filters) {
                                            if (ff.FieldName == cr.ColumnName) {
                                                add11 = true;
                                                break;
                                            }
                                        }
                                        if (!add11) {
                                            ConsolidateField row = new ConsolidateField();
                                            row.Name = cr.ColumnName;
                                            row.Caption = cr.Caption;
                                            rows.Add(row);
                                        }
                                    }
                                    catch {
                                    }
                                }
                            }
                            #endregion

                            // Each chosen field becomes a filter entry. Its value is then edited
                            // in the Значення column of ulgFFF.
                            foreach (ConsolidateField row in FormSelectField.Run(rows, rowsText)) {
                                fil = new ConsolidationFilters();
                                fil.FieldCaption = row.Caption;
                                fil.FieldName = row.Name;
                                fil.OrgField = row.OrgField;
                                fi.Filters.Add(fil);
                            }
                            this.ulgFFF.DataSource = fi.Filters;
                            this.ulgFFF.DataBind();
                            break;
                        }
                    }
                    #endregion
                    break;
                }
                case "sort": {
                    if (consProp.Forms.Count < 1)
                        return;
                    // Sort fields are added to the form selected in ulgSortForm; with none
                    // selected, or no matching form, nothing changes.
                    ConsolidationForms fr = null;
                    if (this.ulgSortForm.ActiveRow != null) {
                        Int64 codeFI = Convert.ToInt64(ulgSortForm.ActiveRow.Cells["CODE"].Value);
                        foreach (ConsolidationForms fi in consProp.Forms) {
                            if (fi.Code == codeFI) {
                                fr = fi;
                                break;
                            }
                        }
                    }
                    if (fr == null)
                        return;
                    if (fr.Filters == null)
                        fr.Filters = new List<ConsolidationFilters>();
                    // Unlike sections and filters, sort candidates come from every table except
                    // MAIN, and each candidate records its TableName.
                    SortableBindingList<ConsolidateField> rows2 = new SortableBindingList<ConsolidateField>();
                    #region Поля бланка
                    int codeFS1 = (int) fr.Code;
                    DataTable tab_rule;
                    MELVILIA.Document.VisualDocument tab_rule_ocr;
                    ((ZvitInterface.IReps)MELVILIA.Config.MELVILIAEnvironment.GetObject<ZvitInterface.IReps>()).GetConsRules(codeFS1, out tab_rule, out tab_rule_ocr);
                    DataSet ds = new VisualDocDSConverter(tab_rule_ocr, true).GetDS();
                    foreach (System.Data.DataTable tb in ds.Tables) {
                        if (tb.TableName == "MAIN")
                            continue;
                        foreach (DataColumn cr in tb.Columns) {
                            try {
                                bool add8 = false;
                                foreach (ConsolidationSort ff in fr.Sort) {
                                    if (ff.FieldName == cr.ColumnName) {
                                        add8 = true;
                                        break;
                                    }
                                }
                                if (!add8) {
                                    ConsolidateField row = new ConsolidateField();
                                    row.Name = cr.ColumnName;
                                    row.Caption = cr.Caption;
                                    row.TableName = tb.TableName;
                                    rows2.Add(row);
                                }
                            }
                            catch {
                            }
                        }
                    }
                    #endregion

                    // No organization-field list is passed, so only form columns are offered.
                    foreach (ConsolidateField row in FormSelectField.Run(rows2, null)) {
                        ConsolidationSort sort = new ConsolidationSort();
                        sort.FieldCaption = row.Caption;
                        sort.FieldName = row.Name;
                        sort.TableName = row.TableName;
                        // New entries are numbered after the existing ones. With 2 sort entries
                        // already present, the next one gets SortNum 3 and the one after that 4.
                        sort.SortNum = (System.Int16) (1 + fr.Sort.Count);
                        fr.Sort.Add(sort);
                    }
                    this.ulgSort.DataSource = fr.Sort;
                    this.ulgSort.DataBind();

                    break;
                }
                case "reps":
                    break;
                case "common":
                    break;
            }
            UpdateMenu();
        }

        /// <summary>
        /// Deletes entries on the active page after asking for confirmation. On the reports page it
        /// deletes the stored document without asking.
        /// </summary>
        private void del_rec_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool) {
            string key = utcF.ActiveTab.Key;
            switch (key) {
                case "forms":
                    // Nothing happens when no row is selected, and the question is not asked.
                    if (ulgForms.Selected.Rows.Count > 0) {
                        if (!QuestionRowsDeleted())
                            return;
                        // The selected rows are copied to a list and the selection is cleared
                        // before deleting, so the loop does not enumerate a collection that
                        // deletion changes.
                        List<UltraGridRow> ls = new List<UltraGridRow>();
                        foreach (UltraGridRow row in ulgForms.Selected.Rows)
                            ls.Add(row);
                        ulgForms.Selected.Rows.Clear();
                        foreach (UltraGridRow row in ls) {
                            // Removes the first form in consProp.Forms whose Code equals the row's
                            // CODE.
                            for (int i1 = 0; i1 < consProp.Forms.Count; i1++) {
                                if (consProp.Forms[i1].Code ==
                                    Convert.ToInt64(row.Cells["CODE"].Value)) {
                                    consProp.Forms.RemoveAt(i1);
                                    break;
                                }
                            }
                            // When a parent form has children, their entries are removed from
                            // consProp.Forms and their grid rows deleted first.
                            if (row.HasChild()) {
                                Infragistics.Win.UltraWinGrid.RowsCollection rc = row.ChildBands[0].Rows;
                                // Walks the child rows from the last one down, so each Delete
                                // leaves the indexes still to be visited unchanged. For 3 children
                                // the order is 2, 1, 0.
                                for (Int32 i = rc.Count - 1; i > -1; i--) {
                                    UltraGridRow rcs = rc[i];
                                    long code = Convert.ToInt64(rcs.Cells["CODE"].Value);
                                    for (int i1 = 0; i1 < consProp.Forms.Count; i1++) {
                                        if (consProp.Forms[i1].Code == code)
                                        {
                                            consProp.Forms.RemoveAt(i1);
                                            break;
                                        }
                                    }
                                    // Deletes the child row from the bound TAB_CHILD table.
                                    rcs.Delete();
                                }
                            }

                            row.Delete();
                        }
                    }
                    // Rebinds the form grids to the now smaller DS without rebuilding it from
                    // consProp.Forms.
                    DataBind();
                    break;
                case "orgs":
                    if (ulgOrgs.Selected.Rows.Count > 0) {
                        if (!QuestionRowsDeleted())
                            return;
                        // The orgs grid is bound straight to consProp.Orgs, so deleting the grid
                        // row takes the entry out of that list.
                        List<UltraGridRow> ls = new List<UltraGridRow>();
                        foreach (UltraGridRow row in ulgOrgs.Selected.Rows)
                            ls.Add(row);
                        ulgOrgs.Selected.Rows.Clear();
                        foreach (UltraGridRow row in ls) {
                            row.Delete();
                        }
                    }
                    break;
                case "sections":
                    if (ulgFSF.Selected.Rows.Count > 0) {
                        if (!QuestionRowsDeleted())
                            return;
                        List<UltraGridRow> ls = new List<UltraGridRow>();
                        foreach (UltraGridRow row in ulgFSF.Selected.Rows)
                            ls.Add(row);
                        ulgFSF.Selected.Rows.Clear();
                        foreach (UltraGridRow row in ls) {
                            // Delete(false) deletes without the grid's own prompt, since
                            // QuestionRowsDeleted has already asked.
                            row.Delete(false);
                        }
                    }

                    break;
                case "filters":
                    // ulgFFF selects cells rather than rows (its click action is edit-and-select),
                    // so the rows to delete are collected from the selected cells.
                    if (ulgFFF.Selected.Cells.Count > 0) {
                        if (!QuestionRowsDeleted())
                            return;
                        List<UltraGridRow> ls = new List<UltraGridRow>();
                        foreach (UltraGridCell row in ulgFFF.Selected.Cells)
                            ls.Add(row.Row);
                        foreach (UltraGridRow row in ls) {
                            row.Delete();
                        }
                    }

                    break;
                case "sort":
                    if (ulgSort.Selected.Rows.Count > 0) {
                        if (!QuestionRowsDeleted())
                            return;
                        List<UltraGridRow> ls = new List<UltraGridRow>();
                        foreach (UltraGridRow row in ulgSort.Selected.Rows)
                            ls.Add(row);
                        ulgSort.Selected.Rows.Clear();
                        foreach (UltraGridRow row in ls) {
                            row.Delete(false);
                        }
                    }

                    break;
                case "reps": {
                    // Works on the first selected report row; a non-data row or an empty selection
                    // ends the case.
                    DataRow dr = GetActiveDataRow();
                    if (dr == null) {
                        return;
                    }
                    long code = Convert.ToInt64(dr["CODE"]);
                    ZvitInterface.IReps rep = MELVILIAEnvironment.GetObject<ZvitInterface.IReps>();
                    // The report is deleted on the server by its CODE, then the grid is reloaded
                    // from the server.
                    rep.DelConsDoc(code);
                    RefreshRepsGrid();
                    break;
                }
                case "common":
                    break;
            }
            UpdateMenu();
        }

        /// <summary>
        /// Saves first so the run uses the settings as stored.
        /// </summary>
        private void consexec_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool) {
            save_Execute(tool);
            // Only a successful run refreshes the reports and switches the navigation list to the
            // reps page.
            if (Consolidate.Exec(consProp)) {
                RefreshRepsGrid();
                // Clearing the selection before setting ActiveItem raises lvNav_ItemActivated,
                // which shows the reports tab and updates the tools.
                this.lvNav.SelectedItems.Clear();
                this.lvNav.ActiveItem = lvNav.Items["reps"];
            }
        }

        private void edit_up_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool) {
            MoveUpOrDown(true);
        }

        private void edit_down_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool) {
            MoveUpOrDown(false);
        }

        /// <summary>
        /// Moves the active sort entry of the form selected in ulgSortForm one place up (true) or
        /// down (false).
        /// </summary>
        private void MoveUpOrDown(bool moveup) {
            if (consProp.Forms.Count < 1)
                return;
            if (this.ulgSortForm.ActiveRow == null)
                return;
            ConsolidationForms fr = null;
            // The form is found through the CODE of the active row in the upper sort grid.
            Int64 codeFI = Convert.ToInt64(ulgSortForm.ActiveRow.Cells["CODE"].Value);
            foreach (ConsolidationForms fil in consProp.Forms) {
                if (fil.Code == codeFI) {
                    fr = fil;
                    break;
                }
            }
            if (fr == null)
                return;
            // The lower row must be a data row bound to a ConsolidationSort; group or summary rows
            // stop here.
            if (this.ulgSort.ActiveRow == null || !this.ulgSort.ActiveRow.IsDataRow ||
                this.ulgSort.ActiveRow.ListObject == null)
                return;
            ConsolidationSort ss = this.ulgSort.ActiveRow.ListObject as ConsolidationSort;
            int idx = -1;
            // The entry's position is found by FieldName, and the first match wins.
            for (int i = 0; i < fr.Sort.Count; i++) {
                if (fr.Sort[i].FieldName == ss.FieldName) {
                    idx = i;
                    break;
                }
            }
            if (moveup) {
                // Example: moving up from index 2 swaps entries 2 and 1 and activates grid row 1.
                // Index 0 cannot move up.
                if (idx > 0) {
                    ChangeSortRecord(fr.Sort, idx, idx - 1);
                    this.ulgSort.Selected.Rows.Clear();
                    this.ulgSort.ActiveRow = this.ulgSort.Rows[idx - 1];
                }
            }
            else {
                // Moving down needs a found entry that is not the last. With 4 entries, index 3
                // stays in place.
                if (idx != -1 && idx < fr.Sort.Count - 1) {
                    ChangeSortRecord(fr.Sort, idx, idx + 1);
                    this.ulgSort.Selected.Rows.Clear();
                    this.ulgSort.ActiveRow = this.ulgSort.Rows[idx + 1];
                }
            }
        }

        /// <summary>
        /// keyi follows the lvNav item order, which matches the tab order when all tabs are
        /// enabled: 1 forms, 2 orgs, 3 sections, 4 filters, 5 sort, 7 reps. Pages with two grids
        /// switch both.
        /// </summary>
        private void filter_on_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool) {
            switch (keyi) {
                case 1:
                    _GridControllerForms.FilterOn();
                    break;
                case 2:
                    _GridControllerOrgs.FilterOn();
                    break;
                case 3:
                    _GridControllerFS.FilterOn();
                    _GridControllerFSF.FilterOn();
                    break;
                case 4:
                    _GridControllerFF.FilterOn();
                    _GridControllerFFF.FilterOn();
                    break;
                case 5:
                    _GridControllerSort.FilterOn();
                    _GridControllerSortForm.FilterOn();
                    break;
                // Index 0 (common) and 6 (script) have no grid, so they fall through without
                // action.
                case 7:
                    _GridControllerReps.FilterOn();
                    break;
            }
        }

        private void filter_off_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool) {
            switch (keyi) {
                case 1:
                    _GridControllerForms.FilterOff();
                    break;
                case 2:
                    _GridControllerOrgs.FilterOff();
                    break;
                case 3:
                    _GridControllerFS.FilterOff();
                    _GridControllerFSF.FilterOff();
                    break;
                case 4:
                    _GridControllerFF.FilterOff();
                    _GridControllerFFF.FilterOff();
                    break;
                case 5:
                    _GridControllerSort.FilterOff();
                    _GridControllerSortForm.FilterOff();
                    break;
                case 7:
                    _GridControllerReps.FilterOff();
                    break;
            }
        }

        /// <summary>
        /// On two-grid pages only the upper form grid is searched.
        /// </summary>
        private void find_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool) {
            switch (keyi) {
                case 1:
                    _GridControllerForms.Search();
                    break;
                case 2:
                    _GridControllerOrgs.Search();
                    break;
                case 3:
                    _GridControllerFS.Search();
                    break;
                case 4:
                    _GridControllerFF.Search();
                    break;
                case 5:
                    _GridControllerSortForm.Search();
                    break;
                case 7:
                    _GridControllerReps.Search();
                    break;
            }
        }

        /// <summary>
        /// Fills the three period pickers, builds the navigation list from the tabs, binds the
        /// editors to consProp, loads the grids and selects the first page. It runs once, from the
        /// constructor.
        /// </summary>
        private void Init() {
            // Combo filling raises ValueChanged; the lock keeps those handlers from writing
            // half-built values into consProp.
            _LockRefresh++;
            try {
                //--компоновка комбобоксов периода
                _PerComboBeg = new EvreTix.PerComboInfragistics();
                // A missing start period falls back to the result period, and the start picker's
                // choice is written back into consProp.
                if (consProp.SrcBegPerDate != null) {
                    _PerComboBeg.InitCombos(consProp.SrcBegPerDate.Value, consProp.SrcBegPerType.Value,
                        uCEdPerBeg, uCEdPerYearBeg, false);
                }
                else {
                    // The fallback reads PerDate.Value and PerType.Value, so the result period
                    // must already be set when no start period is stored.
                    _PerComboBeg.InitCombos(consProp.PerDate.Value, consProp.PerType.Value,
                        uCEdPerBeg, uCEdPerYearBeg, false);
                    consProp.SrcBegPerType = _PerComboBeg.PerType;
                    consProp.SrcBegPerDate = _PerComboBeg.PerDate;
                }
                // Setting MaxDropDownItems to the item count shows the whole list without
                // scrolling.
                uCEdPerBeg.MaxDropDownItems = uCEdPerBeg.Items.Count;
                _PerComboBeg.ColorPerCombo(uCEdPerBeg);

                _PerComboEnd = new EvreTix.PerComboInfragistics();
                if (consProp.SrcEndPerDate != null) {
                    // The end picker is limited to the start period's type. Example: a quarterly
                    // start allows only quarterly end periods.
                    _PerComboEnd.InitCombos(consProp.SrcEndPerDate.Value, _PerComboBeg.PerType, uCEdPerEnd,
                        uCEdPerYearEnd,
                        new List<EPeriodType> {_PerComboBeg.PerType});
                }
                else {
                    // With no stored end, the end defaults to the start date, and the chosen
                    // values are stored in consProp.
                    _PerComboEnd.InitCombos(_PerComboBeg.PerDate, _PerComboBeg.PerType, uCEdPerEnd, uCEdPerYearEnd,
                        new List<EPeriodType> {_PerComboBeg.PerType});
                    consProp.SrcEndPerType = _PerComboEnd.PerType;
                    consProp.SrcEndPerDate = _PerComboEnd.PerDate;
                }
                uCEdPerEnd.MaxDropDownItems = uCEdPerEnd.Items.Count;
                _PerComboEnd.ColorPerCombo(uCEdPerEnd);

                // The result period is limited to the same type as the start; a missing one
                // defaults to the start date.
                _PerCombo = new EvreTix.PerComboInfragistics();
                if (consProp.PerDate != null) {
                    _PerCombo.InitCombos(consProp.PerDate.Value, _PerComboBeg.PerType, uCEdPer, uCEdPerYear,
                        new List<EPeriodType> {_PerComboBeg.PerType});
                }
                else {
                    _PerCombo.InitCombos(_PerComboBeg.PerDate, _PerComboBeg.PerType, uCEdPer, uCEdPerYear,
                        new List<EPeriodType> {_PerComboBeg.PerType});
                    consProp.PerType = _PerCombo.PerType;
                    consProp.PerDate = _PerCombo.PerDate;
                }
                uCEdPer.MaxDropDownItems = uCEdPer.Items.Count;
                _PerCombo.ColorPerCombo(uCEdPer);
            }
            finally {
                _LockRefresh--;
            }

            // Runs the start-period handler once after the lock is released, so consProp and the
            // other pickers agree with the start picker.
            uCEdPerBeg_ValueChanged(null, null);

            // One list item per enabled tab, in tab order. The item Tag holds the tab that
            // lvNav_ItemActivated activates.
            lvNav.Items.Clear();
            //Добавляем при инициализации все вкладки 
            foreach (UltraTab tb in utcF.Tabs) {
                if (tb.Enabled) {
                    UltraListViewItem newitem = new UltraListViewItem(tb.Key);
                    newitem.Value = tb.Text;
                    newitem.Tag = tb;
                    lvNav.Items.Add(newitem);
                }
            }

            // Installs the HideTabHeaders creation filter on utcF; tabs are switched from lvNav.
            utcF.CreationFilter = new HideTabHeaders();
            // Name and GroupName are written back on validation, when the editor loses focus; the
            // options below are written on every property change.
            Binding bt1 = new Binding("Text", consProp, "Name", true, DataSourceUpdateMode.OnValidation);
            ulTE_Name.DataBindings.Add(bt1);

            utcF.CreationFilter = new HideTabHeaders();
            Binding bt2 = new Binding("Text", consProp, "GroupName", true, DataSourceUpdateMode.OnValidation);
            ulTE_GroupName.DataBindings.Add(bt2);

            // The combo's DataValue strings (AllOrgs, SubordinatedOrgs and so on, set in
            // InitializeComponent) are the values bound to consOrgLinkType.
            Binding bt3 = new Binding("Value", consProp, "consOrgLinkType", true, DataSourceUpdateMode.OnPropertyChanged);
            this.ultraComboEditor_OrgLinkType.DataBindings.Add(bt3);

            Binding bt4 = new Binding("Value", consProp, "SrcConsPeriodType", true, DataSourceUpdateMode.OnPropertyChanged);
            this.ultraComboEditor_SrcConsPeriodType.DataBindings.Add(bt4);

            Binding bt5 = new Binding("CheckedValue", consProp, "GenInfoInc", true, DataSourceUpdateMode.OnPropertyChanged);
            this.uChk_GenInfoInc.DataBindings.Add(bt5);

            Binding bt6 = new Binding("CheckedValue", consProp, "Tmpl", true, DataSourceUpdateMode.OnPropertyChanged);
            this.uchk_Tmpl.DataBindings.Add(bt6);

            Binding bt7 = new Binding("CheckedValue", consProp, "ExecuteScript", true, DataSourceUpdateMode.OnPropertyChanged);
            this.uce_ExecuteScript.DataBindings.Add(bt7);

            Binding bt8 = new Binding("Text", consProp, "Script", true, DataSourceUpdateMode.OnPropertyChanged);
            ScriptBox.DataBindings.Add(bt8);

            Binding bt9 = new Binding("CheckedValue", consProp, "IncMainZvit", true, DataSourceUpdateMode.OnPropertyChanged);
            this.uce_IncMainZvit.DataBindings.Add(bt9);

            Binding bt10 = new Binding("CheckedValue", consProp, "AddCons", true, DataSourceUpdateMode.OnPropertyChanged);
            this.uce_AddCons.DataBindings.Add(bt10);

            Binding bt11 = new Binding("CheckedValue", consProp, "AutoCalculate", true, DataSourceUpdateMode.OnPropertyChanged);
            this.uce_AutoCalculate.DataBindings.Add(bt11);

            // DataBind is called with the lock released, so the reports grid is loaded here as
            // well.
            DataBind();

            // Selecting the first item shows the common page first.
            this.lvNav.SelectedItems.Clear();
            this.lvNav.SelectedItems.Add(this.lvNav.Items[0]);
        }

        /// <summary>
        /// Rebuilds DS from consProp.Forms as a parent table and a child table joined by
        /// TAB_PARENT_TAB_CHILD, which gives the form grids their two bands.
        /// </summary>
        private void LoadTables() {
            DS = null;
            DS = new DataSet();
            // Columns are added without a type, so they hold strings; CODE and IDPARENT are
            // matched as text.
            ParentForms = new DataTable("TAB_PARENT");
            ParentForms.Columns.Add("CODE");
            ParentForms.Columns.Add("CHARCODE");
            ParentForms.Columns.Add("NAME");
            ChildForms = new DataTable("TAB_CHILD");
            ChildForms.Columns.Add("CODE");
            ChildForms.Columns.Add("CHARCODE");
            ChildForms.Columns.Add("NAME");
            ChildForms.Columns.Add("IDPARENT");
            // With no forms, DS has no tables at all and the form grids show nothing.
            if (consProp == null || consProp.Forms == null)
                return;
            foreach (ZvitInterface.ConsolidationForms f in consProp.Forms) {
                // Forms with IdParent above 0 become children. Example: IdParent 12 puts the form
                // under the parent row whose CODE is 12.
                if (f.IdParent > 0) {
                    DataRow dr = ChildForms.NewRow();
                    dr["CODE"] = f.Code;
                    dr["CHARCODE"] = f.CharCode;
                    dr["NAME"] = f.Name;
                    dr["IDPARENT"] = f.IdParent;
                    ChildForms.Rows.Add(dr);
                }
                else {
                    DataRow dr = ParentForms.NewRow();
                    dr["CODE"] = f.Code;
                    dr["CHARCODE"] = f.CharCode;
                    dr["NAME"] = f.Name;
                    ParentForms.Rows.Add(dr);
                }
            }
            // Errors are swallowed. Adding the relation checks that every IDPARENT has a parent
            // CODE; when one does not, the tables stay in DS without the relation.
            try {
                DS.Tables.Add(ParentForms);
                DS.Tables[0].TableName = ParentForms.TableName;

                DS.Tables.Add(ChildForms);
                DS.Tables[1].TableName = ChildForms.TableName;

                // The relation name is the child band key the grid uses for the second band.
                DS.Relations.Add("TAB_PARENT_TAB_CHILD",
                    ParentForms.Columns["CODE"], ChildForms.Columns["IDPARENT"]);
            }
            catch {
            }
        }

        /// <summary>
        /// Binds the four form grids to the shared DS and the orgs grid to consProp.Orgs, then
        /// reloads reports unless _LockRefresh is held.
        /// </summary>
        private void DataBind() {
            #region Привязка DataSet к гриду блан
            // ExpandAll(true) opens every child band, so child forms are shown under their
            // parents.
            ulgForms.DataSource = DS;
            ulgForms.Rows.ExpandAll(true);
            RefreshChildBandColumns(ulgForms);
            #endregion

            #region Привязка DataSet к гриду сорт рез
            ulgFS.DataSource = DS;
            ulgFS.Rows.ExpandAll(true);
            RefreshChildBandColumns(ulgFS);
            #endregion

            #region Привязка DataSet к гриду фильт рез
            ulgFF.DataSource = DS;
            ulgFF.Rows.ExpandAll(true);
            RefreshChildBandColumns(ulgFF);
            #endregion

            #region Привязка DataSet к гриду сорт рез
            ulgSortForm.DataSource = DS;
            ulgSortForm.Rows.ExpandAll(true);
            RefreshChildBandColumns(ulgSortForm);
            #endregion

            #region Привязка DataSet к гриду организаций
            // The orgs grid is bound to the list itself, so row deletes there change consProp.Orgs
            // directly.
            ulgOrgs.DataSource = consProp.Orgs;
            ulgOrgs.DataBind();
            #endregion

            // During Init's locked section, which runs before this point, no server call for
            // reports is made.
            if (_LockRefresh != 0)
                return;
            RefreshRepsGrid();
        }

        //данная функция вызывается после каждой привязки данных 
        private void RefreshChildBandColumns(UltraGrid grid) {
            // Captions and hidden columns are set again here because rebinding replaces the band
            // layout built in the designer.
            if (grid.DisplayLayout.Bands[0].Columns.Exists("CODE"))
                grid.DisplayLayout.Bands[0].Columns["CODE"].Hidden = true;
            // The reports grid keeps its own captions; only the form grids get the form code and
            // name captions.
            if (grid != ugReps) {
                if (grid.DisplayLayout.Bands[0].Columns.Exists("CHARCODE"))
                    grid.DisplayLayout.Bands[0].Columns["CHARCODE"].Header.Caption = "Символьний код бланка";
                if (grid.DisplayLayout.Bands[0].Columns.Exists("NAME"))
                    grid.DisplayLayout.Bands[0].Columns["NAME"].Header.Caption = "Найменування";
            }
            // Single-band bindings, for example when DS has no relation, stop after the first
            // band.
            if (grid.DisplayLayout.Bands.Count != 2)
                return;
            grid.DisplayLayout.Bands[1].Columns["CODE"].Hidden = true;
            grid.DisplayLayout.Bands[1].Columns["IDPARENT"].Hidden = true;
            grid.DisplayLayout.Bands[1].ColHeadersVisible = false;

            // Child rows are expanded and, on the form grids, shown without column headers.
            grid.Rows.ExpandAll(true);
            // For reports the child band gets headers and copies caption, format and visibility
            // from the same-named column of band 0. The columns listed below are then hidden.
            if (grid == ugReps) {
                grid.DisplayLayout.Bands[1].ColHeadersVisible = true;
                foreach (UltraGridColumn col in grid.DisplayLayout.Bands[1].Columns) {
                    if (grid.DisplayLayout.Bands[0].Columns.Exists(col.Key)) {
                        col.Header.Caption = grid.DisplayLayout.Bands[0].Columns[col.Key].Header.Caption;
                        col.Format = grid.DisplayLayout.Bands[0].Columns[col.Key].Format;
                        col.Hidden = grid.DisplayLayout.Bands[0].Columns[col.Key].Hidden;
                    }
                }
                // These columns are read without an existence check, so both report tables must
                // contain them.
                grid.DisplayLayout.Bands[1].Columns["FORMCODE"].Hidden = true;
                if (grid.DisplayLayout.Bands[1].Columns.Exists("GRP"))
                    grid.DisplayLayout.Bands[1].Columns["GRP"].Hidden = true;
                if (grid.DisplayLayout.Bands[1].Columns.Exists("KIND"))
                    grid.DisplayLayout.Bands[1].Columns["KIND"].Hidden = true;
                if (grid.DisplayLayout.Bands[1].Columns.Exists("STAN"))
                    grid.DisplayLayout.Bands[1].Columns["STAN"].Hidden = true;
                grid.DisplayLayout.Bands[1].Columns["IDPARENT"].Hidden = true;
                grid.DisplayLayout.Bands[1].Columns["ORG"].Hidden = true;
                grid.DisplayLayout.Bands[1].Columns["ORGEDRPOU"].Hidden = true;
                grid.DisplayLayout.Bands[1].Columns["ORGNAME"].Hidden = true;
                grid.DisplayLayout.Bands[1].Columns["PERTYPE"].Hidden = true;
                grid.DisplayLayout.Bands[1].Columns["PERDATE"].Hidden = true;
                grid.DisplayLayout.Bands[1].Columns["SENDSTT"].Hidden = true;
                grid.DisplayLayout.Bands[1].Columns["STATUS"].Hidden = true;
                grid.DisplayLayout.Bands[1].Columns["CONSOLED"].Hidden = true;
                grid.DisplayLayout.Bands[1].Columns["IDCLASSIF"].Hidden = true;
                grid.DisplayLayout.Bands[1].Columns["UREAD"].Hidden = true;
            }
        }

        /// <summary>
        /// Swaps table, field and caption between two positions but leaves SortNum in place.
        /// Example: swapping positions 1 and 2 keeps SortNum 1 and 2 where they are and exchanges
        /// the fields.
        /// </summary>
        private void ChangeSortRecord(SortableBindingList<ConsolidationSort> Sort, int OldIndx, int NewIndx) {
            ConsolidationSort ss = new ConsolidationSort();
            ss.TableName = Sort[NewIndx].TableName;
            ss.FieldName = Sort[NewIndx].FieldName;
            ss.FieldCaption = Sort[NewIndx].FieldCaption;
            // The values at NewIndx are saved in ss first, because they are overwritten here
            // before being copied to OldIndx.
            Sort[NewIndx].TableName = Sort[OldIndx].TableName;
            Sort[NewIndx].FieldName = Sort[OldIndx].FieldName;
            Sort[NewIndx].FieldCaption = Sort[OldIndx].FieldCaption;
            Sort[OldIndx].TableName = ss.TableName;
            Sort[OldIndx].FieldName = ss.FieldName;
            Sort[OldIndx].FieldCaption = ss.FieldCaption;

            // Rebinding redraws the grid, since the list items were changed in place.
            this.ulgSort.DataSource = Sort;
            this.ulgSort.DataBind();
        }

        /// <summary>
        /// Shows the tab stored in the item's Tag and records the item index in keyi, which
        /// ElementCount and the filter and search switches read.
        /// </summary>
        private void lvNav_ItemActivated(object sender, Infragistics.Win.UltraWinListView.ItemActivatedEventArgs e) {
            UltraTab ut = e.Item.Tag as UltraTab;
            if (ut != null) {
                ut.Active = true;
                ut.Selected = true;
            }
            keyi = e.Item.Index;
            UpdateMenu();
        }

        /// <summary>
        /// Shows the sections of the form activated in the upper grid in ulgFSF, creating an empty
        /// list if the form has none.
        /// </summary>
        private void ulgFS_AfterRowActivate(object sender, EventArgs e) {
            if (ulgFS.ActiveRow == null)
                return;
            // The checks reject a missing CODE column, non-data rows and a DBNull CODE before
            // converting.
            if (!ulgFS.ActiveRow.Band.Columns.Exists("CODE"))
                return;
            Infragistics.Win.UltraWinGrid.UltraGridRow ug = ulgFS.ActiveRow;
            if(!(ug.IsDataRow))
                return;
            if (ug.Cells["CODE"].Value == DBNull.Value)
                return;
            Int64 codeFS = Convert.ToInt64(ulgFS.ActiveRow.Cells["CODE"].Value);
            ConsolidationForms fz = null;
            // The form is found by Code in consProp.Forms; a CODE with no matching form leaves the
            // lower grid unchanged.
            foreach (ConsolidationForms fs in consProp.Forms) {
                if (fs.Code == codeFS) {
                    fz = fs;
                    break;
                }
            }
            if (fz != null) {
                if (fz.Sections == null)
                    fz.Sections = new List<ConsolidationSections>();

                ulgFSF.DataSource = fz.Sections;
                ulgFSF.DataBind();
                // Delete is updated only when the sections tab (index 3 in tab order) is active,
                // or no tab is active.
                if (ultraTabPageControl3.TabControl.ActiveTab != null
                    && ultraTabPageControl3.TabControl.ActiveTab.Index != 3)
                    return;
                ToolBase it = Globals.MainWindow.GetMenuItemByName("del_rec");
                if (it != null)
                    it.SharedProps.Enabled = fz.Sections.Count > 0;
            }
        }

        /// <summary>
        /// Sets key1 and key2 to the row counts of the page's upper and lower grids. Single-grid
        /// pages use key2 = 0, and the common and script pages use 0 for both.
        /// </summary>
        private void ElementCount() {
            switch (keyi) {
                case 0: key1 = key2 = 0; break;
                case 1: key1 = this.ulgForms.Rows.Count; key2 = 0; break;
                case 2: key1 = this.ulgOrgs.Rows.Count; key2 = 0; break;
                case 3: key1 = ulgFS.Rows.Count; key2 = ulgFSF.Rows.Count; break;
                case 4: key1 = ulgFF.Rows.Count; key2 = ulgFFF.Rows.Count; break;
                case 5: key1 = ulgSortForm.Rows.Count; key2 = ulgSort.Rows.Count; break;
                // The script page has no grid, so filtering is switched off here as well.
                case 6: key1 = key2 = 0; GridController.SetActiveFilterOperation(false, false); break;
                case 7: key1 = ugReps.Rows.Count; key2 = 0; break;
            }
        }

        /// <summary>
        /// Depth-first search that returns the first UltraGrid in Controls order. On the sections
        /// page ulgFSF was added before ulgFS, so ulgFSF is returned.
        /// </summary>
        public UltraGrid FindActiveGrid(Control parent) {
            UltraGrid c = null;
            foreach (Control item in parent.Controls) {
                c = item as UltraGrid;
                if (c != null)
                    break;
                // Containers are searched before the remaining siblings, and the first grid found
                // ends the search.
                if (item.Controls.Count != 0) {
                    c = FindActiveGrid(item);
                    if (c != null)
                        break;
                }
            }
            return c;
        }

        /// <summary>
        /// Same flow as the sections handler, for the filters page and its lower grid ulgFFF.
        /// </summary>
        private void ulgFF_AfterRowActivate(object sender, EventArgs e) {
            if (ulgFF.ActiveRow == null)
                return;
            Int64 codeFS = 0;
            // A CODE that cannot be converted leaves codeFS at 0, which the check below treats as
            // no form.
            try {
                if (ulgFF.ActiveRow.Cells["CODE"].Value != DBNull.Value)
                    codeFS = Convert.ToInt64(ulgFF.ActiveRow.Cells["CODE"].Value);
            }
            catch {
            }
            // A CODE of 0 is also treated as no selection.
            if (codeFS == 0)
                return;
            ConsolidationForms fz = null;
            foreach (ConsolidationForms fs in consProp.Forms) {
                if (fs.Code == codeFS) {
                    fz = fs;
                    break;
                }
            }
            if (fz != null) {
                if (fz.Filters == null)
                    fz.Filters = new List<ConsolidationFilters>();

                ulgFFF.DataSource = fz.Filters;
                ulgFFF.DataBind();
                if (ultraTabPageControl3.TabControl.ActiveTab != null
                    && ultraTabPageControl3.TabControl.ActiveTab.Index != 4)
                    return;
                ToolBase it = Globals.MainWindow.GetMenuItemByName("del_rec");
                if (it != null)
                    it.SharedProps.Enabled = fz.Filters.Count > 0;
            }
        }

        /// <summary>
        /// Returns true only when the user answers Yes to the resource confirmation text.
        /// </summary>
        private bool QuestionRowsDeleted() {
            if (MsgBox.Show(Properties.Resources.AskedToConfirmDeletion, MessageBoxButtons.YesNo,
                MessageBoxIcon.Question) == DialogResult.Yes) {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Turns off the grid's own delete prompt on the grids that use this handler, since the
        /// code asks through QuestionRowsDeleted.
        /// </summary>
        private void BeforeRowsDeleted(object sender, BeforeRowsDeletedEventArgs e) {
            e.DisplayPromptMsg = false;
        }

        /// <summary>
        /// Stores the new start period and rebuilds the end and result pickers when their period
        /// type differs from the start's, keeping all three on one type.
        /// </summary>
        private void uCEdPerBeg_ValueChanged(object sender, EventArgs e) {
            if (_LockRefresh != 0)
                return;
            try {
                // The lock also blocks the end and result handlers while those pickers are rebuilt
                // here.
                _LockRefresh++;
                consProp.SrcBegPerType = _PerComboBeg.PerType;
                consProp.SrcBegPerDate = _PerComboBeg.PerDate;
                // Example: changing the start from monthly to quarterly rebuilds the end picker
                // with quarterly periods from the start date; with the same type the end stays as
                // it was.
                if (_PerComboBeg.PerType != _PerComboEnd.PerType) {
                    _PerComboEnd.InitCombos(_PerComboBeg.PerDate, _PerComboBeg.PerType, uCEdPerEnd, uCEdPerYearEnd,
                        new List<EPeriodType> {_PerComboBeg.PerType});
                    _PerComboEnd.ColorPerCombo(uCEdPerEnd);
                }
                // The drop-down length is reset even when the items were not rebuilt.
                uCEdPerEnd.MaxDropDownItems = uCEdPerEnd.Items.Count;

                if (_PerComboBeg.PerType != _PerCombo.PerType) {
                    _PerCombo.InitCombos(_PerComboBeg.PerDate, _PerComboBeg.PerType, uCEdPer, uCEdPerYear,
                        new List<EPeriodType> {_PerComboBeg.PerType});
                    _PerCombo.ColorPerCombo(uCEdPer);
                }
                uCEdPer.MaxDropDownItems = uCEdPer.Items.Count;
            }
            finally {
                _LockRefresh--;
            }
        }

        /// <summary>
        /// Writes the result period into consProp unless a rebuild holds the lock. The year combo
        /// uses the same handler.
        /// </summary>
        private void uCEdPer_ValueChanged(object sender, EventArgs e) {
            if (_LockRefresh != 0)
                return;
            consProp.PerType = _PerCombo.PerType;
            consProp.PerDate = _PerCombo.PerDate;
        }

        /// <summary>
        /// Same for the end period, shared by its period and year combos.
        /// </summary>
        private void uCEdPerEnd_ValueChanged(object sender, EventArgs e) {
            if (_LockRefresh != 0)
                return;
            consProp.SrcEndPerType = _PerComboEnd.PerType;
            consProp.SrcEndPerDate = _PerComboEnd.PerDate;
        }

        /// <summary>
        /// Returns the first selected row of the reports grid, or null when nothing is selected.
        /// </summary>
        private UltraGridRow GetActiveRow() {
            object[] res = GridController.GetSelectedRows(ugReps, false);
            if (res == null || res.Length == 0)
                return null;
            return res[0] as UltraGridRow;
        }

        private DataRow GetActiveDataRow() {
            UltraGridRow row = GetActiveRow();
            // Group or other non-data rows yield null.
            if (row == null || (!row.IsDataRow))
                return null;
            // The reports grid is bound to a DataSet, so each data row's ListObject is a
            // DataRowView.
            return ((DataRowView) row.ListObject).Row;
        }

        /// <summary>
        /// Opens the report document of the selected row, passing its CODE, FORMCODE and
        /// classifier.
        /// </summary>
        private void OpenDoc() {
            Int64 code, formcode = 0;
            DataRow r = GetActiveDataRow();
            int idp = -1;
            if (r == null)
                return;
            code = Convert.ToInt64(r["CODE"]);
            formcode = Convert.ToInt64(r["FORMCODE"]);
            // A DBNull IDCLASSIF is passed as -1.
            if (r["IDCLASSIF"] != DBNull.Value) {
                idp = Convert.ToInt32(r["IDCLASSIF"]);
            }
            OpenDocView(code, formcode, idp, 0);
        }

        /// <summary>
        /// Shows the wait cursor while the document opens and reports failures in a message box
        /// instead of throwing.
        /// </summary>
        private void OpenDocView(Int64 CardCode, Int64 FormCode, int IDClassif, Int64 idRepCode) {
            this.Cursor = Cursors.WaitCursor;
            try {
                try {
                    GalsaRixEng.OpenDocViewDirect(CardCode, FormCode, IDClassif, idRepCode, null);
                }
                catch (Exception ex) {
                    // Rethrows the innermost exception, so a wrapped DocOperationException reaches
                    // its own handler below.
                    throw (ex.GetBaseException());
                }
            }
            catch (DocOperationException ex) {
                // After an error the reports grid is reloaded.
                MsgBox.Show(ex.Message, Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                RefreshRepsGrid();
            }
            catch (Exception ex) {
                // When there is an inner exception its message is shown instead of the outer one.
                string mess = ex.Message;
                if (ex.InnerException != null)
                    mess = ex.InnerException.Message;
                MsgBox.Show(mess, Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                RefreshRepsGrid();
            }
            finally {
                // The cursor is restored on every path.
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Loads the report list (Report) and the linked organization entries (OrgInfo) for
        /// consProp.Id and shows the second under the first.
        /// </summary>
        private void RefreshRepsGrid() {
            // Skipped while _LockRefresh is held.
            if (_LockRefresh != 0)
                return;

            ZvitInterface.IReps rep = MELVILIAEnvironment.GetObject<ZvitInterface.IReps>();
            DataSet ds = new DataSet();
            try {
                DataTable dt1 = rep.GetConsDocs(consProp.Id.ToString(),
                    ZvitInterface.PacketFormType.Report);
                // The server names both tables alike; a DataSet takes no two tables of one name.
                dt1.TableName = "TAB_PARENT";
                ds.Tables.Add(dt1);

                DataTable dt2 = rep.GetConsDocs(consProp.Id.ToString(),
                    ZvitInterface.PacketFormType.OrgInfo);
                dt2.TableName = "TAB_CHILD";
                ds.Tables.Add(dt2);

                // Links each OrgInfo row through IDPARENT to the report row with the same CODE.
                ds.Relations.Add("TAB_PARENT_TAB_CHILD",
                    dt1.Columns["CODE"], dt2.Columns["IDPARENT"]);
            }
            catch (Exception ex) {
                // On failure the message is shown and whatever tables were loaded are still bound
                // below.
                MsgBox.Show(ex.Message, Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            ugReps.DataSource = ds;
            // Band 1 exists only when the relation was added. Each child column then takes
            // visibility, widths, caption and format from the same-named parent column.
            if (ugReps.DisplayLayout.Bands.Count > 1) {
                foreach (UltraGridColumn col in ugReps.DisplayLayout.Bands[1].Columns) {
                    // Columns of the child table are looked up by key in band 0, so the two tables
                    // must share their column names.
                    col.Hidden = ugReps.DisplayLayout.Bands[0].Columns[col.Key].Hidden;
                    col.MinWidth = ugReps.DisplayLayout.Bands[0].Columns[col.Key].MinWidth;
                    col.MaxWidth = ugReps.DisplayLayout.Bands[0].Columns[col.Key].MaxWidth;
                    col.Header.Caption = ugReps.DisplayLayout.Bands[0].Columns[col.Key].Header.Caption;
                    col.Format = ugReps.DisplayLayout.Bands[0].Columns[col.Key].Format;
                }
                ugReps.Rows.ExpandAll(true);
            }
            // Runs the common column setup last, which hides the technical columns of the child
            // band.
            RefreshChildBandColumns(ugReps);
        }

        /// <summary>
        /// Double-clicking a report row opens the document of the selected row.
        /// </summary>
        private void ugReps_DoubleClickRow(object sender, Infragistics.Win.UltraWinGrid.DoubleClickRowEventArgs e) {
            OpenDoc();
        }

        /// <summary>
        /// Binds ulgSort to the sort list of the form activated in ulgSortForm, creating an empty
        /// list when the form has none.
        /// </summary>
        private void ulgSortForm_AfterRowActivate(object sender, EventArgs e) {
            if (ulgSortForm.ActiveRow == null)
                return;
            if (!ulgSortForm.ActiveRow.IsDataRow)
                return;
            // Rows without a CODE column are ignored.
            if (!ulgSortForm.ActiveRow.Band.Columns.Exists("CODE"))
                return;
            Int64 codeFS = Convert.ToInt64(ulgSortForm.ActiveRow.Cells["CODE"].Value);
            ConsolidationForms fz = null;
            foreach (ConsolidationForms fs in consProp.Forms) {
                if (fs.Code == codeFS) {
                    fz = fs;
                    break;
                }
            }
            if (fz != null) {
                if (fz.Sort == null)
                    fz.Sort = new ZvitInterface.SortableBindingList<ZvitInterface.ConsolidationSort>();

                ulgSort.DataSource = fz.Sort;
                ulgSort.DataBind();
                // Delete is updated only when the sort tab (index 5) is active, or no tab is
                // active.
                if (ultraTabPageControl3.TabControl.ActiveTab != null
                    && ultraTabPageControl3.TabControl.ActiveTab.Index != 5)
                    return;
                ToolBase it = Globals.MainWindow.GetMenuItemByName("del_rec");
                if (it != null)
                    it.SharedProps.Enabled = fz.Sort.Count > 0;
            }
        }

        /// <summary>
        /// On the script page find is enabled only while the script text is not empty.
        /// </summary>
        private void ScriptBox_TextChanged(object sender, System.EventArgs e) {
            if (!String.IsNullOrEmpty(ScriptBox.Text)) {
                Globals.MainWindow.GetMenuItemByName("find").SharedProps.Enabled = true;
            }
            else {
                Globals.MainWindow.GetMenuItemByName("find").SharedProps.Enabled = false;
            }
        }

        /// <summary>
        /// Appends the sample script from resources to the current text without replacing it.
        /// </summary>
        private void toolStripMenuItem1_Click(object sender, System.EventArgs e) {
            ScriptBox.Text += Properties.Resources.ScriptSample;
        }

        /// <summary>
        /// Keeps the tab tooltip in step with the name as the user types.
        /// </summary>
        private void ulTE_Name_ValueChanged(object sender, EventArgs e) {
            ZvitClientInterface.Client.Globals.MainWindow.SetToolTipText(this, ulTE_Name.Text);
        }

        /// <summary>
        /// Disposes the designer's component container, which holds the two data sources and the
        /// script context menu.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Tabs are added in the order common, forms, orgs, sections, filters, sort, script, reps.
        /// The lvNav indexes stored in keyi and the tab Index checks 3, 4 and 5 in the
        /// AfterRowActivate handlers depend on this order.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem6 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem7 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Code");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CharCode");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Band 1");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Name", 0);
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand2 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 1", 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Code");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Charcode");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NAME", 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IDPARENT", 1);
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinDataSource.UltraDataBand ultraDataBand1 = new Infragistics.Win.UltraWinDataSource.UltraDataBand("Band 1");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn1 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Code");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn2 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Charcode");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn3 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Code");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn4 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("CharCode");
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand3 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Code");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("EDRPOU");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DEPT");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ShortName");
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand4 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn13 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("OrgField");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn14 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("FieldName");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn15 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("FieldCaption");
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand5 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn16 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Code");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn17 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CharCode");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn18 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Band 1");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn19 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Name", 0);
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand6 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 1", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn20 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CODE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn21 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CHARCODE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn22 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NAME");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn23 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IDPARENT", 0);
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand7 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn24 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("OrgField");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn25 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("FieldName");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn26 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("FieldCaption");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn27 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Value");
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand8 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn28 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Code");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn29 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CharCode");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn30 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Band 1");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn31 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Name", 0);
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand9 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 1", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn32 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CODE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn33 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CHARCODE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn34 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NAME");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn35 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IDPARENT");
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand10 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn36 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("OrgField");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn37 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("FieldName");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn38 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("FieldCaption");
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand11 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn39 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Code");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn40 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CharCode");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn41 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Name", 0);
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand12 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn42 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CODE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn43 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CHARCODE", -1, null, 184181704, 0, 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn44 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NAME", -1, null, 184181704, 1, 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn45 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IMPDATE", -1, null, 184181704, 2, 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn46 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("GRPNAME", -1, null, 184181704, 3, 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn47 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("STAN");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn48 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("STANNAME", -1, null, 184181704, 4, 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn49 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("KIND");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn50 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("KINDNAME", -1, null, 184181704, 5, 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn51 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ORG");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn52 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ORGEDRPOU", -1, null, 184181719, 0, 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn53 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ORGNAME", -1, null, 184181719, 1, 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn54 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Band 1");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn55 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("UREADMARK", 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn56 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DATA_R", 1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn57 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NOM_R", 2);
            Infragistics.Win.UltraWinGrid.UltraGridGroup ultraGridGroup1 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("Звіт", 184181704);
            Infragistics.Win.UltraWinGrid.UltraGridGroup ultraGridGroup2 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("Установа", 184181719);
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand13 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 1", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn58 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CODE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn59 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CHARCODE", -1, null, 184238407, 0, 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn60 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NAME", -1, null, 184238407, 1, 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn61 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IMPDATE", -1, null, 184238407, 2, 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn62 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("GRPNAME", -1, null, 184238407, 3, 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn63 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("STAN");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn64 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("STANNAME", -1, null, 184238407, 4, 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn65 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("KIND");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn66 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("KINDNAME", -1, null, 184238407, 5, 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn67 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ORG");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn68 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ORGEDRPOU", -1, null, 184259016, 0, 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn69 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ORGNAME", -1, null, 184259016, 1, 0);
            Infragistics.Win.UltraWinGrid.UltraGridGroup ultraGridGroup3 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("Звіт", 184238407);
            Infragistics.Win.UltraWinGrid.UltraGridGroup ultraGridGroup4 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("Установа", 184259016);
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab4 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab5 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab6 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab7 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab8 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinDataSource.UltraDataBand ultraDataBand2 = new Infragistics.Win.UltraWinDataSource.UltraDataBand("Band 1");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn5 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("CODE");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn6 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("CHARCODE");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn7 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("NAME");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn8 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("IMPDATE");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn9 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("GRPNAME");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn10 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("STAN");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn11 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("STANNAME");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn12 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("KIND");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn13 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("KINDNAME");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn14 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ORG");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn15 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ORGEDRPOU");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn16 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ORGNAME");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn17 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("CODE");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn18 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("CHARCODE");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn19 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("NAME");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn20 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("IMPDATE");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn21 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("GRPNAME");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn22 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("STAN");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn23 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("STANNAME");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn24 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("KIND");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn25 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("KINDNAME");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn26 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ORG");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn27 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ORGEDRPOU");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn28 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ORGNAME");
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.uce_AutoCalculate = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.uce_AddCons = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.uce_IncMainZvit = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.uce_ExecuteScript = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.uchk_Tmpl = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.uCEdPer = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.uLabelPeriod = new Infragistics.Win.Misc.UltraLabel();
            this.uCEdPerYear = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ulTE_GroupName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.uCEdPerEnd = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.uLabelPeriodEnd = new Infragistics.Win.Misc.UltraLabel();
            this.uCEdPerYearEnd = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.uCEdPerBeg = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.uLabelPeriodBeg = new Infragistics.Win.Misc.UltraLabel();
            this.uCEdPerYearBeg = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.uChk_GenInfoInc = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraComboEditor_SrcConsPeriodType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraComboEditor_OrgLinkType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ullOrgsType = new Infragistics.Win.Misc.UltraLabel();
            this.ulTE_Name = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ullName = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ulgForms = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraDataSource1 = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this.ultraTabPageControl11 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ulgOrgs = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ulgFSF = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.splitter3 = new System.Windows.Forms.Splitter();
            this.ulgFS = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraTabPageControl12 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ulgFFF = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.splitter2 = new System.Windows.Forms.Splitter();
            this.ulgFF = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraTabPageControl5 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ulgSort = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.splitter4 = new System.Windows.Forms.Splitter();
            this.ulgSortForm = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraTabPageControl6 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ScriptBox = new System.Windows.Forms.RichTextBox();
            this.Script_contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.ultraTabPageControl4 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ugReps = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.utcF = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.ultraDataSource2 = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this.zvitClrLeftPanel = new ZvitClientInterface.ZvitColorPanel();
            this.lvNav = new Infragistics.Win.UltraWinListView.UltraListView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.zvitColorLabel1 = new ZvitClientInterface.ZvitColorLabel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.ultraTabPageControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uce_AutoCalculate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uce_AddCons)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uce_IncMainZvit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uce_ExecuteScript)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uchk_Tmpl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uCEdPer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uCEdPerYear)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ulTE_GroupName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uCEdPerEnd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uCEdPerYearEnd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uCEdPerBeg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uCEdPerYearBeg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uChk_GenInfoInc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditor_SrcConsPeriodType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditor_OrgLinkType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ulTE_Name)).BeginInit();
            this.ultraTabPageControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ulgForms)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource1)).BeginInit();
            this.ultraTabPageControl11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ulgOrgs)).BeginInit();
            this.ultraTabPageControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ulgFSF)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ulgFS)).BeginInit();
            this.ultraTabPageControl12.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ulgFFF)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ulgFF)).BeginInit();
            this.ultraTabPageControl5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ulgSort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ulgSortForm)).BeginInit();
            this.ultraTabPageControl6.SuspendLayout();
            this.Script_contextMenuStrip.SuspendLayout();
            this.ultraTabPageControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugReps)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utcF)).BeginInit();
            this.utcF.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource2)).BeginInit();
            this.zvitClrLeftPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lvNav)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraTabPageControl3
            // 
            this.ultraTabPageControl3.Controls.Add(this.panel2);
            this.ultraTabPageControl3.Location = new System.Drawing.Point(0, 0);
            this.ultraTabPageControl3.Name = "ultraTabPageControl3";
            this.ultraTabPageControl3.Size = new System.Drawing.Size(672, 495);
            // 
            // uce_AutoCalculate
            // 
            this.uce_AutoCalculate.AutoSize = true;
            this.uce_AutoCalculate.Location = new System.Drawing.Point(11, 384);
            this.uce_AutoCalculate.Name = "uce_AutoCalculate";
            this.uce_AutoCalculate.Size = new System.Drawing.Size(175, 17);
            this.uce_AutoCalculate.TabIndex = 28;
            this.uce_AutoCalculate.Text = "виконувати автоперерахунок";
            // 
            // uce_AddCons
            // 
            this.uce_AddCons.AutoSize = true;
            this.uce_AddCons.Location = new System.Drawing.Point(11, 358);
            this.uce_AddCons.Name = "uce_AddCons";
            this.uce_AddCons.Size = new System.Drawing.Size(260, 17);
            this.uce_AddCons.TabIndex = 0;
            this.uce_AddCons.Text = "включати до консолідації консолідовані звіти";
            // 
            // uce_IncMainZvit
            // 
            this.uce_IncMainZvit.AutoSize = true;
            this.uce_IncMainZvit.Location = new System.Drawing.Point(11, 332);
            this.uce_IncMainZvit.Name = "uce_IncMainZvit";
            this.uce_IncMainZvit.Size = new System.Drawing.Size(290, 17);
            this.uce_IncMainZvit.TabIndex = 27;
            this.uce_IncMainZvit.Text = "включати до консолідації звіти головної організації";
            // 
            // uce_ExecuteScript
            // 
            this.uce_ExecuteScript.AutoSize = true;
            this.uce_ExecuteScript.Location = new System.Drawing.Point(11, 306);
            this.uce_ExecuteScript.Name = "uce_ExecuteScript";
            this.uce_ExecuteScript.Size = new System.Drawing.Size(120, 17);
            this.uce_ExecuteScript.TabIndex = 26;
            this.uce_ExecuteScript.Text = "виконувати скрипт";
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.AutoSize = true;
            this.ultraLabel2.Location = new System.Drawing.Point(11, 94);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(53, 14);
            this.ultraLabel2.TabIndex = 25;
            this.ultraLabel2.Text = "Періоди :";
            // 
            // uchk_Tmpl
            // 
            this.uchk_Tmpl.Location = new System.Drawing.Point(11, 280);
            this.uchk_Tmpl.Name = "uchk_Tmpl";
            this.uchk_Tmpl.Size = new System.Drawing.Size(107, 20);
            this.uchk_Tmpl.TabIndex = 24;
            this.uchk_Tmpl.Text = "шаблон";
            // 
            // uCEdPer
            // 
            this.uCEdPer.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.uCEdPer.Location = new System.Drawing.Point(207, 197);
            this.uCEdPer.Name = "uCEdPer";
            this.uCEdPer.Size = new System.Drawing.Size(105, 21);
            this.uCEdPer.TabIndex = 23;
            this.uCEdPer.ValueChanged += new System.EventHandler(this.uCEdPer_ValueChanged);
            // 
            // uLabelPeriod
            // 
            this.uLabelPeriod.AutoSize = true;
            this.uLabelPeriod.Location = new System.Drawing.Point(9, 201);
            this.uLabelPeriod.Name = "uLabelPeriod";
            this.uLabelPeriod.Size = new System.Drawing.Size(168, 14);
            this.uLabelPeriod.TabIndex = 22;
            this.uLabelPeriod.Text = "Період консолідованого звіту  :";
            // 
            // uCEdPerYear
            // 
            this.uCEdPerYear.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.uCEdPerYear.Location = new System.Drawing.Point(318, 197);
            this.uCEdPerYear.Name = "uCEdPerYear";
            this.uCEdPerYear.Size = new System.Drawing.Size(65, 21);
            this.uCEdPerYear.TabIndex = 21;
            this.uCEdPerYear.ValueChanged += new System.EventHandler(this.uCEdPer_ValueChanged);
            // 
            // ulTE_GroupName
            // 
            this.ulTE_GroupName.Location = new System.Drawing.Point(121, 36);
            this.ulTE_GroupName.Name = "ulTE_GroupName";
            this.ulTE_GroupName.Size = new System.Drawing.Size(262, 21);
            this.ulTE_GroupName.TabIndex = 20;
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraLabel1.Location = new System.Drawing.Point(11, 40);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(63, 14);
            this.ultraLabel1.TabIndex = 19;
            this.ultraLabel1.Text = "Код групи :";
            // 
            // uCEdPerEnd
            // 
            this.uCEdPerEnd.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.uCEdPerEnd.Location = new System.Drawing.Point(207, 170);
            this.uCEdPerEnd.Name = "uCEdPerEnd";
            this.uCEdPerEnd.Size = new System.Drawing.Size(105, 21);
            this.uCEdPerEnd.TabIndex = 18;
            this.uCEdPerEnd.ValueChanged += new System.EventHandler(this.uCEdPerEnd_ValueChanged);
            // 
            // uLabelPeriodEnd
            // 
            this.uLabelPeriodEnd.AutoSize = true;
            this.uLabelPeriodEnd.Location = new System.Drawing.Point(9, 174);
            this.uLabelPeriodEnd.Name = "uLabelPeriodEnd";
            this.uLabelPeriodEnd.Size = new System.Drawing.Size(107, 14);
            this.uLabelPeriodEnd.TabIndex = 17;
            this.uLabelPeriodEnd.Text = "Період закінчення :";
            // 
            // uCEdPerYearEnd
            // 
            this.uCEdPerYearEnd.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.uCEdPerYearEnd.Location = new System.Drawing.Point(318, 170);
            this.uCEdPerYearEnd.Name = "uCEdPerYearEnd";
            this.uCEdPerYearEnd.Size = new System.Drawing.Size(65, 21);
            this.uCEdPerYearEnd.TabIndex = 16;
            this.uCEdPerYearEnd.ValueChanged += new System.EventHandler(this.uCEdPerEnd_ValueChanged);
            // 
            // uCEdPerBeg
            // 
            this.uCEdPerBeg.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.uCEdPerBeg.Location = new System.Drawing.Point(207, 143);
            this.uCEdPerBeg.Name = "uCEdPerBeg";
            this.uCEdPerBeg.Size = new System.Drawing.Size(105, 21);
            this.uCEdPerBeg.TabIndex = 15;
            this.uCEdPerBeg.ValueChanged += new System.EventHandler(this.uCEdPerBeg_ValueChanged);
            // 
            // uLabelPeriodBeg
            // 
            this.uLabelPeriodBeg.AutoSize = true;
            this.uLabelPeriodBeg.Location = new System.Drawing.Point(9, 147);
            this.uLabelPeriodBeg.Name = "uLabelPeriodBeg";
            this.uLabelPeriodBeg.Size = new System.Drawing.Size(91, 14);
            this.uLabelPeriodBeg.TabIndex = 14;
            this.uLabelPeriodBeg.Text = "Період початку :";
            // 
            // uCEdPerYearBeg
            // 
            this.uCEdPerYearBeg.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.uCEdPerYearBeg.Location = new System.Drawing.Point(318, 143);
            this.uCEdPerYearBeg.Name = "uCEdPerYearBeg";
            this.uCEdPerYearBeg.Size = new System.Drawing.Size(65, 21);
            this.uCEdPerYearBeg.TabIndex = 13;
            this.uCEdPerYearBeg.ValueChanged += new System.EventHandler(this.uCEdPerBeg_ValueChanged);
            // 
            // uChk_GenInfoInc
            // 
            this.uChk_GenInfoInc.AutoSize = true;
            this.uChk_GenInfoInc.Location = new System.Drawing.Point(11, 254);
            this.uChk_GenInfoInc.Name = "uChk_GenInfoInc";
            this.uChk_GenInfoInc.Size = new System.Drawing.Size(201, 17);
            this.uChk_GenInfoInc.TabIndex = 12;
            this.uChk_GenInfoInc.Text = "детальна інформація розрізів сум";
            // 
            // ultraComboEditor_SrcConsPeriodType
            // 
            this.ultraComboEditor_SrcConsPeriodType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            valueListItem1.DataValue = "CurrentPeriod";
            valueListItem1.DisplayText = "Поточний період";
            valueListItem2.DataValue = "SelectedPeriod";
            valueListItem2.DisplayText = "Запитати період";
            valueListItem3.DataValue = "SetPeriod";
            valueListItem3.DisplayText = "Заданий період";
            this.ultraComboEditor_SrcConsPeriodType.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3});
            this.ultraComboEditor_SrcConsPeriodType.Location = new System.Drawing.Point(121, 90);
            this.ultraComboEditor_SrcConsPeriodType.Name = "ultraComboEditor_SrcConsPeriodType";
            this.ultraComboEditor_SrcConsPeriodType.Size = new System.Drawing.Size(144, 21);
            this.ultraComboEditor_SrcConsPeriodType.TabIndex = 7;
            // 
            // ultraComboEditor_OrgLinkType
            // 
            this.ultraComboEditor_OrgLinkType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            valueListItem4.DataValue = "AllOrgs";
            valueListItem4.DisplayText = "Всі";
            valueListItem5.DataValue = "SubordinatedOrgs";
            valueListItem5.DisplayText = "Підзвітні";
            valueListItem6.DataValue = "SelectedOrgs";
            valueListItem6.DisplayText = "Запитати";
            valueListItem7.DataValue = "SetOrgs";
            valueListItem7.DisplayText = "Задані";
            this.ultraComboEditor_OrgLinkType.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem4,
            valueListItem5,
            valueListItem6,
            valueListItem7});
            this.ultraComboEditor_OrgLinkType.Location = new System.Drawing.Point(121, 63);
            this.ultraComboEditor_OrgLinkType.Name = "ultraComboEditor_OrgLinkType";
            this.ultraComboEditor_OrgLinkType.Size = new System.Drawing.Size(262, 21);
            this.ultraComboEditor_OrgLinkType.TabIndex = 2;
            // 
            // ullOrgsType
            // 
            this.ullOrgsType.AutoSize = true;
            this.ullOrgsType.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ullOrgsType.Location = new System.Drawing.Point(11, 67);
            this.ullOrgsType.Name = "ullOrgsType";
            this.ullOrgsType.Size = new System.Drawing.Size(60, 14);
            this.ullOrgsType.TabIndex = 6;
            this.ullOrgsType.Text = "Установи :";
            // 
            // ulTE_Name
            // 
            this.ulTE_Name.Location = new System.Drawing.Point(121, 9);
            this.ulTE_Name.Name = "ulTE_Name";
            this.ulTE_Name.Size = new System.Drawing.Size(262, 21);
            this.ulTE_Name.TabIndex = 3;
            this.ulTE_Name.ValueChanged += new System.EventHandler(this.ulTE_Name_ValueChanged);
            // 
            // ullName
            // 
            this.ullName.AutoSize = true;
            this.ullName.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ullName.Location = new System.Drawing.Point(11, 13);
            this.ullName.Name = "ullName";
            this.ullName.Size = new System.Drawing.Size(89, 14);
            this.ullName.TabIndex = 0;
            this.ullName.Text = "Найменування :";
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.ulgForms);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Padding = new System.Windows.Forms.Padding(8);
            this.ultraTabPageControl1.Size = new System.Drawing.Size(672, 495);
            // 
            // ulgForms
            // 
            this.ulgForms.DataSource = this.ultraDataSource1;
            this.ulgForms.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.Hidden = true;
            ultraGridColumn2.Header.Caption = "Символьний код бланка";
            ultraGridColumn2.Header.VisiblePosition = 1;
            ultraGridColumn3.Header.VisiblePosition = 3;
            ultraGridColumn4.Header.Caption = "Найменування";
            ultraGridColumn4.Header.VisiblePosition = 2;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn4});
            ultraGridBand1.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            ultraGridBand2.ColHeadersVisible = false;
            ultraGridColumn5.Header.VisiblePosition = 0;
            ultraGridColumn5.Hidden = true;
            ultraGridColumn6.Header.VisiblePosition = 1;
            ultraGridColumn7.Header.VisiblePosition = 2;
            ultraGridColumn8.Header.VisiblePosition = 3;
            ultraGridColumn8.Hidden = true;
            ultraGridBand2.Columns.AddRange(new object[] {
            ultraGridColumn5,
            ultraGridColumn6,
            ultraGridColumn7,
            ultraGridColumn8});
            ultraGridBand2.VisiblePosition = 1;
            this.ulgForms.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.ulgForms.DisplayLayout.BandsSerializer.Add(ultraGridBand2);
            this.ulgForms.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.ulgForms.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.ulgForms.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.ulgForms.DisplayLayout.Override.AllowGroupBy = Infragistics.Win.DefaultableBoolean.False;
            this.ulgForms.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            appearance1.BorderColor = System.Drawing.Color.Silver;
            this.ulgForms.DisplayLayout.Override.RowAppearance = appearance1;
            this.ulgForms.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.ulgForms.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ulgForms.Location = new System.Drawing.Point(8, 8);
            this.ulgForms.Name = "ulgForms";
            this.ulgForms.Size = new System.Drawing.Size(656, 479);
            this.ulgForms.TabIndex = 0;
            this.ulgForms.Text = "Бланки";
            this.ulgForms.BeforeRowsDeleted += new Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventHandler(this.BeforeRowsDeleted);
            // 
            // ultraDataSource1
            // 
            ultraDataBand1.Columns.AddRange(new object[] {
            ultraDataColumn1,
            ultraDataColumn2});
            this.ultraDataSource1.Band.ChildBands.AddRange(new object[] {
            ultraDataBand1});
            this.ultraDataSource1.Band.Columns.AddRange(new object[] {
            ultraDataColumn3,
            ultraDataColumn4});
            // 
            // ultraTabPageControl11
            // 
            this.ultraTabPageControl11.Controls.Add(this.ulgOrgs);
            this.ultraTabPageControl11.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl11.Name = "ultraTabPageControl11";
            this.ultraTabPageControl11.Padding = new System.Windows.Forms.Padding(8);
            this.ultraTabPageControl11.Size = new System.Drawing.Size(672, 495);
            // 
            // ulgOrgs
            // 
            this.ulgOrgs.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            ultraGridColumn9.Header.VisiblePosition = 0;
            ultraGridColumn9.Hidden = true;
            ultraGridColumn10.Header.Caption = "ЄДРПОУ";
            ultraGridColumn10.Header.VisiblePosition = 1;
            ultraGridColumn11.Header.Caption = "Філія";
            ultraGridColumn11.Header.VisiblePosition = 2;
            ultraGridColumn12.Header.Caption = "Найменування";
            ultraGridColumn12.Header.VisiblePosition = 3;
            ultraGridBand3.Columns.AddRange(new object[] {
            ultraGridColumn9,
            ultraGridColumn10,
            ultraGridColumn11,
            ultraGridColumn12});
            ultraGridBand3.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ulgOrgs.DisplayLayout.BandsSerializer.Add(ultraGridBand3);
            this.ulgOrgs.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.ulgOrgs.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.ulgOrgs.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.ulgOrgs.DisplayLayout.Override.AllowGroupBy = Infragistics.Win.DefaultableBoolean.False;
            this.ulgOrgs.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            appearance2.BorderColor = System.Drawing.Color.Silver;
            this.ulgOrgs.DisplayLayout.Override.RowAppearance = appearance2;
            this.ulgOrgs.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.ulgOrgs.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.ulgOrgs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ulgOrgs.Location = new System.Drawing.Point(8, 8);
            this.ulgOrgs.Name = "ulgOrgs";
            this.ulgOrgs.Size = new System.Drawing.Size(656, 479);
            this.ulgOrgs.TabIndex = 2;
            this.ulgOrgs.Text = "Бланки";
            this.ulgOrgs.BeforeRowsDeleted += new Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventHandler(this.BeforeRowsDeleted);
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this.ulgFSF);
            this.ultraTabPageControl2.Controls.Add(this.splitter3);
            this.ultraTabPageControl2.Controls.Add(this.ulgFS);
            this.ultraTabPageControl2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Padding = new System.Windows.Forms.Padding(8);
            this.ultraTabPageControl2.Size = new System.Drawing.Size(672, 495);
            // 
            // ulgFSF
            // 
            this.ulgFSF.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            ultraGridColumn13.Header.Caption = "Установа";
            ultraGridColumn13.Header.VisiblePosition = 0;
            ultraGridColumn14.Header.Caption = "Найменування";
            ultraGridColumn14.Header.VisiblePosition = 1;
            ultraGridColumn15.Header.Caption = "Опис";
            ultraGridColumn15.Header.VisiblePosition = 2;
            ultraGridBand4.Columns.AddRange(new object[] {
            ultraGridColumn13,
            ultraGridColumn14,
            ultraGridColumn15});
            ultraGridBand4.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ulgFSF.DisplayLayout.BandsSerializer.Add(ultraGridBand4);
            this.ulgFSF.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.ulgFSF.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.ulgFSF.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.ulgFSF.DisplayLayout.Override.AllowGroupBy = Infragistics.Win.DefaultableBoolean.False;
            this.ulgFSF.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            appearance3.BorderColor = System.Drawing.Color.Silver;
            this.ulgFSF.DisplayLayout.Override.RowAppearance = appearance3;
            this.ulgFSF.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.ulgFSF.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.ulgFSF.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ulgFSF.Location = new System.Drawing.Point(8, 239);
            this.ulgFSF.Name = "ulgFSF";
            this.ulgFSF.Size = new System.Drawing.Size(656, 248);
            this.ulgFSF.TabIndex = 3;
            this.ulgFSF.Text = "Бланки";
            this.ulgFSF.BeforeRowsDeleted += new Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventHandler(this.BeforeRowsDeleted);
            // 
            // splitter3
            // 
            this.splitter3.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitter3.Location = new System.Drawing.Point(8, 236);
            this.splitter3.Name = "splitter3";
            this.splitter3.Size = new System.Drawing.Size(656, 3);
            this.splitter3.TabIndex = 2;
            this.splitter3.TabStop = false;
            // 
            // ulgFS
            // 
            this.ulgFS.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            ultraGridColumn16.Header.VisiblePosition = 0;
            ultraGridColumn16.Hidden = true;
            ultraGridColumn17.Header.Caption = "Символьний код бланка";
            ultraGridColumn17.Header.VisiblePosition = 1;
            ultraGridColumn18.Header.VisiblePosition = 3;
            ultraGridColumn19.Header.Caption = "Найменування";
            ultraGridColumn19.Header.VisiblePosition = 2;
            ultraGridBand5.Columns.AddRange(new object[] {
            ultraGridColumn16,
            ultraGridColumn17,
            ultraGridColumn18,
            ultraGridColumn19});
            ultraGridBand5.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            ultraGridColumn20.Header.VisiblePosition = 0;
            ultraGridColumn20.Hidden = true;
            ultraGridColumn21.Header.VisiblePosition = 1;
            ultraGridColumn22.Header.VisiblePosition = 2;
            ultraGridColumn23.Header.VisiblePosition = 3;
            ultraGridColumn23.Hidden = true;
            ultraGridBand6.Columns.AddRange(new object[] {
            ultraGridColumn20,
            ultraGridColumn21,
            ultraGridColumn22,
            ultraGridColumn23});
            this.ulgFS.DisplayLayout.BandsSerializer.Add(ultraGridBand5);
            this.ulgFS.DisplayLayout.BandsSerializer.Add(ultraGridBand6);
            this.ulgFS.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.ulgFS.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.ulgFS.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.ulgFS.DisplayLayout.Override.AllowGroupBy = Infragistics.Win.DefaultableBoolean.False;
            this.ulgFS.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            appearance4.BorderColor = System.Drawing.Color.Silver;
            this.ulgFS.DisplayLayout.Override.RowAppearance = appearance4;
            this.ulgFS.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.ulgFS.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.ulgFS.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.ulgFS.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.ulgFS.Dock = System.Windows.Forms.DockStyle.Top;
            this.ulgFS.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ulgFS.Location = new System.Drawing.Point(8, 8);
            this.ulgFS.Name = "ulgFS";
            this.ulgFS.Size = new System.Drawing.Size(656, 228);
            this.ulgFS.TabIndex = 1;
            this.ulgFS.Text = "Бланки";
            this.ulgFS.AfterRowActivate += new System.EventHandler(this.ulgFS_AfterRowActivate);
            // 
            // ultraTabPageControl12
            // 
            this.ultraTabPageControl12.Controls.Add(this.ulgFFF);
            this.ultraTabPageControl12.Controls.Add(this.splitter2);
            this.ultraTabPageControl12.Controls.Add(this.ulgFF);
            this.ultraTabPageControl12.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl12.Name = "ultraTabPageControl12";
            this.ultraTabPageControl12.Padding = new System.Windows.Forms.Padding(8);
            this.ultraTabPageControl12.Size = new System.Drawing.Size(672, 495);
            // 
            // ulgFFF
            // 
            this.ulgFFF.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            ultraGridColumn24.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn24.Header.Caption = "Установа";
            ultraGridColumn24.Header.VisiblePosition = 0;
            ultraGridColumn25.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn25.Header.Caption = "Найменування";
            ultraGridColumn25.Header.VisiblePosition = 1;
            ultraGridColumn26.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn26.Header.Caption = "Опис";
            ultraGridColumn26.Header.VisiblePosition = 2;
            ultraGridColumn27.Header.Caption = "Значення";
            ultraGridColumn27.Header.VisiblePosition = 3;
            ultraGridBand7.Columns.AddRange(new object[] {
            ultraGridColumn24,
            ultraGridColumn25,
            ultraGridColumn26,
            ultraGridColumn27});
            ultraGridBand7.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ulgFFF.DisplayLayout.BandsSerializer.Add(ultraGridBand7);
            this.ulgFFF.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.ulgFFF.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.ulgFFF.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.ulgFFF.DisplayLayout.Override.AllowGroupBy = Infragistics.Win.DefaultableBoolean.False;
            this.ulgFFF.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            appearance5.BorderColor = System.Drawing.Color.Silver;
            this.ulgFFF.DisplayLayout.Override.RowAppearance = appearance5;
            this.ulgFFF.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.ulgFFF.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.ulgFFF.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ulgFFF.Location = new System.Drawing.Point(8, 243);
            this.ulgFFF.Name = "ulgFFF";
            this.ulgFFF.Size = new System.Drawing.Size(656, 244);
            this.ulgFFF.TabIndex = 4;
            this.ulgFFF.Text = "Бланки";
            this.ulgFFF.BeforeRowsDeleted += new Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventHandler(this.BeforeRowsDeleted);
            // 
            // splitter2
            // 
            this.splitter2.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitter2.Location = new System.Drawing.Point(8, 240);
            this.splitter2.Name = "splitter2";
            this.splitter2.Size = new System.Drawing.Size(656, 3);
            this.splitter2.TabIndex = 2;
            this.splitter2.TabStop = false;
            // 
            // ulgFF
            // 
            this.ulgFF.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            ultraGridColumn28.Header.VisiblePosition = 0;
            ultraGridColumn28.Hidden = true;
            ultraGridColumn29.Header.Caption = "Символьний код бланка";
            ultraGridColumn29.Header.VisiblePosition = 1;
            ultraGridColumn30.Header.VisiblePosition = 3;
            ultraGridColumn31.Header.Caption = "Найменування";
            ultraGridColumn31.Header.VisiblePosition = 2;
            ultraGridBand8.Columns.AddRange(new object[] {
            ultraGridColumn28,
            ultraGridColumn29,
            ultraGridColumn30,
            ultraGridColumn31});
            ultraGridBand8.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            ultraGridBand9.ColHeadersVisible = false;
            ultraGridColumn32.Header.VisiblePosition = 0;
            ultraGridColumn32.Hidden = true;
            ultraGridColumn33.Header.VisiblePosition = 1;
            ultraGridColumn34.Header.VisiblePosition = 2;
            ultraGridColumn35.Header.VisiblePosition = 3;
            ultraGridColumn35.Hidden = true;
            ultraGridBand9.Columns.AddRange(new object[] {
            ultraGridColumn32,
            ultraGridColumn33,
            ultraGridColumn34,
            ultraGridColumn35});
            this.ulgFF.DisplayLayout.BandsSerializer.Add(ultraGridBand8);
            this.ulgFF.DisplayLayout.BandsSerializer.Add(ultraGridBand9);
            this.ulgFF.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.ulgFF.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.ulgFF.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.ulgFF.DisplayLayout.Override.AllowGroupBy = Infragistics.Win.DefaultableBoolean.False;
            this.ulgFF.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            appearance6.BorderColor = System.Drawing.Color.Silver;
            this.ulgFF.DisplayLayout.Override.RowAppearance = appearance6;
            this.ulgFF.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.ulgFF.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.ulgFF.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.ulgFF.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.ulgFF.Dock = System.Windows.Forms.DockStyle.Top;
            this.ulgFF.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ulgFF.Location = new System.Drawing.Point(8, 8);
            this.ulgFF.Name = "ulgFF";
            this.ulgFF.Size = new System.Drawing.Size(656, 232);
            this.ulgFF.TabIndex = 1;
            this.ulgFF.Text = "Бланки";
            this.ulgFF.AfterRowActivate += new System.EventHandler(this.ulgFF_AfterRowActivate);
            // 
            // ultraTabPageControl5
            // 
            this.ultraTabPageControl5.Controls.Add(this.ulgSort);
            this.ultraTabPageControl5.Controls.Add(this.splitter4);
            this.ultraTabPageControl5.Controls.Add(this.ulgSortForm);
            this.ultraTabPageControl5.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl5.Name = "ultraTabPageControl5";
            this.ultraTabPageControl5.Padding = new System.Windows.Forms.Padding(8);
            this.ultraTabPageControl5.Size = new System.Drawing.Size(672, 495);
            // 
            // ulgSort
            // 
            this.ulgSort.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            ultraGridColumn36.Header.Caption = "Установа";
            ultraGridColumn36.Header.VisiblePosition = 0;
            ultraGridColumn37.Header.Caption = "Найменування";
            ultraGridColumn37.Header.VisiblePosition = 1;
            ultraGridColumn38.Header.Caption = "Опис";
            ultraGridColumn38.Header.VisiblePosition = 2;
            ultraGridBand10.Columns.AddRange(new object[] {
            ultraGridColumn36,
            ultraGridColumn37,
            ultraGridColumn38});
            ultraGridBand10.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ulgSort.DisplayLayout.BandsSerializer.Add(ultraGridBand10);
            this.ulgSort.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.ulgSort.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.ulgSort.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.ulgSort.DisplayLayout.Override.AllowGroupBy = Infragistics.Win.DefaultableBoolean.False;
            this.ulgSort.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            appearance7.BorderColor = System.Drawing.Color.Silver;
            this.ulgSort.DisplayLayout.Override.RowAppearance = appearance7;
            this.ulgSort.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.ulgSort.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ulgSort.Location = new System.Drawing.Point(8, 239);
            this.ulgSort.Name = "ulgSort";
            this.ulgSort.Size = new System.Drawing.Size(656, 248);
            this.ulgSort.TabIndex = 5;
            this.ulgSort.Text = "Бланки";
            // 
            // splitter4
            // 
            this.splitter4.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitter4.Location = new System.Drawing.Point(8, 236);
            this.splitter4.Name = "splitter4";
            this.splitter4.Size = new System.Drawing.Size(656, 3);
            this.splitter4.TabIndex = 6;
            this.splitter4.TabStop = false;
            // 
            // ulgSortForm
            // 
            this.ulgSortForm.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            ultraGridColumn39.Header.VisiblePosition = 0;
            ultraGridColumn39.Hidden = true;
            ultraGridColumn40.Header.Caption = "Символьний код бланка";
            ultraGridColumn40.Header.VisiblePosition = 1;
            ultraGridColumn41.Header.Caption = "Найменування";
            ultraGridColumn41.Header.VisiblePosition = 2;
            ultraGridBand11.Columns.AddRange(new object[] {
            ultraGridColumn39,
            ultraGridColumn40,
            ultraGridColumn41});
            ultraGridBand11.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ulgSortForm.DisplayLayout.BandsSerializer.Add(ultraGridBand11);
            this.ulgSortForm.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.ulgSortForm.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.ulgSortForm.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.ulgSortForm.DisplayLayout.Override.AllowGroupBy = Infragistics.Win.DefaultableBoolean.False;
            this.ulgSortForm.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            appearance8.BorderColor = System.Drawing.Color.Silver;
            this.ulgSortForm.DisplayLayout.Override.RowAppearance = appearance8;
            this.ulgSortForm.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.ulgSortForm.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.ulgSortForm.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.ulgSortForm.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.ulgSortForm.Dock = System.Windows.Forms.DockStyle.Top;
            this.ulgSortForm.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ulgSortForm.Location = new System.Drawing.Point(8, 8);
            this.ulgSortForm.Name = "ulgSortForm";
            this.ulgSortForm.Size = new System.Drawing.Size(656, 228);
            this.ulgSortForm.TabIndex = 4;
            this.ulgSortForm.Text = "Бланки";
            this.ulgSortForm.AfterRowActivate += new System.EventHandler(this.ulgSortForm_AfterRowActivate);
            // 
            // ultraTabPageControl6
            // 
            this.ultraTabPageControl6.Controls.Add(this.ScriptBox);
            this.ultraTabPageControl6.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl6.Margin = new System.Windows.Forms.Padding(8);
            this.ultraTabPageControl6.Name = "ultraTabPageControl6";
            this.ultraTabPageControl6.Padding = new System.Windows.Forms.Padding(8);
            this.ultraTabPageControl6.Size = new System.Drawing.Size(672, 495);
            // 
            // ScriptBox
            // 
            this.ScriptBox.ContextMenuStrip = this.Script_contextMenuStrip;
            this.ScriptBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ScriptBox.Location = new System.Drawing.Point(8, 8);
            this.ScriptBox.Name = "ScriptBox";
            this.ScriptBox.Size = new System.Drawing.Size(656, 479);
            this.ScriptBox.TabIndex = 0;
            this.ScriptBox.Text = "";
            this.ScriptBox.TextChanged += new System.EventHandler(this.ScriptBox_TextChanged);
            // 
            // Script_contextMenuStrip
            // 
            this.Script_contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1});
            this.Script_contextMenuStrip.Name = "Script_contextMenuStrip";
            this.Script_contextMenuStrip.Size = new System.Drawing.Size(174, 26);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(173, 22);
            this.toolStripMenuItem1.Text = "Додати приклад ";
            this.toolStripMenuItem1.ToolTipText = "Додати приклад скрипта";
            this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // ultraTabPageControl4
            // 
            this.ultraTabPageControl4.Controls.Add(this.ugReps);
            this.ultraTabPageControl4.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl4.Name = "ultraTabPageControl4";
            this.ultraTabPageControl4.Padding = new System.Windows.Forms.Padding(8);
            this.ultraTabPageControl4.Size = new System.Drawing.Size(672, 495);
            // 
            // ugReps
            // 
            this.ugReps.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridColumn42.Header.VisiblePosition = 0;
            ultraGridColumn42.Hidden = true;
            ultraGridColumn42.Width = 8;
            ultraGridColumn43.Header.Caption = "Код";
            ultraGridColumn43.MaxWidth = 80;
            ultraGridColumn43.MinWidth = 80;
            ultraGridColumn43.Width = 80;
            ultraGridColumn44.Header.Caption = "Найменування";
            ultraGridColumn44.MinWidth = 120;
            ultraGridColumn44.Width = 120;
            ultraGridColumn45.Format = "dd.MM.yyyy HH:mm:ss";
            ultraGridColumn45.Header.Caption = "Дата";
            ultraGridColumn45.MaxWidth = 115;
            ultraGridColumn45.MinWidth = 75;
            ultraGridColumn45.Width = 75;
            ultraGridColumn46.Header.Caption = "Група";
            ultraGridColumn46.MaxWidth = 120;
            ultraGridColumn46.MinWidth = 90;
            ultraGridColumn46.Width = 90;
            ultraGridColumn47.Header.VisiblePosition = 5;
            ultraGridColumn47.Hidden = true;
            ultraGridColumn47.MaxWidth = 80;
            ultraGridColumn48.Header.Caption = "Стан";
            ultraGridColumn48.MaxWidth = 90;
            ultraGridColumn48.MinWidth = 90;
            ultraGridColumn48.Width = 90;
            ultraGridColumn49.Header.VisiblePosition = 7;
            ultraGridColumn49.Hidden = true;
            ultraGridColumn50.Header.Caption = "Розділ";
            ultraGridColumn50.MaxWidth = 90;
            ultraGridColumn50.MinWidth = 90;
            ultraGridColumn50.Width = 90;
            ultraGridColumn51.Header.VisiblePosition = 9;
            ultraGridColumn51.Hidden = true;
            ultraGridColumn51.Width = 8;
            ultraGridColumn52.Header.Caption = "ЄДРПОУ";
            ultraGridColumn52.MaxWidth = 80;
            ultraGridColumn52.MinWidth = 80;
            ultraGridColumn52.Width = 80;
            ultraGridColumn53.Header.Caption = "Найменування";
            ultraGridColumn53.MinWidth = 120;
            ultraGridColumn53.Width = 120;
            ultraGridColumn54.Header.VisiblePosition = 15;
            ultraGridColumn55.Header.Caption = Properties.Resources.UCConsRst;
            ultraGridColumn55.Header.VisiblePosition = 12;
            ultraGridColumn55.MaxWidth = 16;
            ultraGridColumn55.MinWidth = 16;
            ultraGridColumn55.Width = 16;
            ultraGridColumn56.Format = "dd.MM.yyyy";
            ultraGridColumn56.Header.Caption = "Дата реєстра";
            ultraGridColumn56.Header.VisiblePosition = 13;
            ultraGridColumn56.MaxWidth = 110;
            ultraGridColumn56.MinWidth = 110;
            ultraGridColumn57.Header.Caption = "Номер реєстра";
            ultraGridColumn57.Header.VisiblePosition = 14;
            ultraGridColumn57.MaxWidth = 110;
            ultraGridColumn57.MinWidth = 110;
            ultraGridBand12.Columns.AddRange(new object[] {
            ultraGridColumn42,
            ultraGridColumn43,
            ultraGridColumn44,
            ultraGridColumn45,
            ultraGridColumn46,
            ultraGridColumn47,
            ultraGridColumn48,
            ultraGridColumn49,
            ultraGridColumn50,
            ultraGridColumn51,
            ultraGridColumn52,
            ultraGridColumn53,
            ultraGridColumn54,
            ultraGridColumn55,
            ultraGridColumn56,
            ultraGridColumn57});
            ultraGridGroup1.Key = "Звіт";
            ultraGridGroup2.Key = "Установа";
            ultraGridBand12.Groups.AddRange(new Infragistics.Win.UltraWinGrid.UltraGridGroup[] {
            ultraGridGroup1,
            ultraGridGroup2});
            ultraGridBand12.Override.HeaderPlacement = Infragistics.Win.UltraWinGrid.HeaderPlacement.FixedOnTop;
            ultraGridColumn58.Header.VisiblePosition = 0;
            ultraGridColumn58.Hidden = true;
            ultraGridColumn58.Width = 44;
            ultraGridColumn59.Width = 60;
            ultraGridColumn60.Width = 41;
            ultraGridColumn61.Format = "dd.MM.yyyy HH:mm:ss";
            ultraGridColumn61.MaxWidth = 115;
            ultraGridColumn61.MinWidth = 75;
            ultraGridColumn61.Width = 75;
            ultraGridColumn62.Width = 44;
            ultraGridColumn63.Header.VisiblePosition = 5;
            ultraGridColumn63.Hidden = true;
            ultraGridColumn63.Width = 58;
            ultraGridColumn64.Width = 52;
            ultraGridColumn65.Header.VisiblePosition = 7;
            ultraGridColumn65.Hidden = true;
            ultraGridColumn65.Width = 63;
            ultraGridColumn66.Width = 31;
            ultraGridColumn67.Header.VisiblePosition = 9;
            ultraGridColumn67.Hidden = true;
            ultraGridColumn67.Width = 69;
            ultraGridColumn68.Width = 152;
            ultraGridColumn69.Width = 152;
            ultraGridBand13.Columns.AddRange(new object[] {
            ultraGridColumn58,
            ultraGridColumn59,
            ultraGridColumn60,
            ultraGridColumn61,
            ultraGridColumn62,
            ultraGridColumn63,
            ultraGridColumn64,
            ultraGridColumn65,
            ultraGridColumn66,
            ultraGridColumn67,
            ultraGridColumn68,
            ultraGridColumn69});
            ultraGridBand13.GroupHeadersVisible = false;
            ultraGridGroup3.Key = "Звіт";
            ultraGridGroup4.Key = "Установа";
            ultraGridBand13.Groups.AddRange(new Infragistics.Win.UltraWinGrid.UltraGridGroup[] {
            ultraGridGroup3,
            ultraGridGroup4});
            ultraGridBand13.Override.HeaderPlacement = Infragistics.Win.UltraWinGrid.HeaderPlacement.FixedOnTop;
            this.ugReps.DisplayLayout.BandsSerializer.Add(ultraGridBand12);
            this.ugReps.DisplayLayout.BandsSerializer.Add(ultraGridBand13);
            this.ugReps.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.ugReps.DisplayLayout.MaxRowScrollRegions = 1;
            this.ugReps.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.ugReps.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.ugReps.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.ugReps.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.CellSelect;
            this.ugReps.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            appearance9.BorderColor = System.Drawing.Color.Silver;
            this.ugReps.DisplayLayout.Override.RowAppearance = appearance9;
            this.ugReps.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.ugReps.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
            this.ugReps.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugReps.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ugReps.Location = new System.Drawing.Point(8, 8);
            this.ugReps.Name = "ugReps";
            this.ugReps.Size = new System.Drawing.Size(656, 479);
            this.ugReps.TabIndex = 8;
            this.ugReps.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.ugReps_DoubleClickRow);
            // 
            // utcF
            // 
            this.utcF.AllowTabClosing = false;
            appearance10.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.utcF.Appearance = appearance10;
            appearance11.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.utcF.ClientAreaAppearance = appearance11;
            this.utcF.Controls.Add(this.ultraTabPageControl11);
            this.utcF.Controls.Add(this.ultraTabSharedControlsPage1);
            this.utcF.Controls.Add(this.ultraTabPageControl2);
            this.utcF.Controls.Add(this.ultraTabPageControl12);
            this.utcF.Controls.Add(this.ultraTabPageControl3);
            this.utcF.Controls.Add(this.ultraTabPageControl1);
            this.utcF.Controls.Add(this.ultraTabPageControl4);
            this.utcF.Controls.Add(this.ultraTabPageControl5);
            this.utcF.Controls.Add(this.ultraTabPageControl6);
            this.utcF.Dock = System.Windows.Forms.DockStyle.Fill;
            this.utcF.Location = new System.Drawing.Point(6, 6);
            this.utcF.Name = "utcF";
            this.utcF.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.utcF.ShowPartialTabs = Infragistics.Win.DefaultableBoolean.False;
            this.utcF.ShowTabListButton = Infragistics.Win.DefaultableBoolean.False;
            this.utcF.Size = new System.Drawing.Size(672, 495);
            this.utcF.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.Wizard;
            this.utcF.TabIndex = 22;
            ultraTab1.Key = "common";
            ultraTab1.TabPage = this.ultraTabPageControl3;
            ultraTab1.Text = "Загальні";
            ultraTab2.Key = "forms";
            ultraTab2.TabPage = this.ultraTabPageControl1;
            ultraTab2.Text = "Бланки";
            ultraTab3.Key = "orgs";
            ultraTab3.TabPage = this.ultraTabPageControl11;
            ultraTab3.Text = "Установи";
            ultraTab4.Key = "sections";
            ultraTab4.TabPage = this.ultraTabPageControl2;
            ultraTab4.Text = "Розрізи";
            ultraTab5.Key = "filters";
            ultraTab5.TabPage = this.ultraTabPageControl12;
            ultraTab5.Text = "Фільтрація";
            ultraTab6.Key = "sort";
            ultraTab6.TabPage = this.ultraTabPageControl5;
            ultraTab6.Text = "Сортування";
            ultraTab7.Key = "script";
            ultraTab7.TabPage = this.ultraTabPageControl6;
            ultraTab7.Text = "Скрипт";
            ultraTab8.Key = "reps";
            ultraTab8.TabPage = this.ultraTabPageControl4;
            ultraTab8.Text = "Звіти";
            this.utcF.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2,
            ultraTab3,
            ultraTab4,
            ultraTab5,
            ultraTab6,
            ultraTab7,
            ultraTab8});
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(672, 495);
            // 
            // ultraDataSource2
            // 
            ultraDataBand2.Columns.AddRange(new object[] {
            ultraDataColumn5,
            ultraDataColumn6,
            ultraDataColumn7,
            ultraDataColumn8,
            ultraDataColumn9,
            ultraDataColumn10,
            ultraDataColumn11,
            ultraDataColumn12,
            ultraDataColumn13,
            ultraDataColumn14,
            ultraDataColumn15,
            ultraDataColumn16});
            this.ultraDataSource2.Band.ChildBands.AddRange(new object[] {
            ultraDataBand2});
            this.ultraDataSource2.Band.Columns.AddRange(new object[] {
            ultraDataColumn17,
            ultraDataColumn18,
            ultraDataColumn19,
            ultraDataColumn20,
            ultraDataColumn21,
            ultraDataColumn22,
            ultraDataColumn23,
            ultraDataColumn24,
            ultraDataColumn25,
            ultraDataColumn26,
            ultraDataColumn27,
            ultraDataColumn28});
            // 
            // zvitClrLeftPanel
            // 
            this.zvitClrLeftPanel.Controls.Add(this.lvNav);
            this.zvitClrLeftPanel.Dock = System.Windows.Forms.DockStyle.Left;
            this.zvitClrLeftPanel.Location = new System.Drawing.Point(0, 0);
            this.zvitClrLeftPanel.Name = "zvitClrLeftPanel";
            this.zvitClrLeftPanel.Padding = new System.Windows.Forms.Padding(6);
            this.zvitClrLeftPanel.Size = new System.Drawing.Size(200, 501);
            this.zvitClrLeftPanel.TabIndex = 29;
            // 
            // lvNav
            // 
            this.lvNav.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.lvNav.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvNav.ImageTransparentColor = System.Drawing.Color.White;
            this.lvNav.ItemSettings.HideSelection = false;
            this.lvNav.ItemSettings.SelectionType = Infragistics.Win.UltraWinListView.SelectionType.Single;
            this.lvNav.Location = new System.Drawing.Point(6, 6);
            this.lvNav.Name = "lvNav";
            this.lvNav.Size = new System.Drawing.Size(188, 489);
            this.lvNav.TabIndex = 24;
            this.lvNav.Text = "ultraListView1";
            this.lvNav.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.List;
            this.lvNav.ViewSettingsList.ImageSize = new System.Drawing.Size(0, -1);
            this.lvNav.ViewSettingsList.MultiColumn = false;
            this.lvNav.ItemActivated += new Infragistics.Win.UltraWinListView.ItemActivatedEventHandler(this.lvNav_ItemActivated);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.utcF);
            this.panel1.Controls.Add(this.zvitColorLabel1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(200, 0);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.panel1.Size = new System.Drawing.Size(678, 501);
            this.panel1.TabIndex = 29;
            // 
            // zvitColorLabel1
            // 
            appearance12.TextVAlignAsString = "Middle";
            this.zvitColorLabel1.Appearance = appearance12;
            this.zvitColorLabel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.zvitColorLabel1.Location = new System.Drawing.Point(6, 0);
            this.zvitColorLabel1.Name = "zvitColorLabel1";
            this.zvitColorLabel1.Size = new System.Drawing.Size(672, 6);
            this.zvitColorLabel1.TabIndex = 29;
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.uce_AutoCalculate);
            this.panel2.Controls.Add(this.uce_AddCons);
            this.panel2.Controls.Add(this.uce_IncMainZvit);
            this.panel2.Controls.Add(this.uce_ExecuteScript);
            this.panel2.Controls.Add(this.ultraLabel2);
            this.panel2.Controls.Add(this.uchk_Tmpl);
            this.panel2.Controls.Add(this.uCEdPer);
            this.panel2.Controls.Add(this.uLabelPeriod);
            this.panel2.Controls.Add(this.uCEdPerYear);
            this.panel2.Controls.Add(this.ulTE_GroupName);
            this.panel2.Controls.Add(this.ultraLabel1);
            this.panel2.Controls.Add(this.uCEdPerEnd);
            this.panel2.Controls.Add(this.uLabelPeriodEnd);
            this.panel2.Controls.Add(this.uCEdPerYearEnd);
            this.panel2.Controls.Add(this.uCEdPerBeg);
            this.panel2.Controls.Add(this.uLabelPeriodBeg);
            this.panel2.Controls.Add(this.uCEdPerYearBeg);
            this.panel2.Controls.Add(this.uChk_GenInfoInc);
            this.panel2.Controls.Add(this.ultraComboEditor_SrcConsPeriodType);
            this.panel2.Controls.Add(this.ultraComboEditor_OrgLinkType);
            this.panel2.Controls.Add(this.ullOrgsType);
            this.panel2.Controls.Add(this.ulTE_Name);
            this.panel2.Controls.Add(this.ullName);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(672, 495);
            this.panel2.TabIndex = 29;
            // 
            // UCConsProp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.zvitClrLeftPanel);
            this.Name = "UCConsProp";
            this.Size = new System.Drawing.Size(878, 501);
            this.ultraTabPageControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uce_AutoCalculate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uce_AddCons)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uce_IncMainZvit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uce_ExecuteScript)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uchk_Tmpl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uCEdPer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uCEdPerYear)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ulTE_GroupName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uCEdPerEnd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uCEdPerYearEnd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uCEdPerBeg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uCEdPerYearBeg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uChk_GenInfoInc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditor_SrcConsPeriodType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditor_OrgLinkType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ulTE_Name)).EndInit();
            this.ultraTabPageControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ulgForms)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource1)).EndInit();
            this.ultraTabPageControl11.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ulgOrgs)).EndInit();
            this.ultraTabPageControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ulgFSF)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ulgFS)).EndInit();
            this.ultraTabPageControl12.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ulgFFF)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ulgFF)).EndInit();
            this.ultraTabPageControl5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ulgSort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ulgSortForm)).EndInit();
            this.ultraTabPageControl6.ResumeLayout(false);
            this.Script_contextMenuStrip.ResumeLayout(false);
            this.ultraTabPageControl4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ugReps)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utcF)).EndInit();
            this.utcF.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource2)).EndInit();
            this.zvitClrLeftPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lvNav)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
