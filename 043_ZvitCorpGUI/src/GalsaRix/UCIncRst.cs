/*
 * Provides a tab control for the main window that lists documents in a grid, alongside navigation
 * lists, an organization tree, period combos and a tabbed properties panel. The constructor colors
 * the panels for the subsystem, builds a grid controller and tags each property tab with a data
 * object by key. It then loads saved settings into the period combos while a refresh lock is held,
 * and finally binds events and reads access rights. RunSubSystem reuses an instance already hosted
 * in the main window or creates one, then invokes RefreshView. RefreshView reloads organizations,
 * the navigation list and the grid in that order, restores the properties panel state and calls
 * ActualizeButtons, which sets main window tools from the row count, the current filter and access
 * rights. A branch license is accepted only if its corporate keys include the key id of the
 * current firm.
 */
using System;
using DevExpress.XtraEditors;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using Infragistics.Win;
using Infragistics.Shared;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinTree;
using MELVILIA.Document;
using MELVILIA.Config;
using ReportDataType = ZvitInterface.ReportDataType;
using ZvitInterface;
using ZvitInterface.Adm;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using IRep = ZvitInterface.IRep;
using ZvitShared.Client;
using Common.UI;
using ZvitCorpGUI.Properties;
using Resources = ZvitCorpGUI.Properties.Resources;
using EvreTix;
using EvreTix.Doc;
using EvreTix.Doc.DocProps;
using EvreTix.galsarix;
using ZvitInterface.ExeCryptor;
using Microsoft.Win32;

namespace ZvitCorpGUI.GalsaRix
{
	/// <summary>
	/// Интерфейс программы пользователя подсистемы управления консолидацией документов
	/// </summary>
    [System.ComponentModel.DesignTimeVisible(false)]
	public partial class UCIncRst : UserControl, ITabUserControl, ITabUserControl2, ITabUserControl5, ITabUserRefresh, ITabUserControlSubSystem
	{
		#region Fields

		private CorpGalsaRixFilterKind FirstFilterKind = CorpGalsaRixFilterKind.Period;
		private CorpGalsaRixFilterKind FirstFilterPart;

		private long FirstOrg = 0;
        
		private PerCombo _PerCombo = null;
		/// <summary>
		/// Reentry counter: RefreshView returns at once while it is nonzero, so any refresh
		/// requested during constructor setup does no work.
		/// </summary>
		private int _LockRefresh = 0;
		private PropsTabParams _PropsTabParams = new PropsTabParams();
		private bool _LockReloadPropsTab = false;

        /// <summary>
        /// Settings key name for the export directory.
        /// </summary>
        private const string SETK_EXPORTDIR = "exportdir";

        private ZFormPartSubSys _SubSys;
        private RstDocUreadDates[] _UreadDates;
        private bool _BlinkStageON;
        private CorpGalsaRixFilters _NavParams = new CorpGalsaRixFilters();
        private List<PeriodInfo> _PerList;
        private string _fileName = "";
        private ZvitData.RepDS.REPRSTDOCCNTDataTable cntTable;
        /// <summary>
        /// Static, so one value is shared by every instance of this control.
        /// </summary>
        private static IUCDocEdit OpenedDocEdit;
        private List<string> _GroupRowsCollapsed = new List<string>();
        /// <summary>
        /// Both keys embed the current firm code read at construction, so collapse settings are
        /// stored per organization; they do not follow a later change of firm.
        /// </summary>
        private string SET_COLLAPSEGROUPS = ZvitClientInterface.Client.Globals.CurrentFirm.ToString() + "_collapseGroups";
        private string SET_COLLAPSE = ZvitClientInterface.Client.Globals.CurrentFirm.ToString() + "_collapseCode";
        private List<string> collapseCards = new List<string>();
        private bool RefreshingGrid;
        private IMainWindow _MainWindow;
        private ConsolidationProperty cp;
        private DataTable addReps;
        private GridController gridController;
        /// <summary>
        /// -1 means no properties tab index is remembered.
        /// </summary>
        private int propsActiveIdx = -1;
        private ICorpGalsaRix _CorpIntf;
        /// <summary>
        /// Starts true and is replaced in the constructor by the administrator check for the
        /// current user.
        /// </summary>
        private bool isadm = true;
        /// <summary>
        /// -1 until the constructor stores the part filter read by LoadSettings.
        /// </summary>
        private int FirstPartKey = -1;
        private List<int> ints = new List<int>();

