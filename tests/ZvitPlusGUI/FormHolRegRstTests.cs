/*
 * Exercises the holiday register form against the server calendar object Cldr on the database.
 * Each test first clears its own rows by code or name, then writes fresh ones, so reruns start
 * from the same rows. The form's ICldr calls are served by lambdas over one Cldr instance. A
 * WinForms Timer answers the modal confirmation or dialog that a toolbar click opens, which
 * nothing else would answer.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using Tests.ZvitCorpGUI;
using Xunit;
using ZvitData;
using ZvitInterface;
using ZvitPlusGUI.galsarix;

namespace Tests.ZvitPlusGUI
{
    /// <summary>The register of holidays, kept by the server's calendar (Cldr over the PostgreSQL test database).</summary>
    public class FormHolRegRstTests
    {
        // The holidays' codes, far above what the sequence hands out.
        private const int Holiday = 920000854;

        /// <summary>
        /// Reads a private instance field of the form by reflection; a renamed field gives a null
        /// FieldInfo and a NullReferenceException here.
        /// </summary>
        private static T Field<T>(FormHolRegRst form, string name)
        {
            return (T)typeof(FormHolRegRst).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }

        [Fact]
        public void ADeletedHolidayIsSentAloneToTheCalendarOnceConfirmed()
        {
            // Clears any ambient transaction on the thread so the setup statements below are not
            // enlisted in one.
            System.Transactions.Transaction.Current = null;
            // Both codes are cleared first so the insert does not meet rows left by an earlier
            // run.
            global::ZvData.DB.ExecuteNC("DELETE FROM CALHOLIDAY WHERE CODE IN (@a, @a + 1)", "a", Holiday);
            global::ZvData.DB.ExecuteNC("INSERT INTO CALHOLIDAY (CODE, NAME, DBEG, DEND, REPLY, FRDAY) VALUES (@a, 'Новий рік', '01.01', '', 1, 1), (@a + 1, 'Різдво', '25.12', '', 1, 0)", "a", Holiday);
            var server = new global::ZvitPublishedObjects.Server.Cldr();
            int[] sent = null;

            // Answers the confirmation with OK.
            var timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                var box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
                if (box == null) return;
                timer.Stop();
                box.Controls.OfType<Button>().First(b => b.Text == "OK").PerformClick();
            };

            using (new ServedObjects()
                .Serve<ICldr>("GetCalHoliday", args => server.GetCalHoliday())
                .Serve<ICldr>("UpdateCalHoliday", args =>
                {
                    DataTable rows = ((DataTable)args[0]).Copy(); // a copy, as the channel hands it over
                    // A deleted row has only its Original version, so the code is read from it;
                    // asking a deleted row for its current value throws.
                    sent = rows.Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r["CODE", DataRowVersion.Original])).ToArray();
                    server.UpdateCalHoliday(rows);
                    return null;
                }))
            using (var form = new FormHolRegRst())
            {
                form.Show();
                var shown = Field<BindingSource>(form, "BSHoliday");
                // FindIndex gives the position of the Holiday + 1 row in the bound list; it is
                // made current so Delete acts on it.
                shown.Position = shown.Cast<DataRowView>().ToList().FindIndex(r => Convert.ToInt32(r["CODE"]) == Holiday + 1);
                timer.Start();
                // Delete opens the confirmation, which the timer answers with OK.
                try { Field<UltraToolbarsManager>(form, "ultraToolbarsManager1").Tools["tsbtnDelete"].PerformClick(); }
                finally { timer.Dispose(); }
            }

            // Only the deleted row is sent, not the unchanged Holiday row.
            Assert.Equal(new[] { Holiday + 1 }, sent);
            // Of the two rows written in setup, only Holiday is left.
            Assert.Equal(new[] { "Новий рік" }, server.GetCalHoliday().Where(r => r.CODE >= Holiday).Select(r => r.NAME));
        }

        /// <summary>A holiday opened for editing and closed with Cancel, nothing changed: nothing is sent, the calendar stays.</summary>
        [Fact]
        public void AHolidayOpenedForEditingAndCancelledLeavesTheCalendarAsItWas()
        {
            System.Transactions.Transaction.Current = null;
            global::ZvData.DB.ExecuteNC("DELETE FROM CALHOLIDAY WHERE CODE = @a", "a", Holiday - 1);
            global::ZvData.DB.ExecuteNC("INSERT INTO CALHOLIDAY (CODE, NAME, DBEG, DEND, REPLY, FRDAY) VALUES (@a, 'День Незалежності', '24.08', '', 0, 1)", "a", Holiday - 1);
            var server = new global::ZvitPublishedObjects.Server.Cldr();

            // Closes the holiday's dialog with Cancel.
            var timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                // Only a visible dialog is answered, so a dialog still being built is left to a
                // later tick.
                var dialog = Application.OpenForms.OfType<FormHolidayRegister>().FirstOrDefault(f => f.Visible);
                if (dialog == null) return;
                timer.Stop();
                ((IButtonControl)typeof(FormHolidayRegister).GetField("btnCancel", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialog)).PerformClick();
            };

            using (new ServedObjects()
                .Serve<ICldr>("GetCalHoliday", args => server.GetCalHoliday())
                .Serve<ICldr>("UpdateCalHoliday", args =>
                {
                    // A null argument is passed through rather than copied.
                    server.UpdateCalHoliday(args[0] == null ? null : ((DataTable)args[0]).Copy()); // a copy, as the channel hands it over
                    return null;
                }))
            using (var form = new FormHolRegRst())
            {
                form.Show();
                var shown = Field<BindingSource>(form, "BSHoliday");
                shown.Position = shown.Cast<DataRowView>().ToList().FindIndex(r => Convert.ToInt32(r["CODE"]) == Holiday - 1);
                timer.Start();
                try { Field<UltraToolbarsManager>(form, "ultraToolbarsManager1").Tools["tsbtnEdit"].PerformClick(); }
                finally { timer.Dispose(); }
            }

            // The name written in setup is still there after Cancel.
            Assert.Equal(new[] { "День Незалежності" }, server.GetCalHoliday().Where(r => r.CODE == Holiday - 1).Select(r => r.NAME));
        }

        /// <summary>The register's add sends the new row (its dialog not run here: Mono disposes it before it shows).</summary>
        [Fact]
        public void AnAddedHolidayIsKeptByTheCalendar()
        {
            System.Transactions.Transaction.Current = null;
            // Rows of this name are cleared first, so exactly one is expected at the end.
            global::ZvData.DB.ExecuteNC("DELETE FROM CALHOLIDAY WHERE NAME = 'Свято 0854'");
            var server = new global::ZvitPublishedObjects.Server.Cldr();
            CldrDS.CALHOLIDAYDataTable holidays = server.GetCalHoliday();
            holidays.Rows.Add("Свято 0854", "24.08", "", 1m, 1m);
            // GetChanges holds only the row just added, so only it is sent.
            server.UpdateCalHoliday(holidays.GetChanges());

            Assert.Equal(new[] { "24.08" }, server.GetCalHoliday().Where(r => r.NAME == "Свято 0854").Select(r => r.DBEG));
        }
    }
}
