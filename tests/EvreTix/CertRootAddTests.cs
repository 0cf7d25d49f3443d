/*
 * Builds throwaway RSA certificates with BouncyCastle and feeds them to the root-certificate
 * import form and to the server. The first test drives FormCertRootAdd by reflection: certBuf and
 * Init stand in for choosing a file, and private fields give the shown texts. utbAdd_Click is then
 * run while ServedObjects captures the ICert.CertRootAdd arguments. The second test calls the
 * server's CertRootAdd directly and reads the CERTROOT row back by a subject key identifier unique
 * to the run. MakeCert supplies every certificate; Init, Text and Field are the reflection
 * helpers.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using EvreTix.Adm.Cert;
using MELVILIA.Config;
using Org.BouncyCastle.Asn1;
using Org.BouncyCastle.Asn1.X509;
using Org.BouncyCastle.Crypto.Generators;
using Org.BouncyCastle.Crypto.Operators;
using Org.BouncyCastle.Math;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.X509;
using Org.BouncyCastle.X509.Extension;
using Tests.ZvitCorpGUI;
using Xunit;
using ZvitInterface;
using ZvitServerData;

namespace Tests.EvreTix
{
    /// <summary>
    /// A certificate imported from a file (FormCertRootAdd, after its file dialog): the owner's and the issuer's
    /// details are read from the file into the form, and only a certificate of a known issuer may be added, under the
    /// certification centre's number; the server keeps it in CERTROOT (db/pg/schema.sql).
    /// </summary>
    public class CertRootAddTests
    {
        [Fact]
        public void TheDetailsOfACertificateFileAreShownAndItsIssuerChecked()
        {
            // A real file in the temp folder, removed in finally even when an assert fails.
            string file = Path.GetTempFileName();
            try
            {
                // The bytes go through the file, so the later comparison is against what the file
                // holds.
                File.WriteAllBytes(file, MakeCert("UA-43220851"));
                using (var form = new FormCertRootAdd())
                {
                    // Init returns true once the bytes parse as a certificate.
                    Assert.True(Init(form, File.ReadAllBytes(file)));
                    Assert.Equal("Петренко Петро", Text(form, "edFIO"));
                    Assert.Equal("ТОВ Ромашка", Text(form, "edName"));
                    Assert.Equal("1234567890", Text(form, "edDRFO"));
                    Assert.Equal("12345678", Text(form, "edEDRPOU"));
                    Assert.Equal("petro@example.com", Text(form, "edEMail"));
                    Assert.Equal("Тестовий КНЕДП", Text(form, "edIssuer"));
                    // The issuer's SerialNumber is shown unchanged.
                    Assert.Equal("UA-43220851", Text(form, "edIssuerEdrpou"));
                    // The NotAfter in the current culture's short date form. Noon UTC keeps the
                    // same calendar day in any zone within twelve hours of UTC.
                    Assert.Equal(new DateTime(2030, 1, 1).ToShortDateString(), Text(form, "edDtEnd"));
                    // Unlike edDRFO, the user serial number keeps its prefix.
                    Assert.Equal("TINUA-1234567890", Text(form, "uteUserSerialNumber"));
                    // Only non-emptiness is checked, since MakeCert gives every certificate serial
                    // 77.
                    Assert.False(string.IsNullOrEmpty(Text(form, "edSerial")));
                    Assert.True(Field<Control>(form, "utbAdd").Enabled);

                    // Added under the certification centre's number given in the form, with the certificate's own bytes.
                    object[] added = null;
                    // Typed as text; the click passes it on as the int 15.
                    Field<Control>(form, "uteACSKNum").Text = "15";
                    using (new ServedObjects().Serve<ICert>("CertRootAdd", a => { added = a; return null; }))
                        typeof(FormCertRootAdd).GetMethod("utbAdd_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { form, EventArgs.Empty });
                    Assert.Equal(File.ReadAllBytes(file), (byte[])added[0]);
                    // The boxed argument must be an int, because a boxed long 15 would not equal
                    // 15 here.
                    Assert.Equal(15, added[1]);
                    // Arguments 2 and 4 are the subject's common name and serial number, as shown
                    // in the form.
                    Assert.Equal("Петренко Петро", added[2]);
                    Assert.Equal("TINUA-1234567890", added[4]);
                    // Compared in UTC, so the assert holds in any local time zone.
                    Assert.Equal(new DateTime(2030, 1, 1, 12, 0, 0, DateTimeKind.Utc), ((DateTime)added[6]).ToUniversalTime());
                    // A successful add leaves the form's DialogResult at OK.
                    Assert.Equal(DialogResult.OK, form.DialogResult);
                }

                // An issuer outside the two known ones: shown, but not to be added; a file without a certificate is refused.
                using (var form = new FormCertRootAdd())
                {
                    // The certificate is parsed and shown, yet utbAdd stays disabled for this
                    // issuer serial.
                    Assert.True(Init(form, MakeCert("UA-99999999")));
                    Assert.False(Field<Control>(form, "utbAdd").Enabled);
                    // Three bytes are not a certificate, so Init returns false; the form from
                    // above is reused.
                    Assert.False(Init(form, new byte[] { 1, 2, 3 }));
                }
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void TheServerKeepsTheAddedRootCertificate()
        {
            MELVILIAEnvironment.CurrEnvironment.Provider.AddSimpleType(typeof(IStartupConnect), typeof(Tests.ZvitServerData.SingleDbStartupConnect).AssemblyQualifiedName, null, null, true);
            System.Transactions.Transaction.Current = null;
            // A different issuer serial from the form test; the server call below takes it as a
            // plain argument.
            byte[] cert = MakeCert("UA-00015622");
            // Unique per run, so the row is found and removed without touching other CERTROOT
            // rows.
            string keyId = "CERTROOT-TEST-" + Guid.NewGuid().ToString("N");
            // The server object is called directly, with no client in between; 7 is the ACSK
            // number checked below.
            new ZvitPublishedObjects.Server.Cert().CertRootAdd(cert, 7, "Тестовий КНЕДП", keyId, "UA-00015622",
                new DateTime(2025, 1, 1), new DateTime(2030, 1, 1), new DateTime(2026, 12, 14, 10, 0, 0));

            var db = DataFactory.GetZInterface<IZvData>();
            using (DbConnection con = db.NewConnect())
            {
                // The row is read first and deleted before any assert, so a failing assert leaves
                // no row behind.
                DataTable kept = db.FillTable(con, "SELECT CERTDATA, ACSKNUM, NAME, USERSN, DTEND FROM CERTROOT WHERE SUBJKEYID = @id", "id", keyId);
                db.Execute(con, "DELETE FROM CERTROOT WHERE SUBJKEYID = @id", "id", keyId);
                Assert.Equal(1, kept.Rows.Count);
                Assert.Equal(cert, (byte[])kept.Rows[0]["CERTDATA"]);
                // Converted because the column's provider type need not be Int32.
                Assert.Equal(7, Convert.ToInt32(kept.Rows[0]["ACSKNUM"]));
                Assert.Equal("Тестовий КНЕДП", kept.Rows[0]["NAME"]);
                // A midnight value goes in and comes back as an equal DateTime.
                Assert.Equal(new DateTime(2030, 1, 1), kept.Rows[0]["DTEND"]);
            }
        }

        /// <summary>A person's signing certificate of ТОВ Ромашка; seal: the organisation's own for encryption (no DRFO).</summary>
        internal static byte[] MakeCert(string issuerSerial, bool seal = false)
        {
            var keys = new RsaKeyPairGenerator();
            keys.Init(new Org.BouncyCastle.Crypto.KeyGenerationParameters(new SecureRandom(), 1024));
            var pair = keys.GenerateKeyPair();
            var subject = seal
                ? new X509Name(new List<DerObjectIdentifier> { X509Name.CN, X509Name.O, new DerObjectIdentifier("2.5.4.97"), X509Name.EmailAddress },
                    new List<string> { "ТОВ Ромашка", "ТОВ Ромашка", "NTRUA-12345678", "office@romashka.ua" })
                : new X509Name(
                new List<DerObjectIdentifier> { X509Name.CN, X509Name.SerialNumber, X509Name.O, new DerObjectIdentifier("2.5.4.97"), X509Name.EmailAddress },
                new List<string> { "Петренко Петро", "TINUA-1234567890", "ТОВ Ромашка", "NTRUA-12345678", "petro@example.com" });
            // Only CN and SerialNumber; the SerialNumber is the value the form checks to decide
            // whether utbAdd is enabled.
            var issuer = new X509Name(
                new List<DerObjectIdentifier> { X509Name.CN, X509Name.SerialNumber },
                new List<string> { "Тестовий КНЕДП", issuerSerial });
            var gen = new X509V3CertificateGenerator();
            gen.SetSerialNumber(BigInteger.ValueOf(77));
            gen.SetSubjectDN(subject);
            gen.SetIssuerDN(issuer);
            // Noon UTC on both bounds keeps their local calendar day stable for the date asserts.
            gen.SetNotBefore(new DateTime(2025, 1, 1, 12, 0, 0, DateTimeKind.Utc));
            gen.SetNotAfter(new DateTime(2030, 1, 1, 12, 0, 0, DateTimeKind.Utc));
            gen.SetPublicKey(pair.Public);
            gen.AddExtension(X509Extensions.SubjectKeyIdentifier, false, new SubjectKeyIdentifierStructure(pair.Public));
            // Marked critical: the seal gets key agreement, and the person's certificate gets
            // digital signature and non-repudiation.
            gen.AddExtension(X509Extensions.KeyUsage, true, new KeyUsage(seal ? KeyUsage.KeyAgreement : KeyUsage.DigitalSignature | KeyUsage.NonRepudiation));
            // Signed with the subject's own private key and returned DER-encoded.
            return gen.Generate(new Asn1SignatureFactory("SHA256WithRSA", pair.Private)).GetEncoded();
        }

        // As Run does once the file is chosen: the form keeps the file's bytes and reads them.
        private static bool Init(FormCertRootAdd form, byte[] cert)
        {
            typeof(FormCertRootAdd).GetField("certBuf", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(form, cert);
            // Both members are found by name, and Init's bool is returned as is.
            return (bool)typeof(FormCertRootAdd).GetMethod("Init", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { cert });
        }

        private static string Text(FormCertRootAdd form, string name)
        {
            return Field<Control>(form, name).Text;
        }

        /// <summary>
        /// Throws NullReferenceException when no private instance field has that name, and
        /// InvalidCastException when its value is not a T.
        /// </summary>
        private static T Field<T>(FormCertRootAdd form, string name)
        {
            return (T)typeof(FormCertRootAdd).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }
    }
}
