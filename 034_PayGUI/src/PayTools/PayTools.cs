/*
 * Hosts the payroll settings tabs inside one Infragistics tab control and routes the main window's
 * toolbar commands to whichever tab is active. Each tab is a UserControl kept in ToolsControl
 * under a ToolsControlKey, and the key is also stored in the tab's Tag so a tab can be matched
 * back to its control. ControlFocused dispatches by control type and an action code: 0 activates a
 * tab, pushing the shared isChange flag into it and binding the command delegates; 1 reads its
 * change flags back; 2 saves; 3 reapplies the profile; 4 cancels. Saving runs in a fixed order:
 * code 1 on all tabs, SaveExecute, then CloseCalculate for the recalculations the user picks, then
 * RefreshOther to refresh main-window views. Closing runs PayTools_CloseQuery before the
 * environment is released.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;
using ZvitClientInterface;
using ZvitInterface;
using EvreTix;
using PayGUI.PayEnv;
using PayGUI.PayTools.HandBook;


namespace PayGUI.PayTools
{
    public partial class PayTools : UserControl, ITabUserControl2
    {
        #region Const
        /// <summary>
        /// Keys for the tab controls; the string form of a key is compared with the string form of
        /// a tab's Tag to find the control behind a tab.
        /// </summary>
        private enum ToolsControlKey
        {
            /// <summary>
            /// Tabs are appended in the order the constructor adds controls, not in the order of
            /// these values.
            /// </summary>
            PARAMS = 0,
            HB,
            GRAPHIC,
            VO,
            FUND,
            METHOD,
            TE,
            REPSET,
            VIEW
        }

        /// <summary>
        /// Parameterless action bound to a command of the active tab; a null delegate makes that
        /// command do nothing.
        /// </summary>
        private delegate void MainMenuExecute_t();
        #endregion

        #region Fields
        /// <summary>
        /// Null when the single-VO constructor is used, and RefreshOther then skips all main-window
        /// refreshes.
        /// </summary>
        private IMainWindow _MainWindow;
        /// <summary>
        /// UpdateMenu copies this into the enabled state of the add, edit, delete, copy, filter and
        /// find buttons.
        /// </summary>
        private bool isVisibleTool;
        /// <summary>
        /// Shared unsaved-changes flag: pushed into a tab on activation, overwritten from most tabs
        /// when they are left, and cleared by SaveExecute; it decides whether closing asks to save.
        /// </summary>
        private bool isChange;
        /// <summary>
        /// Set, and never cleared by a tab, whenever a left tab reports changes; together with
        /// isChangeDT it makes CloseCalculate offer recalculation.
        /// </summary>
        private bool isChangeParam;
        /// <summary>
        /// Copied from HBTotals when that tab is left.
        /// </summary>
        private bool isChangeDT;
        /// <summary>
        /// Copied from HBTotals when that tab is left; also forced true by the toolbar save so hot
        /// handbooks are reloaded.
        /// </summary>
        private bool isChangeHot;
        /// <summary>
        /// The three refresh flags are raised by the Params tab or by recalculation, and
        /// RefreshOther clears each one once its main-window view has been refreshed.
        /// </summary>
        private bool isRefreshLS;
        private bool isRefreshReestr;
        private bool isRefreshBoard;

        /// <summary>
        /// All hosted tab controls; for the full constructor it holds one control per
        /// ToolsControlKey value, for the VO constructor only the VO control.
        /// </summary>
        private Dictionary<ToolsControlKey, UserControl> ToolsControl;

        /// <summary>
        /// These ten delegates are rebound on every activation (code 0) so the toolbar acts on the
        /// tab now shown.
        /// </summary>
        MainMenuExecute_t AddExecute;
        MainMenuExecute_t EditExecute;
        MainMenuExecute_t DelExecute;
        MainMenuExecute_t CopyExecute;
        MainMenuExecute_t FindExecute;
        MainMenuExecute_t FindNextExecute;
        MainMenuExecute_t FilterOnExecute;
        MainMenuExecute_t FilterOffExecute;
        MainMenuExecute_t ImportExecute;
        MainMenuExecute_t ExportExecute;

        /// <summary>
        /// Posting, method and table-entry lists of the current firm, shared by reference with the
        /// tabs that take them; posting is replaced after postings are written back in SaveExecute.
        /// </summary>
        private PayInterface.Envr.PostingList posting;
        private PayInterface.Envr.MethodList method;
        private PayInterface.Envr.TabEntrList tabentr;
        #endregion

        #region Ctor
        /// <summary> Конструктор для первинного виклику </summary>
        /// <param name="w">Головна форма</param>
        public PayTools(ZvitClientInterface.IMainWindow w)
        {
            // The wait indicator's token is kept so the finally block can hide it even when
            // building the tabs throws.
            object wcv = Client.Globals.MainWindow.ShowWait("Зачекайте...");
            try
            {
                _MainWindow = w;
                // Must run before AttachControl, since it creates utcTools that the tabs are
                // inserted into.
                InitializeComponent();

                ToolsControl = new Dictionary<ToolsControlKey, UserControl>();

                // The environment object is obtained by interface type from the configured
                // provider.
                PayInterface.IPayEnvr payenv = MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(PayInterface.IPayEnvr)) as PayInterface.IPayEnvr;
                posting = payenv.GetPostings(Client.Globals.CurrentFirm);
                method = payenv.GetMethods(Client.Globals.CurrentFirm);
                tabentr = payenv.GetTableEntrieces(Client.Globals.CurrentFirm);

                // закладки
                PayGUI.PayTools.Params.Params p = new PayGUI.PayTools.Params.Params();
                // Gives the Params tab a reference to this host control.
                p.Pt = this;
                // Tabs are inserted at the end of the tab strip as the dictionary is enumerated,
                // so the order of these Add calls sets the visible tab order.
                ToolsControl.Add(ToolsControlKey.PARAMS, p);
                ToolsControl.Add(ToolsControlKey.HB, new PayGUI.PayTools.HandBook.HBTotals());
                ToolsControl.Add(ToolsControlKey.GRAPHIC, new PayGUI.PayTools.Graphics.Graphics());
                ToolsControl.Add(ToolsControlKey.VO, new PayGUI.PayTools.Vos.Vos(posting, method, tabentr));
                ToolsControl.Add(ToolsControlKey.FUND, new PayGUI.PayTools.Funds.Funds(posting, method));
                ToolsControl.Add(ToolsControlKey.METHOD, new PayGUI.PayTools.Methods.Methods(method));
                ToolsControl.Add(ToolsControlKey.TE, new PayGUI.PayTools.TableEntrieces.TableEntrieces(tabentr));
                ToolsControl.Add(ToolsControlKey.REPSET, new PayGUI.PayTools.ReportSet.ReportSet());
                // Only the View tab receives the main window.
                ToolsControl.Add(ToolsControlKey.VIEW, new PayGUI.PayTools.View.View(w));

                // инициализация закладок
                foreach (KeyValuePair<ToolsControlKey, UserControl> item in ToolsControl)
                    AttachControl(item, utcTools);

                // Applies the profile rule that shows or hides the methods tab.
                SetProfil();
            }
            finally
            {
                // Only a non-null token from ShowWait is handed back to HideWait.
                if (wcv != null)
                    Client.Globals.MainWindow.HideWait(wcv);
            }
        }

        /// <summary> Конструктор вызова параметров ввода ВО </summary>
        /// <param name="pnl">Панель главной формы</param>
        /// <param name="votype">Тип ВН</param>
        /// <param name="group">Группа ВН</param>
        /// <param name="item">Код ВН</param>
        /// <param name="iscopy">Копирование</param>
        public PayTools(Panel pnl, PayInterface.Envr.VO_TYPE votype, long group, long item, bool iscopy)
        {
            // No main window here, so RefreshOther will refresh nothing for this instance.
            _MainWindow = null;
            InitializeComponent();

            ToolsControl = new Dictionary<ToolsControlKey, UserControl>();

            PayInterface.IPayEnvr payenv = MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(PayInterface.IPayEnvr)) as PayInterface.IPayEnvr;
            // If the environment cannot be obtained, the three lists stay null and are passed to
            // the VO tab as such.
            if (payenv != null)
            {
                posting = payenv.GetPostings(Client.Globals.CurrentFirm);
                method = payenv.GetMethods(Client.Globals.CurrentFirm);
                tabentr = payenv.GetTableEntrieces(Client.Globals.CurrentFirm);
            }

            // закладки
            PayGUI.PayTools.Vos.Vos vo = new PayGUI.PayTools.Vos.Vos(posting, method, tabentr);
            // The VO tab is set to the requested type, group, item and copy mode before it is
            // attached.
            vo.InitForm(votype, group, item, iscopy);
            // Only the VO tab is hosted in this mode.
            ToolsControl.Add(ToolsControlKey.VO, vo);

            // инициализация закладок
            foreach (KeyValuePair<ToolsControlKey, UserControl> item1 in ToolsControl)
                AttachControl(item1, utcTools);

            // No methods tab exists in this mode, so SetProfil leaves every tab as it is.
            SetProfil();

            // размещаем на панели
            utcTools.Style = UltraTabControlStyle.Office2016;
            // Moves the tab control itself into the caller's panel; adding it there takes it out
            // of panel1.
            pnl.Controls.Add(utcTools);
        }
        #endregion

        #region Interface
        /// <summary> Запуск формы
        /// </summary>
        /// <param name="w">главная форма</param>
        public static void Run(IMainWindow w)
        {
            // Only one PayTools instance is kept per main window; an already linked one is reused.
            UserControl PayTools_UC = null;

            // ищем форму в линковке
            foreach (UserControl uc in w.TabUserControls)
            {
                if (uc is PayTools)
                {
                    PayTools_UC = uc;
                    break;
                }
            }

            // A new instance is built only after the environment initializes; if Init fails,
            // nothing is created or activated.
            if (PayTools_UC == null)
            {
                // добавление инициализации среды
                if (!EnvIni.Init(w, true))
                    return;

                PayTools_UC = new PayTools(w);
                w.LinkControl(PayTools_UC);
            }

            // Brings either the found or the new instance to the front.
            w.ActivateControl(PayTools_UC);
        }

        /// <summary> Закрытие формы </summary>
        public bool CloseQuery()
        {
            // May ask the user to save, then saves or cancels and runs recalculation (see
            // PayTools_CloseQuery).
            PayTools_CloseQuery();

            // Закрытие среды
            Env.Instance().EnvIni.DeInit(_MainWindow, this);
            // Closing can never be refused: even a No answer discards the changes and closes.
            return true; // форма закрывается
        }

        /// <summary> Текст закладки </summary>
        public string Caption
        {
            // The caption is fixed; the setter ignores any value.
            get { return "Налаштування"; }
            set { }
        }

        ///-------------------------------------------
        /// <summary> запрос на обновление представления данных </summary>
        public void RefreshView()
        {
        }
        #endregion

        #region Public
        /// <summary>
        /// Syncs the main toolbar buttons with this control's state; a button not found by name is
        /// skipped.
        /// </summary>
        public void UpdateMenu()
        {
            ButtonTool bt = null;
            
            bt = Client.Globals.MainWindow.GetButtonToolByName("add_rec");
            if (bt != null)
                bt.SharedProps.Enabled = isVisibleTool;

            bt = Client.Globals.MainWindow.GetButtonToolByName("edit_rec");
            if (bt != null)
                bt.SharedProps.Enabled = isVisibleTool;

            bt = Client.Globals.MainWindow.GetButtonToolByName("del_rec");
            if (bt != null)
                bt.SharedProps.Enabled = isVisibleTool;

            bt = Client.Globals.MainWindow.GetButtonToolByName("copy");
            if (bt != null)
                bt.SharedProps.Enabled = isVisibleTool;

            // Save's state is taken from isChange as it stands before UpdateMainMenu below scans
            // the tabs.
            bt = Client.Globals.MainWindow.GetButtonToolByName("save");
            if (bt != null)
                bt.SharedProps.Enabled = isChange;

            bt = Client.Globals.MainWindow.GetButtonToolByName("filter_on");
            if (bt != null)
                bt.SharedProps.Enabled = isVisibleTool;

            bt = Client.Globals.MainWindow.GetButtonToolByName("filter_off");
            if (bt != null)
                bt.SharedProps.Enabled = isVisibleTool;

            bt = Client.Globals.MainWindow.GetButtonToolByName("find");
            if (bt != null)
                bt.SharedProps.Enabled = isVisibleTool;

            // Rescans the tabs for changes and reactivates the selected tab, rebinding the command
            // delegates.
            UpdateMainMenu(utcTools.SelectedTab);
        }
        #endregion

        #region Private
        /// <summary> Навешивание формы на закладку </summary>
        /// <param name="ctrl">Форма</param>
        private void AttachControl(KeyValuePair<ToolsControlKey, UserControl> ctrl, UltraTabControl utc)
        {
            // добавляем закладку
            UltraTab tb = utc.Tabs.Insert(utc.Tabs.Count);
            
            // Only controls implementing ITabUserControl get a Tag, caption and tooltip; a tab
            // without a Tag is ignored by TabActivate and SetProfil.
            ITabUserControl tabUC;
            tabUC = ctrl.Value as ITabUserControl;
            if (tabUC != null)
            {
                // The Tag holds the enum key, which later lookups compare by its string form.
                tb.Tag = ctrl.Key;
                tb.Text = tabUC.Caption;
                tb.ToolTipText = tabUC.Caption;
                tb.AllowClosing = DefaultableBoolean.True;
                // The control's own Tag is set to its caption.
                ctrl.Value.Tag = tabUC.Caption;
            }

            // размещаем форму на закладке
            ctrl.Value.Parent = tb.TabPage;
            ctrl.Value.Dock = DockStyle.Fill;
            ctrl.Value.Visible = true;
        }

        private void PayTools_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The old tab is left (code 1) before the new one is activated (code 0), so the new tab
        /// receives the isChange value just read from the old one.
        /// </summary>
        private void utcTools_SelectedTabChanged(object sender, SelectedTabChangedEventArgs e)
        {
            // закладка откидывается
            TabActivate(e.PreviousSelectedTab, 1);
            // открывается
            TabActivate(e.Tab, 0);
        }

        /// <summary>
        /// exec_method is passed on to ControlFocused unchanged; a null tab or a tab with no Tag
        /// does nothing.
        /// </summary>
        private void TabActivate(UltraTab tab, int exec_method)
        {
            if (tab == null)
                return;
            if (tab.Tag == null)
                return;
            foreach (KeyValuePair<ToolsControlKey, UserControl> item in ToolsControl)
            {
                // Match by string: a ToolsControlKey in the Tag converts to its name, which equals
                // item.Key.ToString().
                if (item.Key.ToString() == tab.Tag.ToString())
                {
                    ControlFocused(item.Value, exec_method);
                }
            }
        }

        /// <summary> Обновление главного меню </summary>
        /// <param name="tab">Выбраная закладка</param>
        private void UpdateMainMenu(UltraTab tab)
        {
            // Sets isChange to true as soon as one tab reports changes and stops scanning; it
            // never clears the flag.
            if (tab == null)
                return;
            foreach (KeyValuePair<ToolsControlKey, UserControl> item in ToolsControl)
            {
                if (item.Value is PayGUI.PayTools.Params.Params)
                {
                    if ((item.Value as PayGUI.PayTools.Params.Params).IsChange)
                        isChange = true;
                }
                else if (item.Value is PayGUI.PayTools.HandBook.HBTotals)
                {
                    // Here HBTotals is checked by IsChange, whereas the public IsChange method
                    // checks its IsChangeDT and IsChangeHot.
                    if ((item.Value as PayGUI.PayTools.HandBook.HBTotals).IsChange)
                        isChange = true;
                }
                else if (item.Value is PayGUI.PayTools.Graphics.Graphics)
                {
                    if ((item.Value as PayGUI.PayTools.Graphics.Graphics).IsChange)
                        isChange = true;
                }
                else if (item.Value is PayGUI.PayTools.Vos.Vos)
                {
                    if ((item.Value as PayGUI.PayTools.Vos.Vos).IsChange)
                        isChange = true;
                }
                else if (item.Value is PayGUI.PayTools.Funds.Funds)
                {
                    if ((item.Value as PayGUI.PayTools.Funds.Funds).IsChange)
                        isChange = true;
                }
                else if (item.Value is PayGUI.PayTools.Methods.Methods)
                {
                    if ((item.Value as PayGUI.PayTools.Methods.Methods).IsChange)
                        isChange = true;
                }
                else if (item.Value is PayGUI.PayTools.TableEntrieces.TableEntrieces)
                {
                    if ((item.Value as PayGUI.PayTools.TableEntrieces.TableEntrieces).IsChange)
                        isChange = true;
                }
                else if (item.Value is PayGUI.PayTools.ReportSet.ReportSet)
                {
                    if ((item.Value as PayGUI.PayTools.ReportSet.ReportSet).IsChange)
                        isChange = true;
                }
                else if(item.Value is PayGUI.PayTools.View.View)
                {
                    if ((item.Value as PayGUI.PayTools.View.View).IsChange)
                        isChange = true;
                }

                if(isChange)
                    break;
            }

            // Activation pushes the scanned isChange into the tab and binds its commands.
            TabActivate(tab, 0);
            return;
        }

        /// <summary> Обработка закладок при кликах на них </summary>
        /// <param name="ctrl">Закладка</param>
        /// <param name="exec_method">0-активация, 1-закрытие</param>
        private void ControlFocused(UserControl ctrl, int exec_method)
        {
            // Each tab type is handled in its own block that returns; a control of no listed type
            // is ignored. Codes: 0 activate, 1 leave, 2 save, 3 profile change, 4 cancel.
            PayGUI.PayTools.Params.Params params1 = ctrl as PayGUI.PayTools.Params.Params;
            if (params1 != null)
            {
                // Активация
                if (exec_method == 0)
                {
                    // The tab is told whether unsaved changes exist anywhere before it updates its
                    // menu.
                    params1.IsChange = isChange;
                    params1.UpdateMenu();

                    // The Params tab offers no record commands, so every delegate is cleared and
                    // the toolbar does nothing while it is active.
                    AddExecute = null;
                    EditExecute = null;
                    DelExecute = null;
                    CopyExecute = null;
                    FindExecute = null;
                    FindNextExecute = null;
                    FilterOnExecute = null;
                    FilterOffExecute = null;
                    ImportExecute = null;
                    ExportExecute = null;
                }
                // Закрытие
                else if (exec_method == 1)
                {
                    // Leaving overwrites the shared flag with this tab's own state; a clean tab
                    // resets isChange to false.
                    isChange = params1.IsChange;
                    if (isChange)
                        isChangeParam = true;

                    // обновление главной формы
                    if (params1.IsRefreshLs)
                    {
                        // A parameter change that needs a personal-account refresh also marks the
                        // board and registry views for refresh.
                        isRefreshLS = true;
                        isRefreshBoard = true;
                        isRefreshReestr = true;
                    }

                }
                else if (exec_method == 2)
                {
                    // Parameters are saved first, then the advance period is applied through the
                    // main window, which is null in the VO-only mode.
                    params1.SaveParams();
                    params1.SetPeriodAvans(_MainWindow);
                }
                return;
            }

            HBTotals hbtotal = ctrl as HBTotals;
            if (hbtotal != null)
            {
                // Активация
                if (exec_method == 0)
                {
                    hbtotal.IsChange = isChange;
                    hbtotal.UpdateMenu();

                    // HBTotals is the one tab that binds find, find-next and filter commands.
                    AddExecute = new MainMenuExecute_t(hbtotal.InsertRow);
                    EditExecute = new MainMenuExecute_t(hbtotal.UpdateRow);
                    DelExecute = new MainMenuExecute_t(hbtotal.DeleteRow);
                    CopyExecute = null;
                    FindExecute = new MainMenuExecute_t(hbtotal.Find_Execute);
                    FindNextExecute = new MainMenuExecute_t(hbtotal.FindNext_Execute);
                    FilterOnExecute = new MainMenuExecute_t(hbtotal.FilterOn_Execute);
                    FilterOffExecute = new MainMenuExecute_t(hbtotal.FilterOff_Execute);
                    ImportExecute = null;
                    ExportExecute = null;
                }
                // Закрытие
                else if (exec_method == 1)
                {
                    // Leaving HBTotals reads only its handbook flags and leaves isChange as it
                    // was; it has no save branch for code 2.
                    isChangeDT = hbtotal.IsChangeDT;
                    isChangeHot = hbtotal.IsChangeHot;
                }
                return;
            }

            PayGUI.PayTools.Graphics.Graphics graphic = ctrl as PayGUI.PayTools.Graphics.Graphics;
            if (graphic != null)
            {
                // Активация
                if (exec_method == 0)
                {
                    graphic.IsChange = isChange;
                    graphic.UpdateMenu();

                    // Graphics binds add, edit, delete and copy.
                    AddExecute = new MainMenuExecute_t(graphic.AddGraphic);
                    EditExecute = new MainMenuExecute_t(graphic.EditGraphic);
                    DelExecute = new MainMenuExecute_t(graphic.DeleteGraphic);
                    CopyExecute = new MainMenuExecute_t(graphic.CopyGraphic);
                    FindExecute = null;
                    FindNextExecute = null;
                    FilterOnExecute = null;
                    FilterOffExecute = null;
                    ImportExecute = null;
                    ExportExecute = null;
                }
                // Закрытие
                else if (exec_method == 1)
                {
                    // Example of code 1 on all tabs in the save handlers: if Graphics reports
                    // changes but every later tab is clean, isChange ends false while
                    // isChangeParam stays true.
                    isChange = graphic.IsChange;
                    if(isChange)
                        isChangeParam = true;
                }
                else if (exec_method == 2)
                {
                    graphic.SaveGraphics();
                }
                else if (exec_method == 3)
                {
                    // ничего не делаем
                }
                else if (exec_method == 4)
                {
                    // Graphics is the only tab that reacts to the cancel code, so a No on close
                    // reverts graphics alone.
                    graphic.CancelGraphics();
                }
                return;
            }

            PayGUI.PayTools.Vos.Vos vos = ctrl as PayGUI.PayTools.Vos.Vos;
            if (vos != null)
            {
                // Активация
                if (exec_method == 0)
                {
                    vos.IsChange = isChange;
                    vos.UpdateMenu();

                    // Vos has no edit command; editing goes through its own form.
                    AddExecute = new MainMenuExecute_t(vos.AddVo);
                    EditExecute = null;
                    DelExecute = new MainMenuExecute_t(vos.DeleteVo);
                    CopyExecute = new MainMenuExecute_t(vos.CopyVo);
                    FindExecute = null;
                    FindNextExecute = null;
                    FilterOnExecute = null;
                    FilterOffExecute = null;
                    ImportExecute = null;
                    ExportExecute = null;
                }
                // Закрытие
                else if (exec_method == 1)
                {
                    isChange = vos.IsChange;
                    if (isChange)
                        isChangeParam = true;
                }
                else if (exec_method == 2)
                {
                    vos.SaveVos();
                }
                else if (exec_method == 3)
                {
                    // A profile change makes Vos reapply its own profile settings.
                    vos.SetProfil();
                }
                return;
            }

            // Funds follows the same pattern as Vos, including its own SetProfil on code 3.
            PayGUI.PayTools.Funds.Funds funds = ctrl as PayGUI.PayTools.Funds.Funds;
            if (funds != null)
            {
                // Активация
                if (exec_method == 0)
                {
                    // Push the shared flag before the tab refreshes its menu.
                    funds.IsChange = isChange;                    
                    funds.UpdateMenu();

                    AddExecute = new MainMenuExecute_t(funds.AddFund);
                    EditExecute = null;
                    DelExecute = new MainMenuExecute_t(funds.DeleteFund);
                    CopyExecute = new MainMenuExecute_t(funds.CopyFund);
                    FindExecute = null;
                    FindNextExecute = null;
                    FilterOnExecute = null;
                    FilterOffExecute = null;
                    ImportExecute = null;
                    ExportExecute = null;
                }
                // Закрытие
                else if (exec_method == 1)
                {
                    isChange = funds.IsChange;
                    if (isChange)
                        isChangeParam = true;
                }
                else if (exec_method == 2)
                {
                    funds.SaveFunds();
                }
                else if (exec_method == 3)
                {
                    funds.SetProfil();
                }
                return;
            }

            // Methods binds all four record commands and handles only codes 0, 1 and 2.
            PayGUI.PayTools.Methods.Methods methods = ctrl as PayGUI.PayTools.Methods.Methods;
            if (methods != null)
            {
                // Активация
                if (exec_method == 0)
                {
                    methods.IsChange = isChange;
                    methods.UpdateMenu();

                    AddExecute = new MainMenuExecute_t(methods.AddMethod);
                    EditExecute = new MainMenuExecute_t(methods.EditMethod);
                    DelExecute = new MainMenuExecute_t(methods.DeleteMethod);
                    CopyExecute = new MainMenuExecute_t(methods.CopyMethod);
                    FindExecute = null;
                    FindNextExecute = null;
                    FilterOnExecute = null;
                    FilterOffExecute = null;
                    ImportExecute = null;
                    ExportExecute = null;
                }
                // Закрытие
                else if (exec_method == 1)
                {
                    isChange = methods.IsChange;
                    if (isChange)
                        isChangeParam = true;
                }
                else if (exec_method == 2)
                {
                    methods.SaveMethods();
                }
                return;
            }

            // Named tb here, but it is the table-entries control, not a tab.
            PayGUI.PayTools.TableEntrieces.TableEntrieces tb = ctrl as PayGUI.PayTools.TableEntrieces.TableEntrieces;
            if (tb != null)
            {
                // Активация
                if (exec_method == 0)
                {
                    tb.IsChange = isChange;
                    tb.UpdateMenu();

                    // Table entries bind add, edit and delete of subparts; copy stays null.
                    AddExecute = new MainMenuExecute_t(tb.AddSubpart);
                    EditExecute = new MainMenuExecute_t(tb.EditSubpart);
                    DelExecute = new MainMenuExecute_t(tb.DeleteSubpart);
                    CopyExecute = null;
                    FindExecute = null;
                    FindNextExecute = null;
                    FilterOnExecute = null;
                    FilterOffExecute = null;
                    ImportExecute = null;
                    ExportExecute = null;
                }
                // Закрытие
                else if (exec_method == 1)
                {
                    isChange = tb.IsChange;
                    if (isChange)
                        isChangeParam = true;
                }
                else if (exec_method == 2)
                {
                    tb.SaveTabEntriece();
                }
                return;
            }

            PayGUI.PayTools.ReportSet.ReportSet report = ctrl as PayGUI.PayTools.ReportSet.ReportSet;
            if (report != null)
            {
                // Runs for every code, before the code is examined.
                report.AfterRowActivate();

                // Активация
                if (exec_method == 0)
                {
                    report.IsChange = isChange;
                    report.UpdateMenu();

                    AddExecute = new MainMenuExecute_t(report.AddReport);
                    EditExecute = new MainMenuExecute_t(report.EditReport);
                    DelExecute = new MainMenuExecute_t(report.DeleteReport);
                    CopyExecute = new MainMenuExecute_t(report.CopyReport);
                    FindExecute = null;
                    FindNextExecute = null;
                    FilterOnExecute = null;
                    FilterOffExecute = null;
                    ImportExecute = null;
                    ExportExecute = null;
                }
                // Закрытие
                else if (exec_method == 1)
                {
                    isChange = report.IsChange;
                    if (isChange)
                        isChangeParam = true;
                }
                else if (exec_method == 2)
                {
                    report.SaveReports();
                }
                return;
            }

            // The View tab works with schemes: add, delete and copy.
            PayGUI.PayTools.View.View view = ctrl as PayGUI.PayTools.View.View;
            if (view != null)
            {
                // Активация
                if (exec_method == 0)
                {
                    view.IsChange = isChange;
                    view.UpdateMenu();

                    AddExecute = new MainMenuExecute_t(view.AddScheme);
                    EditExecute = null;
                    DelExecute = new MainMenuExecute_t(view.DelScheme);
                    CopyExecute = new MainMenuExecute_t(view.CopyScheme);
                    FindExecute = null;
                    FindNextExecute = null;
                    FilterOnExecute = null;
                    FilterOffExecute = null;
                    ImportExecute = null;
                    ExportExecute = null;
                }
                // Закрытие
                else if (exec_method == 1)
                {
                    isChange = view.IsChange;
                    if (isChange)
                        isChangeParam = true;
                }
                else if (exec_method == 2)
                {
                    // Saving the View tab writes its scheme changes.
                    view.SaveChange();
                }
                return;
            }
        }

        /// <summary>
        /// These menu and toolbar handlers come in pairs that run the same delegate; nothing
        /// happens when the active tab left it null.
        /// </summary>
        private void AddToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (AddExecute != null)
                AddExecute();
        }
        private void tsbAdd_Click(object sender, EventArgs e)
        {
            if (AddExecute != null)
                AddExecute();
        }

        private void UpdateToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            if (EditExecute != null)
                EditExecute();
        }
        private void tsbUpdate_Click(object sender, EventArgs e)
        {
            if (EditExecute != null)
                EditExecute();
        }

        private void tsbDelete_Click(object sender, EventArgs e)
        {
            if (DelExecute != null)
                DelExecute();
        }
        private void DeleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (DelExecute != null)
                DelExecute();
        }

        private void CopyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (CopyExecute != null)
                CopyExecute();
        }
        private void tsbCopy_Click(object sender, EventArgs e)
        {
            if (CopyExecute != null)
                CopyExecute();
        }

        /// <summary>
        /// Collects flags from every tab, saves, then forces hot-handbook reload in CloseCalculate
        /// before recalculating and refreshing.
        /// </summary>
        private void tsbSave_Click(object sender, EventArgs e)
        {
            foreach (KeyValuePair<ToolsControlKey, UserControl> item in ToolsControl)
            {
                // Code 1 on all tabs gathers isChangeParam, isChangeDT, isChangeHot and refresh
                // flags before anything is saved.
                ControlFocused(item.Value, 1);
            }
            SaveExecute();
            // Unlike the menu save below, the toolbar save always reloads the hot handbooks after
            // saving.
            isChangeHot = true;
            CloseCalculate();
            RefreshOther();
        }
        /// <summary>
        /// Same sequence as tsbSave_Click but without forcing the hot-handbook reload.
        /// </summary>
        private void SaveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            foreach (KeyValuePair<ToolsControlKey, UserControl> item in ToolsControl)
            {
                ControlFocused(item.Value, 1);
            }
            SaveExecute();
            CloseCalculate();
            RefreshOther();
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Ends the whole application, not just this control.
            Application.Exit();
        }

        private void dlmailToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }




        /// <summary>
        /// Entry points the main window's toolbar calls by command name; each forwards to the
        /// matching handler or delegate and ignores the tool argument.
        /// </summary>
        public void add_rec_Execute(ToolBase tool)
        {
            tsbAdd_Click(null, null);
        }
        public void edit_rec_Execute(ToolBase tool)
        {
            tsbUpdate_Click(null, null);
        }
        public void del_rec_Execute(ToolBase tool)
        {
            tsbDelete_Click(null, null);
        }
        public void copy_Execute(ToolBase tool)
        {
            tsbCopy_Click(null, null);
        }
        /// <summary>
        /// Toolbar save goes through tsbSave_Click, so it also forces the hot-handbook reload.
        /// </summary>
        public void save_Execute(ToolBase tool)
        {
            tsbSave_Click(null, null);
        }
        public void find_Execute(ToolBase tool)
        {
            if (FindExecute != null)
                FindExecute();
        }
        public void find_next_Execute(ToolBase tool)
        {
            if (FindNextExecute != null)
                FindNextExecute();
        }
        public void filter_on_Execute(ToolBase tool)
        {
            if (FilterOnExecute != null)
                FilterOnExecute();
        }
        public void filter_off_Execute(ToolBase tool)
        {
            if (FilterOffExecute != null)
                FilterOffExecute();
        }
        /// <summary>
        /// Import and export are bound to null by every tab, so these do nothing in the shown code.
        /// </summary>
        public void import_Execute(ToolBase tool)
        {
            if (ImportExecute != null)
                ImportExecute();
        }
        public void export_Execute(ToolBase tool)
        {
            if (ExportExecute != null)
                ExportExecute();
        }


        /// <summary> Сохранение данных из закладок </summary>
        private void SaveExecute()
        {
            // Hot handbooks, local and global, are reloaded before the tabs save.
            Env.Instance().Handbooks.ReinitHotSpr();
            Env.Instance().Handbooks.ReinitHotSprGlobal();
            foreach (KeyValuePair<ToolsControlKey, UserControl> item in ToolsControl)
            {
                // A tab never shown was never loaded (its Load fills it, as the tab control makes a page's controls
                // when it is shown): it has nothing to save.
                if (!item.Value.Created) continue;
                // Code 2 saves the tab, and SetProfil then reapplies the methods-tab visibility
                // after each save.
                ControlFocused(item.Value, 2);
                SetProfil();
            }

            // Cleared regardless of individual save results.
            isChange = false;

            // изменения в журнале проводок
            if (posting.IsChangeFundPosting || posting.IsChangeVoPosting)
            {
                PayInterface.IPayEnvr payenv = MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(PayInterface.IPayEnvr)) as PayInterface.IPayEnvr;
                posting = payenv.SetPostings(Client.Globals.CurrentFirm, posting);

                PayGUI.PayTools.Funds.Funds funds = GetToolsControl(ToolsControlKey.FUND) as PayGUI.PayTools.Funds.Funds;
                if (funds != null)
                {
                    // Funds and Vos get the new posting list and are saved again so they work on
                    // what SetPostings returned.
                    funds.SetEnvrObj(posting, null);
                    ControlFocused(funds, 2);
                    SetProfil();
                }
                PayGUI.PayTools.Vos.Vos vo = GetToolsControl(ToolsControlKey.VO) as PayGUI.PayTools.Vos.Vos;
                if (vo != null)
                {
                    vo.SetEnvrObj(posting, null);
                    ControlFocused(vo, 2);
                    SetProfil();
                }
            }

            // автоматическое обновление закладки
            foreach (KeyValuePair<ToolsControlKey, UserControl> item in ToolsControl)
            {
                // Re-activating the current tab pushes the cleared isChange into it and rebinds
                // its commands.
                if (item.Key.ToString() == utcTools.ActiveTab.Tag.ToString())
                {
                    ControlFocused(item.Value, 0);
                }
            }
        }

        /// <summary>
        /// Runs the recalculations the user chooses and clears the change flags only when enough of
        /// them ran.
        /// </summary>
        private void CloseCalculate()
        {
            // row counts chosen recalculations out of three, row1 counts those among the table and
            // charge ones.
            int row = 0;
            int row1 = 0;

            if (isChangeHot)
            {
                // Reloads hot handbooks once and clears the request.
                Env.Instance().Handbooks.ReinitHotSpr();
                Env.Instance().Handbooks.ReinitHotSprGlobal();
                isChangeHot = false;
            }

            if (isChangeDT || isChangeParam)
            {
                bool calccharge = false;
                bool calcgraph = false;
                bool calctab = false;

                // Asks which recalculations to run; nothing is asked when neither parameters nor
                // handbook data changed.
                AskSave.Run(isChangeParam, isChangeDT, out calccharge, out calcgraph, out calctab);

                if (calcgraph)
                {
                    PayInterface.IPayEnvr payenv = MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(PayInterface.IPayEnvr)) as PayInterface.IPayEnvr;
                    PayInterface.Envr.GraphicList grafics = payenv.GetGraphics(Client.Globals.CurrentFirm);

                    // The loop keeps enumerating the rows of the list it started with, while each
                    // GetPlanYear result (Item2) replaces grafics; rows with no CODE are skipped.
                    foreach (PayData.Graphic.GRAPHICRow row1_local in grafics.TabGraphics.Rows)
                    {
                        if (row1_local[grafics.TabGraphics.CODEColumn.ColumnName] != System.DBNull.Value)
                            grafics = payenv.GetPlanYear(Client.Globals.CurrentFirm, row1_local.CODE, PayGUI.PayTools.Params.Params.Param.CalcPeriod.Year, true, true, ref grafics, Env.Instance().EnvUAcc._UserID).Item2;
                    }
                    // All recalculated yearly plans are written back in one call after the loop.
                    payenv.SetGraphics(Client.Globals.CurrentFirm, grafics);
                    row++;
                }
                if (calctab)
                {
                    try
                    {
                        PayInterface.IPayEnvr payenv = MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(PayInterface.IPayEnvr)) as PayInterface.IPayEnvr;
                        // For every personal account of the calculation period, the VO board and
                        // the revenue person boards are recalculated.
                        foreach (PayData.LicSchet.LICSCHETRow licans in Env.Instance().Unit.GetLicSchets(0, 0, PayGUI.PayTools.Params.Params.Param.CalcPeriod).Rows)
                        {
                            PayData.LicSchet.LICSCHETRow lic = licans;
                            if (lic != null)
                            {
                                payenv.GetCalcBoardVO(Client.Globals.CurrentFirm, licans.CODE, lic.CDVO, lic.GRAPHIC, PayGUI.PayTools.Params.Params.Param.CalcPeriod);
                                payenv.GetPersonBoards(new PayInterface.Units.LicSchetItem(lic), PayGUI.PayTools.Params.Params.Param.CalcPeriod, PayInterface.Envr.RB_TYPE.REVENUE);
                            }
                            // Keeps the UI responsive during the per-account loop.
                            Application.DoEvents();
                        }
                    }
                    catch (Exception ex)
                    {
                        // Any exception shows its message and stops the remaining accounts, but
                        // the board refresh below is still requested.
                        MsgBox.Show(ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }

                    isRefreshBoard = true;
                    row1++;
                    row++;
                }
                if (calccharge)
                {
                    // Charges are recalculated for the units' account set in the current
                    // calculation period.
                    Env.Instance().EnvCalc.CalculateUnits(Env.Instance().Unit.ZrpLicSchet, PayGUI.PayTools.Params.Params.Param.CalcPeriod, false);
                    isRefreshReestr = true;
                    row1++;
                    row++;
                }
            }
            // Example: choosing graphics and charges only gives row 2 and row1 1, so both flags
            // stay set and the next save asks again; choosing all three clears both.
            if (row == 3)
                isChangeDT = false;
            if (row1 == 2)
                isChangeParam = false;
        }

        /// <summary>
        /// Each view is refreshed only with a main window; without one its flag stays set.
        /// </summary>
        private void RefreshOther()
        {
            if(isRefreshLS)
            {
                if (_MainWindow != null)
                {
                    Env.Instance().Unit.RefreshLS(_MainWindow, PayGUI.PayTools.Params.Params.Param.CalcPeriod);
                    isRefreshLS = false;
                }
            }
            if (isRefreshBoard)
            {
                if (_MainWindow != null)
                {
                    Env.Instance().Unit.RefreshBoard(_MainWindow, PayGUI.PayTools.Params.Params.Param.CalcPeriod);
                    isRefreshBoard = false;
                }
            }

            if (isRefreshReestr)
            {
                if (_MainWindow != null)
                {
                    Env.Instance().Unit.RefreshReestr(_MainWindow, PayGUI.PayTools.Params.Params.Param.CalcPeriod);
                    isRefreshReestr = false;
                }
            }
        }

        /// <summary>
        /// Applies a profile change to every tab (code 3), reapplies methods-tab visibility and
        /// marks unsaved changes so closing will ask.
        /// </summary>
        public void ChangeProfil()
        {
            foreach (KeyValuePair<ToolsControlKey, UserControl> item in ToolsControl)
            {
                ControlFocused(item.Value, 3);
                SetProfil();
            }
            isChange = true;

            // автоматическое обновление закладки
            foreach (KeyValuePair<ToolsControlKey, UserControl> item in ToolsControl)
            {
                // The active tab is reactivated to receive isChange and rebind commands.
                if (item.Key.ToString() == utcTools.ActiveTab.Tag.ToString())
                {
                    ControlFocused(item.Value, 0);
                }
            }
        }

        /// <summary>
        /// Returns null when the key is not present, as in the VO-only mode for any key other than
        /// VO.
        /// </summary>
        private UserControl GetToolsControl(ToolsControlKey key)
        {
            UserControl ret = null;
            foreach(KeyValuePair<ToolsControlKey, UserControl> item in ToolsControl)
            {
                if(item.Key == key)
                {
                    ret = item.Value;
                    break;
                }
            }
            return ret;
        }

        /// <summary>
        /// Hides the methods tab when the Params profile is 0 and shows it otherwise; tabs without
        /// a Tag are skipped.
        /// </summary>
        private void SetProfil()
        {
            //закладка методики
            foreach (UltraTab tb in utcTools.Tabs)
            {
                // вставку кнопок для случая быстрого вызова ВО
                if (tb.Tag != null)
                {
                    if (tb.Tag.ToString() == ToolsControlKey.METHOD.ToString())
                    {
                        if (PayGUI.PayTools.Params.Params.Profil == 0)
                            tb.Visible = false;
                        else
                            tb.Visible = true;
                    }
                }
            }
        }

        /// <summary>
        /// Reports unsaved changes by reading each tab's flags directly, without touching isChange;
        /// true on the first changed tab.
        /// </summary>
        public bool IsChange()
        {
            foreach (KeyValuePair<ToolsControlKey, UserControl> item in ToolsControl)
            {
                if (item.Value is PayGUI.PayTools.Params.Params)
                {
                    if ((item.Value as PayGUI.PayTools.Params.Params).IsChange)
                        return true;
                }
                else if (item.Value is PayGUI.PayTools.HandBook.HBTotals)
                {
                    if ((item.Value as PayGUI.PayTools.HandBook.HBTotals).IsChangeDT || (item.Value as PayGUI.PayTools.HandBook.HBTotals).IsChangeHot)
                        return true;
                }
                else if (item.Value is PayGUI.PayTools.Graphics.Graphics)
                {
                    if ((item.Value as PayGUI.PayTools.Graphics.Graphics).IsChange)
                        return true;
                }
                else if (item.Value is PayGUI.PayTools.Vos.Vos)
                {
                    if ((item.Value as PayGUI.PayTools.Vos.Vos).IsChange)
                        return true;
                }
                else if (item.Value is PayGUI.PayTools.Funds.Funds)
                {
                    if ((item.Value as PayGUI.PayTools.Funds.Funds).IsChange)
                        return true;
                }
                else if (item.Value is PayGUI.PayTools.Methods.Methods)
                {
                    if ((item.Value as PayGUI.PayTools.Methods.Methods).IsChange)
                        return true;
                }
                else if (item.Value is PayGUI.PayTools.TableEntrieces.TableEntrieces)
                {
                    if ((item.Value as PayGUI.PayTools.TableEntrieces.TableEntrieces).IsChange)
                        return true;
                }
                else if (item.Value is PayGUI.PayTools.ReportSet.ReportSet)
                {
                    if ((item.Value as PayGUI.PayTools.ReportSet.ReportSet).IsChange)
                        return true;
                }
                else if (item.Value is PayGUI.PayTools.View.View)
                {
                    if ((item.Value as PayGUI.PayTools.View.View).IsChange)
                        return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns 0 when no VO tab is hosted.
        /// </summary>
        public long GetActiveVo()
        {
            if(ToolsControl.ContainsKey(ToolsControlKey.VO))
                if (ToolsControl[ToolsControlKey.VO] is PayGUI.PayTools.Vos.Vos)
                    return (ToolsControl[ToolsControlKey.VO] as PayGUI.PayTools.Vos.Vos).GetActiveVo();
            return 0;
        }

        #endregion


        /// <summary>
        /// If no change is known yet, tabs are left one by one (code 1) until one reports changes;
        /// this also collects refresh and recalculation flags.
        /// </summary>
        private void PayTools_CloseQuery()
        {
            if (!isChange)
            {
                foreach (KeyValuePair<ToolsControlKey, UserControl> item in ToolsControl)
                {
                    ControlFocused(item.Value, 1);
                    if (isChange)
                        break;
                }
            }

            if (isChange)
            {
                // запрос о варианте закрытия
                DialogResult dr = MsgBox.Show(PayGUI.Properties.Resources.AskSaveTools, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                // Yes saves everything; No sends the cancel code to all tabs and returns, skipping
                // recalculation and refresh.
                if (dr == DialogResult.Yes)
                    SaveExecute();
                else
                {
                    foreach (KeyValuePair<ToolsControlKey, UserControl> item in ToolsControl)
                        ControlFocused(item.Value, 4);
                    return;
                }
            }
            // Reached after a save or when nothing was unsaved; recalculation may still be offered
            // from flags gathered earlier.
            CloseCalculate();
            RefreshOther();
        }

    }
}
