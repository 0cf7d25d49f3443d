/*
 * Checks the founders' view against a real PersonSpr. A founder row is put in HBSHARERS for a test
 * firm, and every IPersonSpr call the client makes is forwarded to the server object by
 * reflection. The view opened on group "1" must show that founder. Its inner founders control's
 * delete, answered "yes" through a proxy main window, must then leave the firm no founders. The
 * current firm, the main window and the firm's rows are restored in the finally block.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Windows.Forms;
using EvreTix.Spr.HBShareholders;
using Tests.ZvitCorpGUI;
using Xunit;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using ZvitInterface;

namespace Tests.EvreTix
{
    /// <summary>
    /// The persons' books (UCSharePers) over the server's IPersonSpr on the PostgreSQL test database: the group "1" shows the
    /// founders the firm has, their current row is handed back, and deleting it deletes that founder.
    /// </summary>
    public class SprSharePersBookTests
    {
        // The main window, answering "yes" to its question to the user.
        private sealed class MainWindowSayingYes : RealProxy
        {
            public MainWindowSayingYes() : base(typeof(IMainWindow)) { }

            public override IMessage Invoke(IMessage msg)
            {
                var call = (IMethodCallMessage)msg;
                // Any call other than SafeMsgBox fails with NotSupportedException, so an
                // unexpected use of the main window shows up as an error rather than a silent
                // default.
                if (call.MethodName != "SafeMsgBox") return new ReturnMessage(new NotSupportedException(call.MethodName), call);
                return new ReturnMessage(DialogResult.Yes, null, 0, call.LogicalCallContext, call);
            }
        }

        // Codes of this test's rows, far above what the sequences hand out.
        private const long Firm = 947000002, Founder = 947000002;

        [Fact]
        public void TheFoundersGroupListsTheFirmsFoundersAndDeletesTheChosenOne()
        {
            // Clears rows left by an earlier run so the founder inserted next is the firm's only
            // one.
            ZvData.DB.ExecuteNC("DELETE FROM HBSHARERS WHERE IDORG = @org", "org", Firm);
            ZvData.DB.ExecuteNC("INSERT INTO HBSHARERS (CODE, IDORG, NUM, NAME) VALUES (@code, @org, '1234567890', 'Шевченко Тарас')", "code", Founder, "org", Firm);
            long firm = Globals.CurrentFirm;
            IMainWindow mainWindow = Globals.MainWindow;
            Globals.CurrentFirm = Firm;
            var server = new global::ZvitPublishedObjects.Server.PersonSpr();
            var served = new ServedObjects();
            // Each IPersonSpr method name is served by a lambda that picks the server's method of
            // that name with as many parameters as the call passed, so overloads are told apart
            // only by their count.
            foreach (MethodInfo method in typeof(IPersonSpr).GetMethods())
                served.Serve<IPersonSpr>(method.Name, a => typeof(IPersonSpr).GetMethods()
                    .First(m => m.Name == method.Name && m.GetParameters().Length == a.Length).Invoke(server, a));
            try
            {
                using (var view = new UCSharePers())
                {
                    view.InitSpr(new Dictionary<string, object> { { "grp", "1" } });
                    Assert.Equal("Шевченко Тарас", view.GetSprRecord()["NAME"]);

                    var shareholders = (UCShareholders)typeof(UCSharePers).GetField("_sharehldSpr", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(view);
                    // Swapped in just before the delete, so a SafeMsgBox asked during it is
                    // answered Yes.
                    Globals.MainWindow = (IMainWindow)new MainWindowSayingYes().GetTransparentProxy();
                    shareholders.del_rec_Execute(null);
                    Assert.Equal(0, server.GetShareholders(Firm).Rows.Count);
                }
            }
            finally
            {
                served.Dispose();
                Globals.CurrentFirm = firm;
                Globals.MainWindow = mainWindow;
                ZvData.DB.ExecuteNC("DELETE FROM HBSHARERS WHERE IDORG = @org", "org", Firm);
            }
        }
    }
}
