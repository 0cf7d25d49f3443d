/*
 * Two tests of the РРО requests page of the certificates register. The first seeds an organisation
 * whose one certificate ends ten days from today and switches the register to the page through its
 * private members. It then clicks add_rec and records each modal dialog by type name and message
 * text or caption, closing it at once. The second saves a period into the page's user settings,
 * opens the register and checks that the page reads the same date back; its finally saves an empty
 * setting.
 */
using System.Linq;
using System.Reflection;
using ezvit;
using EvreTix.Adm.Cert;
using MELVILIA.Config;
using Tests.Station;
using Xunit;
using ZvitClientInterface.Client;
using ZvitInterface;
using ZvitInterface.ExeCryptor;

namespace Tests.EvreTix
{
    /// <summary>
    /// Заявки на сертифікат РРО → Дії → Додати запис (UCAsignCertReqPRRO.CreateCertRequests) over the server's published
    /// ICert on the PostgreSQL database, with a certificate of the organisation that ends within the new request's 45 days:
    /// the certificate centre's service gives no registration (ExtGetAdmRegId null), the certificates that end soon and their
    /// types are read (GetDTEndCertInfo, GetCertReestr of any appointment), and the kind of request is asked.
    /// </summary>
    public class CertReqPRROAddTests
    {
        /// <summary>
        /// Seeded as ORG.CODE and set as the context's FirmCode; removed again in finally.
        /// </summary>
        private const long Firm = 900000197;