        #endregion

        #region Designer fields

        private System.ComponentModel.IContainer components;
        private ZvitColorPanel panel1;
        private UltraTabControl tcProps;
        private UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private UltraTabPageControl ultraTabPageControl1;
        private System.Windows.Forms.Panel pnlProps;
        private UltraToolbarsDockArea _pnlProps_Toolbars_Dock_Area_Left;
        private UltraToolbarsManager ultraToolbarsManager1;
        private UltraToolbarsDockArea _pnlProps_Toolbars_Dock_Area_Right;
        private UltraToolbarsDockArea _pnlProps_Toolbars_Dock_Area_Top;
        private UltraToolbarsDockArea _pnlProps_Toolbars_Dock_Area_Bottom;
        private System.Windows.Forms.Splitter splProps;
        private ZvitColorLabel ultraLabel1;
        private UltraListView lvNav;
        private UltraListView lvStatus;
        private ZvitColorLabel ultraLabel2;
        private UltraGrid ugRst;
        private UltraTextEditor edOrg;
        private ZvitColorLabel ultraLabel3;
        private UltraTree twOrg;
        private UltraTabPageControl ultraTabPageControl2;
        private UltraTabPageControl ultraTabPageControl3;
        private System.Windows.Forms.RichTextBox rtPropsText;
        private UltraListView lvPropsList;
        private UCPropsActions ucPropsActions;
        private UltraToolbarsManager tbMgrProps;
        private UltraToolbarsDockArea _ultraTabSharedControlsPage1_Toolbars_Dock_Area_Left;
        private UltraToolbarsDockArea _ultraTabSharedControlsPage1_Toolbars_Dock_Area_Right;
        private UltraToolbarsDockArea _ultraTabSharedControlsPage1_Toolbars_Dock_Area_Top;
        private UltraToolbarsDockArea _ultraTabSharedControlsPage1_Toolbars_Dock_Area_Bottom;
        private System.Windows.Forms.Timer timerBlinkNew;
        private System.Windows.Forms.Panel panelCLS;
        private System.Windows.Forms.Panel panelCLS_Fill_Panel;
        private UltraGrid ugCLS;
        private ZvitColorLabel ultraLabel4;
        private System.Windows.Forms.BindingSource bsCLSDS;
        private UltraTabPageControl ultraTabPageControl4;
        private System.Windows.Forms.RichTextBox rtNotesText;
        private UltraListView lvPart;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel5;
        private ZvitColorLabel ultraLabel5;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripComboBox tSComboPeriod;
        private System.Windows.Forms.ToolStripComboBox tSComboYear;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.Splitter splitter2;

        #endregion

        #region Properties

        private List<PeriodInfo> PerList
        {
            get
            {
                // Requests the list again when it is null or empty, so an empty result from the
                // service is fetched anew on every access.
                if (_PerList == null || _PerList.Count == 0)
                {
                    IReps reps = MELVILIAEnvironment.GetObject<IReps>();
                    _PerList = reps.GetPeriodList(true);
                }
                return _PerList;
            }
        }

        private bool isAccEditDocumentShowMsg
        {
            // Same edit-document access check as the constructor's, but with true as the third
            // argument instead of false.
            get { return ZvitClientInterface.SubSystemAccess.IsAccess(SubSystems.SubSysIncRst, SettingsType.EditDocument, true); }
        }

        public ICorpGalsaRix CorpIntf
        {
            get
            {
                // Resolved on first use and cached for later calls.
                if (_CorpIntf == null)
                    _CorpIntf = MELVILIAEnvironment.GetObject<ICorpGalsaRix>();
                return _CorpIntf;
            }
        }

