/*
 * Checks the duplicate test in FormIndaniOther's CheckFrm by setting the form's private fields
 * through reflection: the text boxes get values, bsIndani points at the row under edit, and drs
 * holds the rows it is compared with. Globals.MainWindow is swapped for a proxy that records
 * messages and is restored in finally. The edited row first differs from the existing one only in
 * its year and must pass. Once its year matches, CheckFrm must return false and show exactly one
 * message.
 */
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using ZvitClientInterface;
using ZvitClientInterface.Client;

namespace Tests.EvreTix
{
    /// <summary>
    /// The card of a person's entry in the monthly personification's other persons' table (FormIndaniOther): its OK
    /// (CheckFrm) refuses an entry that the rows already in the table hold for the same person and period.
    /// </summary>
    public class MonthPersIndaniOtherFormTests
    {
        private const BindingFlags Own = BindingFlags.Instance | BindingFlags.NonPublic;

        [Fact]
        public void AnEntryOfTheSameMonthInAnotherYearIsAccepted()
        {
            var table = new DataTable();
            foreach (string column in new[] { "TAB1_NUMIDENT", "TAB1_PAY_MNTH", "TAB1_PAY_YEAR", "TAB1_ZIC", "TAB1_PAY_TP" })
                table.Columns.Add(column);
            // Row 0 is the entry already held. Row 1, the one under edit, shares its
            // TAB1_NUMIDENT, month, TAB1_ZIC and TAB1_PAY_TP, but not its year.
            DataRow existing = table.Rows.Add("2920108931", "3", "2023", "1", "1");
            table.Rows.Add("2920108931", "3", "2024", "1", "1");
            var window = new ReportEditorOpenTests.MainWindow { Messages = new List<string>() };
            IMainWindow mainWindow = Globals.MainWindow;
            Globals.MainWindow = (IMainWindow)window.GetTransparentProxy();
            try
            {
                using (var form = new global::EvreTix.TELDANEX.MothlyPersonification.INDANI.FormIndaniOther())
                {
                    var type = form.GetType();
                    // Each listed box gets the same value, so the year is the only thing that
                    // changes between the two calls.
                    foreach (string box in new[] { "utxtIPN", "utxtSurname", "utxtName", "utxtSecondName", "utxtCatCode", "utxtStavka" })
                        ((Control)type.GetField(box, Own).GetValue(form)).Text = "1";
                    ((BindingSource)type.GetField("bsIndani", Own).GetValue(form)).DataSource = table.DefaultView[1];
                    type.GetField("drs", Own).SetValue(form, new[] { existing });
                    MethodInfo check = type.GetMethod("CheckFrm", Own);

                    // The recorded messages become the assertion's text, so a failure shows what
                    // CheckFrm reported.
                    Assert.True((bool)check.Invoke(form, null), string.Join("\n", window.Messages));
                    // Writing through the DataRow changes the same row the bound DataRowView
                    // points at, which makes it match existing.
                    table.Rows[1]["TAB1_PAY_YEAR"] = "2023";
                    Assert.False((bool)check.Invoke(form, null));
                    Assert.Equal(new[] { "Даний запис вже існує" }, window.Messages);
                }
            }
            finally
            {
                Globals.MainWindow = mainWindow;
            }
        }
    }
}
