/*
 * Tests the 1DF editor's change command without opening it from the main window. Reflection fills
 * private fields of UCEForm1DFDocEdit with a document whose card row is built in memory and with a
 * TAB1 table of two rows, both grid rows are selected, and ChangeDataDoc is called. A WinForms
 * timer waits for the change dialog to become visible, ticks only the income-code option with code
 * 128 and confirms. The assertions then read the table itself.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using EvreTix.Doc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Xunit;
using ZvitInterface;

namespace Tests.EvreTix
{
    /// <summary>
    /// Змінити of the 1DF report's editor (UCEForm1DFDocEdit.ChangeDataDoc): the change dialog (Form1DFChangeA31A5) sets
    /// the chosen values on the selected rows of the report's table, and leaves the others as they were.
    /// </summary>
    public class Report1DFChangeTests
    {
        /// <summary>
        /// Reads a private instance field by name; if no such field exists, GetField returns null
        /// and the call throws NullReferenceException.
        /// </summary>
        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        /// <summary>Only the income code ticked, the sum not: the selected rows get the code and keep their sums.</summary>
        [Fact]
        public void TheIncomeCodeChangedAloneLeavesTheSumsAsTheyWere()
        {
            var cards = new global::ZvitData.RepDS();
            global::ZvitData.RepDS.CARDRow card = cards.CARDTable.NewCARDRow();
            // CODE 55 matches the FCardCode given to the editor's document below.
            card.CODE = 55; card.CHARCODE = "J0500105"; card.IDORG = 1; card.PERDATE = new DateTime(2026, 3, 1); card.PERTYPE = 2;
            cards.CARDTable.AddCARDRow(card);
            var ds = new DataSet();
            DataTable tab1 = ds.Tables.Add("TAB1");
            tab1.Columns.Add("TAB1_A5", typeof(long));
            tab1.Columns.Add("TAB1_A51", typeof(string));
            tab1.Columns.Add("TAB1_A8", typeof(long));
            tab1.Columns.Add("TAB1_A81", typeof(string));
            tab1.Columns.Add("TAB1_A31", typeof(decimal));
            tab1.Columns.Add("TAB1_OZNAKA", typeof(long));
            // Both rows start with income code 101 and different sums, so any change to TAB1_A31
            // would show in the second assertion.
            tab1.Rows.Add(101L, "101", 0L, "-", 1500.5m, DBNull.Value);
            tab1.Rows.Add(101L, "101", 0L, "-", 300m, DBNull.Value);

            using (var editor = new UCEForm1DFDocEdit())
            using (var timer = new Timer { Interval = 300 })
            {
                typeof(UCEForm1DFDocEdit).GetField("FDocData", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(editor, new ZDocumentImplData { FCardCode = 55, FCardData = card });
                // ds holds tab1, so the dataset field and the grid point at the same rows the
                // assertions read.
                typeof(UCEForm1DFDocEdit).GetField("docDS", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(editor, ds);
                UltraGrid grid = Field<UltraGrid>(editor, "uGridDocTable");
                grid.DataSource = tab1;
                grid.DataBind();
                // Every row is selected, so the change is expected on both.
                foreach (UltraGridRow row in grid.Rows)
                    grid.Selected.Rows.Add(row);

                timer.Tick += delegate
                {
                    Form dialog = Application.OpenForms.OfType<Form1DFChangeA31A5>().FirstOrDefault(f => f.Visible);
                    if (dialog == null) return;
                    // Stopped first, so a later tick cannot act on the dialog again while it
                    // closes.
                    timer.Stop();
                    Field<UltraCheckEditor>(dialog, "uchOD").Checked = true;
                    Field<UltraTextEditor>(dialog, "utxtOD").Text = "128";
                    // Setting DialogResult on a modal form closes it and ends its modal loop with
                    // OK.
                    dialog.DialogResult = DialogResult.OK;
                };
                timer.Start();
                // Blocks in the dialog's modal loop until the timer answers it.
                editor.ChangeDataDoc();
            }

            Assert.Equal(new[] { 128L, 128L }, tab1.Rows.Cast<DataRow>().Select(r => (long)r["TAB1_A5"]).ToArray());
            // The sums are compared as boxed decimals by value: 1500.5 and 300 must survive
            // untouched.
            Assert.Equal(new object[] { 1500.5m, 300m }, tab1.Rows.Cast<DataRow>().Select(r => r["TAB1_A31"]).ToArray());
        }
    }
}
