/*
 * Hosts a monitor tab with two views, chosen by the key of the active tcTotals tab: a yearly grid
 * of per-month totals, and a per-period view made of an embedded UCAccOpenCloseRst2 control plus a
 * status navigation list. RefreshView sends each refresh to RefreshYearTotals or RefreshYearRst.
 * Both fetch data through IAccOpenClose from MELVILIAEnvironment and then call UpdateMenu, which
 * shows, hides or enables main-window toolbar items by view and by subsystem access rights. The
 * counter _LockRefresh is shared by every refresh path, and while it is non-zero those paths
 * return at once. CloseQuery writes the active view, year and month to user config.
 */
namespace BrineLorDoc.AccOpenClose {
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    using MELVILIA.Config;
    using MelleLia;
    using ZvitClientInterface;
    using ZvitClientInterface.Client;
    using EvreTix;
    using EvreTix.galsarix;
    using ZvitInterface;
    using ZvitInterface.Adm;
    using Infragistics.Win.UltraWinTabControl;
    using Infragistics.Win.UltraWinToolbars;
    using Infragistics.Win.UltraWinListView;
    using Infragistics.Win.UltraWinEditors;
    using Infragistics.Win.Misc;
    using Infragistics.Win;
    using Infragistics.Win.UltraWinGrid;

