using System;
using System.Collections.Generic;
using System.Reflection;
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
    /// The register of postings to the state bodies (Posting.UCGovPosting): refreshed, it asks the server's IGovPosting
    /// for the firm's postings of the year its year box shows (this year at first), and lists them.
    /// </summary>
    public class GovPostingTests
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
                    case "ActivateControl": break;
                    case "GetButtonToolByName": result = new ButtonTool((string)call.Args[0]); break;
                    default: return new ReturnMessage(new NotSupportedException(call.MethodName), call);
                }
                return new ReturnMessage(result, null, 0, call.LogicalCallContext, call);
            }
        }

        [Fact]
        public void TheFirmsPostingsOfTheYearAreListed()
        {
            IMainWindow mainWindow = Globals.MainWindow;
            long firm = Globals.CurrentFirm;
            var window = new MainWindow();
            Globals.MainWindow = (IMainWindow)window.GetTransparentProxy();
            Globals.CurrentFirm = 8;
            Ctx ctx = Globals.Ctx;
            Globals.Ctx = new CtxDetached { IdUser = 1, FirmCode = 8 };
            SubSystemAccess.ResetCache();
            object[] asked = null;
            try
            {
                using (new ServedObjects()
                    .Serve<IManageRolesData>("GetSubSystemSettingsByUserId", a => new SubSystemSettingsCollection())
                    .Serve<IManageRolesData>("GetBannedSubSystems", a => new Dictionary<long, List<long>>())
                    .Serve<IOrg>("GetOrgDateBeg", a => new DateTime(2020, 1, 1))
                    .Serve<IGovPosting>("GetPostingRst", a =>
                    {
                        asked = a;
                        var postings = new global::ZvitData.GovPostingDS();
                        postings.GPRST.Rows.Add(postings.GPRST.NewRow());
                        return postings;
                    }))
                {
                    global::EvreTix.Posting.UCGovPosting.Run(Globals.MainWindow);
                    var register = (global::EvreTix.Posting.UCGovPosting)window.Tabs[0];
                    Func<string, object> field = name => typeof(global::EvreTix.Posting.UCGovPosting)
                        .GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(register);
                    register.RefreshView();

                    Assert.Equal(DateTime.Now.Year, asked[0]);
                    Assert.Equal(8L, Convert.ToInt64(asked[1]));
                    Assert.Equal(1, ((BindingSource)field("bsPosting")).Count);
                    register.Dispose();
                }
            }
            finally
            {
                Globals.MainWindow = mainWindow;
                Globals.CurrentFirm = firm;
                Globals.Ctx = ctx;
                SubSystemAccess.ResetCache();
            }
        }
    }
}
