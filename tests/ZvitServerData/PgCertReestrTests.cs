using System;
using System.Linq;
using MELVILIA.Config;
using Xunit;
using ZvitInterface;
using ZvitPublishedObjects.Server;

namespace Tests.ZvitServerData
{
    /// <summary>The register of the users' certificates (the published ICert) on the PostgreSQL database of db/pg/create.sh.</summary>
    public class PgCertReestrTests
    {
        private const string Serial = "TEST-CERT-0142";

        public PgCertReestrTests()
        {
            System.Transactions.Transaction.Current = null;
        }

        static PgCertReestrTests()
        {
            MELVILIAEnvironment.CurrEnvironment.Provider.AddSimpleType(typeof(IStartupConnect), typeof(SingleDbStartupConnect).AssemblyQualifiedName, null, null, true);
            MELVILIAEnvironment.CurrEnvironment.Provider.AddSimpleType(typeof(ICert), typeof(Cert).AssemblyQualifiedName, null, null, false);
        }

        /// <summary>As the organisation's card (ManageOrgInstance) saves the keys' certificates and signing (DocSigner) finds the signing one by its serial.</summary>
        [Fact]
        public void CertificatesAreSavedAndTheSigningOneFoundBySerial()
        {
            ICert certs = new Cert();
            foreach (global::ZvitData.CertDS.CERTIFRow old in certs.GetCertBySerial(Serial, CertAppointment.All))
                certs.DeleteCertByCode((int)old.CODE);

            var table = new global::ZvitData.CertDS.CERTIFDataTable();
            foreach (int sign in new[] { 1, 0 })
            {
                var row = table.NewCERTIFRow();
                row.CODE = -1 - table.Count;
                row.SERIAL = Serial;
                row.EDRPOU = "12345678";
                row.ISNAME = sign == 1 ? "Підпис" : "Шифрування";
                row.FORSIGN = sign;
                row.FORCRYPT = 1 - sign;
                row.DTFROM = new DateTime(2026, 1, 1);
                row.DTEND = new DateTime(2027, 1, 1);
                table.AddCERTIFRow(row);
            }
            certs.SaveCertReestr(table);

            Assert.Equal(2, certs.GetCertBySerial(Serial, CertAppointment.All).Count);
            var signing = Assert.Single(certs.GetCertBySerial(Serial, CertAppointment.Sign));
            Assert.Equal("Підпис", signing.ISNAME);
            Assert.Equal(Serial, Assert.Single(certs.GetCertByCode(signing.CODE)).SERIAL);

            table[0].Delete();
            certs.SaveCertReestr(table);
            Assert.Empty(certs.GetCertBySerial(Serial, CertAppointment.Sign));
            certs.DeleteCertByCode((int)table[0].CODE);
        }

        /// <summary>
        /// As the certificate manager saves a certificate imported from a file (UCCertReest.SetNewCertRow: its bytes, kind
        /// and cloud mark), lists the organisation's register with a column filter the grid leaves to the server, and reads
        /// the certificate's bytes for its details (GetCertData).
        /// </summary>
        [Fact]
        public void ImportedCertificateIsListedAndItsBytesRead()
        {
            ICert certs = new Cert();
            foreach (global::ZvitData.CertDS.CERTIFRow old in certs.GetCertBySerial(Serial + "-F", CertAppointment.All))
                certs.DeleteCertByCode((int)old.CODE);
            var table = new global::ZvitData.CertDS.CERTIFDataTable();
            var row = table.NewCERTIFRow();
            row.CODE = -1;
            row.SERIAL = Serial + "-F";
            row.EDRPOU = "14214214";
            row.ISNAME = "Петренко Петро";
            row.CERTDATA = new byte[] { 48, 130, 1, 2 };
            row.CERTTYPE = 1;
            row.ISSMARTID = 0;
            row.FORSIGN = 1;
            row.FORCRYPT = 0;
            row.DTFROM = new DateTime(2026, 1, 1);
            row.DTEND = new DateTime(2027, 1, 1);
            table.AddCERTIFRow(row);
            long code = certs.SaveCertReestr(table)[0].CODE;

            var filter = new CertFilterationParams();
            filter.AddCond("ISNAME", CertFilterDataType.String, CertFilterOper.StartsWith, "Петр");
            var listed = Assert.Single(certs.GetSertReestr(2, "14214214", filter).CERTIF);
            Assert.Equal(code, listed.CODE);
            Assert.Equal(1, listed.CERTTYPE);
            filter.AddCond("DTEND", CertFilterDataType.DateTime, CertFilterOper.LessThan, new DateTime(2026, 6, 1));
            Assert.Empty(certs.GetSertReestr(2, "14214214", filter).CERTIF);
            Assert.Equal(code, Assert.Single(certs.GetSertReestr(2, "14214214").CERTIF).CODE);
            Assert.Equal(new byte[] { 48, 130, 1, 2 }, certs.GetCertData(code));
            // the user's card offers the organisation's certificates by its code (UCCert)
            ZvData.DB.ExecuteNC("DELETE FROM ORG WHERE CODE = 900000148");
            ZvData.DB.ExecuteNC("INSERT INTO ORG (CODE, EDRPOU, NAME) VALUES (900000148, '14214214', 'ТОВ Ключі')");
            Assert.Equal(code, Assert.Single(certs.GetOrgCertReestr(900000148L)).CODE);
            ZvData.DB.ExecuteNC("DELETE FROM ORG WHERE CODE = 900000148");
            certs.DeleteCertByCode((int)code);
        }

