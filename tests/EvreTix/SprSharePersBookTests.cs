using System;
using System.Collections.Generic;
using System.Data;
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
    /// The persons' books (UCSharePers): it opens on the firm's staff; the group "1" shows the founders the server
    /// keeps for the firm, their current row is handed back, and deleting it sends the deletion of that founder.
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
                if (call.MethodName != "SafeMsgBox") return new ReturnMessage(new NotSupportedException(call.MethodName), call);
                return new ReturnMessage(DialogResult.Yes, null, 0, call.LogicalCallContext, call);
            }
        }

        [Fact]
        public void TheFoundersGroupListsTheFirmsFoundersAndDeletesTheChosenOne()
        {
            long firm = Globals.CurrentFirm;
            IMainWindow mainWindow = Globals.MainWindow;
            Globals.CurrentFirm = 7;
            var asked = new List<string>();
            DataTable sent = null;
            var persons = new global::ZvitData.PersonDS.PHYSPERSONSDataTable();
            try
            {
                using (new ServedObjects()
                    .Serve<IPersonSpr>("GetPersons", a => { asked.Add("persons " + a[0]); return persons; })
                    .Serve<IPersonSpr>("GetShareholders", a =>
                    {
                        asked.Add("founders " + a[0]);
                        var table = new DataTable("HBSHARERS");
                        table.Columns.Add("CODE", typeof(long));
                        table.Columns.Add("NAME", typeof(string));
                        table.Rows.Add(5L, "Шевченко Тарас");
                        table.AcceptChanges();
                        return table;
                    })
                    .Serve<IPersonSpr>("UpdateShareholder", a => { sent = (DataTable)a[0]; return null; }))
                using (var view = new UCSharePers())
                {
                    Assert.Equal(new[] { "persons 7" }, asked);
                    view.InitSpr(new Dictionary<string, object> { { "grp", "1" } });
                    Assert.Equal("founders 7", asked[1]);
                    Assert.Equal("Шевченко Тарас", view.GetSprRecord()["NAME"]);

                    var shareholders = (UCShareholders)typeof(UCSharePers).GetField("_sharehldSpr", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(view);
                    Globals.MainWindow = (IMainWindow)new MainWindowSayingYes().GetTransparentProxy();
                    shareholders.del_rec_Execute(null);
                    Assert.Equal(DataRowState.Deleted, sent.Rows[0].RowState);
                    Assert.Equal(5L, sent.Rows[0]["CODE", DataRowVersion.Original]);
                }
            }
            finally
            {
                Globals.CurrentFirm = firm;
                Globals.MainWindow = mainWindow;
            }
        }
    }
}
