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
    /// firm's tags are read from the server's IRefBook, and its toolbar adds, edits and deletes them there.
    /// </summary>
    public class SprTagsBookTests
    {
        private const long Firm = 7;
        private readonly DataTable _Tags = new DataTable();

        public SprTagsBookTests()
        {
            _Tags.Columns.Add("CODE", typeof(int));
            _Tags.Columns.Add("ID", typeof(string));
            _Tags.Columns.Add("NAME", typeof(string));
            _Tags.Columns.Add("DESCR", typeof(string));
            _Tags.Columns.Add("FIRM", typeof(long));
            _Tags.Rows.Add(1, "A1", "Терміново", "", Firm);
            _Tags.Rows.Add(2, "B2", "Чужий", "", Firm + 1);
        }

        // The server's side of the tags book, kept in _Tags.
        private ServedObjects Serve()
        {
            return new ServedObjects()
                .Serve<IRefBook>("GetHbTag", a =>
                {
                    DataTable copy = _Tags.Clone();
                    foreach (DataRow row in _Tags.Select("FIRM = " + Convert.ToInt64(a[0]))) copy.ImportRow(row);
                    return copy;
                })
                .Serve<IRefBook>("AddHbTag", a => { _Tags.Rows.Add(_Tags.AsEnumerable().Max(r => r.Field<int>("CODE")) + 1, "N", a[1], a[2], Convert.ToInt64(a[0])); return null; })
                .Serve<IRefBook>("UpdateHbTag", a => { DataRow row = _Tags.Select("CODE = " + a[0])[0]; row["NAME"] = a[1]; row["DESCR"] = a[2]; return null; })
                .Serve<IRefBook>("DeleteHbTag", a => { _Tags.Select("CODE = " + a[1] + " AND FIRM = " + Convert.ToInt64(a[0]))[0].Delete(); _Tags.AcceptChanges(); return null; });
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
            typeof(FormHbTag).GetMethod("ultraToolbarsManager1_ToolClick", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(form, new object[] { toolbar, new ToolClickEventArgs(toolbar.Tools[key], null) });
        }

        // Clicks the tool while a timer fills the tag's edit dialog that it opens and presses its button.
        private static void ClickAndEdit(FormHbTag form, string key, string name, string descr, DialogResult press)
        {
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                var edit = Application.OpenForms.OfType<FormHbTagEdit>().FirstOrDefault();
                if (edit == null) return;
                timer.Stop();
                edit.TagName = name;
                edit.TagDescr = descr;
                edit.DialogResult = press;
            };
            timer.Start();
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
                    Assert.Equal(new[] { "Терміново" }, Names(form));

                    ClickAndEdit(form, "add", "Архів", "на зберігання", DialogResult.OK);
                    Assert.Equal(new[] { "Терміново", "Архів" }, Names(form));
                    ClickAndEdit(form, "add", "Не треба", "", DialogResult.Cancel);
                    Assert.Equal(2, Names(form).Length);

                    var grid = Field<UltraGrid>(form, "ugTag");
                    grid.ActiveRow = grid.Rows[1];
                    ClickAndEdit(form, "edit", "Архів 2025", "", DialogResult.OK);
                    Assert.Equal(new[] { "Терміново", "Архів 2025" }, Names(form));
                    Assert.Equal("Архів 2025", _Tags.Select("CODE = 3")[0]["NAME"]);

                    grid.ActiveRow = grid.Rows[0];
                    Assert.Equal(Tuple.Create(1, "Терміново"), form.SelectedRow);
                    Click(form, "del");
                    Assert.Equal("Видалити запис?", answering.Asked);
                    Assert.Equal(new[] { "Архів 2025" }, Names(form));
                    Assert.Equal(2, _Tags.Rows.Count); // the other firm's tag stays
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
                    grid.ActiveRow = grid.Rows[0];
                    Click(form, "del");
                    Assert.Equal(new[] { "Терміново" }, Names(form));
                    Assert.Equal(2, _Tags.Rows.Count);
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