        /// <summary>
        /// Идентификатор ключа текущей организации
        /// </summary>
        private uint idKey
        {
            get
            {
                // Recomputes when nothing is cached (0) or when the current firm differs from the
                // firm the key was cached for.
                if (_idKey == 0 || _idOrg != ZvitClientInterface.Client.Globals.CurrentFirm)
                {
                    object[] orgFields = ObjHelper.GetOrg.GetOrgFieldsByCode(ZvitClientInterface.Client.Globals.CurrentFirm, new string[] { "\"KEY\"" });
                    // A null result, a null value or DBNull all count as no key, which leaves the
                    // id at 0.
                    string orgKey = (orgFields != null && orgFields[0] != null && orgFields[0] != (object)DBNull.Value) ? orgFields[0].ToString() : null;
                    if (!String.IsNullOrEmpty(orgKey))
                    {
                        LicInfo licInfo;
                        bool isServer = ZvitClientInterface.Client.Globals.InteropMode == PrgInteropMode.Server;
                        // The key id and its firm are cached only when the license lookup
                        // succeeds; on failure _idOrg is left unchanged and the id is reset to 0,
                        // so the next access tries again.
                        if (MELVILIAEnvironment.GetObject<IProtect>().GetLicenseParams(ZvitClientInterface.Client.Globals.CurrentFirmEDRPOU,
                                ZvitClientInterface.Client.Globals.CurrentFirmDept, orgKey, isServer,
                                ResourceLifeTimeManager.IsNetRealization, out licInfo))
                        {
                            _idOrg = ZvitClientInterface.Client.Globals.CurrentFirm;
                            _idKey = licInfo.EKeyID;
                        }
                        else
                            _idKey = 0;
                    }
                    else
                        _idKey = 0;
                }
                return _idKey;
            }
        }

        #endregion

		#region Constructors and Destructors
        /// <summary>
        /// Инициализация формы
        /// </summary>
        /// <param name="w">Главная форма системы</param>
        public UCIncRst(ZFormPartSubSys subSys, IMainWindow w)
        {
            // Stores the window and subsystem before InitializeComponent so later setup can use
            // them.
            _MainWindow = w;
            _SubSys = subSys;
            InitializeComponent();

            // One subsystem color is applied to the header panel, all five labels and the
            // properties toolbar draw filter.
            Color color = ZvitClientInterface.Client.Globals.MainWindow.GetSubSysColor(SubSystems.SubSysIncRst);

            panel1.BackColor = color;
            ultraLabel1.Appearance.BackColor = color;
            ultraLabel2.Appearance.BackColor = color;
            ultraLabel3.Appearance.BackColor = color;
            ultraLabel4.Appearance.BackColor = color;
            ultraLabel5.Appearance.BackColor = color;

            tbMgrProps.DrawFilter = new ColorToolbarDrawFilter(color);

            ZvitClientInterface.MenuUtils.ChangeImagesForToolBarOld(tbMgrProps, false);

            // Blink timer period of 800 ms.
            timerBlinkNew.Interval = 800;

            //Отписка от событий перемещения столбцов
            this.ugRst.AfterColPosChanged -= new Infragistics.Win.UltraWinGrid.AfterColPosChangedEventHandler(this.ugRst_AfterColPosChanged);
            // Removing a handler that is not attached has no effect, so this is harmless even when
            // the handlers are absent.
            this.ugRst.AfterGroupPosChanged -= new Infragistics.Win.UltraWinGrid.AfterGroupPosChangedEventHandler(this.ugRst_AfterGroupPosChanged);

            try
            {
                // Incremented inside try and decremented in finally, so the counter stays balanced
                // even if setup throws.
                _LockRefresh++;

                gridController = new GridController(ugRst, new string[] { "DPACD","MODDATE", "MODUSERNAME", "NOTATION", "ORIGDPACD", "SP_TO", "SPATO", "SENDSTTNAME"});
                gridController.ActualizeFilterState();

                tcProps.DrawFilter = new TabDrawFilter();

                // Clears both the selected and the active tab so that no property tab starts
                // chosen.
                tcProps.SelectedTab = null;
                tcProps.ActiveTab = null;
                // Определение INTAG для вкладок и SHAREDCONTROLS для общих окон 
                //---------------------------------------------------------------
                foreach (UltraTab tab in tcProps.Tabs)
                {
                    GalsaRixPropData tagData = null;
                    // Tabs with a key other than the four listed get a null Tag.
                    if (tab.Key == "actions")
                        tagData = new GalsaRixPropDataActions();
                    else if (tab.Key == "props")
                        tagData = new GalsaRixPropDataProps();
                    else if (tab.Key == "errors")
                        tagData = new GalsaRixPropDataErrors();
                    else if (tab.Key == "comment")
                        tagData = new GalsaRixPropDataNotes();
                    tab.Tag = tagData;
                }


                // The four shared controls are docked to fill and brought to the front, so all of
                // them occupy the same page area of every tab.
                tcProps.SharedControls.AddRange(new Control[] { this.rtPropsText, ucPropsActions, this.lvPropsList, this.rtNotesText });
                rtPropsText.Dock = DockStyle.Fill;
                ucPropsActions.Dock = DockStyle.Fill;
                lvPropsList.Dock = DockStyle.Fill;
                rtNotesText.Dock = DockStyle.Fill;

                rtPropsText.BringToFront();
                ucPropsActions.BringToFront();
                lvPropsList.BringToFront();
                rtNotesText.BringToFront();

                tcProps.MaxVisibleTabRows = 4;

                // The part filter starts disabled and its panel hidden.
                PartFilterEnable = false;
                this.panel4.Visible = false;


                Int32 filterPart;
                EPeriodType perType;
                DateTime firstperiod;
                // LoadSettings supplies the initial period type, first period and part filter; the
                // part filter is kept in FirstPartKey.
                LoadSettings(out perType, out firstperiod, out filterPart);

                FirstPartKey = filterPart;

                _PerCombo = new PerCombo();
                // Fills the period and year combos from the loaded period and type.
                _PerCombo.InitCombos(firstperiod, perType, tSComboPeriod, tSComboYear, true, 0, null);
                // Colors the main window's combo tool that has the same name as the period combo.
                _PerCombo.ColorPerCombo(_MainWindow.GetComboBoxToolByName(tSComboPeriod.Name));

            }
            finally
            {
                _LockRefresh--;
            }

            // Events are bound only after the refresh lock is released and setup is complete.
            BindEvents();
            isadm = ObjHelper.GetUser.CheckUserAdministrator(ZvitClientInterface.Client.Globals.UserID);
            // Export, edit and send rights are read once here; ActualizeButtons uses these cached
            // values on every refresh.
            AccExport = ZvitClientInterface.SubSystemAccess.IsAccess(SubSystems.SubSysIncRst, SettingsType.Export, false);
            AccEditDocument = ZvitClientInterface.SubSystemAccess.IsAccess(SubSystems.SubSysIncRst, SettingsType.EditDocument, false);
            AccSend = ZvitClientInterface.SubSystemAccess.IsAccess(SubSystems.SubSysIncRst, SettingsType.SendSys, false);
            // Runs after ChangeImagesForToolBarOld on the same toolbar, so its images are the last
            // ones applied.
            ZvitClientInterface.MenuUtils.ChangeImagesForToolBar(tbMgrProps, _customRes, false);
        }
		#endregion

