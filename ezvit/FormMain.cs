using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinToolbars;
using MELVILIA.Config;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using ZvitClientInterface.Interop1C;
using ZvitData;
using ZvitInterface;
using ZvitInterface.Adm;
using ZvitInterface.ExeCryptor;
using ZvitShared.Helpers;

namespace ezvit
{
    /// <summary>
    /// The main window of the client: the menus and the toolbar of config\MAINMENU.XML, the
    /// current organisation, the subsystems' views in tabs, the status line and the wait and
    /// progress windows. A menu item opens its subsystem once the licence of the current
    /// organisation allows it; a tool is handed to the view of the current tab.
    /// </summary>
    public class FormMain : Form, IMainWindow, IMessageFilter
    {
        public const string MainMenuXml = "MAINMENU.XML";

        private readonly UltraToolbarsManager _Toolbars = new UltraToolbarsManager();
        private readonly Dictionary<string, XmlElement> _Commands = new Dictionary<string, XmlElement>();
        private readonly TabControl _Tabs = new TabControl { Dock = DockStyle.Fill };
        private readonly ComboBox _Orgs = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 420 };
        private readonly StatusStrip _Status = new StatusStrip();
        private readonly ToolStripStatusLabel _StatusText = new ToolStripStatusLabel { Spring = true, TextAlign = ContentAlignment.MiddleLeft };
        private readonly ToolStripStatusLabel _PerName = new ToolStripStatusLabel();
        private readonly ToolStripStatusLabel _ModernText = new ToolStripStatusLabel();
        private readonly ToolStripStatusLabel _PercentText = new ToolStripStatusLabel();
        private readonly ToolStripStatusLabel _ExportText = new ToolStripStatusLabel { Visible = false };
        private readonly ToolStripProgressBar _StatusProgress = new ToolStripProgressBar { Visible = false };
        private readonly ToolTip _ToolTip = new ToolTip();
        private readonly List<IGlobalEventListener> _Listeners = new List<IGlobalEventListener>();
        private readonly List<Control> _MenuDisablers = new List<Control>();
        private ToolStripControlHost _ModernControl;
        private readonly ToolStrip _ViewStrip = new ToolStrip { Dock = DockStyle.Top, Visible = false }; // the current view's merged items
        private LicInfo _LicInfo;
        private int _RefreshLocks;
        private bool _RefreshPosted;
        private readonly HashSet<Control> _Offered = new HashSet<Control>(); // the views whose tools were offered once
        private readonly Dictionary<Control, Dictionary<string, bool>> _Enabled = new Dictionary<Control, Dictionary<string, bool>>(); // the views' tools' Enabled as each left them
        private Control _EnabledView; // the view whose Enabled the tools show
        private readonly Dictionary<string, string> _Captions = new Dictionary<string, string>(); // the tools' captions in the menu file
        private bool _WaitLocked;
        private int _Percent = 100;

        public FormMain()
        {
            Text = "MIVENO";
            WindowState = FormWindowState.Maximized;
            StartPosition = FormStartPosition.CenterScreen;
            Size = new Size(1024, 700);

            var orgPanel = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 30, Padding = new Padding(4, 4, 4, 0) };
            orgPanel.Controls.Add(new Label { Text = "Організація:", AutoSize = true, Padding = new Padding(0, 4, 0, 0) });
            orgPanel.Controls.Add(_Orgs);
            _Status.Items.AddRange(new ToolStripItem[] { _StatusText, _StatusProgress, _ExportText, _ModernText, _PerName, _PercentText });
            Controls.Add(_Tabs);
            Controls.Add(_ViewStrip);
            Controls.Add(orgPanel);
            Controls.Add(_Status);

