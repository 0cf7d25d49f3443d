using System.Linq;
using System.Reflection;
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
    /// The certificates' register (EvreTix.Adm.Cert.UCCertReest), past the licence check, as the administration menu's
    /// item runs it, over the server's published ICert on the PostgreSQL database (db/pg/create.sh): it opens with the
    /// current organisation's certificates of the register (CERTIF) and an empty register of requests.
    /// </summary>
    public class CertReestTests
    {
        private const long Firm = 900000195;

        // The server's object answering the client's call of that name and number of arguments.
        private static object Served(object server, string method, object[] args)
        {
            try
            {
                return server.GetType().GetMethods().First(m => m.Name == method && m.GetParameters().Length == args.Length).Invoke(server, args);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        [Fact]
        public void TheRegisterOpensWithTheOrganisationsCertificates()
        {
            MELVILIAEnvironment.CurrEnvironment.Provider.AddSimpleType(typeof(IStartupConnect), typeof(Tests.ZvitServerData.SingleDbStartupConnect).AssemblyQualifiedName, null, null, true);
            System.Transactions.Transaction.Current = null;
            ZvData.DB.ExecuteNC("DELETE FROM ORG WHERE CODE = @code", "code", Firm);
            ZvData.DB.ExecuteNC("INSERT INTO ORG (CODE, EDRPOU, NAME) VALUES (@code, '19191919', 'ТОВ Сертифікати')", "code", Firm);
            ZvData.DB.ExecuteNC("DELETE FROM CERTIF WHERE EDRPOU IN ('19191919', '91919191')");
            ZvData.DB.ExecuteNC("INSERT INTO CERTIF (DRFO, ISNAME, EDRPOU, SERIAL, FORSIGN, FORCRYPT, DTFROM, DTEND) VALUES ('1111111111', 'Директор', '19191919', 'A1', 1, 0, '2025-01-01', '2030-01-01')");
            ZvData.DB.ExecuteNC("INSERT INTO CERTIF (DRFO, ISNAME, EDRPOU, SERIAL, FORSIGN, FORCRYPT, DTFROM, DTEND) VALUES ('1111111111', 'Директор', '19191919', 'A2', 0, 1, '2025-01-01', '2030-01-01')");
            ZvData.DB.ExecuteNC("INSERT INTO CERTIF (DRFO, ISNAME, EDRPOU, SERIAL, FORSIGN, FORCRYPT, DTFROM, DTEND) VALUES ('2222222222', 'Інший', '91919191', 'B1', 1, 0, '2025-01-01', '2030-01-01')");

            global::ZvitShared.Helpers.Ctx ctx = Globals.Ctx;
            long firm = Globals.CurrentFirm;
            string edrpou = Globals.CurrentFirmEDRPOU;
            try
            {
                using (var services = new FakeServices())
                {
                    var cert = new ZvitPublishedObjects.Server.Cert();
                    var org = new ZvitPublishedObjects.Server.Org();
                    var roles = new ZvitPublishedObjects.Server.ManageRolesData();
                    var reps = new ZvitPublishedObjects.Server.Reps();
                    services.Add<ICert>((m, a) => Served(cert, m, a));
                    services.Add<IOrg>((m, a) => Served(org, m, a));
                    services.Add<IManageRolesData>((m, a) => Served(roles, m, a));
                    services.Add<IReps>((m, a) => Served(reps, m, a));
                    // the licence stand-in: every module refused
                    services.Add<IProtect>((m, a) => m == "GetEnabledModules" ? (object)new System.Collections.Generic.List<int>() : false);
                    using (var main = new FormMain())
                    {
                        // the organisation chosen in the main window (its list starts on the first of the database's)
                        Globals.Ctx = new global::ZvitShared.Helpers.CtxDetached { IdUser = 0, FirmCode = Firm };
                        Globals.CurrentFirm = Firm;
                        Globals.CurrentFirmEDRPOU = "19191919";
                        // What mnuCertReest's handler runs once CanRunModule allows CertManagement.
                        UCCertReest.Run(main);
                        var register = (UCCertReest)Assert.Single(Globals.MainWindow.TabUserControls.OfType<UCCertReest>());
                        var certs = (UCAsignCert)typeof(UCCertReest).GetField("_UCAsignCert", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(register);
                        UltraGrid grid = (UltraGrid)certs.Controls.Find("ultraGridCert", true).Single();
                        Assert.Equal(new[] { "A1", "A2" }, grid.Rows.Select(r => (string)r.Cells["SERIAL"].Value).OrderBy(s => s).ToArray());
                        Assert.Empty(register.GetCertData.Rows.Cast<System.Data.DataRow>().Where(r => (string)r["EDRPOU"] != "19191919"));
                    }
                }
            }
            finally
            {
                Globals.Ctx = ctx;
                Globals.CurrentFirm = firm;
                Globals.CurrentFirmEDRPOU = edrpou;
                ZvData.DB.ExecuteNC("DELETE FROM CERTIF WHERE EDRPOU IN ('19191919', '91919191')");
                ZvData.DB.ExecuteNC("DELETE FROM ORG WHERE CODE = @code", "code", Firm);
            }
        }
    }
}
