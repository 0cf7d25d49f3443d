using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Windows.Forms;
using EvreTix.Spr.Department;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTree;
using Tests.ZvitCorpGUI;
using Xunit;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using ZvitData;
using ZvitInterface;

namespace Tests.EvreTix
{
    /// <summary>
    /// The departments book (UCDepartments), as the main window's menu item opens it and its tools run it: the
    /// firm's departments come from the server's IDepartment (Department over the PostgreSQL test database), whose UpdateDept
    /// stores what is added, edited and deleted; the filter finds departments by name.
    /// </summary>
    public class SprDepartmentsBookTests
    {
        // The firm's (and another firm's) codes and their departments', far above what the sequences hand out.
        private const long Firm = 920000861, Dept = 920000861;
        private readonly global::ZvitPublishedObjects.Server.Department _Server = new global::ZvitPublishedObjects.Server.Department();

        public SprDepartmentsBookTests()
        {
            System.Transactions.Transaction.Current = null;
            global::ZvData.DB.ExecuteNC("DELETE FROM HBDEPART WHERE IDORG IN (@firm, @firm + 1)", "firm", Firm);
            foreach (object[] d in new[] { new object[] { Dept, null, Firm, "01", "Бухгалтерія" }, new object[] { Dept + 1, null, Firm, "02", "Склад" },
                new object[] { Dept + 2, Dept + 1, Firm, "021", "Склад готової продукції" }, new object[] { Dept + 3, null, Firm + 1, "01", "Чужий" } })
                global::ZvData.DB.ExecuteNC("INSERT INTO HBDEPART (CODE, DEPCODE, IDORG, NUM, NAME) VALUES (@code, @dep, @org, @num, @name)",
                    "code", d[0], "dep", d[1] ?? DBNull.Value, "org", d[2], "num", d[3], "name", d[4]);
        }

        // The server's side of the book: its Department over the PostgreSQL test database (the table handed over as the
        // channel hands it, a copy).
        private ServedObjects Serve()
        {
            return new ServedObjects()
                .Serve<IDepartment>("GetDepartmentsByIDOrgAndDepCode", a => _Server.GetDepartmentsByIDOrgAndDepCode((long)a[0], (long?)a[1]))
                .Serve<IDepartment>("UpdateDept", a => { _Server.UpdateDept(((DataTable)a[0]).Copy()); return null; });
        }

        // The main window: its tabs, its tools by key, and the answer it gives to questions put to the user.
        private sealed class MainWindow : RealProxy
        {
            public readonly List<UserControl> Tabs = new List<UserControl>();
            public readonly Dictionary<string, ToolBase> Tools = new Dictionary<string, ToolBase>();
            public string Asked;

            public MainWindow() : base(typeof(IMainWindow)) { }

            public override IMessage Invoke(IMessage msg)
            {
                var call = (IMethodCallMessage)msg;
                object result = null;
                switch (call.MethodName)
                {
                    case "get_TabUserControls": result = Tabs.ToArray(); break;
                    case "LinkControl": Tabs.Add((UserControl)call.Args[0]); break;
                    case "ActivateControl": case "ApplySubSysSubColor": break;
                    case "GetSubSysColor": result = Color.White; break;
                    case "GetMenuItemByName":
                        ToolBase tool;
                        if (!Tools.TryGetValue((string)call.Args[0], out tool))
                            Tools[(string)call.Args[0]] = tool = new ButtonTool((string)call.Args[0]);
                        result = tool;
                        break;
                    case "SafeMsgBox": Asked = (string)call.Args[0]; result = DialogResult.Yes; break;
                    default: return new ReturnMessage(new NotSupportedException(call.MethodName), call);
                }
                return new ReturnMessage(result, null, 0, call.LogicalCallContext, call);
            }
        }

        private static T Field<T>(object control, string name)
        {
            return (T)control.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(control);
        }

        // Runs the tool as the main window does: the view's method named after the tool's key.
        private static void Tool(UCDepartments view, string key)
        {
            typeof(UCDepartments).GetMethod(key + "_Execute", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(view, new object[] { new ButtonTool(key) });
        }

        // Runs the tool while a timer fills the department's dialog that it opens and presses OK.
        private static void ToolAndEdit(UCDepartments view, string key, string num, string name)
        {
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                var form = Application.OpenForms.OfType<FormDepartment>().FirstOrDefault();
                if (form == null) return;
                timer.Stop();
                form.DeptNum = num;
                form.DeptName = name;
                form.DialogResult = DialogResult.OK;
            };
            timer.Start();
            try { Tool(view, key); }
            finally { timer.Dispose(); }
        }

