using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Windows.Forms;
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
    /// The register of files for signing (Signing.UCSignFile) from the main window's menu: refreshed, it shows the
    /// firm's folders from the server's ISignFile in a tree, each with the count of its documents, counted up to the
    /// root.
    /// </summary>
    public class SignFileFoldersTests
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
                    case "GetSubSysColor": result = System.Drawing.Color.White; break;
                    case "GetLeftPartWidth": result = 200; break;
                    case "GetButtonToolByName": case "GetMenuItemByName": result = new ButtonTool((string)call.Args[0]); break;
                    default: return new ReturnMessage(new NotSupportedException(call.MethodName), call);
                }
                return new ReturnMessage(result, null, 0, call.LogicalCallContext, call);
            }
        }

        [Fact]
        public void TheFirmsFoldersAreShownWithTheirDocumentCounts()
        {
            IMainWindow mainWindow = Globals.MainWindow;
            long firm = Globals.CurrentFirm;
            var window = new MainWindow();
            Globals.MainWindow = (IMainWindow)window.GetTransparentProxy();
            Globals.CurrentFirm = 3;
            try
            {
                using (new ServedObjects()
                    .Serve<ISignFile>("GetSignFileFolders", a =>
                    {
                        var folders = new SignFileDS();
                        folders.SIGNFILE_FOLDER.Rows.Add(folders.SIGNFILE_FOLDER.NewRow().ItemArray);
                        SignFileDS.SIGNFILE_FOLDERRow row = folders.SIGNFILE_FOLDER[0];
                        row.CODE = 12;
                        row.FOLDERNAME = "Договори";
                        row.SetIDPARENTNull();
                        return folders;
                    })
                    .Serve<ISignFile>("GetSignFileFolderCount", a => (long)a[0] == 12 ? 2 : 0)
                    .Serve<ISignFile>("GetSIGNFILE_LOAD", a => new SignFileDS()))
                {
                    global::EvreTix.Signing.UCSignFile.Run(Globals.MainWindow);
                    var register = (global::EvreTix.Signing.UCSignFile)window.Tabs[0];
                    register.RefreshView();

                    var tree = (UltraTree)typeof(global::EvreTix.Signing.UCSignFile)
                        .GetField("UTree", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(register);
                    Assert.EndsWith("(2)", tree.Nodes[0].Text);
                    Assert.Equal("Договори  (2)", tree.GetNodeByKey("12").Text);
                    register.Dispose();
                }
            }
            finally
            {
                Globals.MainWindow = mainWindow;
                Globals.CurrentFirm = firm;
            }
        }
    }
}
