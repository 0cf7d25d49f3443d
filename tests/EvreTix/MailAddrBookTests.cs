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
using ZvitData;
using ZvitInterface;
using ZvitInterface.Adm;
using ZvitInterface.ExeCryptor;
using ZvitShared.Helpers;

namespace Tests.EvreTix
{
    /// <summary>
    /// The mail's address book (Mail.UCAddrBook) as its Run opens it on the firm's own addresses: refreshed, it lists
    /// the addresses of that kind the server's IZMail keeps for the firm.
    /// </summary>
    public class MailAddrBookTests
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
                    case "ActivateControl": case "ApplySubSysSubColor": case "SetMenuItemCaption": break;
                    case "GetSubSysColor": result = System.Drawing.Color.White; break;
                    case "IsEDRSign": result = false; break;
                    case "GetButtonToolByName": case "GetMenuItemByName": result = new ButtonTool((string)call.Args[0]); break;
                    default: return new ReturnMessage(new NotSupportedException(call.MethodName), call);
                }
                return new ReturnMessage(result, null, 0, call.LogicalCallContext, call);
            }
        }

        [Fact]
        public void TheFirmsOwnAddressesAreListed()
        {
            IMainWindow mainWindow = Globals.MainWindow;
            long firm = Globals.CurrentFirm;
            Ctx ctx = Globals.Ctx;
            var window = new MainWindow();
            Globals.MainWindow = (IMainWindow)window.GetTransparentProxy();
            Globals.CurrentFirm = 2;
            Globals.Ctx = new CtxDetached { IdUser = 1, FirmCode = 2 };
            SubSystemAccess.ResetCache();
            var asked = new List<MailAddrType>();
            try
            {
                using (new ServedObjects()
                    .Serve<IProtect>("GetEnabledModules", a => new List<int>())
                    .Serve<IManageRolesData>("GetSubSystemSettingsByUserId", a => new SubSystemSettingsCollection())
                    .Serve<IManageRolesData>("GetBannedSubSystems", a => new Dictionary<long, List<long>>())
                    .Serve<IZMail>("GetAddrListByType", a =>
                    {
                        asked.Add((MailAddrType)a[0]);
                        var addresses = new MailAddrBookDS.ADDRBOOKDataTable();
                        MailAddrBookDS.ADDRBOOKRow row = addresses.NewADDRBOOKRow();
                        row.RCVEMAIL = "office@svitanok.ua";
                        addresses.AddADDRBOOKRow(row);
                        return addresses;
                    }))
                {
                    global::EvreTix.Mail.UCAddrBook.Run(Globals.MainWindow);
                    var book = (global::EvreTix.Mail.UCAddrBook)window.Tabs[0];
                    book.RefreshView();

                    Assert.Equal(MailAddrType.AddrLocal, asked[asked.Count - 1]);
                    var grid = (Infragistics.Win.UltraWinGrid.UltraGrid)typeof(global::EvreTix.Mail.UCAddrBook)
                        .GetField("ultraGrid1", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(book);
                    Assert.Equal("office@svitanok.ua", grid.Rows[0].Cells["RCVEMAIL"].Value);
                    book.Dispose();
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