        private static string[] Visible(TreeNodesCollection nodes)
        {
            return nodes.Cast<UltraTreeNode>().Where(n => n.Visible && n.DataKey != null)
                .SelectMany(n => new[] { n.Text }.Concat(Visible(n.Nodes))).ToArray();
        }

        [Fact]
        public void DepartmentsAreAddedEditedFoundAndDeleted()
        {
            long firm = Globals.CurrentFirm;
            IMainWindow mainWindow = Globals.MainWindow;
            var window = new MainWindow();
            Globals.CurrentFirm = Firm;
            Globals.MainWindow = (IMainWindow)window.GetTransparentProxy();
            try
            {
                using (Serve())
                {
                    UCDepartments.Run(Globals.MainWindow);
                    var view = (UCDepartments)window.Tabs.Single();
                    var form = new Form();
                    form.Controls.Add(view);
                    form.Show();
                    var tree = Field<UltraTree>(view, "uTree");
                    view.RefreshView();
                    Assert.Equal(new[] { "Бухгалтерія", "Склад" }, Visible(tree.Nodes));

                    ToolAndEdit(view, "addDeptCurr", "03", "Каса");
                    Assert.NotNull(Stored("03")); // at the top
                    Assert.Equal(new[] { "Бухгалтерія", "Склад", "Каса" }, Visible(tree.Nodes));
                    tree.ActiveNode = tree.Nodes.Cast<UltraTreeNode>().Single(n => n.Text == "Каса");

                    ToolAndEdit(view, "edit_rec", "03", "Каса підприємства");
                    Assert.Equal("Каса підприємства", Stored("03").NAME);
                    Assert.Equal(new[] { "Бухгалтерія", "Склад", "Каса підприємства" }, Visible(tree.Nodes));

                    Tool(view, "filter_on");
                    Field<UltraTextEditor>(view, "uteFilter").Text = "склад";
                    Assert.Equal(new[] { "Склад", "Склад готової продукції" }, Visible(tree.Nodes));
                    Tool(view, "filter_off");

                    tree.ActiveNode = tree.Nodes.Cast<UltraTreeNode>().Single(n => n.Text == "Каса підприємства");
                    Tool(view, "del_rec");
                    Assert.NotNull(window.Asked);
                    Assert.Null(Stored("03"));
                    Assert.Equal(new[] { "Бухгалтерія", "Склад" }, Visible(tree.Nodes));
                    Assert.Single(_Server.GetDepartmentsByIDOrgAndDepCode(Firm + 1, null)); // the other firm's department stays
                    form.Close();
                }
            }
            finally
            {
                Globals.CurrentFirm = firm;
                Globals.MainWindow = mainWindow;
            }
        }

        /// <summary>
        /// The book words the main window's tools its own way (ICustomToolCaption) when its tab is offered, first and after
        /// another tab's (it showed the menu file's Змінити запис: the main window never asked it).
        /// </summary>
        [Fact]
        public void TheMainWindowsToolsAreWordedAsTheBooks()
        {
            long firm = Globals.CurrentFirm;
            IMainWindow mainWindow = Globals.MainWindow;
            global::ZvitShared.Helpers.Ctx ctx = Globals.Ctx;
            Globals.Ctx = new global::ZvitShared.Helpers.CtxDetached { IdUser = 0, FirmCode = Firm }; // the administrator, whatever an earlier test left
            try
            {
                using (CompanyParamsTests.ServerObjects())
                using (var main = new ezvit.FormMain())
                {
                    Globals.CurrentFirm = Firm; // the window chose the first organisation of the base
                    main.Show();
                    UCDepartments.Run(main);
                    UserControl view = main.TabUserControls.Single();
                    Application.DoEvents();
                    Assert.Equal("Змінити підрозділ", main.GetButtonToolByName("edit_rec").SharedProps.Caption);
                    // Додати підрозділ drops down the two adds, as the book's own add (it has no handler of its own)
                    Assert.Equal(new[] { "addDeptCurr", "addDeptDown" }, main.GetPopupMenuToolByName("addDept").Tools.Cast<Infragistics.Win.UltraWinToolbars.ToolBase>().Select(t => t.Key));
                    main.LinkControl(new UserControl());
                    main.ActivateControl(view);
                    Application.DoEvents();
                    Assert.Equal("Видалити підрозділ", main.GetButtonToolByName("del_rec").SharedProps.Caption);
                }
            }
            finally
            {
                Globals.CurrentFirm = firm;
                Globals.MainWindow = mainWindow;
                Globals.Ctx = ctx;
            }
        }

        private DepartmentDS.HBDEPARTRow Stored(string num)
        {
            return _Server.GetDepartmentsByIDOrgAndDepCode(Firm, null).FirstOrDefault(r => r.NUM == num);
        }
    }
}