		#region Methods
        /// <summary>
        /// Проверка лицензии филиала
        /// </summary>
        private bool CheckOrgLic(long filialIdOrg)
        {
            // The current firm itself passes without any license checks.
            bool result = true;
            if (filialIdOrg == ZvitClientInterface.Client.Globals.CurrentFirm)
                return result;

            result = false;
            // If the current firm's own license fails, CanProcess shows its own message and this
            // returns false without the branch message.
            if (!CanProcess())
                return result;

            IOrg orgIntf = ObjHelper.GetOrg;
            LicInfo licInfo = null;
            object[] orgFields = orgIntf.GetOrgFieldsByCode(filialIdOrg, new string[] { "\"KEY\"" });
            string orgKey = (orgFields != null && orgFields[0] != null && orgFields[0] != (object)DBNull.Value) ? orgFields[0].ToString() : null;

            IProtect protect = MELVILIAEnvironment.GetObject<IProtect>();
            if (!String.IsNullOrEmpty(orgKey))
            {
                // Succeeds only if the cached branch license lists a corporate key whose id equals
                // idKey; for example keys 5 and 9 with idKey 9 match. An idKey of 0 never matches.
                licInfo = protect.GetLicInfoCache(orgKey);
                if (licInfo != null && idKey != 0)
                {
                    foreach (LicInfo.CorpKey corpKey in licInfo.CorpKeys)
                    {
                        if (corpKey.ID == idKey)
                        {
                            result = true;
                            break;
                        }
                    }
                }
            }

            if (result)
            {
                // The branch key check accepts Ok and LicenseExpired; any other result rejects the
                // branch.
                KeyChkResult chkResult = protect.CanProcess(filialIdOrg, false);
                if (chkResult != KeyChkResult.Ok && chkResult != KeyChkResult.LicenseExpired)
                    result = false;
            }

            // Every rejection after the current-firm check shows the same invalid branch license
            // message.
            if (!result)
                ZvitClientInterface.MsgBox.Show(Resources.FilialLicInvalid, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            return result;
        }

        /// <summary>
        /// Проверка лицензии текущей организации
        /// </summary>
        private bool CanProcess()
        {
            // Any result other than Ok, including LicenseExpired, shows the license warning and
            // returns false.
            if (MELVILIAEnvironment.GetObject<IProtect>().CanProcess(ZvitClientInterface.Client.Globals.CurrentFirm, ResourceLifeTimeManager.IsNetRealization) != KeyChkResult.Ok)
            {
                ZvitClientInterface.MsgBox.Show(ZvitClientInterface.LicenseMessage.GetWarnMessage(), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Запуск интерфейса
        /// </summary>
        /// <param name="w">Главное окно системы</param>
        public static void Run(IMainWindow w)
        {
            RunSubSystem(w, ZFormPartSubSys.Doc);
        }

        public static void RunSubSystem(IMainWindow w, ZFormPartSubSys subSys)
        {
            UCIncRst prg = null;
            // Walks up the parent chain from each hosted tab control to find an enclosing
            // instance; the first one found is reused.
            foreach (UserControl obj in w.TabUserControls)
            {
                Control c = (Control)obj;
                do
                {
                    if (c is UCIncRst)
                    {
                        prg = c as UCIncRst;
                        break;
                    }
                    c = c.Parent;
                } while (c != null);
                if (prg != null)
                    break;
            }

            object rw = ZvitClientInterface.Client.Globals.MainWindow.ShowWait("Зачекайте...");
            try
            {
                // subSys is used only when a new instance is created; a reused instance keeps the
                // subsystem it was created with.
                if (prg == null)
                {
                    prg = new UCIncRst(subSys, w);
                    w.LinkControl(prg);
                }
                // Stops blinking before activation; RefreshView turns the timer on again after it
                // reloads.
                prg.timerBlinkNew.Enabled = false;
                w.ActivateControl(prg);
                w.ApplySubSysSubColor(SubSystems.SubSysIncRst, prg);
                Application.DoEvents();
				
                // Invoke runs RefreshView synchronously on the control's thread, so the wait
                // indicator stays up until the refresh ends.
                prg.Invoke(new InvokeDelegate(prg.RefreshView));
            }
            finally
            {
                // Hidden in finally, so the wait indicator is removed even if creation or refresh
                // throws.
                ZvitClientInterface.Client.Globals.MainWindow.HideWait(rw);
            }
        }

		protected SubSystems MenuSubSystem
		{
			get
			{
                // Maps the part subsystem to a menu subsystem; Reg and any unlisted value both
                // give the registry subsystem.
                switch (_SubSys)
                {
                    case ZFormPartSubSys.Doc:
                        return SubSystems.SubSysIncRst;
                    case ZFormPartSubSys.IO:
                        return SubSystems.SubSysIO;
                    case ZFormPartSubSys.Reg:
                        return SubSystems.SubSysRegistry;
                    case ZFormPartSubSys.Sys:
                        return SubSystems.SubSysSys1;
                    case ZFormPartSubSys.Adm:
                        return SubSystems.SubSysAdmin;
                    case ZFormPartSubSys.Sec:
                        return SubSystems.SubSysSecurity;
                    default:
                        return SubSystems.SubSysRegistry;
                }
			}
		}

        public string Caption
        {
            get { return ZvitCorpGUI.galsarix.RstRes.IncRstCaption; }
            // Assignments are ignored; the caption always comes from the resource.
            set { }
        }

        /// <summary>
        /// Saves settings and stops the blink timer; it always returns true, so closing is never
        /// blocked.
        /// </summary>
        public bool CloseQuery()
        {
            SaveSettings();
            timerBlinkNew.Enabled = false;
            return true;
        }

	    public bool RefreshOnSelect { get { return false; } }

	    /// <summary>
        /// Обновление состояния панели навигации
        /// </summary>
        public void RefreshView()
        {
            // A call made while the constructor holds the lock returns without doing anything.
            if (_LockRefresh != 0)
                return; // Повторный вход

            Application.DoEvents();

            this.ugRst.AfterColPosChanged -= new Infragistics.Win.UltraWinGrid.AfterColPosChangedEventHandler(this.ugRst_AfterColPosChanged);
            this.ugRst.AfterGroupPosChanged -= new Infragistics.Win.UltraWinGrid.AfterGroupPosChangedEventHandler(this.ugRst_AfterGroupPosChanged);

            // Captures properties visibility and the active tab index before the reload so they
            // can be restored afterwards.
            bool propsVisioblePrev = _PropsTabParams.PropsVisible;

            int imageTabIdx = tcProps.ActiveTab != null ? tcProps.ActiveTab.Index : -1;

            // The blink timer is off while data reloads and is turned back on once the grid is
            // filled.
            timerBlinkNew.Enabled = false;

            // Order matters: organizations, then the navigation list, then the grid, with DoEvents
            // between each step to let pending UI messages run.
            RefreshOrgs();
            Application.DoEvents();
            RefreshNavList(true);
            Application.DoEvents();
            RefreshGrid();
            Application.DoEvents();
            timerBlinkNew.Enabled = true;

            // Проверка состояния панели свойств
            if (ugRst.Rows.Count == 0)
            {
                // An empty grid leaves nothing to show properties for, so the tab is disabled.
                DisablePropsTab();
            }
            else
            {
                EnablePropsTab();

                // Acts only when enabling the tab changed visibility from its previous state and a
                // tab had been active before.
                if (propsVisioblePrev != _PropsTabParams.PropsVisible && imageTabIdx != -1)
                {
                    if (propsVisioblePrev)
                    {
                        ShowProps();

                        // Clamps the saved index to the current tab count; for example index 5
                        // with 4 tabs becomes 3.
                        if (imageTabIdx >= tcProps.Tabs.Count)
                            imageTabIdx = tcProps.Tabs.Count - 1;

                        tcProps.Tabs[imageTabIdx].Active = true;
                        tcProps.Tabs[imageTabIdx].Selected = true;
                    }
                    else
                    {
                        HideProps();
                    }
                }

            }
			
			// Проверка размера tabPage панели свойств
			//--------------------------------------------------------
			if (!_PropsTabParams.PropsVisible)
			{
				// Sets the client height to the panel height minus the tab page height; for
				// example a 300 high panel with 220 high pages gives 80.
				pnlProps.ClientSize = new System.Drawing.Size(pnlProps.ClientSize.Width, pnlProps.Height - tcProps.TabPageSize.Height);
			}

			// Runs last so button states reflect the freshly loaded rows and filter.
			ActualizeButtons();
        }

        #endregion

        #region ITabUserControl Members

        public void BeforeDropDownPopup()
        {
        }

        public void AfterCloseUpPopup()
        {
            // Rebuilds the menu after a dropdown closes.
            UpdateMenu();
        }


        public SubSystems GetSubSystem()
        {
            // Always reports the document subsystem, regardless of _SubSys, unlike MenuSubSystem.
            return SubSystems.SubSysIncRst;
        }
        #endregion

        #region ITabUserControl2 Members

        public bool UsedFRTmpl()
        {
            return false;
        }

        #endregion

        #region Methods
		private void ActualizeButtons()
		{
            // Проверка корректности списка отчетов
            bool repList_ok = ugRst.Rows.Count > 0;
			ToolBase tool;
            List<string> names = new List<string>();

            // The universal import tool is hidden whenever this control updates its buttons.
            tool = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("importUni");
            if (tool != null)
                tool.SharedProps.Visible = false;

			if (repList_ok)
			{
				// Filter state is refreshed only when the grid has rows.
				gridController.ActualizeFilterState();
			}

			// Доступ удаление (перемещение в корзину)
			bool repList_ok_and_restore = repList_ok && NavFilter != null && NavFilter.Kind == CorpGalsaRixFilterKind.RootTrash;
            names.AddRange(new string[] { "del", "addconscurrforms", "addconsselected", "addconsforother", "edit", "print", "export", "exportAll", "check_doc", "copy" });
			// Tools not found by name are skipped; each found tool is enabled only when the grid
			// has rows.
			foreach(string name in names)
            {
                tool = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName(name);
                if (tool != null)
                    tool.SharedProps.Enabled = repList_ok;
            }
            names.Clear();

            tool = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("restore_from_trash");
            if (tool != null)
                tool.SharedProps.Enabled = repList_ok_and_restore;

            tool = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("sendcorp");
            if (tool != null)
            {
                tool.SharedProps.Visible = AccSend;
                tool.SharedProps.Enabled = repList_ok;
            }

            tool = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("exportRst");
            if (tool != null)
                tool.SharedProps.Visible = tool.SharedProps.Enabled = true;   

            // Доступ к экспорту
            ButtonTool button = null;
            // Without export access, every export tool is both disabled and hidden, overriding the
            // row-based state set above.
            if (!AccExport)
            {
                names.AddRange(new string[] { "export", "exportDKU", "exportDKUQuart", "exportExcel", "exportRst", "exportFinKvt" });
                foreach(string name in names)
                {
                    button = ZvitClientInterface.Client.Globals.MainWindow.GetButtonToolByName(name);
                    if (button != null)
                        button.SharedProps.Enabled = button.SharedProps.Visible = false;
                }
                names.Clear();
            }

            // Доступ по импорту и редактирования
            if (!AccEditDocument)
            {
                names.AddRange(new string[] { "importXML", "import_kvt", "copy", "move", "copyfororg", "addconscurrforms", "addconsselected", "addcons", "addconsforother", "add", "check_doc" });
                foreach(string name in names)
                {
                    button = ZvitClientInterface.Client.Globals.MainWindow.GetButtonToolByName(name);
                    if (button != null)
                        button.SharedProps.Enabled = button.SharedProps.Visible = false;
                }
                names.Clear();
            }
            button = ZvitClientInterface.Client.Globals.MainWindow.GetButtonToolByName("del");
			// In the trash view visibility follows the Del right; elsewhere it follows the
			// move-to-trash right.
			if (repList_ok_and_restore)
			{
				if (button != null)
				    button.SharedProps.Visible = ZvitClientInterface.SubSystemAccess.IsAccess(SubSystems.SubSysIncRst, SettingsType.Del, false);
			}
			else
			{
				if (button != null)
				    button.SharedProps.Visible = ZvitClientInterface.SubSystemAccess.IsAccess(SubSystems.SubSysIncRst, SettingsType.DelToTrashCan, false);
			}

            // A hidden delete button is also disabled.
            if (!button.SharedProps.Visible)
				button.SharedProps.Enabled = false;
		
			//-------------------------------------------------------------------
			// Доступ по печати
			if (!ZvitClientInterface.SubSystemAccess.IsAccess(SubSystems.SubSysIncRst, SettingsType.Print, false))
			{
                button = ZvitClientInterface.Client.Globals.MainWindow.GetButtonToolByName("print");
                // Hides print only while it is enabled, so with an empty grid it stays visible but
                // disabled.
                if (button != null && button.SharedProps.Enabled)
                    button.SharedProps.Enabled = button.SharedProps.Visible = false;				
			}

            // Доступ по восстановлению документов 
            if (!ZvitClientInterface.SubSystemAccess.IsAccess(SubSystems.SubSysIncRst, SettingsType.RestoreFromTrash, false))
			{
                // Without the restore right the button is hidden even in the trash view.
                button = ZvitClientInterface.Client.Globals.MainWindow.GetButtonToolByName("restore_from_trash");
                if (button != null)
                    button.SharedProps.Enabled = button.SharedProps.Visible = false;
			}

			// Доступ по открытию
			if (!ZvitClientInterface.SubSystemAccess.IsAccess(SubSystems.SubSysIncRst, SettingsType.BrowseDocument, false))
			{
                button = ZvitClientInterface.Client.Globals.MainWindow.GetButtonToolByName("edit");
				// As with print, the open button is hidden only if it is currently enabled.
				if (button != null && button.SharedProps.Enabled)
					button.SharedProps.Enabled = button.SharedProps.Visible = false;
			}

			// Доступ к кнопке отправки
            button = ZvitClientInterface.Client.Globals.MainWindow.GetButtonToolByName("sendfrommain");
            // Both send buttons are shown and enabled exactly when the user has send access.
            if (button != null)
                button.SharedProps.Enabled = button.SharedProps.Visible = AccSend;
            button = ZvitClientInterface.Client.Globals.MainWindow.GetButtonToolByName("sendfromovner");
            if (button != null)
                button.SharedProps.Enabled = button.SharedProps.Visible = AccSend;

        }		
        #endregion
    }
}
