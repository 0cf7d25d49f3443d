using System;
using System.Data;
using System.Linq;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Threading;
using System.Windows.Forms;
using PayGUI.PayTools.Import;
using PayInterface;
using Tests.ZvitCorpGUI;
using Xunit;
using ZvitClientInterface;
using ZvitClientInterface.Client;

namespace Tests.PayGUI
{
    /// <summary>
    /// Зарплата → Імпорт (mnuZrpImport): the import tab opens the other program's database through the server's
    /// IPayImport, lists its organisations and hands the ticked ones, with the rewrite flags, to the server's import.
    /// </summary>
    public class ImportsTests
    {
        // The main window as the tab asks it (its colours), each answered with the type's default.
        private sealed class QuietMainWindow : RealProxy
        {
            public QuietMainWindow() : base(typeof(IMainWindow)) { }

            public override IMessage Invoke(IMessage msg)
            {
                var call = (IMethodCallMessage)msg;
                Type returns = ((System.Reflection.MethodInfo)call.MethodBase).ReturnType;
                object value = returns.IsValueType && returns != typeof(void) ? Activator.CreateInstance(returns) : null;
                return new ReturnMessage(value, null, 0, call.LogicalCallContext, call);
            }
        }

        private static T Find<T>(Control root, Func<T, bool> match) where T : Control
        {
            foreach (Control c in root.Controls)
            {
                if (c is T t && match(t)) return t;
                T inner = Find(c, match);
                if (inner != null) return inner;
            }
            return null;
        }

        [Fact]
        public void TheOpenedDatabasesOrganisationsGoToTheServersImport()
        {
            var orgs = new DataTable();
            orgs.Columns.Add("CODE", typeof(int));
            orgs.Columns.Add("NAME", typeof(string));
            orgs.Columns.Add("IMPORT", typeof(bool));
            orgs.Rows.Add(5, "First Ltd", true);
            object[] imported = null;
            IMainWindow mainWindow = Globals.MainWindow;
            Globals.MainWindow = (IMainWindow)new QuietMainWindow().GetTransparentProxy();
            var done = new ManualResetEvent(false);

            try
            {
                using (new ServedObjects()
                    .Serve<IPayImport>("CheckImportBZ", a => 1)
                    .Serve<IPayImport>("BuildOrgTable", a => orgs)
                    .Serve<IPayImport>("ImportBZ", a => { imported = a; done.Set(); return null; })
                    .Serve<IPayImport>("getProtocol", a => "")
                    .Serve<IPayImport>("getMin", a => 0).Serve<IPayImport>("getMax", a => 0).Serve<IPayImport>("getVal", a => 0))
                using (var form = new Form())
                {
                    var tab = new Imports(Globals.MainWindow) { Dock = DockStyle.Fill };
                    form.Controls.Add(tab);
                    form.Show();
                    Application.DoEvents();

                    Find<TextBox>(tab, t => true).Text = "/data/zarplata.fdb";
                    Find<Button>(tab, b => b.Text == "Відкрити").PerformClick();
                    Assert.Equal(1, Find<DataGridView>(tab, g => true).Rows.Count);

                    Find<CheckBox>(tab, c => c.Text == "Перезаписувати графіки").Checked = true;
                    Find<Button>(tab, b => b.Text == "Імпорт").PerformClick();
                    Assert.True(done.WaitOne(10000));
                    Assert.Equal("/data/zarplata.fdb", imported[0]);
                    Assert.Equal("First Ltd", ((DataTable)imported[1]).Rows[0]["NAME"]);
                    Assert.Equal(new object[] { true, false }, imported.Skip(2).ToArray());
                }
            }
            finally
            {
                Globals.MainWindow = mainWindow;
            }
        }
    }
}
