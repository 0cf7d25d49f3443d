/*
 * Builds a throwaway certificate centre and an end certificate with BouncyCastle, then trusts the
 * centre in the current user's Root store. It writes the end certificate to a temporary file and
 * adds it through the certificate register's file dialog, inside a real FormMain. Client calls go
 * through FakeServices to the server's published objects on the database. The test then checks
 * three things: no window but the file dialog appeared, one certificate row holds the owner's
 * DRFO, and one person row was made for the organisation. Its organisation row is inserted first.
 * In finally, the trusted root, the file, the changed Globals and the rows under the organisation
 * are all undone or deleted.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;
using ezvit;
using EvreTix.Adm.Cert;
using MELVILIA.Config;
using Org.BouncyCastle.Asn1;
using Org.BouncyCastle.Asn1.X509;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Generators;
using Org.BouncyCastle.Crypto.Operators;
using Org.BouncyCastle.Math;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.X509;
using Tests.Station;
using Xunit;
using ZvitClientInterface.Client;
using ZvitInterface;
using ZvitInterface.ExeCryptor;

namespace Tests.EvreTix
{
    /// <summary>
    /// Дії → Додати сертифікат → З диска in the certificates' register: a certificate of the current organisation, of a
    /// centre among the user's trusted roots, is added with no message, and its owner stands among the organisation's
    /// persons (IPersonSpr.CheckPersonByOrgCertif, PHYSPERSONS).
    /// </summary>
    public class CertPersonsTests
    {
        /// <summary>
        /// Organisation code used for the ORG row, the context and the current firm. Rows under it
        /// are deleted before the test and again in finally.
        /// </summary>
        private const long Firm = 900000196;

        /// <summary>
        /// Takes one to three values and pairs them in order with CN, serialNumber and a third
        /// attribute type given by its OID. One value gives a CN-only name; three use all three
        /// types.
        /// </summary>
        private static X509Name Name(params string[] parts)
        {
            var oids = new[] { X509Name.CN, X509Name.SerialNumber, new DerObjectIdentifier("2.5.4.97") };
            return new X509Name(oids.Take(parts.Length).ToList(), parts.ToList());
        }

        /// <summary>
        /// Returns the DER bytes of a certificate for pair's public key, signed by key with
        /// SHA256WithRSA. With ca set it gets serial 1, a critical CA basic constraint and
        /// key-cert-sign usage. Otherwise it gets serial 2, a non-CA constraint and
        /// digital-signature usage.
        /// </summary>
        private static byte[] Cert(X509Name subject, X509Name issuer, AsymmetricKeyParameter key, AsymmetricCipherKeyPair pair, bool ca)
        {
            var gen = new X509V3CertificateGenerator();
            gen.SetSerialNumber(BigInteger.ValueOf(ca ? 1 : 2));
            gen.SetSubjectDN(subject);
            gen.SetIssuerDN(issuer);
            gen.SetNotBefore(new System.DateTime(2025, 1, 1));
            gen.SetNotAfter(new System.DateTime(2035, 1, 1));
            gen.SetPublicKey(pair.Public);
            gen.AddExtension(X509Extensions.BasicConstraints, true, new BasicConstraints(ca));
            gen.AddExtension(X509Extensions.KeyUsage, true, new KeyUsage(ca ? KeyUsage.KeyCertSign : KeyUsage.DigitalSignature));
            return gen.Generate(new Asn1SignatureFactory("SHA256WithRSA", key)).GetEncoded();
        }

        [Fact]
        public void TheOrganisationsCertificateFromADiskAddsItsOwnerToThePersons()
        {
            // Registers SingleDbStartupConnect as the type the environment's provider gives for
            // IStartupConnect, before ZvData.DB is used below.
            MELVILIAEnvironment.CurrEnvironment.Provider.AddSimpleType(typeof(IStartupConnect), typeof(Tests.ZvitServerData.SingleDbStartupConnect).AssemblyQualifiedName, null, null, true);
            System.Transactions.Transaction.Current = null;
            // Deleted first so a row left by an aborted run cannot make the insert fail.
            ZvData.DB.ExecuteNC("DELETE FROM ORG WHERE CODE = @code", "code", Firm);
            ZvData.DB.ExecuteNC("INSERT INTO ORG (CODE, EDRPOU, NAME) VALUES (@code, '13131313', 'ТОВ Особи')", "code", Firm);
            // a centre among the user's trusted roots and its certificate of the organisation's director
            var keys = new RsaKeyPairGenerator();
            // A 1024-bit RSA size keeps the generation of the two key pairs quick.
            keys.Init(new KeyGenerationParameters(new SecureRandom(), 1024));
            AsymmetricCipherKeyPair caPair = keys.GenerateKeyPair(), pair = keys.GenerateKeyPair();
            // The centre is self-signed: the same name as subject and issuer, signed with its own
            // private key.
            var root = new X509Certificate2(Cert(Name("Тестовий ЦСК"), Name("Тестовий ЦСК"), caPair.Private, caPair, true));
            string file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "ivanenko-" + Firm + ".cer");
            // The end certificate names the owner, a serialNumber part and the organisation's code
            // with its EDRPOU. The centre issues it, signing with caPair's private key. The
            // assertions below expect the digits of the serialNumber part as DRFO.
            System.IO.File.WriteAllBytes(file, Cert(Name("Іваненко Іван", "TINUA-1234567890", "NTRUA-13131313"), Name("Тестовий ЦСК"), caPair.Private, pair, false));
            // Adding the centre to the current user's Root store puts it among that user's trusted
            // roots. The store stays open until finally removes the centre.
            var store = new X509Store(StoreName.Root, StoreLocation.CurrentUser);
            store.Open(OpenFlags.ReadWrite);
            store.Add(root);
            // The Globals the test overwrites are saved here and put back in finally.
            global::ZvitShared.Helpers.Ctx ctx = Globals.Ctx;
            long firm = Globals.CurrentFirm;
            string edrpou = Globals.CurrentFirmEDRPOU;
            // Gets one line per window other than the file dialog that the timer closes; the test
            // expects it to stay empty.
            var asked = new List<string>();
            try
            {
                using (var services = new FakeServices())
                using (var timer = new Timer { Interval = 200 })
                {
                    // Both server objects are kept so the assertions can query them after the main
                    // window has closed.
                    var cert = new ZvitPublishedObjects.Server.Cert();
                    var persons = new ZvitPublishedObjects.Server.PersonSpr();
                    // CertReestTests.Served picks the server method by name, count and argument
                    // types, and rethrows the server's own exception.
                    services.Add<ICert>((m, a) => CertReestTests.Served(cert, m, a));
                    services.Add<IPersonSpr>((m, a) => CertReestTests.Served(persons, m, a));
                    services.Add<IOrg>((m, a) => CertReestTests.Served(new ZvitPublishedObjects.Server.Org(), m, a));
                    services.Add<IManageRolesData>((m, a) => CertReestTests.Served(new ZvitPublishedObjects.Server.ManageRolesData(), m, a));
                    services.Add<IReps>((m, a) => CertReestTests.Served(new ZvitPublishedObjects.Server.Reps(), m, a));
                    // Journal calls are answered with null.
                    services.Add<IJournalEvents>((m, a) => null);
                    // GetEnabledModules returns no modules, and every other IProtect call returns
                    // false.
                    services.Add<IProtect>((m, a) => m == "GetEnabledModules" ? (object)new List<int>() : false);
                    using (var main = new FormMain())
                    {
                        // The context and current organisation are set after FormMain is built and
                        // before it is shown and the register runs.
                        Globals.Ctx = new global::ZvitShared.Helpers.CtxDetached { IdUser = 0, FirmCode = Firm };
                        Globals.CurrentFirm = Firm;
                        Globals.CurrentFirmEDRPOU = "13131313";
                        main.Show();
                        // Opens the certificate register in the main window; DoEvents lets its
                        // loading finish.
                        UCCertReest.Run(main);
                        Application.DoEvents();
                        // the file dialog answered with the certificate's file; any other window read and closed
                        timer.Tick += delegate
                        {
                            // Takes the topmost shown modal form. It is the file dialog when its
                            // private owner field holds a FileDialog of the WinForms
                            // implementation in use.
                            Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);
                            var files = dialog?.GetType().GetField("owner", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(dialog) as FileDialog;
                            if (files != null)
                            {
                                ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(files)).Text = file;
                                typeof(FileDialog).GetMethod("OnClickOpenSaveButton", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(files, new object[] { null, System.EventArgs.Empty });
                            }
                            else if (dialog != null)
                            {
                                // A message box keeps its text in the private msgbox_text field.
                                // Any other form falls back to its caption.
                                asked.Add(dialog.GetType().Name + ": " + (dialog.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(dialog) ?? dialog.Text));
                                dialog.Close();
                            }
                        };
                        timer.Start();
                        ((Infragistics.Win.UltraWinToolbars.PopupMenuTool)main.GetPopupMenuToolByName("mnuActions").Tools["add_cert"]).Tools["add_cert_disk"].PerformClick();
                        timer.Stop();
                    }
                    Assert.Empty(asked);
                    // Exactly one certificate row must be registered for the organisation, and its
                    // DRFO must be the digits from the certificate's serialNumber part.
                    Assert.Equal("1234567890", Assert.Single(cert.GetOrgCertReestr(Firm).Rows.Cast<System.Data.DataRow>())["DRFO"]);
                    var person = Assert.Single(persons.GetPersons(Firm));
                    // The single person must have the tax number as NUM, the owner's name as NAME,
                    // and NOTUSED equal to 0.
                    Assert.Equal(new object[] { "1234567890", "Іваненко Іван", 0 }, new[] { person.NUM, person.NAME, person["NOTUSED"] });
                }
            }
            finally
            {
                // Removing the centre here undoes its trust in the user's store even when an
                // assertion has failed.
                store.Remove(root);
                store.Close();
                System.IO.File.Delete(file);
                Globals.Ctx = ctx;
                Globals.CurrentFirm = firm;
                Globals.CurrentFirmEDRPOU = edrpou;
                // The rows the add created are deleted by the organisation's code and EDRPOU, and
                // only then the ORG row itself.
                ZvData.DB.ExecuteNC("DELETE FROM PHYSPERSONS WHERE IDORG = @code", "code", Firm);
                ZvData.DB.ExecuteNC("DELETE FROM CERTIF WHERE EDRPOU = '13131313'");
                ZvData.DB.ExecuteNC("DELETE FROM ORG WHERE CODE = @code", "code", Firm);
            }
        }
    }
}
