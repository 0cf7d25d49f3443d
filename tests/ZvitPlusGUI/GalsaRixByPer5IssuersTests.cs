/*
 * Opens the issuers' export and its annual settings from the five-period view, against server
 * objects from OrgWizardTests.ServerObjects and the database. The first two tests write the ORG
 * row for code Org and change static Globals values. In finally they restore those values and
 * delete the row, so later tests see the firm and context as they were. Modal forms are answered
 * by WinForms Timers that tick on the UI thread while the modal call runs. The third test works
 * under a user id of its own and removes that user's settings folder afterwards.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ezvit;
using EvreTix.Issuers;
using Tests.EvreTix;
using Xunit;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using ZvitPlusGUI;
using ZvitShared.Helpers;

namespace Tests.ZvitPlusGUI
{
    /// <summary>
    /// Дії → Експорт звітності емітентів of the five-period view opens the issuers' export with the firm's forms of the period:
    /// the form reads them through IIssuers, which the server did not publish, so its Load failed on a null object.
    /// </summary>
    public class GalsaRixByPer5IssuersTests
    {
        /// <summary>
        /// The organisation code used by both export tests.
        /// </summary>
        private const long Org = 900015500;

        [Fact]
        public void ActionsIssuersExportOpensItsForm()
        {
            var shown = new List<string>();
            Ctx ctx = Globals.Ctx;
            long current = Globals.CurrentFirm;
            try
            {
                using (OrgWizardTests.ServerObjects())
                {
                    ZvData.DB.ExecuteNC("DELETE FROM ORG WHERE CODE = @org", "org", Org);
                    ZvData.DB.ExecuteNC("INSERT INTO ORG (CODE, EDRPOU, NAME, SHORTNAME) VALUES (@org, '31500155', 'ТОВ Емітент', 'Емітент')", "org", Org);
                    using (var main = new FormMain())
                    using (var timer = new Timer { Interval = 300 })
                    {
                        // SelectOrg is expected to find the row just inserted.
                        Assert.True(main.SelectOrg(Org));
                        Globals.Ctx = new CtxDetached { IdUser = 0, FirmCode = Org };
                        UCGalsaRixByPer5.Run(main);
                        timer.Tick += delegate
                        {
                            // ToList copies the open forms first, because closing a form changes
                            // Application.OpenForms during the loop.
                            foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f is FormExpDBFIssuers || f.GetType().Name == "MessageBoxForm").ToList())
                            {
                                shown.Add(form.GetType().Name);
                                form.Close();
                            }
                        };
                        timer.Start();
                        // Only the export form is expected among the forms the timer closed; a
                        // message box would be recorded too and fail the assertion.
                        main.GetMenuItemByName("exportEmit").PerformClick();
                        timer.Stop();

                        Assert.Equal(new[] { nameof(FormExpDBFIssuers) }, shown);
                    }
                }
            }
            finally
            {
                Globals.Ctx = ctx;
                Globals.CurrentFirm = current;
                ZvData.DB.ExecuteNC("DELETE FROM ORG WHERE CODE = @org", "org", Org);
            }
        }

        /// <summary>
        /// The quarterly issuers' report (Звітність емітентів, квартал) of 2015 lists, on top of that year's forms, the
        /// financial statements' forms in force before 2016, as the annual report of those years does.
        /// </summary>
        [Fact]
        public void TheQuarterOf2015ListsTheFormsInForceBefore2016()
        {
            long current = Globals.CurrentFirm;
            try
            {
                using (OrgWizardTests.ServerObjects())
                {
                    ZvData.DB.ExecuteNC("DELETE FROM ORG WHERE CODE = @org", "org", Org);
                    // Gives the firm a start date before the 2015 period used below.
                    ZvData.DB.ExecuteNC("INSERT INTO ORG (CODE, EDRPOU, NAME, SHORTNAME, DATEBEG) VALUES (@org, '31500155', 'ТОВ Емітент', 'Емітент', '2013-01-01')", "org", Org);
                    Globals.CurrentFirm = Org;
                    // An empty table, with CHK as int, CODE as long and the other columns as
                    // strings, is set into the form's private dt field.
                    var dt = new System.Data.DataTable();
                    foreach (string c in new[] { "CHK", "CODE", "CHARCODE", "NAME", "MODDATE" })
                        dt.Columns.Add(c, c == "CHK" ? typeof(int) : c == "CODE" ? typeof(long) : typeof(string));
                    using (var form = new FormExpDBFIssuers())
                    {
                        // Both private fields are set before Show, so the form's Load already sees
                        // the 2015 period and this table.
                        typeof(FormExpDBFIssuers).GetField("_perDate", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(form, new DateTime(2015, 3, 1));
                        typeof(FormExpDBFIssuers).GetField("dt", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(form, dt);
                        form.Show();
                        var kind = (Infragistics.Win.UltraWinEditors.UltraComboEditor)typeof(FormExpDBFIssuers).GetField("uceEmitTypeNew", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
                        kind.SelectedIndex = 1; // the quarter's report, its first quarter
                        string[] forms = dt.Rows.Cast<System.Data.DataRow>().Select(r => (string)r["CHARCODE"]).ToArray();
                        Assert.Contains("S0100113", forms);
                        Assert.Contains("S0100112", forms);
                        Assert.Contains("S0110010", forms);
                    }
                }
            }
            finally
            {
                Globals.CurrentFirm = current;
                ZvData.DB.ExecuteNC("DELETE FROM ORG WHERE CODE = @org", "org", Org);
            }
        }

        /// <summary>
        /// The issuers' settings of an annual report from 2014 on (FormDKCPFRSettings, whose option set has lost Банк there) with
        /// Суб'єкт малого підприємництва saved before: it shows checked, and OK returns and saves its value 2 for the export.
        /// </summary>
        [Fact]
        public void TheSavedSmallBusinessIssuerComesBackInTheAnnualSettings()
        {
            long user = Globals.UserID;
            // Negating the tick count and masking the sign bit gives a non-negative id: a tick
            // count of 1000 gives -1000 & 0x7FFFFFFF = 2147482648.
            Globals.UserID = -Environment.TickCount & 0x7FFFFFFF; // a user of its own, apart from any real settings
            try
            {
                // Saved before the form opens, so the form has this value to show.
                UserConfig.SaveConfig(nameof(FormDKCPFRSettings), new Dictionary<string, string> { { "E_OZN", "2" } });
                Dictionary<string, int> vals;
                using (var timer = new Timer { Interval = 300 })
                {
                    timer.Tick += delegate
                    {
                        Form form = Application.OpenForms.OfType<FormDKCPFRSettings>().FirstOrDefault(f => f.Visible);
                        if (form == null) return;
                        timer.Stop();
                        try
                        {
                            // OK is run through its private handler; if the handler throws, the
                            // form is closed instead, so the modal call below still returns.
                            typeof(FormDKCPFRSettings).GetMethod("btnOK_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, EventArgs.Empty });
                        }
                        catch (TargetInvocationException)
                        {
                            form.Close();
                        }
                    };
                    timer.Start();
                    // Blocks until a tick closes the settings form, then returns the chosen
                    // values.
                    vals = FormDKCPFRSettings.CallFormDKCPFRSettings(true, new DateTime(2015, 12, 31));
                }

                Assert.True(vals.ContainsKey("E_OZN"));
                Assert.Equal(2, vals["E_OZN"]);
                // GetExpParam is expected to give the same 2 afterwards.
                Assert.Equal(2, FormDKCPFRSettings.GetExpParam()["E_OZN"]);
            }
            finally
            {
                // The folder is found from the temporary user id, so it is built before UserID is
                // restored.
                string dir = System.IO.Path.Combine(Globals.GetSettingsLocalPath(), "UserConfig", Globals.UserID.ToString());
                if (System.IO.Directory.Exists(dir))
                    System.IO.Directory.Delete(dir, true);
                Globals.UserID = user;
            }
        }
    }
}
