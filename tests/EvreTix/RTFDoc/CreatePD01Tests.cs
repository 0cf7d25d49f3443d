using System;
using System.Collections.Generic;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Windows.Forms;
using EvreTix.RTFDoc;
using Tests.Station;
using Xunit;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using ZvitInterface.RTFDoc;

namespace Tests.EvreTix.RTFDoc
{
    /// <summary>
    /// A primary document from a template (PDRstUtils.CreatePD01, the dealer's licence invoice): the server is asked to
    /// make the document of the template's code for the current firm; when it makes none (the server's RTFs over the test
    /// database, which holds no template), the user is told and no view opens.
    /// </summary>
    public class CreatePD01Tests
    {
        // The main window, keeping what it was asked to tell the user.
        private sealed class MainWindowTelling : RealProxy
        {
            public readonly List<string> Told = new List<string>();
            public MainWindowTelling() : base(typeof(IMainWindow)) { }

            public override IMessage Invoke(IMessage msg)
            {
                var call = (IMethodCallMessage)msg;
                if (call.MethodName != "SafeMsgBox") return new ReturnMessage(new NotSupportedException(call.MethodName), call);
                Told.Add((string)call.Args[0]);
                return new ReturnMessage(DialogResult.OK, null, 0, call.LogicalCallContext, call);
            }
        }

        [Fact]
        public void TheServerIsAskedForTheTemplatesDocumentOfTheFirm()
        {
            long firm = Globals.CurrentFirm;
            IMainWindow mainWindow = Globals.MainWindow;
            var window = new MainWindowTelling();
            RTFDocCrtParam asked = null;
            try
            {
                Globals.CurrentFirm = 7;
                Globals.MainWindow = (IMainWindow)window.GetTransparentProxy();
                MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.AddSimpleType(typeof(global::ZvitInterface.IStartupConnect), typeof(Tests.ZvitServerData.SingleDbStartupConnect).AssemblyQualifiedName, null, null, true);
                using (var services = new FakeServices())
                {
                    // the server's RTFs over the PostgreSQL test database, which holds no template of the code (the templates
                    // come only from the maker's updates)
                    var server = new global::ZvitPublishedObjects.Server.RTFs();
                    services.Add<IRTFs>((method, args) =>
                    {
                        Assert.Equal("CreateRTFDocument", method);
                        asked = (RTFDocCrtParam)args[0];
                        return server.CreateRTFDocument(asked, (bool)args[1]);
                    });

                    PDRstUtils.CreatePD01(null, "PD010125", false);
                }

                Assert.Equal("PD010125", asked.CharCode);
                Assert.False(asked.IsUserTmpl);
                Assert.Equal(7L, asked.IDOrg);
                Assert.StartsWith("Неможливо завантажити шаблон", Assert.Single(window.Told));
            }
            finally
            {
                Globals.CurrentFirm = firm;
                Globals.MainWindow = mainWindow;
            }
        }
    }
}
