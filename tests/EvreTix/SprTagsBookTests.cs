/*
 * Drives the tags form without a user. A real RefBook serves the four tag calls, a RealProxy
 * answers the main window's questions, and the form's private toolbar handler is invoked directly
 * to press add, edit and delete. A Windows Forms timer fills and closes the edit dialog those
 * tools open. Each test starts with one tag seeded for the test firm and one for the next firm
 * code, so a tag of the wrong firm showing up or being deleted is caught. Each test's finally
 * restores the current firm and main window.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Windows.Forms;
using EvreTix.HelperForm;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Tests.ZvitCorpGUI;
using Xunit;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using ZvitInterface;

namespace Tests.EvreTix
{
    /// <summary>
    /// The reference book of document tags (FormHbTag), as the document cards and the sign settings open it: the
    /// firm's tags are read from the server's IRefBook (RefBook over the PostgreSQL test database), and its toolbar adds,
    /// edits and deletes them there.
    /// </summary>
    public class SprTagsBookTests
    {
        // The firm's and its tag's codes, far above what the sequences hand out.
        private const long Firm = 920000872;
        /// <summary>
        /// An int, unlike Firm, because the served UpdateHbTag and DeleteHbTag cast the tag code to
        /// int and SelectedRow is compared as a Tuple of int and string.
        /// </summary>
        private const int Tag = 920000872;
        /// <summary>
        /// One server object both answers the served calls and is queried directly by the asserts.
        /// </summary>
        private readonly global::ZvitPublishedObjects.Server.RefBook _Server = new global::ZvitPublishedObjects.Server.RefBook();

        /// <summary>
        /// xUnit builds a new instance for each test, so this reseed runs before each one: earlier
        /// rows of both firms are deleted, then tag Tag ('Терміново') goes to Firm and Tag + 1 to
        /// Firm + 1.
        /// </summary>
        public SprTagsBookTests()
        {
            System.Transactions.Transaction.Current = null;
            global::ZvData.DB.ExecuteNC("DELETE FROM HBTAG WHERE IDORG IN (@firm, @firm + 1)", "firm", Firm);
            global::ZvData.DB.ExecuteNC("INSERT INTO HBTAG (CODE, TAGVALUE, DESCRIPTION, IDORG) VALUES (@tag, 'Терміново', '', @firm), (@tag + 1, 'Чужий', '', @firm + 1)", "tag", Tag, "firm", Firm);
        }

        // The server's side of the tags book: its RefBook over the PostgreSQL test database.
        private ServedObjects Serve()
        {
            // Void server methods are served with a null return; the casts must match the types
            // the client passes, or the lambda throws InvalidCastException.
            return new ServedObjects()
                .Serve<IRefBook>("GetHbTag", a => _Server.GetHbTag((long)a[0]))
                .Serve<IRefBook>("AddHbTag", a => { _Server.AddHbTag(a[0], (string)a[1], (string)a[2]); return null; })
                .Serve<IRefBook>("UpdateHbTag", a => { _Server.UpdateHbTag((int)a[0], (string)a[1], (string)a[2]); return null; })
                .Serve<IRefBook>("DeleteHbTag", a => { _Server.DeleteHbTag(a[0], (int)a[1]); return null; });
        }

        // The main window, answering its questions to the user with the given answer.
        private sealed class MainWindowAnswering : RealProxy
        {
            private readonly DialogResult _Answer;
            public string Asked;
            public MainWindowAnswering(DialogResult answer) : base(typeof(IMainWindow)) { _Answer = answer; }

            public override IMessage Invoke(IMessage msg)
            {
                var call = (IMethodCallMessage)msg;
                if (call.MethodName != "SafeMsgBox") return new ReturnMessage(new NotSupportedException(call.MethodName), call);
                // Keeps the question's text, the call's first argument, so a test can check what
                // the user was asked.
                Asked = (string)call.Args[0];
                return new ReturnMessage(_Answer, null, 0, call.LogicalCallContext, call);
            }
        }

        private static T Field<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }

        private static void Click(FormHbTag form, string key)
        {
            var toolbar = Field<UltraToolbarsManager>(form, "tbTag");
            // Calls the form's private ToolClick handler with the toolbar tool of the given key,
            // as a click would, without mouse input.
            typeof(FormHbTag).GetMethod("ultraToolbarsManager1_ToolClick", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(form, new object[] { toolbar, new ToolClickEventArgs(toolbar.Tools[key], null) });
        }

        // Clicks the tool while a timer fills the tag's edit dialog that it opens and presses its button.
        private static void ClickAndEdit(FormHbTag form, string key, string name, string descr, DialogResult press)
        {
            // A Windows Forms timer ticks on this UI thread only while messages are pumped, so its
            // ticks come while the dialog the click opens is running; each tick before that dialog
            // appears does nothing.
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                var edit = Application.OpenForms.OfType<FormHbTagEdit>().FirstOrDefault();
                if (edit == null) return;
                // Stopped first so the dialog is filled only once; setting DialogResult then ends
                // the dialog with the given answer.
                timer.Stop();
                edit.TagName = name;
                edit.TagDescr = descr;
                edit.DialogResult = press;
            };
            timer.Start();
            // The timer is disposed even if the click throws, so no tick outlives the call.
            try { Click(form, key); }
            finally { timer.Dispose(); }
        }

        private static string[] Names(FormHbTag form)
        {
            return Field<UltraGrid>(form, "ugTag").Rows.Select(r => Convert.ToString(r.Cells["NAME"].Value)).ToArray();
        }

        [Fact]
        public void TheFirmsTagsAreAddedEditedAndDeleted()
        {
            long firm = Globals.CurrentFirm;
            IMainWindow mainWindow = Globals.MainWindow;
            var answering = new MainWindowAnswering(DialogResult.Yes);
            Globals.CurrentFirm = Firm;
            Globals.MainWindow = (IMainWindow)answering.GetTransparentProxy();
            try
            {
                using (Serve())
                using (var form = new FormHbTag(null, false))
                {
                    form.Show();
                    // Only Firm's tag is listed; the one seeded for Firm + 1 is not.
                    Assert.Equal(new[] { "Терміново" }, Names(form));

                    ClickAndEdit(form, "add", "Архів", "на зберігання", DialogResult.OK);
                    Assert.Equal(new[] { "Архів", "Терміново" }, Names(form)); // by name, as the server lists them
                    // Cancel must add nothing, leaving the two rows.
                    ClickAndEdit(form, "add", "Не треба", "", DialogResult.Cancel);
                    Assert.Equal(2, Names(form).Length);

                    var grid = Field<UltraGrid>(form, "ugTag");
                    grid.ActiveRow = grid.Rows.Single(r => (string)r.Cells["NAME"].Value == "Архів");
                    ClickAndEdit(form, "edit", "Архів 2025", "", DialogResult.OK);
                    Assert.Equal(new[] { "Архів 2025", "Терміново" }, Names(form));
                    Assert.Contains("Архів 2025", _Server.GetHbTag(Firm).AsEnumerable().Select(r => r["NAME"]));

                    grid.ActiveRow = grid.Rows.Single(r => (string)r.Cells["NAME"].Value == "Терміново");
                    // SelectedRow gives the active row's code and name.
                    Assert.Equal(Tuple.Create(Tag, "Терміново"), form.SelectedRow);
                    Click(form, "del");
                    // The delete asks this through SafeMsgBox, and the Yes answer removes the row
                    // from both grid and server.
                    Assert.Equal("Видалити запис?", answering.Asked);
                    Assert.Equal(new[] { "Архів 2025" }, Names(form));
                    Assert.Single(_Server.GetHbTag(Firm + 1).Rows); // the other firm's tag stays
                }
            }
            finally
            {
                Globals.CurrentFirm = firm;
                Globals.MainWindow = mainWindow;
            }
        }

        [Fact]
        public void ANoToTheQuestionKeepsTheTag()
        {
            IMainWindow mainWindow = Globals.MainWindow;
            long firm = Globals.CurrentFirm;
            Globals.CurrentFirm = Firm;
            Globals.MainWindow = (IMainWindow)new MainWindowAnswering(DialogResult.No).GetTransparentProxy();
            try
            {
                using (Serve())
                using (var form = new FormHbTag(null, false))
                {
                    form.Show();
                    var grid = Field<UltraGrid>(form, "ugTag");
                    // The only row is Firm's seeded tag; with the answer No the delete must leave
                    // it in both the grid and the server.
                    grid.ActiveRow = grid.Rows[0];
                    Click(form, "del");
                    Assert.Equal(new[] { "Терміново" }, Names(form));
                    Assert.Single(_Server.GetHbTag(Firm).Rows);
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
