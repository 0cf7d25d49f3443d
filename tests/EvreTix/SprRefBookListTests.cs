using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using Tests.ZvitCorpGUI;
using Xunit;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using ZvitInterface;
using ZvitInterface.Adm;
using ZvitShared.Helpers;

namespace Tests.EvreTix
{
    /// <summary>
    /// The list of the general reference books (UCRefBookList), as the main window's Довідники menu opens it: the
    /// books come from the server's IRefBook list (RefBook over config/ZVITSPR.XML and the PostgreSQL test database), grouped,
    /// and the first book's records are shown at once.
    /// </summary>
    public class SprRefBookListTests
    {
        private sealed class MainWindow : RealProxy
        {
            public readonly List<UserControl> Tabs = new List<UserControl>();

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
                    case "GetLeftPartWidth": result = 200; break;
                    case "GetButtonToolByName": result = new ButtonTool((string)call.Args[0]); break;
                    case "GetMenuItemByName": result = new ButtonTool((string)call.Args[0]); break;
                    default: return new ReturnMessage(new NotSupportedException(call.MethodName), call);
                }
                return new ReturnMessage(result, null, 0, call.LogicalCallContext, call);
            }
        }

        [Fact]
        public void TheBooksAreListedByGroupAndTheFirstBooksRecordsShown()
        {
            var server = new global::ZvitPublishedObjects.Server.RefBook(); // over config/ZVITSPR.XML and the PostgreSQL test database
            DataTable shown = null;
            IMainWindow mainWindow = Globals.MainWindow;
            Ctx ctx = Globals.Ctx;
            var window = new MainWindow();
            Globals.MainWindow = (IMainWindow)window.GetTransparentProxy();
            Globals.Ctx = new CtxDetached { IdUser = 1, FirmCode = 1 };
            SubSystemAccess.ResetCache();
            try
            {
                using (new ServedObjects()
                    .Serve<IRefBook>("GetZvitSprList", a => server.GetZvitSprList())
                    .Serve<IRefBook>("GetSpr", a => { string err; shown = server.GetSpr((int)a[0], (long)a[1], (bool)a[2], (bool)a[3], out err); a[4] = err; return shown; })
                    .Serve<IRefBook>("GetZvitSprConfigById", a => server.GetZvitSprConfigById((int)a[0]))
                    .Serve<IManageRolesData>("GetSubSystemSettingsByUserId", a => new SubSystemSettingsCollection())
                    .Serve<IManageRolesData>("GetBannedSubSystems", a => new Dictionary<long, List<long>>()))
                {
                    global::EvreTix.UCRefBookList.Run(Globals.MainWindow, new Dictionary<string, object>());
                    var view = (global::EvreTix.UCRefBookList)window.Tabs.Single();
                    // the view's Load, as showing its tab raises it
                    view.GetType().GetMethod("UCRefBookList_Load", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                        .Invoke(view, new object[] { view, EventArgs.Empty });
                    var bar = (Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar)view.GetType().GetField("ubLeft", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(view);
                    // the books of the reports' part (ZVIT), by their groups; those of the payroll's part left out
                    var own = server.GetZvitSprList().Values.Where(b => b["group"] != null && b["apptype"] == "ZVIT").ToList();
                    Assert.Equal(own.Select(b => b["group"]).Distinct().ToArray(), bar.Groups.Cast<Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup>().Select(g => g.Key).ToArray());
                    var books = (Infragistics.Win.UltraWinListView.UltraListView)bar.Groups[own[0]["group"]].Container.Controls[0];
                    Assert.Equal(own[0]["name"], books.Items[0].Text);
                    var records = (BindingSource)view.GetType().GetField("dtbindingSource", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(view);
                    Assert.NotNull(shown);
                    Assert.Same(shown, records.DataSource);
                    // the grid's headers are the book's captions; another book picked shows its own columns alone (the
                    // banks' IKOD goes)
                    var grid = (Infragistics.Win.UltraWinGrid.UltraGrid)view.GetType().GetField("dgvDict", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(view);
                    Assert.Equal("МФО", grid.DisplayLayout.Bands[0].Columns["NUM"].Header.Caption);
                    books.ActiveItem = books.Items.Cast<Infragistics.Win.UltraWinListView.UltraListViewItem>().Single(i => i.Text == "Валюти");
                    Assert.Equal("HBCURRENCY", shown.TableName);
                    Assert.False(grid.DisplayLayout.Bands[0].Columns.Exists("IKOD"));
                    Assert.Equal("Цифровий код", grid.DisplayLayout.Bands[0].Columns["NUM"].Header.Caption);
                    view.Dispose();
                }
            }
            finally
            {
                Globals.MainWindow = mainWindow;
                Globals.Ctx = ctx;
                SubSystemAccess.ResetCache();
            }
        }
    }
}