    public partial class UCAccOpenClose:
    UserControl,
    ITabUserControl2,
    INavParamsProp,
    IUCGalsaRixMain5 {
        #region Constants

        /// <summary>
        /// Used as the list key of the extra navigation item that LoadNav adds under the unsent
        /// status; it never collides with the status codes LoadNav uses as keys for its other
        /// items.
        /// </summary>
        public const int RemindHour = 4444;
        private const string DPI20101_Name = "Рахунки у валютах";
        private const string DPI20201_Name = "Рахунки у цінних паперах";
        private const string DPI20301_Name = "Кореспондентські рахунки";

        #endregion

        #region Fields

        private bool FlagItems = false;

        /// <summary>
        /// Re-entrancy counter rather than a flag, so nested sections can each add one and release
        /// it in a finally; any refresh path seeing a non-zero value returns without doing
        /// anything.
        /// </summary>
        private int _LockRefresh;
        /// <summary>
        /// Held while LoadNav rebuilds lvNav, so a second LoadNav reached during the rebuild
        /// returns immediately.
        /// </summary>
        private int _LockRefreshLvNav;
        /// <summary>
        /// Raised together with _LockRefreshLvNav inside LoadNav.
        /// </summary>
        private int _LockRefreshLvDT;

        private UCAccOpenCloseRst2 _GalsaRix;

        private ZvitInterface.GalsaRixNavParams _NavParams;
        private EvreTix.PerCombo _RstPerCombo;
        private bool _LockReloadPropsTab;

        /// <summary>
        /// PropsVisible starts false (set again in the constructor); RefreshYearRst compares its
        /// value before and after a refresh to decide whether to show or hide the property tabs.
        /// </summary>
        private EvreTix.galsarix.PropsTabParams _PropsTabParams = new EvreTix.galsarix.PropsTabParams();

        private ZvitClientInterface.GridController _RespController;

        private int _CurrActiveTab;

        /// <summary>
        /// цвет фона
        /// </summary>
        private Color _BackColor;

        /// <summary>
        /// Keys of the per-user config entries written by CloseQuery, stored under this control's
        /// type name.
        /// </summary>
        private readonly string SETK_VIEW = "View";
        private readonly string SETK_CURYEARYEAR = "CurYearYear";
        private readonly string SETK_CURYEARMON = "CurYearMon";

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripLabel tsYearYearLbl;
        private System.Windows.Forms.ToolStripComboBox tsYearYear;
        private System.Windows.Forms.Panel pnlTotals;
        private Infragistics.Win.UltraWinTabControl.UltraTabStripControl tcTotals;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage2;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl tcContent;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
        private Infragistics.Win.UltraWinGrid.UltraGrid ugYear;
        private System.Windows.Forms.BindingSource bsYearTotals;
        private ZvitClientInterface.ZvitColorPanel pnlNav;
        private Infragistics.Win.UltraWinListView.UltraListView lvNav;
        private ZvitClientInterface.ZvitColorLabel ultraLabel1;
        private Infragistics.Win.UltraWinTabControl.UltraTabStripControl tcRstProps;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage3;
        private System.Windows.Forms.ToolStripLabel tsRstLbl;
        private System.Windows.Forms.ToolStripComboBox tsComboPeriod;
        private System.Windows.Forms.ToolStripComboBox tsComboYear;
        private System.Windows.Forms.Panel pnlRst;
        private Infragistics.Win.UltraWinTabControl.UltraTabStripControl tcProps;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage4;
        private Infragistics.Win.Misc.UltraPanel ultraTabSharedControlsPage2_Fill_Panel;
        private System.Windows.Forms.RichTextBox rtPropsText;
        private Infragistics.Win.UltraWinListView.UltraListView lvPropsList;
        private EvreTix.Doc.DocProps.UCPropsActions ucPropsActions;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ultraTabSharedControlsPage2_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ultraTabSharedControlsPage2_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ultraTabSharedControlsPage2_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ultraTabSharedControlsPage2_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager tbMgrProps;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ultraTabSharedControlsPage4_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ultraTabSharedControlsPage4_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ultraTabSharedControlsPage4_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ultraTabSharedControlsPage4_Toolbars_Dock_Area_Top;
        private System.Windows.Forms.Splitter splitter3;
        private System.Windows.Forms.Splitter splNav;
        private Infragistics.Win.UltraWinListView.UltraListView lvDocType;
        private ZvitClientInterface.ZvitColorLabel lblDocType;
        private System.Windows.Forms.BindingSource bsRespData;
        private Infragistics.Win.UltraWinGrid.UltraGrid ugResponseData;

        #endregion

        #region properties

        /// <summary>
        /// Parses the active tcTotals tab key as a View member, so every tab key must match a View
        /// name exactly or Enum.Parse throws; with no active tab the year view is assumed.
        /// </summary>
        private View CurView {
            get {
                if(tcTotals.ActiveTab == null) {
                    return View.Year;
                }
                return (View)Enum.Parse(typeof(View), tcTotals.ActiveTab.Key);
            }
        }

        /// <summary>
        /// Falls back to the current calendar year when the combo text is not a number, for example
        /// while it is empty.
        /// </summary>
        private int CurYearYear {
            get {
                int res;
                if(!int.TryParse(tsYearYear.Text, out res)) {
                    res = DateTime.Now.Year;
                }
                return res;
            }

            // Only selects an existing item whose text equals the year; a year missing from the
            // combo leaves the selection unchanged. The lock makes any RefreshView reached while
            // the index changes return without reloading.
            set {
                _LockRefresh++;
                try {
                    // Convert.ToInt32 assumes every combo item is a numeric year string.
                    for(int i = 0; i < tsYearYear.Items.Count; i++) {
                        if(Convert.ToInt32(tsYearYear.Items[i].ToString()) == value) {
                            tsYearYear.SelectedIndex = i;
                            break;
                        }
                    }
                }
                finally {
                    _LockRefresh--;
                }
            }
        }


        /// <summary>
        /// Reads the MONTH cell of the first selected year-grid row; no selection or an empty cell
        /// gives 1, and a negative value is also turned into 1, while 0 is returned as is.
        /// </summary>
        private int CurYearMon {
            get {
                object[] rows = GridController.GetSelectedRows(ugYear, false);
                if(rows == null || rows.Length == 0) {
                    return 1;
                }
                object obj = ((UltraGridRow)rows[0]).Cells["MONTH"].Value;
                if(obj == null || obj == DBNull.Value) {
                    return 1;
                }
                int result = Convert.ToInt32(obj);
                if(result < 0) {
                    result = 1;
                }
                return result;
            }

            // Selects the first row whose MONTH equals the value and stops; with no match the grid
            // selection stays as it was. The lock works as in CurYearYear.
            set {
                _LockRefresh++;
                try {
                    foreach(UltraGridRow row in ugYear.Rows) {
                        object obj = row.Cells["MONTH"].Value;
                        if(obj != null && obj != DBNull.Value && Convert.ToInt32(obj) == value) {
                            GridController.SetSelectedRow(ugYear, row);
                            break;
                        }
                    }
                }
                finally {
                    _LockRefresh--;
                }
            }
        }

        /// <summary>
        /// Converts the active lvNav item key back into a DocSendStt; keys are numeric status
        /// codes, and Enum.Parse accepts any numeric string, so the RemindHour key parses too even
        /// though it is not a declared member. With no active item the filter is ALL.
        /// </summary>
        private ZvitInterface.DocSendStt CurRstFltr {
            get {
                if(lvNav.ActiveItem != null) {
                    return (ZvitInterface.DocSendStt)Enum.Parse(typeof(ZvitInterface.DocSendStt), lvNav.ActiveItem.Key);
                }
                return DocSendStt.ALL;
            }
        }

        #endregion

        /// <summary>
        /// Builds the control with the subsystem colour and the main window's left-part width.
        /// </summary>
        public UCAccOpenClose() {
            InitializeComponent();
            _BackColor = Client.Globals.MainWindow.GetSubSysColor(SubSystems.DOC_ACC_OPEN_CLOSE);
            tbMgrProps.DrawFilter = new ColorToolbarDrawFilter(_BackColor);
            MenuUtils.ChangeImagesForToolBarOld(this.tbMgrProps, false);
            lblDocType.Appearance.BackColor = _BackColor;
            ultraLabel1.Appearance.BackColor = _BackColor;
            pnlNav.BackColor = _BackColor;

            // Aligns the navigation panel width with the main window's left part.
            pnlNav.Width = Client.Globals.MainWindow.GetLeftPartWidth();
            _RespController = new GridController(ugResponseData);
            _NavParams = new GalsaRixNavParams();
            // Property tabs start hidden.
            _PropsTabParams.PropsVisible = false;
            
            this.ugYear.DrawFilter = new YearGridDrawFilter();
            this.tcTotals.DrawFilter = new TabDrawFilter();
            this.tcRstProps.DrawFilter = new TabDrawFilter();
            this.rtPropsText.Dock = DockStyle.Fill;
            this.ucPropsActions.Dock = DockStyle.Fill;
            this.lvPropsList.Dock = DockStyle.Fill;
            this._LockReloadPropsTab = false;
            // Refreshes are blocked from here until the finally below brings the counter back to
            // 0, so nothing loads while the combos and the child control are still being set up.
            this._LockRefresh = 1;
            this._LockRefreshLvNav = 0;
            this._LockRefreshLvDT = 0;
            try {
                // Инициализация закладки "Результаты"
                EvreTix.PerCombo.FillYearCombo(DateTime.Now, tsYearYear);

                // Инициализация закладки "Рахунки"
                this._RstPerCombo = new EvreTix.PerCombo();
                // The per-period combos start on the current month and year; RefreshYearRst later
                // reads the chosen date from _RstPerCombo.PerDate.
                this._RstPerCombo.InitMonYearCombos(DateTime.Now, EPeriodType.Month, this.tsComboPeriod, this.tsComboYear, false);

                _GalsaRix = new UCAccOpenCloseRst2();
                // The child control reports refreshes, card changes and view-refresh requests back
                // through these handlers.
                _GalsaRix.OnAfterRefresh += this.GalsaRix_OnAfterRefresh;
                _GalsaRix.OnAfterCardChanged += this.GalsaRix_OnAfterCardChanged;
                _GalsaRix.OnChildReqResreshView += this.GalsaRix_OnChildReqResreshView;

                _GalsaRix.Parent = this.pnlRst;
                _GalsaRix.Dock = DockStyle.Fill;
                _GalsaRix.BringToFront(); 
                
                // Вывод совокупностей проверок
                this.tcRstProps.SelectedTab = null;
                this.tcRstProps.ActiveTab = null;
                // Each property tab gets a data object picked by its key; a tab with any other key
                // gets a null Tag.
                foreach(Infragistics.Win.UltraWinTabControl.UltraTab tab in this.tcProps.Tabs) {
                    GalsaRixPropData _PropData = null;
                    if(tab.Key == "actions") {
                        _PropData = new GalsaRixPropDataActions();
                    }
                    else if(tab.Key == "props") {
                        _PropData = new GalsaRixPropDataProps();
                    }
                    else if(tab.Key == "errors") {
                        _PropData = new GalsaRixPropDataErrors();
                    }
                    tab.Tag = _PropData;
                }
            }
            finally {
                this._LockRefresh--;
            }

            // Totals of the year grid appear in a footer under the first band, without the footer
            // caption.
            ugYear.DisplayLayout.Bands[0].Override.SummaryDisplayArea = SummaryDisplayAreas.Bottom;
            ugYear.DisplayLayout.Bands[0].Override.SummaryFooterCaptionVisible = Infragistics.Win.DefaultableBoolean.False;
        }

        /// <summary>
        /// Keeps at most one instance per main window: reuses an existing tab of this type,
        /// otherwise creates and links a new one, then activates it and applies the subsystem
        /// colour.
        /// </summary>
        public static void Run(ZvitClientInterface.IMainWindow w) {
            UCAccOpenClose res = null;
            foreach(UserControl ct in w.TabUserControls) {
                if(ct is UCAccOpenClose) {
                    res = (UCAccOpenClose)ct;
                    break;
                }
            }
            if(res == null) {
                res = new UCAccOpenClose();
                w.LinkControl(res);
            }
            w.ActivateControl(res);
            w.ApplySubSysSubColor(SubSystems.DOC_ACC_OPEN_CLOSE, res);
        }

        /// <summary>
        /// Always allows closing. The response grid layout is saved only while that grid fills its
        /// area, then the view key and the year and month of the current view are written to
        /// config.
        /// </summary>
        public bool CloseQuery() {
            if(ugResponseData.Dock == DockStyle.Fill) {
                this._RespController.SaveView();
            }
            Dictionary<string, string> cfg = UserConfig.GetConfig(this.GetType().Name);
            // Assumes a tcTotals tab is active at close time; ActiveTab.Key is read without a null
            // check.
            UserConfig.SetParam(cfg, SETK_VIEW, this.tcTotals.ActiveTab.Key);
            switch(this.CurView) {

                case View.Year: {
                        UserConfig.SetParam(cfg, SETK_CURYEARYEAR, this.CurYearYear);
                        UserConfig.SetParam(cfg, SETK_CURYEARMON, this.CurYearMon);
                    }
                    break;
                // In the per-period view the saved year and month come from the child control's
                // period date, not from the year combo or the year grid.
                case View.Rst: {
                        UserConfig.SetParam(cfg, SETK_CURYEARYEAR, this._GalsaRix.PerDate.Year);
                        UserConfig.SetParam(cfg, SETK_CURYEARMON, this._GalsaRix.PerDate.Month);
                    }
                    break;
            }
            UserConfig.SaveConfig(this.GetType().Name, cfg);
            return true;
        }


        public string Caption {
            get {
                return "Монітор повідомлень про відкриття/закриття рахунків";
            }
            set {
            }
        }

        #region Refresh

        /// <summary>
        /// Reloads the current view and then sets Enabled on shared main-window menu items from
        /// FlagItems; any item the main window does not have is skipped.
        /// </summary>
        public void RefreshView() {
            if(this._LockRefresh != 0) {
                return;
            }
            switch(this.CurView) {

                case View.Year: {
                        RefreshYearTotals();
                    }
                    break;
                case View.Rst: {
                        RefreshYearRst();
                    }
                    break;
            }
            ToolBase itb;

            itb = Client.Globals.MainWindow.GetMenuItemByName("del");
            if(itb != null) {
                itb.SharedProps.Enabled = FlagItems;
            }

            itb = Client.Globals.MainWindow.GetMenuItemByName("edit");
            if(itb != null) {
                itb.SharedProps.Enabled = FlagItems;
            }

            itb = Client.Globals.MainWindow.GetMenuItemByName("copy");
            if(itb != null) {
                itb.SharedProps.Enabled = FlagItems;
            }

            itb = Client.Globals.MainWindow.GetMenuItemByName("print");
            if(itb != null) {
                itb.SharedProps.Enabled = FlagItems;
            }

            itb = Client.Globals.MainWindow.GetMenuItemByName("send_reestr");
            if(itb != null) {
                itb.SharedProps.Enabled = FlagItems;
            }

            itb = Client.Globals.MainWindow.GetMenuItemByName("exportAll");
            if(itb != null) {
                // exportAll is the only item here whose visibility also follows FlagItems; the
                // others get only Enabled here, and ActualizeAccess sets their visibility.
                itb.SharedProps.Enabled = itb.SharedProps.Visible = FlagItems;
            }
            itb = Client.Globals.MainWindow.GetMenuItemByName("export");
            if(itb != null) {
                itb.SharedProps.Enabled = FlagItems;
            }

            itb = Client.Globals.MainWindow.GetMenuItemByName("save_crypt_doc");
            if(itb != null) {
                itb.SharedProps.Enabled = FlagItems;
            }

            itb = Client.Globals.MainWindow.GetMenuItemByName("sign_reestr");
            if(itb != null) {
                itb.SharedProps.Enabled = FlagItems;
            }

            itb = Client.Globals.MainWindow.GetMenuItemByName("createDPI00501");
            if(itb != null) {
                itb.SharedProps.Enabled = FlagItems;
            }
        }

        /// <summary>
        /// Menu items are looked up by the names of this control's toolstrip items: the period
        /// label and combos are visible only outside the year view, the year label and combo only
        /// in it. Access rights are applied last, so they decide the visibility of the items
        /// ActualizeAccess covers.
        /// </summary>
        public void UpdateMenu() {
            UpdateMenuYear();
            ToolBase itb;
            itb = Client.Globals.MainWindow.GetMenuItemByName("sendNBU2GNAURespKvt");
            if(itb != null) {
                itb.SharedProps.Visible = this.CurView != View.Year;
            }

            //Rst
            itb = Client.Globals.MainWindow.GetMenuItemByName(tsRstLbl.Name);
            if(itb != null) {
                itb.SharedProps.Visible = this.CurView != View.Year;
            }
            itb = Client.Globals.MainWindow.GetMenuItemByName(tsComboPeriod.Name);
            if(itb != null) {
                itb.SharedProps.Visible = this.CurView != View.Year;
            }
            itb = Client.Globals.MainWindow.GetMenuItemByName(tsComboYear.Name);
            if(itb != null) {
                itb.SharedProps.Visible = this.CurView != View.Year;
            }

            //Year
            itb = Client.Globals.MainWindow.GetMenuItemByName(tsYearYearLbl.Name);
            if(itb != null) {
                itb.SharedProps.Visible = this.CurView == View.Year;
            }
            itb = Client.Globals.MainWindow.GetMenuItemByName(tsYearYear.Name);
            if(itb != null) {
                itb.SharedProps.Visible = this.CurView == View.Year;
            }
            ActualizeAccess();
        }

        public ZvitInterface.GalsaRixNavParams NAV_PARAMS {
            get {
                return this._NavParams;
            }
        }

        #endregion

        #region Access

        /// <summary>
        /// Sets only Visible, from the subsystem access rights of the current user; RefreshView
        /// controls Enabled separately. Write rights cover add and copy, export rights cover
        /// several send, sign and export items, and import rights cover the three import items.
        /// </summary>
        private void ActualizeAccess() {
            ToolBase itb;

            bool flagWrite = SubSystemAccess.IsAccess(SubSystems.DOC_ACC_OPEN_CLOSE, SettingsType.DOCUMENT_WRITE, false);

            bool flagExport = SubSystemAccess.IsAccess(SubSystems.DOC_ACC_OPEN_CLOSE, SettingsType.DOCUMENT_EXPORT, false);

            bool flagImport = SubSystemAccess.IsAccess(SubSystems.DOC_ACC_OPEN_CLOSE, SettingsType.DOCUMENT_IMPORT, false);

            itb = Client.Globals.MainWindow.GetMenuItemByName("del");
            if(itb != null) {
                itb.SharedProps.Visible = SubSystemAccess.IsAccess(SubSystems.DOC_ACC_OPEN_CLOSE, SettingsType.DOCUMENT_REMOVE, false);
            }

            itb = Client.Globals.MainWindow.GetMenuItemByName("add");
            if(itb != null) {
                itb.SharedProps.Visible = flagWrite;
            }

            itb = Client.Globals.MainWindow.GetMenuItemByName("copy");
            if(itb != null) {
                itb.SharedProps.Visible = flagWrite;
            }

            itb = Client.Globals.MainWindow.GetMenuItemByName("save_crypt_doc");
            if(itb != null) {
                itb.SharedProps.Visible = flagExport;
            }

            itb = Client.Globals.MainWindow.GetMenuItemByName("export");
            if(itb != null) {
                itb.SharedProps.Visible = flagExport;
            }

            itb = Client.Globals.MainWindow.GetMenuItemByName("importXMLPCKZVBZDI");
            if(itb != null) {
                itb.SharedProps.Visible = flagImport;
            }

            itb = Client.Globals.MainWindow.GetMenuItemByName("importNBU2GNAU");
            if(itb != null) {
                itb.SharedProps.Visible = flagImport;
            }

            itb = Client.Globals.MainWindow.GetMenuItemByName("importUni");
            if(itb != null) {
                itb.SharedProps.Visible = flagImport;
            }

            itb = Client.Globals.MainWindow.GetMenuItemByName("print");
            if(itb != null) {
                itb.SharedProps.Visible = SubSystemAccess.IsAccess(SubSystems.DOC_ACC_OPEN_CLOSE, SettingsType.DOCUMENT_PRINT, false);
            }

            itb = Client.Globals.MainWindow.GetMenuItemByName("send_reestr");
            if(itb != null) {
                itb.SharedProps.Visible = flagExport;
            }

            itb = Client.Globals.MainWindow.GetMenuItemByName("sign_reestr");
            if(itb != null) {
                itb.SharedProps.Visible = flagExport;
            }

            itb = Client.Globals.MainWindow.GetMenuItemByName("exportExcel");
            if(itb != null) {
                itb.SharedProps.Visible = flagExport;
            }

            // exportRst is shown and enabled whatever the access rights.
            itb = Client.Globals.MainWindow.GetMenuItemByName("exportRst");
            if(itb != null) {
                itb.SharedProps.Visible = itb.SharedProps.Enabled = true;
            }

            itb = Client.Globals.MainWindow.GetMenuItemByName("createDPI00501");
            if(itb != null) {
                itb.SharedProps.Visible = SubSystemAccess.IsAccess(SubSystems.DOC_ACC_OPEN_CLOSE, SettingsType.DOCUMENT_ASR11, false);
            }
        }

        #endregion

        #region tabYear

        /// <summary>
        /// Loads the totals of the selected year, marks rows for YearGridDrawFilter and fits the
        /// width of the columns whose key starts with 'D' to the widest total. It holds the lock
        /// during its work and calls UpdateMenu after releasing it.
        /// </summary>
        private void RefreshYearTotals() {
            if(this._LockRefresh != 0) {
                return;
            }
            this._LockRefresh++;
            try {
                IAccOpenClose u = MELVILIAEnvironment.GetObject<IAccOpenClose>();

                int maxValue;
                int prevMonth;
                int prevValue;
                AccOpenDS repData;
                AccOpenDS retData;
                // Two datasets come back: repData feeds the grid, and retData's first YearTotals
                // row holds the maximum used for column width; with no row or a null value that
                // maximum is 0.
                u.GetYearTotals(Client.Globals.CurrentFirm, this.CurYearYear, out repData, out retData);
                bsYearTotals.DataSource = repData;

                if(retData.YearTotals.Count == 0 || retData.YearTotals[0].IsMONTOTALNull()) {
                    maxValue = 0;
                }
                else {
                    maxValue = retData.YearTotals[0].MONTOTAL;
                }

                // Marks the first row of each month when that month's total or the total of the
                // month before it is non-zero. Worked example, totals 0, 5, 0 for months 1 to 3:
                // month 1 is not marked, month 2 is marked for 5, and month 3 is marked because
                // the previous total was 5.
                prevMonth = 0;
                prevValue = 0;
                foreach(UltraGridRow row in ugYear.Rows) {
                    int month = Convert.ToInt32(row.Cells["MONTH"].Value);
                    if(month != prevMonth) {
                        prevMonth = month;
                        object obj = row.Cells["MONTOTAL"].Value;
                        int val;
                        if(obj == null || obj == DBNull.Value) {
                            val = 0;
                        }
                        else {
                            val = Convert.ToInt32(obj);
                        }
                        if(val != 0 || prevValue != 0) {
                            row.Tag = YearGridDrawFilter.RowTag.Black;
                        }
                        prevValue = val;
                    }
                }
                // последняя строка
                if(this.ugYear.Rows.Count > 0) {
                    this.ugYear.Rows[this.ugYear.Rows.Count - 1].Tag = YearGridDrawFilter.RowTag.Black;
                }

                // The width is measured on a string of zeros as long as the maximum's digits, at
                // least three, plus one extra zero. For example a maximum of 12345 measures
                // "000000", and 7 measures "0000".
                using(Graphics gr = this.ugYear.CreateGraphics()) {
                    System.Text.StringBuilder tempStr = new System.Text.StringBuilder();
                    {
                        for(int i = 0; i < maxValue.ToString().Length; i++) {
                            tempStr.Append("0");
                        }
                        if(tempStr.Length < 3) {
                            tempStr.Length = 0;
                            tempStr.Append("000");
                        }
                        tempStr.Append("0");
                        maxValue = (int)gr.MeasureString(tempStr.ToString(), this.ugYear.Font).Width;
                    }
                }
                foreach(UltraGridColumn c in ugYear.DisplayLayout.Bands[0].Columns) {
                    // Each 'D' column is pinned to exactly that width by setting Width, MinWidth
                    // and MaxWidth after resetting the limits; c.Key[0] expects every column key
                    // to be non-empty.
                    if(c.Key[0] == 'D') {
                        c.ResetMinWidth();
                        c.ResetMaxWidth();
                        c.Width = maxValue;
                        c.MaxWidth = maxValue;
                        c.MinWidth = maxValue;
                    }
                }
            }
            finally {
                this._LockRefresh--;
            }
            UpdateMenu();
        }
        #endregion

        #region tabRst

        /// <summary>
        /// Pushes the chosen period into the child control, rebuilds the status list, applies the
        /// selected status as the child's filter and refreshes the child. LoadNav must run before
        /// SendStt is set, because rebuilding the list can change the active item that CurRstFltr
        /// reads.
        /// </summary>
        private void RefreshYearRst() {
            if(this._LockRefresh != 0) {
                return;
            }

            this._LockRefresh++;
            try {
                // Captured before the child refresh so the props state and the active props tab
                // can be compared and restored afterwards.
                bool oldVis = this._PropsTabParams.PropsVisible;
                int activeTabIndex = this.tcProps.ActiveTab == null ? -1 : this.tcProps.ActiveTab.Index;

                this._GalsaRix.PerDate = this._RstPerCombo.PerDate;
                LoadNav();
                this._GalsaRix.SendStt = this.CurRstFltr;
                this._GalsaRix.RefreshView();

                // Acts only if PropsVisible differs after the refresh and a props tab had been
                // active. When it was true before, the props are shown and the old tab index is
                // restored, clamped to the last tab; for example index 2 with two tabs becomes 1.
                // Otherwise they are hidden.
                if(oldVis != this._PropsTabParams.PropsVisible && activeTabIndex != -1) {
                    if(oldVis == true) {
                        ShowProps();
                        if(activeTabIndex >= this.tcProps.Tabs.Count) {
                            activeTabIndex = this.tcProps.Tabs.Count - 1;
                        }
                        this.tcProps.Tabs[activeTabIndex].Active = true;
                        this.tcProps.Tabs[activeTabIndex].Selected = true;
                    }
                    else {
                        HideProps();
                    }
                }
            }
            finally {
                this._LockRefresh--;
            }
            UpdateMenu();
        }

        /// <summary>
        /// Rebuilds lvNav from per-status counts for the child's selected document type and
        /// reselects the previous status. _LockRefresh is raised around the rebuild, so a
        /// RefreshView reached while the list changes does nothing.
        /// </summary>
        private void LoadNav() {
            if(this._LockRefreshLvNav != 0) {
                return;
            }
            IAccOpenClose uref = MELVILIAEnvironment.GetObject<IAccOpenClose>();
            this._LockRefreshLvNav++;
            this._LockRefreshLvDT++;
            try {
                // The current status is read before the list is cleared, because clearing drops
                // the active item and CurRstFltr would then report ALL.
                ZvitInterface.DocSendStt curStt = this.CurRstFltr;
                AccOpenCloseRstDS galsaRix = uref.GetAccOpenCloseRstCnt(Client.Globals.CurrentFirm, Client.Globals.UserID, this._RstPerCombo.PerDate, this._GalsaRix.SelectedDocType);
                _LockRefresh++;
                this.lvNav.BeginUpdate();
                try {
                    this.lvNav.Items.Clear();

                    DataTable dt;
                    // Only the three shown document type codes have count tables; any other code
                    // leaves the list empty.
                    switch(this._GalsaRix.SelectedDocType) {
                        case "DPI20101": {
                                dt = galsaRix.Rst101Cnt;
                                break;
                            }
                        case "DPI20201": {
                                dt = galsaRix.Rst201Cnt;
                                break;
                            }
                        case "DPI20301": {
                                dt = galsaRix.Rst301Cnt;
                                break;
                            }
                        default: {
                                dt = null;
                                break;
                            }
                    }
                    UltraListViewItem itemToSelect = null;
                    if(dt != null) {
                        foreach(DataRow dRow in dt.Rows) {
                            UltraListViewItem itemCurr;
                            int docType;
                            int count;
                            docType = Convert.ToInt32(dRow["STT"]);
                            count = Convert.ToInt32(dRow["CNT"]);
                            // Statuses with a zero count are left out, except the status whose
                            // code is 32767, which is listed even with no documents. Non-zero
                            // counts are added to the name in parentheses, for example a count of
                            // 3 is shown as " (3)" after the name.
                            if(count != 0 || docType == 32767) {
                                string Nm;
                                if(count == 0) {
                                    Nm = dRow["STTNM"].ToString();
                                }
                                else {
                                    Nm = dRow["STTNM"].ToString() + " (" + count.ToString() + ")";
                                }
                                itemCurr = this.lvNav.Items.Add(docType.ToString(), Nm);
                                // Under the unsent status, an extra indented item keyed RemindHour
                                // shows asSett.PrHour and the number of documents the service
                                // counts for that hour setting; it appears only when that number
                                // is non-zero.
                                if(docType == (int)DocSendStt.UnSended) {
                                    AutoSendSett asSett = new AutoSendSett();
                                    int overTimeCnt = uref.GetAccOpenCloseRstCntRemindHour(Client.Globals.CurrentFirm, Client.Globals.UserID, this._RstPerCombo.PerDate, this._GalsaRix.SelectedDocType, asSett.PrHour);
                                    if(overTimeCnt != 0) {
                                        this.lvNav.Items.Add(RemindHour.ToString(), string.Format("      Більше {0} год. ({1})", asSett.PrHour, overTimeCnt));
                                    }
                                }
                                // Only status items can be reselected; the RemindHour item is
                                // never assigned here, so when it was active the first item is
                                // chosen after a reload.
                                if(docType == (int)curStt) {
                                    itemToSelect = itemCurr;
                                }
                            }
                        }
                    }
                    // When the previously active status is no longer listed, the first item is
                    // selected instead. With an empty list nothing is selected.
                    if(itemToSelect == null && this.lvNav.Items.Count > 0) {
                        itemToSelect = this.lvNav.Items[0];
                    }
                    if(itemToSelect != null && this.lvNav.Items.Contains(itemToSelect)) {
                        this.lvNav.SelectedItems.Add(itemToSelect);
                        itemToSelect.Activate();
                    }
                }
                finally {
                    // EndUpdate and the lock release sit in the finally so that a failing service
                    // call does not leave the list frozen or refreshes blocked.
                    this.lvNav.EndUpdate();
                    this._LockRefresh--;
                }
            }
            finally {
                this._LockRefreshLvNav--;
                this._LockRefreshLvDT--;
            }
        }


        #endregion
    }
}
