using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using MELVILIA.Config;
using Xunit;
using ZvitInterface;
using ZvitPublishedObjects.Server;

namespace Tests.ZvitServerData
{
    /// <summary>An organisation's single fields (the published IOrg) on the PostgreSQL database of db/pg/create.sh.</summary>
    public class PgOrgFieldsTests
    {
        private const long Firm = 900000143;

        public PgOrgFieldsTests()
        {
            System.Transactions.Transaction.Current = null;
        }

        static PgOrgFieldsTests()
        {
            MELVILIAEnvironment.CurrEnvironment.Provider.AddSimpleType(typeof(IStartupConnect), typeof(SingleDbStartupConnect).AssemblyQualifiedName, null, null, true);
        }

        /// <summary>As the organisation's wizard (ManageOrgInstance) writes the firm's key and reads it back by its quoted name; a column ORG lacks is refused.</summary>
        [Fact]
        public void OrgFieldIsWrittenAndReadBackByName()
        {
            ZvData.DB.ExecuteNC("DELETE FROM ORG WHERE CODE = @code", "code", Firm);
            ZvData.DB.ExecuteNC("INSERT INTO ORG (CODE, EDRPOU, NAME, SHORTNAME) VALUES (@code, '12345678', 'ТОВ Поля', 'Поля')", "code", Firm);
            IOrg orgs = new ZvitPublishedObjects.Server.Org();
            orgs.SetColValueByOrgID("KEY", Firm, "ключ-1");

            object[] fields = orgs.GetOrgFieldsByCode(Firm, "\"KEY\"", "NAME");
            Assert.Equal(new object[] { "ключ-1", "ТОВ Поля" }, fields);
            Assert.Equal("Поля", orgs.GetOrgShortName(Firm));
            string edrpou, dept, key;
            byte[] data;
            orgs.GetFirmData(Firm, out edrpou, out dept, out data, out key);
            Assert.Equal(new[] { "12345678", null, "ключ-1" }, new[] { edrpou, dept, key });
            Assert.Null(data);
            Assert.Equal("12345678", Assert.Single(orgs.GetOrgInfo(Firm, null)).EDRPOU);
            Assert.Throws<ArgumentException>(() => orgs.SetColValueByOrgID("NAME = NULL; --", Firm, "x"));
            ZvData.DB.ExecuteNC("DELETE FROM ORG WHERE CODE = @code", "code", Firm);
        }

        /// <summary>
        /// As the organisation's card (UCOrg) saves a new organisation and then its change, through UpdateOrg; the
        /// wizard's legal address, which names the code the new organisation holds until saved, is saved under it.
        /// </summary>
        [Fact]
        public void NewOrgIsSavedWithItsCodeAndChanged()
        {
            ZvData.DB.ExecuteNC("DELETE FROM ORG WHERE EDRPOU = @edrpou", "edrpou", "87654321");
            IOrg orgs = new ZvitPublishedObjects.Server.Org();
            var ds = new global::ZvitData.OrgDS();
            var row = ds.ORG.NewORGRow();
            row.EDRPOU = "87654321";
            row.NAME = "ТОВ Нова";
            ds.ORG.Rows.Add(row);
            var adr = ds.ORGADR.NewORGADRRow();
            adr.ORG = row.CODE;
            adr.ZIP = "01001";
            ds.ORGADR.Rows.Add(adr);
            long code = orgs.UpdateOrg(ds);
            Assert.True(code > 0);

            ds = orgs.GetOrgByCode(code);
            Assert.Equal("01001", Assert.Single(ds.ORGADR).ZIP);
            ds.ORG[0].NAME = "ТОВ Нова Змінена";
            Assert.Equal(code, orgs.UpdateOrg(ds));
            Assert.Equal("ТОВ Нова Змінена", orgs.GetOrgFieldsByCode(code, "NAME")[0]);
            ZvData.DB.ExecuteNC("DELETE FROM ORGADR WHERE ORG = @code", "code", code);
            ZvData.DB.ExecuteNC("DELETE FROM ORG WHERE CODE = @code", "code", code);
        }