        [Fact]
        public void AddingARequestAsksItsKind()
        {
            // Resolves IStartupConnect to the test's single-database connection type before any
            // server object is built.
            MELVILIAEnvironment.CurrEnvironment.Provider.AddSimpleType(typeof(IStartupConnect), typeof(Tests.ZvitServerData.SingleDbStartupConnect).AssemblyQualifiedName, null, null, true);
            // No ambient transaction for the statements that follow.
            System.Transactions.Transaction.Current = null;
            ZvData.DB.ExecuteNC("DELETE FROM ORG WHERE CODE = @code", "code", Firm);
            ZvData.DB.ExecuteNC("INSERT INTO ORG (CODE, EDRPOU, NAME) VALUES (@code, '18181818', 'ТОВ Заявки')", "code", Firm);
            ZvData.DB.ExecuteNC("DELETE FROM CERTIF WHERE EDRPOU = '18181818'");
            // Valid from a year back to ten days ahead. The end falls inside a 45-day window from
            // today, so this certificate counts as one that ends soon.
            ZvData.DB.ExecuteNC("INSERT INTO CERTIF (DRFO, ISNAME, EDRPOU, SERIAL, SIGNLEVEL, FORSIGN, FORCRYPT, CERTTYPE, DTFROM, DTEND) VALUES ('1111111111', 'Директор', '18181818', 'R1', 1, 1, 0, 1, @from, @end)",
                "from", System.DateTime.Today.AddYears(-1), "end", System.DateTime.Today.AddDays(10));
            // Kept so the shared globals can be restored in finally.
            global::ZvitShared.Helpers.Ctx ctx = Globals.Ctx;
            long firm = Globals.CurrentFirm;
            string edrpou = Globals.CurrentFirmEDRPOU;
            var asked = new System.Collections.Generic.List<string>();
            try
            {
                using (var services = new FakeServices())
                using (var timer = new System.Windows.Forms.Timer { Interval = 200 })
                {
                    // One server object per interface, reused by its delegate for every call.
                    var cert = new ZvitPublishedObjects.Server.Cert();
                    var org = new ZvitPublishedObjects.Server.Org();
                    var roles = new ZvitPublishedObjects.Server.ManageRolesData();
                    var reps = new ZvitPublishedObjects.Server.Reps();
                    services.Add<ICert>((m, a) => CertReestTests.Served(cert, m, a));
                    services.Add<IOrg>((m, a) => CertReestTests.Served(org, m, a));
                    services.Add<IManageRolesData>((m, a) => CertReestTests.Served(roles, m, a));
                    services.Add<IReps>((m, a) => CertReestTests.Served(reps, m, a));
                    // An empty module list for GetEnabledModules, false for anything else.
                    services.Add<IProtect>((m, a) => m == "GetEnabledModules" ? (object)new System.Collections.Generic.List<int>() : false);
                    using (var main = new FormMain())
                    {
                        // Set after FormMain is built, so the page opened next sees the seeded
                        // organisation.
                        Globals.Ctx = new global::ZvitShared.Helpers.CtxDetached { IdUser = 0, FirmCode = Firm };
                        Globals.CurrentFirm = Firm;
                        Globals.CurrentFirmEDRPOU = "18181818";
                        main.Show();
                        UCCertReest.Run(main);
                        System.Windows.Forms.Application.DoEvents();
                        // Assert.Single fails unless exactly one register tab is open.
                        var register = (UCCertReest)Assert.Single(Globals.MainWindow.TabUserControls.OfType<UCCertReest>());
                        // the page chosen in the register's list, its tools offered as the tab's activation offers them
                        object page = typeof(UCCertReest).GetField("_UCCertReqPRRO", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(register);
                        // If a private member were renamed, GetField or GetMethod would return
                        // null and this line would throw instead of switching pages.
                        typeof(UCCertReest).GetMethod("ProcessSwitchToItem", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(register, new[] { page });
                        // Rebuilds the tools for the page just switched to, so the menu reflects
                        // that page when add_rec is looked up.
                        register.UpdateMenu();
                        // each window the tool opens, read and closed
                        timer.Tick += delegate
                        {
                            // The latest visible modal form, or null while none is open.
                            System.Windows.Forms.Form dialog = System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>().LastOrDefault(f => f.Modal && f.Visible);
                            if (dialog == null) return;
                            // Message boxes give their private msgbox_text and other dialogs give
                            // their caption, which is how the kind dialog records its title.
                            asked.Add(dialog.GetType().Name + ": " + ((string)dialog.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(dialog) ?? dialog.Text));
                            // Every dialog is closed, the kind dialog included, which ends the
                            // request flow after its first question.
                            dialog.Close();
                        };
                        timer.Start();
                        // Blocks inside the modal loops, where the timer ticks and closes each
                        // dialog.
                        main.GetMenuItemByName("add_rec").PerformClick();
                        // Stopped so nothing is recorded after the flow has returned.
                        timer.Stop();
                    }
                }
                // Exactly one dialog: no message appeared before or after the kind question.
                Assert.Equal(new[] { "FormProcessCrtCertReqKind: Формування заявок на сертифікат" }, asked);
            }
            finally
            {
                // Globals are put back and then the seeded rows removed, whether or not the
                // asserts passed.
                Globals.Ctx = ctx;
                Globals.CurrentFirm = firm;
                Globals.CurrentFirmEDRPOU = edrpou;
                ZvData.DB.ExecuteNC("DELETE FROM CERTIF WHERE EDRPOU = '18181818'");
                ZvData.DB.ExecuteNC("DELETE FROM ORG WHERE CODE = @code", "code", Firm);
            }
        }

        [Fact]
        public void TheSavedMonthIsReadBackAsItWasWritten()
        {
            MELVILIAEnvironment.CurrEnvironment.Provider.AddSimpleType(typeof(IStartupConnect), typeof(Tests.ZvitServerData.SingleDbStartupConnect).AssemblyQualifiedName, null, null, true);
            System.Transactions.Transaction.Current = null;
            // May 2024 chosen on the page, as its closing saved it (DT_Period.ToString("dd.MM.yyyy"))
            global::ZvitClientInterface.UserConfig.SaveConfig("UCAsignCertReqPRRO", new System.Collections.Generic.Dictionary<string, string> { { "part-period-per", "01.05.2024" }, { "part-period-type", "Month" } });
            try
            {
                using (var services = new FakeServices())
                {
                    var cert = new ZvitPublishedObjects.Server.Cert();
                    var reps = new ZvitPublishedObjects.Server.Reps();
                    services.Add<ICert>((m, a) => CertReestTests.Served(cert, m, a));
                    services.Add<IReps>((m, a) => CertReestTests.Served(reps, m, a));
                    // Org and ManageRolesData get a fresh server object on each call, unlike ICert
                    // and IReps.
                    services.Add<IOrg>((m, a) => CertReestTests.Served(new ZvitPublishedObjects.Server.Org(), m, a));
                    services.Add<IManageRolesData>((m, a) => CertReestTests.Served(new ZvitPublishedObjects.Server.ManageRolesData(), m, a));
                    services.Add<IProtect>((m, a) => m == "GetEnabledModules" ? (object)new System.Collections.Generic.List<int>() : false);
                    // This test reads just the page's period, so the globals are left as they are.
                    using (var main = new FormMain())
                    {
                        main.Show();
                        UCCertReest.Run(main);
                        var register = (UCCertReest)Assert.Single(Globals.MainWindow.TabUserControls.OfType<UCCertReest>());
                        // Read right after Run, so DT_Period holds what the page's start-up loaded
                        // from the settings.
                        var page = (UCAsignCertReqPRRO)typeof(UCCertReest).GetField("_UCCertReqPRRO", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(register);
                        // The day.month.year string, with Month as the period type, parses back to
                        // the first day of that month.
                        Assert.Equal(new System.DateTime(2024, 5, 1), page.DT_Period);
                    }
                }
            }
            finally
            {
                // An empty settings set, so later tests open the page without this saved month.
                global::ZvitClientInterface.UserConfig.SaveConfig("UCAsignCertReqPRRO", new System.Collections.Generic.Dictionary<string, string>());
            }
        }
    }
}
