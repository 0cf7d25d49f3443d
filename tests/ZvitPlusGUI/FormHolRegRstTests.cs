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
    /// <summary>The register of holidays, kept by the server's calendar.</summary>
    public class FormHolRegRstTests
    {
        private static T Field<T>(FormHolRegRst form, string name)
        {
            return (T)typeof(FormHolRegRst).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }

        [Fact]
        public void ADeletedHolidayIsSentAloneToTheCalendarOnceConfirmed()
        {
            var holidays = new CldrDS();
            holidays.CALHOLIDAY.Rows.Add("Новий рік", "01.01", "", 1m, 1m, 1m);
            holidays.CALHOLIDAY.Rows.Add("Різдво", "25.12", "", 1m, 0m, 2m);
            holidays.AcceptChanges();
            DataTable sent = null;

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
                .Serve<ICldr>("GetCalHoliday", args => holidays.CALHOLIDAY)
                .Serve<ICldr>("UpdateCalHoliday", args => { sent = (DataTable)args[0]; return null; }))
            using (var form = new FormHolRegRst())
            {
                form.Show();
                Field<BindingSource>(form, "BSHoliday").Position = 1;
                timer.Start();
                try { Field<UltraToolbarsManager>(form, "ultraToolbarsManager1").Tools["tsbtnDelete"].PerformClick(); }
                finally { timer.Dispose(); }
            }

            Assert.Equal(new[] { 2m }, sent.Rows.Cast<DataRow>().Select(r => (decimal)r["CODE", DataRowVersion.Original]));
            Assert.Equal(new[] { "Новий рік" }, holidays.CALHOLIDAY.Select(r => r.NAME));
        }
    }
}
