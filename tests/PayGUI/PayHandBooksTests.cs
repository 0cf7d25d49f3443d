/*
 * Tests the payroll's reference books: HandBookModif, the add and edit dialog, and HBTotals, the
 * books' view, both reached through private members by reflection. The static constructor
 * registers SingleDbStartupConnect as IStartupConnect on the environment's provider before the
 * first test. Two tests read book 416 from a real RefBook; the others build their DataTables by
 * hand or answer IRefBook with a stub. The tests cover four behaviours: typed text reaching the
 * name box, an empty date surviving a save, column rules of the wrong type being refused, and a
 * double click opening the edit dialog.
 */
using System;
using System.Collections;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MELVILIA.Config;
using PayGUI.PayTools.HandBook;
using Xunit;
using ZvitInterface;
using ZvitPublishedObjects.Server;
using Tests.ZvitServerData;

namespace Tests.PayGUI
{
    /// <summary>The payroll's books (Налаштування → Довідники) over the server's IRefBook on the PostgreSQL test database.</summary>
    public class PayHandBooksTests
    {
        static PayHandBooksTests()
        {
            // The static constructor runs once, before the class's first test, so every test finds
            // the registration in place.
            MELVILIAEnvironment.CurrEnvironment.Provider.AddSimpleType(typeof(IStartupConnect), typeof(SingleDbStartupConnect).AssemblyQualifiedName, null, null, true);
        }