            LoadMenu(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "config", MainMenuXml));
            UpdateCurrentMenu();
            _Toolbars.ToolClick += Toolbars_ToolClick;
            _Toolbars.DockWithinContainer = this;
            _Tabs.SelectedIndexChanged += delegate { MergeToolbar(GetCurTab()); UpdateCurrentMenu(); RefreshShownView(); };
            _Orgs.SelectedIndexChanged += Orgs_SelectedIndexChanged;

            Globals.MainWindow = this;
            Globals.MainForm = this;
            _PerName.Text = Globals.UserLogin;
            LoadOrgs();
            Application.AddMessageFilter(this);
        }

        /// <summary>
        /// The client session once its user has logged in, set up as the automatic processing's monitor (APMonitor) sets up
        /// its own: the context the views and the automatic processing read (Globals.Ctx), the shared code's message boxes,
        /// the licence information's wait and the installation's global settings.
        /// </summary>
        public static void StartSession()
        {
            Globals.Ctx = (Ctx)Activator.CreateInstance(Assembly.Load("EvreTix").GetType("EvreTix.CtxProvider", true)); // the subsystems' assembly, loaded as the menu loads it
            MsgBoxClient.Create();
            Globals.SetLicInfoWaitEvent();
            Globals.LoadSettings();
        }

        /// <summary>
        /// A closed main window is no longer the session's.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                Application.RemoveMessageFilter(this);
                if (Globals.MainWindow == this)
                    Globals.MainWindow = null;
                if (Globals.MainForm == this)
                    Globals.MainForm = null;
            }
            base.Dispose(disposing);
        }

        #region menus and organisations

        /// <summary>
        /// Builds the menu bar and the toolbar from the menu file: each MENU a menu of the bar, each
        /// ITEM a command that opens a subsystem, each TOOL a tool found by its key.
        /// </summary>
        private void LoadMenu(string file)
        {
            var doc = new XmlDocument();
            doc.Load(file);
            UltraToolbar menuBar = _Toolbars.Toolbars.AddToolbar("MainMenu");
            menuBar.IsMainMenuBar = true;
            UltraToolbar toolBar = _Toolbars.Toolbars.AddToolbar("Tools");
            toolBar.DockedRow = 1;

            foreach (XmlElement menu in doc.DocumentElement.SelectNodes("MENU"))
            {
                var popup = new PopupMenuTool(menu.GetAttribute("KEY"));
                popup.SharedProps.Caption = menu.GetAttribute("CAPTION");
                _Toolbars.Tools.Add(popup);
                menuBar.Tools.AddTool(popup.Key);
                foreach (XmlElement item in menu.ChildNodes.OfType<XmlElement>())
                {
                    ToolBase tool = CreateTool(item.Name == "TOOL" ? item.GetAttribute("TYPE") : "Button", item.GetAttribute("KEY"));
                    tool.SharedProps.Caption = _Captions[tool.Key] = item.GetAttribute("CAPTION");
                    // a drop-down panel's control: the CLASS of ASSEMBLY, made once (the excise registers' spoiler)
                    if (tool is PopupControlContainerTool && item.HasAttribute("CLASS"))
                        ((PopupControlContainerTool)tool).Control = (Control)Activator.CreateInstance(RetrieveType(item.GetAttribute("ASSEMBLY"), item.GetAttribute("CLASS")));
                    // a toolbar's control: the static MEMBER of CLASS, the control or the method that makes it (the support chat's button and divider)
                    if (tool is ControlContainerTool && item.HasAttribute("MEMBER"))
                    {
                        MemberInfo member = RetrieveType(item.GetAttribute("ASSEMBLY"), item.GetAttribute("CLASS")).GetMember(item.GetAttribute("MEMBER"))[0];
                        ((ControlContainerTool)tool).Control = (Control)(member is FieldInfo field ? field.GetValue(null) : ((MethodInfo)member).Invoke(null, null));
                    }
                    _Toolbars.Tools.Add(tool);
                    // a drop-down's own tools (the certificates' adds from a disk and from a secret key under add_cert)
                    foreach (XmlElement sub in item.SelectNodes("TOOL"))
                    {
                        _Toolbars.Tools.Add(CreateTool(sub.GetAttribute("TYPE"), sub.GetAttribute("KEY")));
                        _Toolbars.Tools[sub.GetAttribute("KEY")].SharedProps.Caption = sub.GetAttribute("CAPTION");
                        ((PopupMenuTool)tool).Tools.AddTool(sub.GetAttribute("KEY"));
                    }
                    if (item.Name == "ITEM")
                        _Commands[tool.Key] = item;
                    if (tool is ButtonTool || tool is StateButtonTool || tool is PopupMenuTool && item.SelectNodes("TOOL").Count > 0)
                        popup.Tools.AddTool(tool.Key);
                    if (item.GetAttribute("TOOLBAR") == "1")
                        toolBar.Tools.AddTool(tool.Key);
                }
            }
        }

        private static ToolBase CreateTool(string type, string key)
        {
            switch (type)
            {
                case "StateButton": return new StateButtonTool(key);
                case "ComboBox": return new ComboBoxTool(key);
                case "PopupMenu": return new PopupMenuTool(key);
                case "Label": return new LabelTool(key);
                case "ControlContainer": return new ControlContainerTool(key);
                case "PopupControlContainer": return new PopupControlContainerTool(key);
                default: return new ButtonTool(key);
            }
        }

        private void Toolbars_ToolClick(object sender, ToolClickEventArgs e)
        {
            KeepToolsEnabled();
            try
            {
                if (e.Tool.Key == "exit")
                    ExitMain(true);
                else if (e.Tool.Key == "change_user")
                    ChangeCurUser();
                else if (e.Tool.Key == "new_org")
                    NewOrg();
                else if (_Commands.ContainsKey(e.Tool.Key))
                {
                    if (!RunCommand(e.Tool.Key))
                        MsgBox.Show(LicenseMessage.GetWarnMessage(), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    // A view handles a tool by its DefaultMenuProc, else by its method named after the
                    // tool's key: <key>_Execute(ToolBase); a tab without it hands the tool to the document
                    // it shows (UCDocMain2's editor). The tools take no focus: the focused box's bindings are
                    // written first, so that what was typed in it (OnValidation) reaches its source before the command.
                    Control focused = ActiveControl;
                    while (focused is ContainerControl container && container.ActiveControl != null)
                        focused = container.ActiveControl;
                    for (; focused != null && focused != this; focused = focused.Parent)
                        foreach (Binding binding in focused.DataBindings)
                            binding.WriteValue();
                    object view = GetCurTab();
                    MethodInfo handler = ToolHandler(view, e.Tool.Key);
                    if (handler == null && view is Control tab && !(view is IDocumentOperation))
                    {
                        object doc = Descendants(tab).OfType<IDocumentOperation>().FirstOrDefault();
                        if (doc != null) { view = doc; handler = ToolHandler(doc, e.Tool.Key); }
                    }
                    // a tab made of pages (the certificates' register) hands it to its front page that handles it
                    if (handler == null && e.Tool.Key != "refresh" && view is Control pages && !(view is IDocumentOperation))
                    {
                        Control page = Descendants(pages).FirstOrDefault(c => c.Visible && ToolHandler(c, e.Tool.Key) != null);
                        if (page != null) { view = page; handler = ToolHandler(page, e.Tool.Key); }
                    }
                    if (view != null && !((view as IDocumentOperation)?.DefaultMenuProc(e.Tool) ?? false))
                    {
                        // Оновити of a view without its own handler is the main window's refresh of the current view
                        if (handler == null && e.Tool.Key == "refresh")
                            RefreshView(true);
                        else
                            handler?.Invoke(view, new object[] { e.Tool });
                    }
                }
            }
            catch (Exception ex)
            {
                ShowError(ex);
            }
            // Application.Exit from a dialog the tool opened (the backup wizard's Готово) closed this window while the
            // dialog's loop was the current one; under Mono that loop alone took the quit, so the main loop is ended here.
            if (IsDisposed)
                Application.ExitThread();
        }

        private static void ShowError(Exception ex)
        {
            Exception inner = ex is TargetInvocationException && ex.InnerException != null ? ex.InnerException : ex;
            MsgBox.Show(inner.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// A view reads its data when its tab becomes the current one (UCDeptTermSet: "RefreshView performs the first
        /// load"; the journals keep their status text "for the next RefreshView" while another tab is current): once the
        /// code that opened or activated the tab is done, the current tab's view offers its tools (a first tab is selected
        /// before its page holds it) and is refreshed.
        /// </summary>
        private void RefreshShownView()
        {
            if (_RefreshPosted || !IsHandleCreated)
                return;
            _RefreshPosted = true;
            BeginInvoke((MethodInvoker)delegate
            {
                _RefreshPosted = false;
                try { UpdateCurrentMenu(); RefreshView(true); }
                catch (Exception ex) { ShowError(ex); }
            });
        }

        // each type's handlers by name, read once: the menu asks for each tool of each control of the view on every offer
        private static readonly Dictionary<Type, Dictionary<string, MethodInfo>> _Handlers = new Dictionary<Type, Dictionary<string, MethodInfo>>();

        private static MethodInfo ToolHandler(object view, string key)
        {
            if (view == null)
                return null;
            Dictionary<string, MethodInfo> handlers;
            // the handler takes the tool as a ToolBase or as the button it is (UCDocEdit2.check_doc_Execute(ButtonTool))
            if (!_Handlers.TryGetValue(view.GetType(), out handlers))
                _Handlers[view.GetType()] = handlers = view.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Where(m =>
                    m.Name.EndsWith("_Execute") && m.GetParameters().Length == 1 && typeof(ToolBase).IsAssignableFrom(m.GetParameters()[0].ParameterType))
                    .GroupBy(m => m.Name).ToDictionary(g => g.Key, g => g.First());
            MethodInfo handler;
            handlers.TryGetValue(key + "_Execute", out handler);
            return handler;
        }

        private static IEnumerable<Control> Descendants(Control control)
        {
            foreach (Control child in control.Controls)
            {
                yield return child;
                foreach (Control inner in Descendants(child))
                    yield return inner;
            }
        }

        /// <summary>
        /// Opens the subsystem of the menu item of that key: its static method runs with this window (and the
        /// item's parameters, or its one parameter's value where it takes an enum; with nothing where it takes nothing). False, with nothing opened, when the licence
        /// of the current organisation does not allow the item's module.
        /// </summary>
        public bool RunCommand(string key)
        {
            XmlElement command = _Commands[key];
            string subSystem = command.GetAttribute("SUBSYSTEM");
            if (subSystem.Length > 0
                && !MELVILIAEnvironment.GetObject<IProtect>().CanRunModule(Globals.CurrentFirm, (SubSystems)Enum.Parse(typeof(SubSystems), subSystem)))
                return false;

            Type type = RetrieveType(command.GetAttribute("ASSEMBLY"), command.GetAttribute("CLASS"));
            MethodInfo run = type.GetMethods(BindingFlags.Public | BindingFlags.Static)
                .First(m => m.Name == command.GetAttribute("METHOD") && m.GetParameters().Length <= 2);
            var prms = command.SelectNodes("PARAM").OfType<XmlElement>().ToDictionary(p => p.GetAttribute("NAME"), p => (object)p.GetAttribute("VALUE"));
            // a method taking one enum value (the correspondence journal's RunMode) gets the item's one PARAM as that value
            Type second = run.GetParameters().Length == 2 ? run.GetParameters()[1].ParameterType : null;
            run.Invoke(null, run.GetParameters().Length == 0 ? new object[0]
                : run.GetParameters().Length == 1 ? new object[] { this }
                : new object[] { this, second.IsEnum ? Enum.Parse(second, (string)prms.Values.Single()) : prms });
            return true;
        }

        /// <summary>
        /// The organisations the user may work with; the first becomes the current one.
        /// </summary>
        private void LoadOrgs()
        {
            IOrg org = MELVILIAEnvironment.GetObject<IOrg>();
            if (org == null)
                return;
            foreach (OrgDS.OrgShortListRow row in org.GetOrgListForLogin().OrgShortList)
                _Orgs.Items.Add(new OrgItem(row));
            if (_Orgs.Items.Count > 0)
                _Orgs.SelectedIndex = 0;
        }

        /// <summary>
        /// Adds an organisation through its wizard (EvreTix's FormSheetMain.ShowWizard), where the user's roles leave
        /// the creation of organisations open; the organisation made ("EDRPOU[:DEPT]") becomes the current one.
        /// </summary>
        public void NewOrg()
        {
            if (!SubSystemAccess.IsAccess(SubSystems.ADM_NewOrgCreator, SettingsType.View))
                return;
            var edrpou = (string)RetrieveType("EvreTix", "EvreTix.Org.Wizard.FormSheetMain").GetMethod("ShowWizard").Invoke(null, new object[] { false, false });
            if (string.IsNullOrEmpty(edrpou))
                return;
            _Orgs.Items.Clear();
            LoadOrgs();
            foreach (OrgItem item in _Orgs.Items)
                if ((item.Dept.Length == 0 ? item.EDRPOU : item.EDRPOU + ":" + item.Dept) == edrpou)
                    _Orgs.SelectedItem = item;
        }

        private void Orgs_SelectedIndexChanged(object sender, EventArgs e)
        {
            var item = (OrgItem)_Orgs.SelectedItem;
            Globals.CurrentFirm = Globals.CurrentFirmResolved = item.Code;
            Globals.CurrentFirmEDRPOU = item.EDRPOU;
            Globals.CurrentFirmName = item.Name;
            Globals.CurrentFirmDept = item.Dept;
            // the organisation's parameters kept in its row (the start of work, the signers' checks, ...), as the monitor reads them
            Globals.LoadOrgParams(item.Code);
            Text = "MIVENO - " + item.Name;
            UpdateLicAndView(true);
        }

        /// <summary>
        /// An organisation of the list: its code, EDRPOU, department and name.
        /// </summary>
        private class OrgItem
        {
            public readonly long Code;
            public readonly string EDRPOU;
            public readonly string Dept;
            public readonly string Name;

            public OrgItem(OrgDS.OrgShortListRow row)
            {
                Code = row.CODE;
                EDRPOU = row.IsEDRPOUNull() ? string.Empty : row.EDRPOU;
                Dept = row.IsDEPTNull() ? string.Empty : row.DEPT;
                Name = row.IsSHORTNAMENull() || row.SHORTNAME.Length == 0 ? row.NAME : row.SHORTNAME;
            }

            public override string ToString()
            {
                return EDRPOU + " " + Name;
            }
        }

        /// <summary>
        /// The current organisation, chosen by its code; false when the list does not hold it.
        /// </summary>
        public bool SelectOrg(long code)
        {
            foreach (OrgItem item in _Orgs.Items)
                if (item.Code == code)
                {
                    _Orgs.SelectedItem = item;
                    return true;
                }
            return false;
        }

        /// <summary>
        /// The Дії menu offers the current view's tools: those it (or the document it shows) has a method of,
        /// named after the tool's key (key_Execute(ToolBase)), and Оновити, which the main window runs for any view; the view's UpdateMenu then
        /// shows or hides the rest of its own (its DefaultMenuProc's, its manager's). The others are hidden.
        /// </summary>
        private void UpdateCurrentMenu()
        {
            UserControl view = GetCurTab();
            // the menu file's captions back, which the last view may have worded its own way (SetMenuItemCaption); the view's UpdateMenu words its own again
            foreach (KeyValuePair<string, string> caption in _Captions)
                GetMenuItemByName(caption.Key).SharedProps.Caption = caption.Value;
            object doc = view == null || view is IDocumentOperation ? null : Descendants(view).OfType<IDocumentOperation>().FirstOrDefault();
            foreach (ToolBase tool in GetPopupMenuToolByName("mnuActions").Tools)
                tool.SharedProps.Visible = view != null && (tool.Key == "refresh" || ToolHandler(view, tool.Key) != null || ToolHandler(doc, tool.Key) != null);
            // a drop-down's own tools likewise, a front page's counted (the certificates' adds): the drop-down that the view shows
            // (the primary documents' register's Додати первинний документ after an action) offers those that the view runs
            foreach (ToolBase tool in GetPopupMenuToolByName("mnuActions").Tools.OfType<PopupMenuTool>().SelectMany(p => p.Tools.Cast<ToolBase>()))
                tool.SharedProps.Visible = view != null && (ToolHandler(view, tool.Key) != null || ToolHandler(doc, tool.Key) != null
                    || Descendants(view).Any(c => c.Visible && ToolHandler(c, tool.Key) != null));
            // and a drop-down is offered while one of its tools is, as the registers' UpdateMenuStatusEnabled keeps a parent menu
            // (the primary documents' register, whose tab comes back with its add greyed, adds through Додати первинний документ)
            foreach (PopupMenuTool popup in GetPopupMenuToolByName("mnuActions").Tools.OfType<PopupMenuTool>())
                popup.SharedProps.Visible |= popup.Tools.Cast<ToolBase>().Any(t => t.SharedProps.Visible);
            if (view != null)
                TakeToolsEnabled(view, true);
            (view as IMenuProc)?.UpdateMenu();
            // a subsystem's view (ITabUserControl2, an interface of EvreTix) sets its tools again when its tab comes back
            if (view != null && !(view is IMenuProc) && !_Offered.Add(view))
                view.GetType().GetInterface("ITabUserControl2")?.GetMethod("UpdateMenu").Invoke(view, null);
            // a view that words the tools its own way (EvreTix's ICustomToolCaption: Підрозділи's Змінити підрозділ) does so on each offer
            view?.GetType().GetInterface("ICustomToolCaption")?.GetMethod("ChangeToolsCaption").Invoke(view, null);
        }

        /// <summary>
        /// The tools' Enabled are the view's that set them: the views grey the shared tools by their own state (Контрагенти in
        /// its grids' events, not in its UpdateMenu; the documents' registers in their UpdateMenu, which only ever disables them,
        /// as UCAccOpenClose enables them before its register's). So a view opened finds them enabled, and a view whose tab comes
        /// back finds them as it left them (when another tab was chosen, or a tool or a menu item clicked: a view that this opens
        /// changes them in its constructor already), not as another view left them, before its UpdateMenu.
        /// </summary>
        private void TakeToolsEnabled(Control view, bool leaving)
        {
            if (view == _EnabledView)
                return;
            if (leaving)
                KeepToolsEnabled();
            Dictionary<string, bool> own;
            _Enabled.TryGetValue(view, out own);
            foreach (ToolBase tool in GetPopupMenuToolByName("mnuActions").Tools)
                tool.SharedProps.Enabled = _MenuDisablers.Count == 0 && (own == null || own[tool.Key]);
            _EnabledView = view;
        }

        private void KeepToolsEnabled()
        {
            if (_EnabledView != null && _MenuDisablers.Count == 0)
                _Enabled[_EnabledView] = GetPopupMenuToolByName("mnuActions").Tools.Cast<ToolBase>().ToDictionary(t => t.Key, t => t.SharedProps.Enabled);
        }

        #endregion

        #region safe calls

        private void Ui(MethodInvoker action)
        {
            if (InvokeRequired)
                Invoke(action);
            else
                action();
        }

        private T Ui<T>(Func<T> func)
        {
            return InvokeRequired ? (T)Invoke(func) : func();
        }

        /// <summary>
        /// Calls a method of a tab's view by name: a public one, else the view's ITabUserControl's (an interface of the
        /// subsystems, which a view may implement explicitly); null when the view has no such method.
        /// </summary>
        private static object CallView(Control view, string method)
        {
            MethodInfo m = view.GetType().GetMethod(method, Type.EmptyTypes) ?? view.GetType().GetInterface("ITabUserControl")?.GetMethod(method, Type.EmptyTypes);
            return m == null ? null : m.Invoke(view, null);
        }

        #endregion

        #region IMainWindow: state

        public IWin32Window Win32Window
        {
            get { return this; }
        }

        public UserControl[] TabUserControls
        {
            get { return Ui(() => _Tabs.TabPages.Cast<TabPage>().Select(ViewOf).Where(c => c != null).ToArray()); }
        }

        public int MainWindowWidth
        {
            get { return Width; }
        }

        public bool HWKeyPresent
        {
            get { return MELVILIAEnvironment.GetObject<IProtect>().GetInstalledHWKeys().Count > 0; }
        }

        public string SuppText
        {
            get { return string.Empty; }
        }

        public string SuppPhone
        {
            get { return string.Empty; }
        }

        public LicInfo LicenseInfo
        {
            get { return _LicInfo; }
        }

        /// <summary>
        /// The link with 1C of a client that runs on its own, not inside 1C: reports load from the payroll.
        /// </summary>
        public IInterop1C Interop1C { get; } = new ClientInterop1C();

        public bool LicDateValid
        {
            get { return _LicInfo != null && _LicInfo.IsDateValid; }
        }

        public bool InProcDropDown { get; private set; }

        public bool tbZoomVisible
        {
            get { return ZoomControl != null && ZoomControl.Visible; }
            set { if (ZoomControl != null) ZoomControl.Visible = value; }
        }

        public bool IsZoomVisible
        {
            set { tbZoomVisible = value; }
        }

        public int Percent
        {
            get { return _Percent; }
            set { _Percent = value; SetPercentTxt(value); }
        }

        public UltraTrackBar ZoomControl { get; set; }

        public void SetZoomCtrl(UltraTrackBar zoom)
        {
            ZoomControl = zoom;
        }

        #endregion

        #region IMainWindow: wait and progress windows

        private object ShowWaitForm(Control owner, string text, string format, int max, bool progress, bool combined, EventHandler cancel)
        {
            return Ui(() =>
            {
                var wait = new FormWait(text, format, max, progress, combined, cancel);
                wait.Show(owner ?? this);
                wait.Refresh();
                return (object)wait.Body;
            });
        }

        private static FormWait Wait(object body)
        {
            return (FormWait)((Control)body).FindForm();
        }

        private void CloseWaitForm(object wait)
        {
            var form = (wait as Control)?.FindForm() as FormWait;
            // Disposed, not closed: Mono ignores Close on a form that an open modal dialog has disabled.
            if (form != null && !_WaitLocked)
                Ui(() => form.Dispose());
        }

        public object ShowWait(string text) { return ShowWaitForm(null, text, null, 0, false, false, null); }
        public void HideWait(object wait) { CloseWaitForm(wait); }
        public object ShowWaitCanceled(string text, EventHandler cancel) { return ShowWaitForm(null, text, null, 0, false, false, cancel); }
        public object ShowWaitScreen() { return ShowWait("Зачекайте..."); }
        public object ShowWindowWait(Control owner, string text) { return ShowWaitForm(owner, text, null, 0, false, false, null); }
        public void HideWindowWait(object wait) { CloseWaitForm(wait); }
        public void UpdateWaitCaption(object wait, string text) { Ui(() => Wait(wait).Caption = text); }
        public void UpdateWaitCaptionVisibility(object wait, bool visible) { Ui(() => Wait(wait).CaptionVisible = visible); }

        /// <summary>
        /// While locked, the wait windows stay shown when their work asks to hide them.
        /// </summary>
        public void LockWait(bool locked) { _WaitLocked = locked; }

        public object ShowProgress(string text, int max) { return ShowWaitForm(null, text, null, max, true, false, null); }
        public object ShowProgress(string text, string format, int max) { return ShowWaitForm(null, text, format, max, true, false, null); }
        public object ShowProgressCanceled(string text, int max, EventHandler cancel) { return ShowWaitForm(null, text, null, max, true, false, cancel); }
        public object ShowProgressCanceled(string text, int max, string format, EventHandler cancel) { return ShowWaitForm(null, text, format, max, true, false, cancel); }
        public object ShowProgressCombined(string text, string format, int max) { return ShowWaitForm(null, text, format, max, true, true, null); }
        public object ShowProgressCombined(string text, string format, int max, EventHandler cancel) { return ShowWaitForm(null, text, format, max, true, true, cancel); }
        public void UpdateProgress(object progress, int max, int current) { Ui(() => Wait(progress).UpdateProgress(max, current, null)); }
        public void UpdateProgress(object progress, int max, int current, string text) { Ui(() => Wait(progress).UpdateProgress(max, current, text)); }
        public void UpdateProgressSub(object progress, int max, int current) { Ui(() => Wait(progress).UpdateProgressSub(max, current)); }
        public void HideProgress(object progress) { CloseWaitForm(progress); }
        public void ShowWaitCursor() { Ui(() => { UseWaitCursor = true; Cursor.Current = Cursors.WaitCursor; }); }
        public void HideWaitCursor() { Ui(() => { UseWaitCursor = false; Cursor.Current = Cursors.Default; }); }

        #endregion

        #region IMainWindow: status line

        public void SetStatusText(string text) { Ui(() => _StatusText.Text = text); }
        public void Add1CError(string text, int type) { SetStatusText(text); }

        public void ShowStatusProgress(string text)
        {
            Ui(() => { _StatusText.Text = text; _StatusProgress.Value = 0; _StatusProgress.Visible = true; });
        }

        public void UpdateStatusProgress(int max, int current)
        {
            Ui(() => { _StatusProgress.Maximum = Math.Max(max, 1); _StatusProgress.Value = Math.Max(0, Math.Min(current, _StatusProgress.Maximum)); });
        }

        public void UpdateStatusProgress(string text, int max, int current)
        {
            SetStatusText(text);
            UpdateStatusProgress(max, current);
        }

        public void HideStatusProgress() { Ui(() => { _StatusProgress.Visible = false; _StatusText.Text = string.Empty; }); }
        public void SetPercentTxt(int percent) { Ui(() => _PercentText.Text = percent + "%"); }
        public void SetPerName(string text) { Ui(() => _PerName.Text = text); }
        public void SetModernText(string text) { Ui(() => _ModernText.Text = text); }
        public void SetToolTipText(Control control, string text) { Ui(() => _ToolTip.SetToolTip(control, text)); }

        public void ShowGlobalToolTip(string title, string text)
        {
            Ui(() => { _ToolTip.ToolTipTitle = title; _ToolTip.Show(text, this, 20, ClientSize.Height - 60, 5000); });
        }

        public void AddSubPanelWithText(string text) { Ui(() => _Status.Items.Add(new ToolStripStatusLabel(text))); }
        public void ShowExportStatusPanel(string text) { Ui(() => { _ExportText.Text = text; _ExportText.Visible = true; }); }
        public void HideExportStatusPanel() { Ui(() => _ExportText.Visible = false); }

        public void AddCustomControlToModernBar(Control control)
        {
            Ui(() =>
            {
                DeleteCustomControlFromModernBar();
                _ModernControl = new ToolStripControlHost(control);
                _Status.Items.Add(_ModernControl);
            });
        }

        public void DeleteCustomControlFromModernBar()
        {
            Ui(() =>
            {
                if (_ModernControl == null)
                    return;
                _Status.Items.Remove(_ModernControl);
                _ModernControl = null;
            });
        }

        #endregion

        #region IMainWindow: tabs and views

        /// <summary>
        /// The document editor belongs to the documents' subsystem, which is not in the build yet.
        /// </summary>
        public void OpenDocView(ZDocumentImplData doc, SubSystems subSystem)
        {
            throw new NotSupportedException("Редактор документів (EvreTix) ще не входить до збірки");
        }

        private TabPage PageOf(Control control)
        {
            return _Tabs.TabPages.Cast<TabPage>().FirstOrDefault(p => ViewOf(p) == control);
        }

        private static UserControl ViewOf(TabPage page)
        {
            return page?.Controls.Cast<Control>().SelectMany(host => host.Controls.OfType<UserControl>()).FirstOrDefault();
        }

        private TabPage NewPage(UserControl control)
        {
            // The page takes the tab control's display size before the view docks into it: Mono's new page is 200x100,
            // and a view laid out that small squeezes its scrolling panels below their scroll bars (Mono then throws).
            var page = new TabPage(CallView(control, "get_Caption") is string caption && caption.Length > 0 ? caption : control.Text) { Size = _Tabs.DisplayRectangle.Size };
            control.Dock = DockStyle.Fill;
            TakeToolsEnabled(control, false);
            // The view stands on a tab page control, as the views expect of a tab: UCPartnerRst's load tells a tab from a dialog
            // by it (a dialog's form it widens and centres: the main window shrank and moved).
            var host = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl { Dock = DockStyle.Fill };
            host.Controls.Add(control);
            page.Controls.Add(host);
            return page;
        }

        public void LinkControl(UserControl control)
        {
            Ui(() => { TabPage page = NewPage(control); _Tabs.TabPages.Add(page); _Tabs.SelectedTab = page; RefreshShownView(); });
        }

        public void LinkControlBeforeThis(UserControl control)
        {
            Ui(() =>
            {
                TabPage page = NewPage(control);
                _Tabs.TabPages.Insert(Math.Max(_Tabs.SelectedIndex, 0), page);
                _Tabs.SelectedTab = page;
                RefreshShownView();
            });
        }

        public void ActivateControl(UserControl control)
        {
            Ui(() => { TabPage page = PageOf(control); if (page != null) _Tabs.SelectedTab = page; });
        }

        /// <summary>Closes the control's tab; false when the control has no tab here.</summary>
        public bool CloseControl(UserControl control)
        {
            return Ui(() =>
            {
                TabPage page = PageOf(control);
                if (page == null)
                    return false;
                // Mono moves the active control of a removed page to the tab control, which reads its old selected page (gone)
                // and throws: the tab control is made the active one first.
                if (ActiveControl != null && page.Contains(ActiveControl))
                    ActiveControl = _Tabs;
                _Tabs.TabPages.Remove(page);
                _Enabled.Remove(control);
                if (_EnabledView == control)
                    _EnabledView = null;
                MergeToolbar(GetCurTab()); // Mono raises no change of the selected tab when the index stays
                page.Dispose();
                return true;
            });
        }

        /// <summary>
        /// The strips that the current tab's view hides (its toolStrip1, not those of the views it holds, nor a menu strip: the Дії
        /// menu offers the view's tools) show their items
        /// in the main window's strip under the toolbar; they go back to the view when another tab becomes the current one
        /// or the view closes. A call from a view of no current tab leaves the strip as it is.
        /// </summary>
        public void MergeToolbar(UserControl control)
        {
            Ui(() =>
            {
                UserControl cur = GetCurTab();
                if (control != null && (cur == null || !cur.Contains(control) && cur != control))
                    return;
                if (_ViewStrip.Items.Count > 0)
                    ToolStripManager.RevertMerge(_ViewStrip); // Mono's throws when nothing is merged
                if (cur != null) // Mono merges one strip at a time into a strip: the first that holds items
                    foreach (ToolStrip strip in Descendants(cur).Except(Descendants(cur).OfType<UserControl>().SelectMany(Descendants)).OfType<ToolStrip>().Where(s => !s.Visible && !(s is MenuStrip) && s.Items.Count > 0 && !InHiddenPanel(s, cur)).ToList())
                        ToolStripManager.Merge(strip, _ViewStrip);
                _ViewStrip.Visible = _ViewStrip.Items.Count > 0;
            });
        }

        public void MergeMenu(UserControl control) { MergeToolbar(control); }

        /// <summary>A strip in a panel that the view hides (Підписання файлів' operations over an empty list) is hidden with it, not for the main window.</summary>
        private static bool InHiddenPanel(Control strip, Control view)
        {
            for (Control panel = strip.Parent; panel != null && panel != view; panel = panel.Parent)
                if (!panel.Visible && panel.Parent != null && panel.Parent.Visible)
                    return true;
            return false;
        }

        /// <summary>
        /// Disables the menus and the toolbar while the owner works, with the message in the status
        /// line; they come back when every owner has enabled them again.
        /// </summary>
        public void SafeDisableMenu(Control owner, string message)
        {
            Ui(() =>
            {
                _MenuDisablers.Add(owner);
                SetToolsEnabled(false);
                _StatusText.Text = message;
            });
        }

        public void EnableSafeDisabledMenu(Control owner)
        {
            Ui(() =>
            {
                _MenuDisablers.Remove(owner);
                if (_MenuDisablers.Count == 0)
                {
                    SetToolsEnabled(true);
                    _StatusText.Text = string.Empty;
                }
            });
        }

        private void SetToolsEnabled(bool enabled)
        {
            foreach (ToolBase tool in _Toolbars.Tools)
                tool.SharedProps.Enabled = enabled;
        }

        /// <summary>
        /// The current tab's view; none while a first tab is being added (Mono's tab control selects it before the page is
        /// among its controls, and the selection's event asks for it then).
        /// </summary>
        public UserControl GetCurTab()
        {
            return Ui(() => _Tabs.SelectedIndex < 0 || _Tabs.SelectedIndex >= _Tabs.Controls.Count ? null
                : ViewOf(_Tabs.SelectedTab));
        }

        public Type CurrentTabControlType()
        {
            return GetCurTab()?.GetType();
        }

        public void ReloadCurrentCaption()
        {
            Ui(() => { UserControl cur = GetCurTab(); if (cur != null) _Tabs.SelectedTab.Text = (CallView(cur, "get_Caption") as string) ?? cur.Text; });
        }

        public void ReloadCurrentCaptionTab()
        {
            ReloadCurrentCaption();
        }

        /// <summary>
        /// True when a tab shows the document of that card (a view whose CardCode is it).
        /// </summary>
        public bool CheckIsDocOpen(long cardCode)
        {
            return TabUserControls.Any(c => Equals(CallView(c, "get_CardCode"), cardCode));
        }

        /// <summary>
        /// Closes every tab whose view agrees (its CloseQuery); false when one refuses.
        /// </summary>
        public bool CloseAllExceptMainMenu()
        {
            foreach (UserControl control in TabUserControls)
            {
                if (Equals(CallView(control, "CloseQuery"), false))
                    return false;
                CloseControl(control);
            }
            return true;
        }

        public void CloseAllExceptMainMenuAndCurrent()
        {
            UserControl cur = GetCurTab();
            foreach (UserControl control in TabUserControls)
                if (control != cur && !Equals(CallView(control, "CloseQuery"), false))
                    CloseControl(control);
        }

        public void BringMainFormToFront()
        {
            Ui(() => { if (WindowState == FormWindowState.Minimized) WindowState = FormWindowState.Normal; Activate(); });
        }

        public void RefreshView(bool onlyCurrent)
        {
            if (_RefreshLocks > 0)
                return;
            // a view that asks for a refresh from its own RefreshView (a blank invoice's editor: RefreshViewSpecial) is in the
            // refresh already running: the views are locked meanwhile, as LockRefreshView locks them
            Ui(() =>
            {
                _RefreshLocks++;
                try
                {
                    foreach (UserControl control in onlyCurrent ? new[] { GetCurTab() }.Where(c => c != null).ToArray() : TabUserControls)
                        CallView(control, "RefreshView");
                }
                finally { _RefreshLocks--; }
            });
        }

        public bool RefreshViewSpecial(RefreshEventKind kind)
        {
            if (_RefreshLocks > 0)
                return false;
            RefreshView(false);
            return true;
        }

        public void LockRefreshView() { _RefreshLocks++; }
        public void UnlockRefreshView() { if (_RefreshLocks > 0) _RefreshLocks--; }
        public void BeginMainUpdate() { Ui(() => SuspendLayout()); }
        public void EndMainUpdate() { Ui(() => ResumeLayout(true)); }

        /// <summary>
        /// The width the tabs give their left parts (the registers' filters and navigation), one for all tabs. The window
        /// itself has no left part; no file shows the width, so it is the one most of the tabs' designers give theirs (200):
        /// none of 0, which left the registers' left parts without room (their docked panels' widths below 0 stop Mono's layout).
        /// </summary>
        public int GetLeftPartWidth() { return 200; }

        public void SetMenuItemCaption(string name, string caption)
        {
            ToolBase tool = GetMenuItemByName(name);
            if (tool != null)
                tool.SharedProps.Caption = caption;
        }

        #endregion

        #region IMainWindow: colours of the subsystems

        public SubSystems CurrentSubSystem()
        {
            UserControl cur = GetCurTab();
            object subSystem = cur == null ? null : CallView(cur, "GetSubSystem");
            return subSystem is SubSystems ? (SubSystems)subSystem : SubSystems.None;
        }

        public Color GetSubSysColor(SubSystems subSystem) { return ZvitColors.BaseColor; }
        public Color GetSubSysSubColor(SubSystems subSystem) { return ControlPaint.LightLight(ZvitColors.BaseColor); }
        public void ApplySubSysSubColor(SubSystems subSystem, Control control) { ApplySubSysSubColor(GetSubSysSubColor(subSystem), control); }
        public void ApplySubSysSubColor(Color color, Control control) { Ui(() => control.BackColor = color); }
        public void ApplySubSysSubColor(Control control) { ApplySubSysSubColor(CurrentSubSystem(), control); }

        #endregion

        #region IMainWindow: forms and messages from any thread

        public T CreateForm<T>(params object[] args) where T : Form
        {
            return Ui(() => (T)Activator.CreateInstance(typeof(T), args));
        }

        public DialogResult SafeShowDialog(Form form) { return Ui(() => form.ShowDialog(this)); }
        public void SafeDispose(Form form) { Ui(() => form.Dispose()); }

        public DialogResult SafeMsgBox(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defButton)
        {
            return Ui(() => MessageBox.Show(this, text, caption, buttons, icon, defButton));
        }

        /// <summary>
        /// A letter typed while a message box is open: Mono's box takes I for its third button (Ignore) without looking
        /// whether it has one, and a box of fewer buttons threw a NullReferenceException that ended the station. Such a box
        /// is not given the letter, which none of its buttons answers.
        /// </summary>
        public bool PreFilterMessage(ref Message m)
        {
            return (m.Msg == 0x0102 || m.Msg == 0x0106) /* WM_CHAR, WM_SYSCHAR */ && char.ToUpperInvariant((char)(int)m.WParam) == 'I'
                && FromHandle(m.HWnd)?.FindForm() is Form box && box.GetType().Name == "MessageBoxForm" && box.Controls.OfType<Button>().Count() < 3;
        }

        #endregion

        #region IMainWindow: events about documents

        public void AddGlobalEventListener(IGlobalEventListener listener) { lock (_Listeners) _Listeners.Add(listener); }
        public void RemoveGlobalEventListener(IGlobalEventListener listener) { lock (_Listeners) _Listeners.Remove(listener); }

        public void InvokeGlobalEvent(GlobalEventType eventType, GlobalEventArgs eventArgs)
        {
            IGlobalEventListener[] listeners;
            lock (_Listeners)
                listeners = _Listeners.ToArray();
            foreach (IGlobalEventListener listener in listeners)
                listener.OnGlobalEvent(eventType, eventArgs);
        }

        #endregion

        #region IMainWindow: jobs of the main window

        // The mail check, the patch check, the certificate banner, the automatic processing and the
        // PDF export belong to subsystems that are not in the build yet; their timers and banners
        // come with them.
        public void CheckUnread() { }
        public void CheckNewPatchesOffline() { }
        public void ShowCertContBanner() { }
        public void ShowFormInfoSendOrg() { }
        public void EnablePDFExportTimer() { }
        public void RevertAutoprocTimer() { }
        public void HideDefProcQuery() { }
        public void ResetMailMsgCtrl(bool reloadData, bool reloadOnlyExist, bool force) { }

        /// <summary>Why the PDF export was not made, in the export panel of the status line.</summary>
        public void ShowPDFExportStatusMessage(PdfExportErrorKind kind) { ShowExportStatusPanel(kind.ToString()); }

        public void RefreshCertLicInfo()
        {
            UpdateLicAndView(false);
        }

        /// <summary>
        /// Reads the licence of the current organisation again (none when the server refuses it: the demonstration
        /// mode) and, when asked, refreshes the views.
        /// </summary>
        public void UpdateLicAndView(bool refreshView)
        {
            LicInfo licInfo;
            _LicInfo = MELVILIAEnvironment.GetObject<IProtect>().GetLicenseParams(Globals.CurrentFirmEDRPOU, Globals.CurrentFirmDept, null, false, true, out licInfo)
                ? licInfo : null;
            Globals.DemoMode = _LicInfo == null; // with no licence the organisation works in the demonstration mode
            if (refreshView)
                RefreshView(false);
        }

        /// <summary>
        /// False: signing with the key of the state register is not set up on this client.
        /// </summary>
        public bool IsEDRSign() { return false; }

        /// <summary>
        /// Logs in again; true when another (or the same) user logged in.
        /// </summary>
        public bool ChangeCurUser()
        {
            using (var login = new FormLogin())
            {
                if (login.ShowDialog(this) != DialogResult.OK)
                    return false;
            }
            _PerName.Text = Globals.UserLogin;
            RefreshView(false);
            return true;
        }

        public Type RetrieveType(string assemblyName, string typeName)
        {
            return Assembly.Load(assemblyName).GetType(typeName, true);
        }

        public bool ExitMain(bool check)
        {
            if (check && !CloseAllExceptMainMenu())
                return false;
            Ui(() => Close());
            return true;
        }

        #endregion

        #region IMainWindow: tools by key

        public ToolBase GetMenuItemByName(string key)
        {
            return _Toolbars.Tools.Exists(key) ? _Toolbars.Tools[key] : null;
        }

        public ButtonTool GetButtonToolByName(string key) { return GetMenuItemByName(key) as ButtonTool; }
        public StateButtonTool GetStateButtonToolByName(string key) { return GetMenuItemByName(key) as StateButtonTool; }
        public ComboBoxTool GetComboBoxToolByName(string key) { return GetMenuItemByName(key) as ComboBoxTool; }
        public PopupMenuTool GetPopupMenuToolByName(string key) { return GetMenuItemByName(key) as PopupMenuTool; }
        public LabelTool GetLabelToolByName(string key) { return GetMenuItemByName(key) as LabelTool; }
        public ControlContainerTool GetControlContainerToolByName(string key) { return GetMenuItemByName(key) as ControlContainerTool; }
        public PopupControlContainerTool GetPopupControlContainerToolByName(string key) { return GetMenuItemByName(key) as PopupControlContainerTool; }

        /// <summary>
        /// The tools of the main window take the state of the tools of the same key in the view's
        /// manager.
        /// </summary>
        public void SetToolsPropsByManager(UltraToolbarsManager manager)
        {
            foreach (ToolBase tool in manager.Tools)
            {
                ToolBase own = GetMenuItemByName(tool.Key);
                if (own == null)
                    continue;
                own.SharedProps.Enabled = tool.SharedProps.Enabled;
                own.SharedProps.Visible = tool.SharedProps.Visible;
            }
        }

        #endregion
    }
}
