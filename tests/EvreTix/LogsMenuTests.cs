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
    /// the PostgreSQL database: the dialog lists every event the journal knows among those it writes (the journal writes
    /// them all), none among those it leaves out.
    /// </summary>
    public class LogsMenuTests
    {
        [Fact]
        public void EveryEventIsListedAsWritten()
        {
            var counts = new List<int>();
            var boxes = new List<string>();
            global::ZvitShared.Helpers.Ctx ctx = Globals.Ctx;
            try
            {
                using (OrgWizardTests.ServerObjects())
                using (var main = new FormMain())
                using (var timer = new Timer { Interval = 300 })
                {
                    Globals.Ctx = new global::ZvitShared.Helpers.CtxDetached { IdUser = 0, FirmCode = 0 };
                    timer.Tick += delegate
                    {
                        foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                        {
                            boxes.Add(string.Join(" ", box.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic).Where(f => f.FieldType == typeof(string)).Select(f => f.GetValue(box))));
                            box.Close();
                        }
                        var logs = Application.OpenForms.OfType<FormLogs>().FirstOrDefault();
                        if (logs == null)
                            return;
                        foreach (string list in new[] { "_ucLogOn", "_ucLogOff" })
                            counts.Add(((UCAdmLogs)typeof(FormLogs).GetField(list, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(logs)).RowCount());
                        logs.Close();
                    };
                    timer.Start();
                    // What mnuAdmLogs' handler runs once CanRunModule allows Administration.
                    FormLogs.Run(main);
                    timer.Stop();
                }
            }
            finally
            {
                Globals.Ctx = ctx;
            }
            Assert.True(boxes.Count == 0, string.Join("\n", boxes));
            Assert.Equal(new[] { Enum.GetNames(typeof(LogEnum)).Length, 0 }, counts);
        }
    }
}