        /// <summary>
        /// As the automatic processing's mail (AutoMail.Start, through MailerCommons) asks for the firm's signing keys of
        /// the current signing level: the firm's certificate of that level that signs, not another level's.
        /// </summary>
        [Fact]
        public void TheFirmsSigningCertificatesOfALevelAreFound()
        {
            ICert certs = new Cert();
            foreach (global::ZvitData.CertDS.CERTIFRow old in certs.GetCertBySerial(Serial + "-L", CertAppointment.All))
                certs.DeleteCertByCode((int)old.CODE);
            var table = new global::ZvitData.CertDS.CERTIFDataTable();
            foreach (DocSignState level in new[] { DocSignState.Stamp, DocSignState.Director })
            {
                var row = table.NewCERTIFRow();
                row.CODE = -1 - table.Count;
                row.SERIAL = Serial + "-L";
                row.EDRPOU = "14314314";
                row.ISNAME = level.ToString();
                row.SIGNLEVEL = (int)level;
                row.FORSIGN = 1;
                row.FORCRYPT = 0;
                row.DTFROM = new DateTime(2026, 1, 1);
                row.DTEND = DateTime.Now.AddYears(1);
                table.AddCERTIFRow(row);
            }
            certs.SaveCertReestr(table);
            try
            {
                var ctx = new Tests.ZvitShared.AutoProcCtx { FirmEDRPOU = "14314314" };
                var found = Assert.Single(global::ZvitShared.Helpers.MailerCommons.GetOrgCertBySignLevel(ctx, DocSignState.Stamp, true));
                Assert.Equal(DocSignState.Stamp.ToString(), found.ISNAME);
                Assert.Null(global::ZvitShared.Helpers.MailerCommons.GetOrgCertBySignLevelForEncipher(ctx, DocSignState.Stamp, true));
            }
            finally
            {
                foreach (global::ZvitData.CertDS.CERTIFRow old in certs.GetCertBySerial(Serial + "-L", CertAppointment.All))
                    certs.DeleteCertByCode((int)old.CODE);
            }
        }

        /// <summary>
        /// Адресна книга: an address of the own list checks its certificates (UCAddrBook.check_cert) and a ПДР address's card
        /// shows them (FormAddrBookRec) by the owner's code: the newest of the organisation's held by that owner, with its bytes.
        /// </summary>
        [Fact]
        public void AnAddressesNewestCertificateIsFoundByItsOwner()
        {
            ICert certs = new Cert();
            foreach (global::ZvitData.CertDS.CERTIFRow old in certs.GetCertBySerial(Serial + "-A", CertAppointment.All))
                certs.DeleteCertByCode((int)old.CODE);
            var table = new global::ZvitData.CertDS.CERTIFDataTable();
            foreach (int year in new[] { 2025, 2026 })
            {
                var row = table.NewCERTIFRow();
                row.CODE = -1 - table.Count;
                row.SERIAL = Serial + "-A";
                row.EDRPOU = row.DRFO = "2323232323";
                row.ISNAME = "Іваненко " + year;
                row.CERTDATA = new byte[] { 48, (byte)(year - 2000) };
                row.DTFROM = new DateTime(year, 1, 1);
                table.AddCERTIFRow(row);
            }
            certs.SaveCertReestr(table);
            try
            {
                var found = Assert.Single(certs.GetSertReestr("2323232323", "2323232323", null, true));
                Assert.Equal(new object[] { "Іваненко 2026", (byte)26 }, new object[] { found.ISNAME, found.CERTDATA[1] });
            }
            finally
            {
                foreach (global::ZvitData.CertDS.CERTIFRow old in certs.GetCertBySerial(Serial + "-A", CertAppointment.All))
                    certs.DeleteCertByCode((int)old.CODE);
            }
        }

        /// <summary>
        /// Шаблони первинних документів → Опублікувати шаблон для всіх: the template is signed with a key of the owner's
        /// organisation (PDRstUtils.CallCertFormForCheckAndSignBlob), whose certificates, any owner's and appointment's, with
        /// their bytes, the key's choice lists (GetCertReestr with the owner's code empty).
        /// </summary>
        [Fact]
        public void TheOrganisationsCertificatesAreListedToSignATemplate()
        {
            ICert certs = new Cert();
            foreach (global::ZvitData.CertDS.CERTIFRow old in certs.GetCertBySerial(Serial + "-P", CertAppointment.All))
                certs.DeleteCertByCode((int)old.CODE);
            var table = new global::ZvitData.CertDS.CERTIFDataTable();
            foreach (string owner in new[] { "1111111111", "2222222222" })
            {
                var row = table.NewCERTIFRow();
                row.CODE = -1 - table.Count;
                row.SERIAL = Serial + "-P";
                row.EDRPOU = "14414414";
                row.DRFO = owner;
                row.ISNAME = owner;
                row.CERTDATA = new byte[] { 48, (byte)table.Count };
                row.FORSIGN = 1 - table.Count;
                row.FORCRYPT = table.Count;
                table.AddCERTIFRow(row);
            }
            certs.SaveCertReestr(table);
            try
            {
                var listed = certs.GetCertReestr(string.Empty, "14414414");
                Assert.Equal(new[] { "1111111111", "2222222222" }, listed.Select(r => r.ISNAME).OrderBy(n => n).ToArray());
                Assert.All(listed, r => Assert.Equal(2, r.CERTDATA.Length));
            }
            finally
            {
                foreach (global::ZvitData.CertDS.CERTIFRow old in certs.GetCertBySerial(Serial + "-P", CertAppointment.All))
                    certs.DeleteCertByCode((int)old.CODE);
            }
        }
    }
}