        /// <summary>
        /// As the organisation's card (UCOrg) opens and saves: no sent history is new; a code and branch another
        /// organisation holds is refused (CheckReqTxt), the head office matched by an empty branch; the pictures are
        /// written by UpdateOrgParams.
        /// </summary>
        [Fact]
        public void CardSaveChecksTheCodeAndBranchAndWritesThePictures()
        {
            ZvData.DB.ExecuteNC("DELETE FROM ORG WHERE CODE = @code", "code", Firm + 1);
            ZvData.DB.ExecuteNC("INSERT INTO ORG (CODE, EDRPOU, DEPT, NAME) VALUES (@code, '11223344', NULL, 'ТОВ Картка')", "code", Firm + 1);
            IOrg orgs = new ZvitPublishedObjects.Server.Org();
            Assert.False(orgs.CheckNewSentOrgHistory(Firm + 1));

            long id;
            Assert.True(orgs.CheckExistORGParams(new[] { "EDRPOU", "DEPT" }, new[] { "11223344", "" }, out id));
            Assert.Equal(Firm + 1, id);
            Assert.False(orgs.CheckExistORGParams(new[] { "EDRPOU", "DEPT" }, new[] { "11223344", "2" }, out id));
            Assert.Equal(0, id);
            Assert.True(orgs.CheckExistORG("EDRPOU", "11223344"));
            // the corporate views' choice of organisations (FormOrgSpr) lists it, named by its full name when it has no short one
            Assert.Equal("ТОВ Картка", System.Linq.Enumerable.Single(orgs.GetFolderOrgsList(0).OrgShortList, o => o.CODE == Firm + 1).SHORTNAME);

            orgs.UpdateOrgParams(new System.Collections.Generic.Dictionary<string, object> { { "IMGBUHSIGNBZ", new byte[] { 1, 2 } }, { "IMGCOMPLOGO", null } }, Firm + 1);
            Assert.Equal(new object[] { new byte[] { 1, 2 }, null }, orgs.GetOrgFieldsByCode(Firm + 1, "IMGBUHSIGNBZ", "IMGCOMPLOGO"));
            ZvData.DB.ExecuteNC("DELETE FROM ORG WHERE CODE = @code", "code", Firm + 1);
        }

        /// <summary>
        /// As Параметри організації saves the organisation's SIUR connection and its login to the reports' sending service
        /// (FormCompanyParams.Save) and reads them back when it opens again; and as the organisation's card finds the region of
        /// its address's locality (UCOrg).
        /// </summary>
        [Fact]
        public void OrgParamsSaveTheSiurAndSendingServiceSettings()
        {
            IOrg orgs = new ZvitPublishedObjects.Server.Org();
            var time = new DateTime(2026, 1, 1, 7, 30, 0);
            orgs.SetOrgSIURPrm(Firm, 1, "10.0.0.5", "api.v1", 8080, "siur", "pwd", 1, time);
            System.Data.DataRow siur = Assert.Single(orgs.GetOrgSIURPrm(Firm, false).Rows.Cast<System.Data.DataRow>());
            Assert.Equal("10.0.0.5", siur["ADRRSRW"]);
            Assert.Equal(8080, Convert.ToInt32(siur["PORT"]));
            Assert.Equal(time, Convert.ToDateTime(siur["LOADTIME"]));

            orgs.SetOrgSEVOVVPrm(new OrgSEVOVVPrm { IdOrg = Firm, Login = "ovv", Passw = "p", EnablePrm = 1 });
            OrgSEVOVVPrm sev = orgs.GetOrgSEVOVVPrm(Firm);
            Assert.Equal("ovv", sev.Login);
            Assert.True(sev.Code > 0);

            ZvData.DB.ExecuteNC("DELETE FROM HBLOCALITY WHERE CODE = @code", "code", 900000143);
            ZvData.DB.ExecuteNC("INSERT INTO HBLOCALITY (CODE, NAME, REGION) VALUES (@code, 'Тестове', 12)", "code", 900000143);
            Assert.Equal(12L, orgs.GetRegionInLocality(900000143));
            ZvData.DB.ExecuteNC("DELETE FROM HBLOCALITY WHERE CODE = @code", "code", 900000143);
        }