        /// <summary>As HBTotals adds a department (book 416, HBDEPART, whose name PostgreSQL holds with no length): the add
        /// dialog's Назва takes what the user types.</summary>
        [Fact]
        public void TheDepartmentAddDialogsNameTakesTypedText()
        {
            System.Transactions.Transaction.Current = null;
            string message;
            // The ArrayList's third item and the next argument carry the same high test code.
            DataTable book = new RefBook().GetSpr(416, new ArrayList { null, null, 900046101L }, 900046101L, true, false, out message);
            DataRow row = book.NewRow();
            // A blank new row is added and handed to the dialog, as for a new department.
            book.Rows.Add(row);
            using (var dialog = new HandBookModif(true))
            {
                typeof(HandBookModif).GetMethod("LoadForm", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(dialog, new object[] { row });
                // Showing the dialog creates the text box's window handle, which Focus and the
                // message below need.
                dialog.Show();
                TextBox name = dialog.Controls.OfType<TextBox>().Single(t => t.Name.Equals("txtNAME", StringComparison.OrdinalIgnoreCase));
                name.Focus();
                // WM_CHAR with 'x' goes straight into TextBox.WndProc, as a key press delivers it.
                // The text must therefore come from the control's own character handling.
                typeof(TextBox).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(name, new object[] { Message.Create(name.Handle, 0x0102 /* WM_CHAR */, (IntPtr)'x', IntPtr.Zero) });
                Assert.Equal("x", name.Text);
                dialog.Close();
            }
        }

        /// <summary>Editing a record whose date is empty: saving the dialog untouched keeps the date empty.</summary>
        [Fact]
        public void AnEmptyDateStaysEmptyWhenTheEditDialogIsSaved()
        {
            var table = new DataTable("HBDATES");
            table.Columns.Add("NAME", typeof(string));
            table.Columns.Add("DT_END", typeof(DateTime));
            // DT_END holds DBNull. Saving the dialog without changes must write DBNull back rather
            // than some date.
            DataRow row = table.Rows.Add("Відпустка", DBNull.Value);
            using (var dialog = new HandBookModif(false))
            {
                typeof(HandBookModif).GetMethod("LoadForm", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(dialog, new object[] { row });
                typeof(HandBookModif).GetMethod("btnSave_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(dialog, new object[] { null, EventArgs.Empty });
                Assert.Equal(DBNull.Value, row["DT_END"]);
            }
        }

        /// <summary>A book whose column rules come as another type than the rules' dictionary: the books' view refuses them.</summary>
        [Fact]
        public void ColumnRulesOfAnotherTypeAreRefused()
        {
            var stream = new System.IO.MemoryStream();
            // A Uri is serialized with BinaryFormatter, its bytes are turned into text with code
            // page 1251, and that text is stored as the column's params extended property.
            new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter().Serialize(stream, new Uri("http://example.org/"));
            var table = new DataTable("HBDEPART");
            table.Columns.Add("NAME", typeof(string)).ExtendedProperties["params"] = System.Text.Encoding.GetEncoding(1251).GetString(stream.ToArray());
            // The stub answers GetSpr with that table and sets the out message argument, at index
            // 5, to an empty string.
            using (new Tests.ZvitCorpGUI.ServedObjects().Serve<IRefBook>("GetSpr", a => { a[5] = string.Empty; return table; }))
            using (var books = new HBTotals())
            {
                // Activating item 416 opens the book. Reflection wraps the error in
                // TargetInvocationException, whose inner exception must be a
                // SerializationException.
                var thrown = Assert.Throws<TargetInvocationException>(() => typeof(HBTotals).GetMethod("ulv_ItemActivated", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(books, new object[] { null, new Infragistics.Win.UltraWinListView.ItemActivatedEventArgs(new Infragistics.Win.UltraWinListView.UltraListViewItem("416", null, null)) }));
                Assert.IsType<System.Runtime.Serialization.SerializationException>(thrown.InnerException);
            }
        }

        /// <summary>Налаштування → Довідники: a double click on a listed department opens its edit dialog (UpdateRow), as
        /// Дії → Змінити запис does.</summary>
        [Fact]
        public void ADoubleClickedRowOpensItsEditDialog()
        {
            System.Transactions.Transaction.Current = null;
            string message;
            DataTable book = new RefBook().GetSpr(416, new ArrayList { null, null, 900046102L }, 900046102L, true, false, out message);
            book.Rows.Add(book.NewRow());
            var mainWindow = global::ZvitClientInterface.Client.Globals.MainWindow;
            // The main window is replaced by a proxy from another test class and restored in
            // finally.
            global::ZvitClientInterface.Client.Globals.MainWindow = (global::ZvitClientInterface.IMainWindow)new Tests.ZvitPlusGUI.GalsaRixByPer5Tests.MainWindow().GetTransparentProxy();
            // A Windows Forms Timer fires every 100 ms on the UI thread and closes any open
            // HandBookModif. This lets the double click's call return even if it waits on the
            // dialog.
            var close = new Timer { Interval = 100 };
            try
            {
                using (var books = new HBTotals())
                using (var window = new Form())
                {
                    var source = (BindingSource)typeof(HBTotals).GetField("dtbindingSource", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(books);
                    var grid = (Infragistics.Win.UltraWinGrid.UltraGrid)typeof(HBTotals).GetField("grdHB", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(books);
                    source.DataSource = book;
                    grid.DataSource = source;
                    window.Controls.Add(grid); // the view's grid alone (its Load lists the books of its own list)
                    window.Show();
                    bool opened = false;
                    close.Tick += (s, e) =>
                    {
                        foreach (Form dialog in Application.OpenForms.OfType<HandBookModif>().ToList())
                        {
                            opened = true;
                            dialog.Close();
                        }
                    };
                    close.Start();
                    // OnCellDoubleClick is raised on the grid's inner DataGridView at cell (0, 0),
                    // the added row's first cell. opened is true only if the timer found a dialog
                    // to close.
                    typeof(DataGridView).GetMethod("OnCellDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic)
                        .Invoke(grid.Controls.OfType<DataGridView>().Single(), new object[] { new DataGridViewCellEventArgs(0, 0) });
                    Assert.True(opened);
                }
            }
            finally
            {
                close.Dispose();
                global::ZvitClientInterface.Client.Globals.MainWindow = mainWindow;
            }
        }
    }
}
