using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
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
    /// The staff book (UCPersonSpr) as the persons' books (UCSharePers) open on it: the firm's persons the server keeps,
    /// the current one handed back, and its deletion, once the user agrees, sent to the server as the book's changes.
    /// </summary>
    public class SprPersonsBookTests
    {
        // The main window, answering the user's question as told.
        private sealed class MainWindowAnswering : RealProxy
        {
            private readonly DialogResult _Answer;

            public MainWindowAnswering(DialogResult answer) : base(typeof(IMainWindow)) { _Answer = answer; }

            public override IMessage Invoke(IMessage msg)
            {
                var call = (IMethodCallMessage)msg;
                if (call.MethodName != "SafeMsgBox") return new ReturnMessage(new NotSupportedException(call.MethodName), call);
                return new ReturnMessage(_Answer, null, 0, call.LogicalCallContext, call);
            }
        }

        [Fact]
        public void TheFirmsPersonsAreListedAndTheCurrentOneDeletedOnceAgreed()
        {
            long firm = Globals.CurrentFirm;
            IMainWindow mainWindow = Globals.MainWindow;
            Globals.CurrentFirm = 7;
            var asked = new List<long>();
            var sent = new List<DataTable>();
            try
            {
                using (new ServedObjects()
                    .Serve<IPersonSpr>("GetPersons", a =>
                    {
                        asked.Add((long)a[0]);
                        var persons = new global::ZvitData.PersonDS.PHYSPERSONSDataTable();
                        DataRow row = persons.NewRow();
                        row["NUM"] = "1234567890";
                        row["NAME"] = "Коваленко Олена Петрівна";
                        persons.Rows.Add(row);
                        row = persons.NewRow();
                        row["NUM"] = "2345678901";
                        row["NAME"] = "Бондар Іван Іванович";
                        persons.Rows.Add(row);
                        persons.AcceptChanges();
                        return persons;
                    })
                    .Serve<IPersonSpr>("UpdatePersons", a => { sent.Add((DataTable)a[0]); return null; }))
                using (var view = new UCSharePers())
                {
                    Assert.Equal(new[] { 7L }, asked);
                    Assert.Equal("Коваленко Олена Петрівна", view.GetSprRecord()["NAME"]);

                    var del = typeof(UCSharePers).GetMethod("del_rec_Execute", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
                    Globals.MainWindow = (IMainWindow)new MainWindowAnswering(DialogResult.No).GetTransparentProxy();
                    del.Invoke(view, new object[] { null });
                    Assert.Empty(sent);

                    Globals.MainWindow = (IMainWindow)new MainWindowAnswering(DialogResult.Yes).GetTransparentProxy();
                    del.Invoke(view, new object[] { null });
                    DataRow gone = Assert.Single(Assert.Single(sent).Rows.Cast<DataRow>());
                    Assert.Equal(DataRowState.Deleted, gone.RowState);
                    Assert.Equal("1234567890", gone["NUM", DataRowVersion.Original]);
                    Assert.Equal(new[] { 7L, 7L }, asked);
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
