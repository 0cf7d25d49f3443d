/*
 * Drives the add tool of the certificate requests page through the real main window, against
 * server objects on the test database. It seeds one organisation and two of its certificates, then
 * points the global context at that organisation. Each client interface is routed through
 * FakeServices to a server object via CertReestTests.Served. A 200 ms timer ticks inside each
 * modal loop, recording and answering every dialog, so the blocking click returns once the chain
 * of dialogs ends. The finally block restores the saved globals and deletes the seeded rows.
 */
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ezvit;
using EvreTix.Adm.Cert;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinListView;
using MELVILIA.Config;
using Tests.Station;
using Xunit;
using ZvitClientInterface.Client;
using ZvitInterface;
using ZvitInterface.ExeCryptor;

namespace Tests.EvreTix
{
    /// <summary>
    /// Сертифікати → Заявки на сертифікат → Дії → Додати запис (UCAsignCertReq's add_rec, as the main window runs it), over
    /// the server's ICert on the PostgreSQL database: the certificate centre gives no answer, so the kind of request is asked;
    /// Перевидача lists the organisation's certificates (CERTIF) to reissue, and its Скасувати ends with the code's message.
    /// </summary>
    public class CertReqAddTests
    {
        /// <summary>
        /// Used both as ORG.CODE of the seeded row and as the context's FirmCode, so the page works
        /// on this organisation.
        /// </summary>
        private const long Firm = 900000199;

        [Fact]
        public void AddAsksTheKindThenListsTheCertificatesToReissue()
        {
            MELVILIAEnvironment.CurrEnvironment.Provider.AddSimpleType(typeof(IStartupConnect), typeof(Tests.ZvitServerData.SingleDbStartupConnect).AssemblyQualifiedName, null, null, true);
            // Clears any ambient transaction on this thread, so the statements below are not
            // enlisted in one left open elsewhere.
            System.Transactions.Transaction.Current = null;
            // Deleting first lets the insert succeed when an earlier run left the row behind.
            ZvData.DB.ExecuteNC("DELETE FROM ORG WHERE CODE = @code", "code", Firm);
            ZvData.DB.ExecuteNC("INSERT INTO ORG (CODE, EDRPOU, NAME) VALUES (@code, '39393939', 'ТОВ Заявки')", "code", Firm);
            // Emptied so the reissue grid shows exactly the two rows inserted next. DRFO also
            // fills SERIAL, and the DRFO cells are what the dialog reads back.
            ZvData.DB.ExecuteNC("DELETE FROM CERTIF WHERE EDRPOU = '39393939'");
            foreach (string drfo in new[] { "1111111111", "2222222222" })
                ZvData.DB.ExecuteNC("INSERT INTO CERTIF (DRFO, ISNAME, EDRPOU, SERIAL, SIGNLEVEL, FORSIGN, FORCRYPT, CERTTYPE, DTFROM, DTEND) VALUES (@drfo, 'Директор', '39393939', @drfo, 0, 1, 0, 0, '2025-01-01', '2030-01-01')", "drfo", drfo);
            // These globals are shared across tests, so their values are kept here and put back in
            // finally.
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
                    var signers = new ZvitPublishedObjects.Server.SignSettings();
                    // Each call on ICert arrives as a method name and an argument array, and is
                    // handed to CertReestTests.Served together with the one shared server object.
                    services.Add<ICert>((m, a) => CertReestTests.Served(cert, m, a));
                    services.Add<IOrg>((m, a) => CertReestTests.Served(org, m, a));
                    services.Add<IManageRolesData>((m, a) => CertReestTests.Served(roles, m, a));
                    services.Add<IReps>((m, a) => CertReestTests.Served(reps, m, a));
                    services.Add<ISignSettings>((m, a) => CertReestTests.Served(signers, m, a));
                    // IProtect is answered inline: an empty module list for GetEnabledModules,
                    // false for any other method.
                    services.Add<IProtect>((m, a) => m == "GetEnabledModules" ? (object)new System.Collections.Generic.List<int>() : false);
                    using (var main = new FormMain())
                    {
                        Globals.Ctx = new global::ZvitShared.Helpers.CtxDetached { IdUser = 0, FirmCode = Firm };
                        Globals.CurrentFirm = Firm;
                        Globals.CurrentFirmEDRPOU = "39393939";
                        main.Show();
                        UCCertReest.Run(main);
                        // Lets pending window messages run before the register's tab is looked up.
                        Application.DoEvents();
                        var register = Assert.Single(Globals.MainWindow.TabUserControls.OfType<UCCertReest>());
                        var pages = (UltraListView)register.Controls.Find("uLViewItems", true).Single();
                        pages.ActiveItem = pages.Items["CERTREQ"];
                        // each window read and closed: the kind's by its Перевидача, the certificates' by their owners, a message by its text
                        timer.Tick += delegate
                        {
                            // Between dialogs no visible modal form exists, so the tick just
                            // returns.
                            Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);
                            if (dialog == null) return;
                            UltraGrid certs = dialog.Controls.Find("ugCerts", true).OfType<UltraGrid>().FirstOrDefault();
                            // The text is the private msgbox_text when the dialog has such a field
                            // and it is set. Otherwise it is the grid's DRFO values joined by ",
                            // ", and otherwise empty, so the kind dialog records only its type
                            // name.
                            asked.Add(dialog.GetType().Name + ": " + ((string)dialog.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(dialog)
                                ?? string.Join(", ", certs?.Rows.Select(r => (string)r.Cells["DRFO"].Value) ?? new string[0])));
                            // Closing the certificates dialog acts as its Скасувати, which leads
                            // to the closing message.
                            if (dialog is FormProcessCrtCertReqKind)
                                ((Infragistics.Win.Misc.UltraButton)dialog.Controls.Find("utbReissueCert", true).Single()).PerformClick();
                            else
                                dialog.Close();
                        };
                        // Started before the click, because PerformClick blocks until every dialog
                        // is gone and the Windows Forms timer keeps ticking inside each modal
                        // loop.
                        timer.Start();
                        Infragistics.Win.UltraWinToolbars.ToolBase add = main.GetPopupMenuToolByName("mnuActions").Tools["add_rec"];
                        Assert.True(add.VisibleResolved);
                        add.PerformClick();
                    }
                }
                // Expected order: the kind question, the organisation's certificates in row order,
                // then the cancellation message.
                Assert.Equal(new[] { "FormProcessCrtCertReqKind: ", "FormCrtCertExtReq: 1111111111, 2222222222",
                    "MessageBoxForm: Операцію скасовано. Для формування сертифікатів необхідно знову скористатись майстром перевидачі сертифікатів" }, asked);
            }
            finally
            {
                Globals.Ctx = ctx;
                Globals.CurrentFirm = firm;
                Globals.CurrentFirmEDRPOU = edrpou;
                ZvData.DB.ExecuteNC("DELETE FROM CERTIF WHERE EDRPOU = '39393939'");
                ZvData.DB.ExecuteNC("DELETE FROM ORG WHERE CODE = @code", "code", Firm);
            }
        }
    }
}
