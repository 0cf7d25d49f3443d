/*
 * Runs the certificate list's find_sk tool on the real main window, over server objects on the
 * test database. One organisation and one certificate holding generated certificate bytes are
 * seeded, and that certificate's row is selected in the grid. A 200 ms timer answers each modal
 * dialog by type: the folder picker with OK, the password dialog with Cancel. Each dialog's type
 * name and caption are recorded and compared with the expected two. The finally block restores the
 * globals and removes the seeded rows.
 */
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ezvit;
using EvreTix.Adm.Cert;
using Infragistics.Win.UltraWinGrid;
using MELVILIA.Config;
using Tests.Station;
using Xunit;
using ZvitClientInterface.Client;
using ZvitInterface;
using ZvitInterface.ExeCryptor;

namespace Tests.EvreTix
{
    /// <summary>
    /// Дії → Пошук секретного ключа of the certificates' list, a folder chosen: the key's password dialog
    /// (FormEnterNewSkPswd) opens, its Load reading when the key's password was last changed (ICert.GetPassDateChange).
    /// </summary>
    public class CertSkPasswordTests
    {
        /// <summary>
        /// ORG.CODE of the seeded organisation and the context's FirmCode.
        /// </summary>
        private const long Firm = 900000198;

        [Fact]
        public void TheKeysSearchAsksForThePasswordAfterTheFolder()
        {
            MELVILIAEnvironment.CurrEnvironment.Provider.AddSimpleType(typeof(IStartupConnect), typeof(Tests.ZvitServerData.SingleDbStartupConnect).AssemblyQualifiedName, null, null, true);
            System.Transactions.Transaction.Current = null;
            ZvData.DB.ExecuteNC("DELETE FROM ORG WHERE CODE = @code", "code", Firm);
            ZvData.DB.ExecuteNC("INSERT INTO ORG (CODE, EDRPOU, NAME) VALUES (@code, '29292929', 'ТОВ Ключі')", "code", Firm);
            // CERTDATA holds an encoded certificate from MakeCert, so code reading the row's bytes
            // gets a parseable certificate.
            ZvData.DB.ExecuteNC("INSERT INTO CERTIF (DRFO, ISNAME, EDRPOU, SERIAL, FORSIGN, FORCRYPT, CERTTYPE, DTFROM, DTEND, CERTDATA) VALUES ('1111111111', 'Директор', '29292929', 'K1', 1, 0, 1, '2025-01-01', '2030-01-01', @data)",
                "data", CertRootAddTests.MakeCert("UA-43220851"));
            // Shared globals, saved for the finally block.
            global::ZvitShared.Helpers.Ctx ctx = Globals.Ctx;
            long firm = Globals.CurrentFirm;
            string edrpou = Globals.CurrentFirmEDRPOU;
            var asked = new System.Collections.Generic.List<string>();
            try
            {
                using (var services = new FakeServices())
                using (var timer = new Timer { Interval = 200 })
                {
                    var cert = new ZvitPublishedObjects.Server.Cert();
                    var org = new ZvitPublishedObjects.Server.Org();
                    var roles = new ZvitPublishedObjects.Server.ManageRolesData();
                    var reps = new ZvitPublishedObjects.Server.Reps();
                    // SignSecure is served in addition to the certificate, organisation, roles and
                    // reports objects.
                    var secure = new ZvitPublishedObjects.Server.SignSecure();
                    services.Add<ICert>((m, a) => CertReestTests.Served(cert, m, a));
                    services.Add<IOrg>((m, a) => CertReestTests.Served(org, m, a));
                    services.Add<IManageRolesData>((m, a) => CertReestTests.Served(roles, m, a));
                    services.Add<IReps>((m, a) => CertReestTests.Served(reps, m, a));
                    services.Add<ISignSecure>((m, a) => CertReestTests.Served(secure, m, a));
                    services.Add<IProtect>((m, a) => m == "GetEnabledModules" ? (object)new System.Collections.Generic.List<int>() : false);
                    using (var main = new FormMain())
                    {
                        Globals.Ctx = new global::ZvitShared.Helpers.CtxDetached { IdUser = 0, FirmCode = Firm };
                        Globals.CurrentFirm = Firm;
                        Globals.CurrentFirmEDRPOU = "29292929";
                        main.Show();
                        UCCertReest.Run(main);
                        Application.DoEvents();
                        // The list page is a private field of the register; Single fails if zero
                        // or several register tabs are open.
                        var certs = (UCAsignCert)typeof(UCCertReest).GetField("_UCAsignCert", BindingFlags.Instance | BindingFlags.NonPublic)
                            .GetValue(Globals.MainWindow.TabUserControls.OfType<UCCertReest>().Single());
                        UltraGrid grid = (UltraGrid)certs.Controls.Find("ultraGridCert", true).Single();
                        // The seeded certificate is the grid's first row, selected as a user would
                        // before running the tool.
                        grid.Selected.Rows.Add(grid.Rows[0]);
                        // the folder chosen (OK), then the password dialog shown and cancelled (Скасувати)
                        timer.Tick += delegate
                        {
                            Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);
                            if (dialog == null) return;
                            asked.Add(dialog.GetType().Name + ": " + dialog.Text);
                            // Setting DialogResult on a modal form closes it: OK confirms the
                            // folder, and Cancel leaves the password dialog.
                            dialog.DialogResult = dialog is FormEnterNewSkPswd ? DialogResult.Cancel : DialogResult.OK;
                        };
                        // Started before the click, which blocks inside the dialogs' modal loops
                        // where the timer still ticks.
                        timer.Start();
                        main.GetPopupMenuToolByName("mnuActions").Tools["find_sk"].PerformClick();
                        // Stopped so the timer answers nothing once the tool has returned.
                        timer.Stop();
                        // Cancelling the password leaves the main window open.
                        Assert.True(main.Visible);
                    }
                }
                // Exactly these two dialogs, in this order.
                Assert.Equal(new[] { "DialogForm: Browse For Folder", "FormEnterNewSkPswd: Пошук особистих ключів" }, asked);
            }
            finally
            {
                Globals.Ctx = ctx;
                Globals.CurrentFirm = firm;
                Globals.CurrentFirmEDRPOU = edrpou;
                // The CERTIF rows of this EDRPOU are removed first, then the ORG row.
                ZvData.DB.ExecuteNC("DELETE FROM CERTIF WHERE EDRPOU = '29292929'");
                ZvData.DB.ExecuteNC("DELETE FROM ORG WHERE CODE = @code", "code", Firm);
            }
        }
    }
}
