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
    /// firm's departments come from the server's IDepartment, whose UpdateDept stores what is added, edited and
    /// deleted; the filter finds departments by name.
    /// </summary>
    public class SprDepartmentsBookTests
    {
        private const long Firm = 7;
        private readonly DepartmentDS.HBDEPARTDataTable _Depts = new DepartmentDS.HBDEPARTDataTable();

        public SprDepartmentsBookTests()
        {
            _Depts.AddHBDEPARTRow(1, 0, "01", "Бухгалтерія", null, Firm, null).SetDEPCODENull();
            _Depts.AddHBDEPARTRow(2, 0, "02", "Склад", null, Firm, null).SetDEPCODENull();
            _Depts.AddHBDEPARTRow(3, 2, "021", "Склад готової продукції", null, Firm, null);
            _Depts.AddHBDEPARTRow(4, 0, "01", "Чужий", null, Firm + 1, null).SetDEPCODENull();
            _Depts.AcceptChanges();
        }

        // The server's side of the book, kept in _Depts: the firm's departments under a parent (or at the top),
        // each with a child's code in EXS when it has one.
        private ServedObjects Serve()
        {
            return new ServedObjects()
                .Serve<IDepartment>("GetDepartmentsByIDOrgAndDepCode", a =>
                {
                    var result = new DepartmentDS.HBDEPARTDataTable();
                    string parent = a[1] == null ? "DEPCODE IS NULL" : "DEPCODE = " + a[1];
                    foreach (DepartmentDS.HBDEPARTRow row in _Depts.Select("IDORG = " + a[0] + " AND " + parent))
                    {
                        result.ImportRow(row);
                        DataRow child = _Depts.Select("DEPCODE = " + row.CODE).FirstOrDefault();
                        if (child != null) result[result.Count - 1].EXS = child["CODE"].ToString();
                    }
                    result.AcceptChanges();
                    return result;
                })
                .Serve<IDepartment>("UpdateDept", a =>
                {
                    var table = (DepartmentDS.HBDEPARTDataTable)a[0];
                    foreach (DepartmentDS.HBDEPARTRow row in table.Rows)
                    {
                        if (row.RowState == DataRowState.Added)
                        {
                            row.CODE = _Depts.Max(r => r.CODE) + 1;
                            _Depts.ImportRow(row);
                        }
                        else if (row.RowState == DataRowState.Modified)
                        {
                            var stored = _Depts.Single(r => r.CODE == row.CODE);
                            stored.NUM = row.NUM;
                            stored.NAME = row.NAME;
                        }
                        else if (row.RowState == DataRowState.Deleted)
                            _Depts.Single(r => r.CODE == (int)row["CODE", DataRowVersion.Original]).Delete();
                    }
                    table.AcceptChanges();
                    _Depts.AcceptChanges();
                    return null;
                });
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
                    Assert.NotNull(Stored("03"));
                    Assert.True(Stored("03").IsDEPCODENull());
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
                    Assert.Equal(4, _Depts.Count); // the other firm's department stays
                    form.Close();
                }
            }
            finally
            {
                Globals.CurrentFirm = firm;
                Globals.MainWindow = mainWindow;
            }
        }

        private DepartmentDS.HBDEPARTRow Stored(string num)
        {
            return _Depts.FirstOrDefault(r => r.RowState != DataRowState.Deleted && r.NUM == num && r.IDORG == Firm);
        }
    }
}
