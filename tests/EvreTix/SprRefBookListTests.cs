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
    /// books come from the server's IRefBook list, grouped, and the first book's records are shown at once.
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
            var currencies = new DataTable("HBCURRENCY");
            currencies.Columns.Add("CODE", typeof(long));
            currencies.Columns.Add("NAME", typeof(string));
            currencies.Rows.Add(1L, "Гривня");
            currencies.Rows.Add(2L, "Євро");
            IMainWindow mainWindow = Globals.MainWindow;
            Ctx ctx = Globals.Ctx;
            var window = new MainWindow();
            Globals.MainWindow = (IMainWindow)window.GetTransparentProxy();
            Globals.Ctx = new CtxDetached { IdUser = 1, FirmCode = 1 };
            SubSystemAccess.ResetCache();
            try
            {
                using (new ServedObjects()
                    .Serve<IRefBook>("GetZvitSprList", a => new Dictionary<string, Dictionary<string, string>>
                    {
                        ["12"] = new Dictionary<string, string> { ["group"] = "common", ["groupName"] = "Загальні", ["apptype"] = "ZVIT", ["name"] = "Валюти", ["tablename"] = "HBCURRENCY" },
                        ["13"] = new Dictionary<string, string> { ["group"] = "pay", ["groupName"] = "Зарплата", ["apptype"] = "PAY", ["name"] = "Не звітності", ["tablename"] = "HBPAY" },
                    })
                    .Serve<IRefBook>("GetSpr", a => (int)a[0] == 12 ? currencies : null)
                    .Serve<IRefBook>("GetZvitSprConfigById", a => new ZvitSprDesc())
                    .Serve<IManageRolesData>("GetSubSystemSettingsByUserId", a => new SubSystemSettingsCollection())
                    .Serve<IManageRolesData>("GetBannedSubSystems", a => new Dictionary<long, List<long>>()))
                {
                    global::EvreTix.UCRefBookList.Run(Globals.MainWindow, new Dictionary<string, object>());
                    var view = (global::EvreTix.UCRefBookList)window.Tabs.Single();
                    // the view's Load, as showing its tab raises it
                    view.GetType().GetMethod("UCRefBookList_Load", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                        .Invoke(view, new object[] { view, EventArgs.Empty });
                    var bar = (Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar)view.GetType().GetField("ubLeft", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(view);
                    Assert.Equal(new[] { "common" }, bar.Groups.Cast<Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup>().Select(g => g.Key).ToArray());
                    var books = (Infragistics.Win.UltraWinListView.UltraListView)bar.Groups["common"].Container.Controls[0];
                    Assert.Equal("Валюти", books.Items[0].Text);
                    var records = (BindingSource)view.GetType().GetField("dtbindingSource", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(view);
                    Assert.Same(currencies, records.DataSource);
                    Assert.Equal(2, records.Count);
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
