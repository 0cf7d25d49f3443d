/*
 * Shows a classification directory tab: a list on the left, filled from the IReps classification
 * table, and a UCCls grid on the right that shows the records of the active classification.
 * Activating a list item reloads the grid with that item's key, and the menu handlers pass the
 * active item's key (and, for adding, its Tag) to the grid's add, delete and edit methods. After
 * each such change, the add, delete, edit and find menu items are enabled, disabled or hidden
 * based on the active item's key and Tag, the grid's row count and the user's Spravochnik access
 * rights. The grid's view layout is loaded when the tab is built and saved when it closes.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinToolbars;
using ZvitClientInterface;
using ZvitInterface;
using ZvitInterface.Adm;
using ZvitClientInterface.Client;
using Infragistics.Win;

namespace EvreTix.Spr.Classif
{
    public partial class UCClassif : UserControl, ITabUserControl2, ICustomToolCaption                                                           //  2.0.3.20
    {
        /// <summary>
        /// Host window; it stays null when the parameterless constructor is used alone, and then
        /// EnableButtons and UpdateAccessButtonTool leave the menu untouched.
        /// </summary>
        private IMainWindow _MainWindow;

        /// <summary>
        /// Record grid for the active classification; it is created only in the constructor that
        /// takes an IMainWindow.
        /// </summary>
        private UCCls ucCls;
        public int key;

        /// <summary>
        /// Looked up from the environment provider on every access; the as cast gives null if the
        /// provider returns an object that is not IReps.
        /// </summary>
        private IReps Reps
        {
            get
            {
                return MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IReps)) as IReps;
            }
        }

        public UCClassif()
            : base()
        {
            InitializeComponent();

            ColorComponents(ZvitColors.BaseColor);
        }

        public UCClassif(IMainWindow w)
            : this()
        {
            _MainWindow = w;

            // The left list panel takes the main window's left-part width, so this tab lines up
            // with the other tabs.
            zvitColorPanel1.Width = _MainWindow.GetLeftPartWidth();

            System.Drawing.Color clr = _MainWindow.GetSubSysColor(SubSystems.Spravochnik);
            ColorComponents(clr);

            ucCls = new UCCls();
            ucCls.Dock = DockStyle.Fill;
            panel1.Controls.Add(ucCls);
            // Bringing the Fill-docked grid to the front makes it dock last, so it fills the space
            // left below the top-docked zvitColorLabel1.
            ucCls.BringToFront();

            // Each item's key is the CODE text and its text is NAME; rows whose trimmed NAME is
            // "SP" or whose trimmed CODE is "5" get no item.
            foreach (DataRow dr in Reps.GetCLASSIFTable().Rows)
            {
                string code = dr["CODE"].ToString();
                string snam = dr["NAME"].ToString();
                if (snam.Trim() == "SP" || code.Trim() == "5") // Временно отключили  (временная реализация)
                    continue;
                UltraListViewItem ultraLstViewItem =  ulClassif.Items.Add(code, snam);
                    // Tag keeps IDHBTYPE, or 0 when it is DBNull; EnableButtons later enables add
                    // and delete only when this is above 0, unless the key is "7".
                    ultraLstViewItem.Tag = dr["IDHBTYPE"] == DBNull.Value ? 0 : dr["IDHBTYPE"];
            }
            // The first item is made active and selected, so menu logic that reads ActiveItem has
            // an item whenever the table gave at least one row.
            if (ulClassif.Items.Count > 0)
            {
                ulClassif.ActiveItem = ulClassif.Items[0];
                ulClassif.SelectedItems.Add(ulClassif.ActiveItem);
            }

            // Restores the grid layout that CloseQuery stores with SaveView.
            ucCls._GrdCtrl.LoadView();
        }

        /// <summary>Установка цвета в компоненты </summary>
        /// <param name="clr"></param>
        private void ColorComponents(System.Drawing.Color clr)
        {
            zvitColorPanel1.BackColor = clr;
            ultraLabel55.Appearance.BackColor = clr;
            this.zvitColorLabel1.Appearance.BackColor = clr;
        }

        #region ___________________ІНТЕРФЕЙСНІ_ФУНКЦІЇ_____________________

        /// <summary>
        /// Order matters: EnableButtons sets Enabled from the active item first, and
        /// UpdateAccessButtonTool then acts only on tools that are still enabled, using access
        /// rights and the grid's row count.
        /// </summary>
        public void UpdateMenu()
        {
            if (ucCls != null)
                ucCls.UpdateMenu();
            EnableButtons();
            UpdateAccessButtonTool();            
        }

        /// <summary>
        /// Always returns true, so the tab never refuses to close; the grid layout is saved first.
        /// </summary>
        public bool CloseQuery()
        {
            ucCls._GrdCtrl.SaveView(true);

            return true;
        }

        /// <summary>
        /// Fixed caption; assigned values are ignored.
        /// </summary>
        public string Caption
        {
            get { return "Довідник класифікацій"; }
            set { }
        }

        public void RefreshView()
        {
        }// RefreshView

        #endregion _______________________________________________________
        /// <summary>
        /// Reuses an open UCClassif tab when there is one; only otherwise is a new one created and
        /// linked. Activation and the subsystem color are applied on every call.
        /// </summary>
        public static void Run(IMainWindow w)
        {
            UserControl uc = null;
            foreach (UserControl _ in w.TabUserControls)
                if (_ is UCClassif)
                {
                    uc = _;
                    break;
                }

            if (uc == null)
            {
                uc = new UCClassif(w);
                w.LinkControl(uc);
            }

            w.ActivateControl(uc);
            w.ApplySubSysSubColor(SubSystems.Spravochnik, uc);
        }// Run

        private void ulClassif_ItemActivated(object sender, ItemActivatedEventArgs e)
        {
            RefreshGrid();
        }
        /// <summary>
        /// The active item's key text is converted to int, for example "7" gives 7, and the grid
        /// reloads that classification before the menu states are set again.
        /// </summary>
        private void RefreshGrid()
        {
            if (ucCls != null)
                ucCls.RefreshGrid(Convert.ToInt32(ulClassif.ActiveItem.Key));
            EnableButtons();
            UpdateAccessButtonTool();
            ucCls._GrdCtrl.ActualizeFilterState();
        }

        // Обновление справочников данных бюджетной системы Украины  2.0.5.30
        private void refreshBudgetSpr_Execute(ToolBase tool)
        {
            // Budget directories are refreshed on the server side first, and then the grid is
            // reloaded so it shows the refreshed rows.
            ObjHelper.GetReps.RefreshBudjetSprs();
            RefreshGrid();
        }

        /// <summary> Доступность кнопок - Добавить, Редактировать, удалить вэлементе меню </summary>
        private void EnableButtons()
        {
            // Add and delete are enabled for key "7" or for a Tag above 0, and edit only for key
            // "7". With no active item, ?. gives null, Convert.ToInt32(null) gives 0, and all
            // three are disabled. Example: key "3" with Tag 12 enables add and delete but not
            // edit.
            if(_MainWindow != null)
            { 
                ToolBase tlb = _MainWindow.GetMenuItemByName("add_rec");
                if (tlb != null)
                {
                    if (ulClassif.ActiveItem?.Key == "7") /// Для справочника НБУ доступен
                    {
                        tlb.SharedProps.Enabled = true;
                    }
                    else
                    {
                        if (Convert.ToInt32( ulClassif.ActiveItem?.Tag ) > 0)
                        {
                            tlb.SharedProps.Enabled = true;
                        }
                        else
                        {
                            tlb.SharedProps.Enabled = false;
                        }// IDHB_TYPE > 0
                    }// КЛАСС != 7
                }// не нулевое меню

                tlb = _MainWindow.GetMenuItemByName("del_rec");
                if (tlb != null)
                {
                    if (ulClassif.ActiveItem?.Key == "7") /// Для справочника НБУ доступен
                    {
                        tlb.SharedProps.Enabled = true;
                    }
                    else
                    {
                        if (Convert.ToInt32(ulClassif.ActiveItem?.Tag) > 0)
                        {
                            tlb.SharedProps.Enabled = true;
                        }
                        else
                        {
                            tlb.SharedProps.Enabled = false;
                        }// IDHB_TYPE > 0
                    } // КЛАСС != 7
                } // не нулевое меню

                tlb = _MainWindow.GetMenuItemByName("edit_rec");
                if (tlb != null)
                {
                    if (ulClassif.ActiveItem?.Key == "7") //// Для справочника НБУ доступен
                    {
                        tlb.SharedProps.Enabled = true;
                    }
                    else
                    {
                        tlb.SharedProps.Enabled = false;
                    } // КЛАСС != 7
                } // не нулевое меню
            }// Не нулевой MainWindow
        }

        #region ___________________МЕНЮ____________________промежуточные act_EXECUTE функции

        private void add_rec_Execute(ToolBase tool)
        {
            // Without Add access for Spravochnik, nothing is added and the menu state is left as
            // it is.
            if (!SubSystemAccess.IsAccess(SubSystems.Spravochnik, SettingsType.Add, true))
                return;

            // The classification key and its IDHBTYPE Tag (0 when the table had none) are both
            // passed as ints.
            if (ulClassif.ActiveItem != null && ucCls != null)
                ucCls.AddRow(Convert.ToInt32(ulClassif.ActiveItem.Key), Convert.ToInt32(ulClassif.ActiveItem.Tag));
            ucCls._GrdCtrl.ActualizeFilterState();
            UpdateAccessButtonTool();
        }

        private void del_rec_Execute(ToolBase tool)
        {
            if (!SubSystemAccess.IsAccess(SubSystems.Spravochnik, SettingsType.Delete, true))
                return;

            // Delete passes only the key; the Tag is not needed here.
            if (ulClassif.ActiveItem != null && ucCls != null)
                ucCls.DelRow(Convert.ToInt32(ulClassif.ActiveItem.Key));
            ucCls._GrdCtrl.ActualizeFilterState();
            UpdateAccessButtonTool();
        }

        private void edit_rec_Execute(ToolBase tool)
        {
            // Editing is checked against the Add right, not a separate edit right.
            if (!SubSystemAccess.IsAccess(SubSystems.Spravochnik, SettingsType.Add, true))
                return;

            if (ulClassif.ActiveItem != null && ucCls != null)
                ucCls.EditRow(Convert.ToInt32(ulClassif.ActiveItem.Key));
        }

        private void find_Execute(ToolBase tool)
        {
            if (ucCls != null)
                ucCls.Find();
        }

        private void find_next_Excute(ToolBase tool)
        {
            if (ucCls != null)
                ucCls.FindNext();
        }

        private void filter_on_Execute(ToolBase tool)
        {
            if (ucCls != null)
                ucCls.FilterOn();
        }

        private void filter_off_Execute(ToolBase tool)
        {
            if (ucCls != null)
                ucCls.FilterOff();
        }

        #endregion


        /// <summary>
        /// Uses the global main window, not _MainWindow, and gives the add and delete tools
        /// captions from the resources.
        /// </summary>
        public void ChangeToolsCaption()
        {
            IMainWindow mw = Client.Globals.MainWindow;
            mw.SetMenuItemCaption("add_rec", Properties.Resources.AddClassif);
            mw.SetMenuItemCaption("del_rec", Properties.Resources.DelClassif);
        }

        private void UpdateAccessButtonTool()
        {
            if (_MainWindow == null)
                return;

            ButtonTool tool = null;
            // Without Add access, add and edit are disabled and hidden, but only if they are
            // enabled at this point.
            if (!SubSystemAccess.IsAccess(SubSystems.Spravochnik, SettingsType.Add, false))
            {
                tool = _MainWindow.GetButtonToolByName("add_rec");
                if (tool != null && tool.SharedProps.Enabled)
                    tool.SharedProps.Enabled = tool.SharedProps.Visible = false;
                tool = _MainWindow.GetButtonToolByName("edit_rec");
                if (tool != null && tool.SharedProps.Enabled)
                    tool.SharedProps.Enabled = tool.SharedProps.Visible = false;
            }
            // An enabled delete tool is shown and enabled only when the user has Delete access.
            tool = _MainWindow.GetButtonToolByName("del_rec");
            if (tool != null && tool.SharedProps.Enabled)
                tool.SharedProps.Enabled = tool.SharedProps.Visible = SubSystemAccess.IsAccess(SubSystems.Spravochnik, SettingsType.Delete, false);


            // Меню или кнопки правки бюджетны классификаторов в контексте
            int itag = Convert.ToInt32(ulClassif.ActiveItem?.Key);

           
                // This step sets only Enabled, leaving Visible as the access checks above left it,
                // and works on menu items from the global main window. itag comes from the active
                // key, or 0 when there is no active item. With rows, delete and find are enabled,
                // and edit too for key 7; with no rows, they are disabled.
                if (ucCls._GrdCtrl.Grid.Rows.Count > 0)
                {
                    if (itag == 7) //// Для справочника НБУ доступен
                    {
                        Client.Globals.MainWindow.GetMenuItemByName("edit_rec").SharedProps.Enabled = true;
                    }
                    Client.Globals.MainWindow.GetMenuItemByName("del_rec").SharedProps.Enabled = true;
                    Client.Globals.MainWindow.GetMenuItemByName("find").SharedProps.Enabled = true;

                }
                else
                {
                    if (itag == 7) //// Для справочника НБУ доступен
                    {
                        Client.Globals.MainWindow.GetMenuItemByName("edit_rec").SharedProps.Enabled = false;
                    }
                    Client.Globals.MainWindow.GetMenuItemByName("del_rec").SharedProps.Enabled = false;
                    Client.Globals.MainWindow.GetMenuItemByName("find").SharedProps.Enabled = false;
                }
            
            

        }
    }// End UCClassif
}
