/*
 * Runs the event journal settings dialog twice from a real main window against the server's
 * objects, with a WinForms timer acting as the user. The first time, every event is moved to the
 * switched-off list, 30 days are set and OK is pressed. The second time, the lists are only read
 * and the dialog is closed. After the dialogs, the days are read back from the journal, and an
 * Update event must add no row to LOGSEVENT. The finally block switches every event back on and
 * clears LOGDAYS before the recorded message boxes and list sizes are checked.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ezvit;
using EvreTix.Adm;
using Xunit;
using ZvitClientInterface.Client;
using ZvitInterface;

namespace Tests.EvreTix
{
    /// <summary>
    /// Адміністрування → Налаштування журналу подій (mnuAdmLogs) past the licence check, through the server's objects on
    /// the PostgreSQL database: the events switched off (>>) and the days set are saved by OK (the server threw
    /// NotImplementedException and the station ended), the dialog reopens with them, and the journal writes no event
    /// switched off.
    /// </summary>
    public class LogsMenuTests
    {
        [Fact]
        public void TheEventsSwitchedOffAndTheDaysAreSavedAndNoneOfThemWritten()
        {
            // Each tick that finds the dialog adds two numbers: the row counts of the on list and
            // then the off list.
            var counts = new List<int>();
            // Texts of any message boxes that appeared. Any box at all fails the test after
            // cleanup.
            var boxes = new List<string>();
            // A server object used directly to read the saved days and to write an event around
            // the dialog's work.
            var journal = new global::ZvitPublishedObjects.Server.JournalEvents();
            global::ZvitShared.Helpers.Ctx ctx = Globals.Ctx;
            try
            {
                using (OrgWizardTests.ServerObjects())
                using (var main = new FormMain())
                using (var timer = new Timer { Interval = 300 })
                {
                    // The dialog runs under a detached context with user and firm 0; the previous
                    // context is put back in finally.
                    Globals.Ctx = new global::ZvitShared.Helpers.CtxDetached { IdUser = 0, FirmCode = 0 };
                    // FormLogs.Run is modal and blocks, so every step inside it is done from this
                    // tick, which runs in the dialog's message loop.
                    timer.Tick += delegate
                    {
                        // Message boxes are found by their type name; their text is taken by
                        // joining every private string field. Each box is then closed so the run
                        // can go on.
                        foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                        {
                            boxes.Add(string.Join(" ", box.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic).Where(f => f.FieldType == typeof(string)).Select(f => f.GetValue(box))));
                            box.Close();
                        }
                        var logs = Application.OpenForms.OfType<FormLogs>().FirstOrDefault();
                        if (logs == null)
                            return;
                        // The two list controls are private fields, read by reflection.
                        foreach (string list in new[] { "_ucLogOn", "_ucLogOff" })
                            counts.Add(((UCAdmLogs)typeof(FormLogs).GetField(list, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(logs)).RowCount());
                        // A third and fourth count mean this is the reopened dialog, which is only
                        // closed with nothing changed.
                        if (counts.Count > 2)
                        {
                            logs.Close();
                            return;
                        }
                        // On the first opening, every event is moved to the off list, the days are
                        // set to 30, and OK saves and closes.
                        Call(logs, "ubtnDeleteAll_Click");
                        ((Infragistics.Win.UltraWinEditors.UltraNumericEditor)typeof(FormLogs).GetField("edLogDays", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(logs)).Value = 30;
                        Call(logs, "ubtnOk_Click");
                    };
                    timer.Start();
                    // What mnuAdmLogs' handler runs once CanRunModule allows Administration (twice: saved, then reopened).
                    FormLogs.Run(main);
                    // The second Run reopens the dialog, which should show the saved state:
                    // nothing on and every event off.
                    FormLogs.Run(main);
                    timer.Stop();
                }
                Assert.Equal(30, journal.GetDaysSaveJournal());
                // LOGSEVENT is counted before and after an Update event. An equal count shows that
                // a switched-off event is not written.
                object before = ZvData.DB.ExecuteScalarNC("SELECT COUNT(*) FROM LOGSEVENT");
                journal.CurrentEvent(LogEnum.Update, "switched off", 0, "test", 0);
                Assert.Equal(Convert.ToInt64(before), Convert.ToInt64(ZvData.DB.ExecuteScalarNC("SELECT COUNT(*) FROM LOGSEVENT")));
            }
            finally
            {
                Globals.Ctx = ctx;
                // Every event is switched back on and the saved days are removed, so later tests
                // start from the defaults.
                journal.SetLogsOn(Enum.GetNames(typeof(LogEnum)).ToList());
                ZvData.DB.ExecuteNC("DELETE FROM LOGDAYS");
            }
            Assert.True(boxes.Count == 0, string.Join("\n", boxes));
            int all = Enum.GetNames(typeof(LogEnum)).Length;
            // With all as the number of LogEnum names: the first opening shows all on and 0 off,
            // and the second shows 0 on and all off.
            Assert.Equal(new[] { all, 0, 0, all }, counts);
        }

        private static void Call(FormLogs logs, string handler)
        {
            // Runs a private click handler directly, with a null sender and empty event args.
            typeof(FormLogs).GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(logs, new object[] { null, EventArgs.Empty });
        }
    }
}