        /// <summary>
        /// Параметри організації → СІУР → Перевірити з'єднання: the readings of the organisation's SIUR service come into its
        /// books of the tank gauges' and flow meters' readings, a later check adds only the newer ones; a service not reached fails.
        /// </summary>
        [Fact]
        public void CheckingTheSiurConnectionLoadsItsReadings()
        {
            IWebSupport web = new WebSupport();
            Func<string, long> count = table => Convert.ToInt64(ZvData.DB.ExecuteScalarNC("SELECT COUNT(*) FROM " + table + " WHERE IDORG = @firm", "firm", Firm));
            using (var siur = new SiurService())
            {
                new ZvitPublishedObjects.Server.Org().SetOrgSIURPrm(Firm, 1, "127.0.0.1", "api.v1", siur.Port, "siur", "pwd", 0, DateTime.Today);
                Assert.True(web.LoadSIURData(Firm, 0L, true, new APIErrorInfo(ErrorRequestType.Host)));
                Assert.Equal("Бензин А-95", ZvData.DB.ExecuteScalarNC("SELECT PRODNMNTS FROM HBTANKSTATE WHERE IDORG = @firm", "firm", Firm));
                Assert.Equal(1L, count("HBPUMPSTATE"));
                siur.Tanks = siur.Tanks.Replace("]", ", {\"DTCLIENT\": \"2026-12-02T08:00:00\", \"TANKUID\": \"1\", \"FUELVBP\": \"900\", \"ISBROKEN\": false}]");
                Assert.True(web.LoadSIURData(Firm, 0L, false, new APIErrorInfo(ErrorRequestType.Host)));
                Assert.Equal(2L, count("HBTANKSTATE"));
            }
            var error = new APIErrorInfo(ErrorRequestType.Host);
            Assert.False(web.LoadSIURData(Firm, 0L, false, error));
            Assert.True(error.IsServiceDown);
        }

        /// <summary>As Інформація про ліцензію saves the organisation's package of forms (FormLicInfo.SaveLic), which it reads back as FORMPART.</summary>
        [Fact]
        public void LicencesPackageOfFormsIsSaved()
        {
            ZvData.DB.ExecuteNC("DELETE FROM ORG WHERE CODE = @code", "code", Firm);
            ZvData.DB.ExecuteNC("INSERT INTO ORG (CODE, EDRPOU, NAME) VALUES (@code, '12345678', 'ТОВ Пакет')", "code", Firm);
            IOrg orgs = new ZvitPublishedObjects.Server.Org();
            orgs.ChangeOrgFormPackage(Firm, 3);
            Assert.Equal(3, (int)Assert.Single(orgs.GetOrgInfo(Firm, null)).FORMPART);
            ZvData.DB.ExecuteNC("DELETE FROM ORG WHERE CODE = @code", "code", Firm);
        }
    }

    /// <summary>An organisation's SIUR service on loopback: its tank gauges' and flow meters' readings under /api.v1/.</summary>
    public class SiurService : IDisposable
    {
        private readonly TcpListener _Listener = new TcpListener(IPAddress.Loopback, 0);
        public string Tanks = "[{\"DTCLIENT\": \"2026-12-01T08:00:00\", \"TANKUID\": \"1\", \"PRODUIDNTS\": \"2710124100\", \"PRODNMNTS\": \"Бензин А-95\", \"FUELVBP\": \"1000\", \"ISBROKEN\": false}]";
        public string Pumps = "[{\"DTCLIENT\": \"2026-12-01T08:00:00\", \"PUMPSERIAL\": \"P-1\", \"PRNMNTS\": \"Бензин А-95\", \"FUELVBP\": \"100\", \"ISBROKEN\": false}]";

        public SiurService()
        {
            _Listener.Start();
            Task.Run(() =>
            {
                try
                {
                    while (true)
                        using (TcpClient client = _Listener.AcceptTcpClient())
                        using (NetworkStream stream = client.GetStream())
                        {
                            var reader = new StreamReader(stream, Encoding.ASCII);
                            string path = reader.ReadLine().Split(' ')[1];
                            while (reader.ReadLine() != "") { }
                            byte[] body = Encoding.UTF8.GetBytes(path == "/api.v1/tanks" ? Tanks : Pumps);
                            byte[] head = Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Type: application/json; charset=utf-8\r\nContent-Length: " + body.Length + "\r\nConnection: close\r\n\r\n");
                            stream.Write(head, 0, head.Length);
                            stream.Write(body, 0, body.Length);
                        }
                }
                catch (SocketException) { }
                catch (ObjectDisposedException) { }
            });
        }

        public int Port => ((IPEndPoint)_Listener.LocalEndpoint).Port;

        public void Dispose()
        {
            _Listener.Stop();
        }
    }
}
