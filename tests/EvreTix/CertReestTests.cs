/*
 * Tests the certificate register, its details form and its key and carrier tools inside a real
 * FormMain. Every client service call goes through FakeServices to the server's published objects
 * on the database. Served is the shared dispatcher, also used by CertPersonsTests: it finds a
 * server method by name, parameter count and argument types, and unwraps reflection's exception.
 * Each database test registers the startup connection, seeds ORG, CERTIF and sometimes KNEDP rows,
 * and points Globals at its organisation; finally undoes both. A timer reads each modal window's
 * text, through private fields where needed, and closes it, so menu clicks that open dialogs can
 * return.
 */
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
        /// <summary>
        /// Organisation code shared by these tests; each deletes any leftover ORG row under it
        /// before seeding its own.
        /// </summary>
        private const long Firm = 900000195;

        // The server's object answering the client's call of that name, by the overload that takes its arguments
        // (ICert.ExtGetAdmRegId has two of six).
        internal static object Served(object server, string method, object[] args)
        {
            // The overload is picked by name and count, then by argument types. For example, a
            // two-argument ExtGetAdmRegId call skips the six-parameter overload on count alone.
            try
            {
                // An argument fits a parameter when it is null, when the parameter is by-ref, or
                // when it is an instance of the parameter type. A null fits any parameter, so the
                // first listed overload wins then. With no match, First throws
                // InvalidOperationException.
                return server.GetType().GetMethods().First(m => m.Name == method && m.GetParameters().Length == args.Length
                    && m.GetParameters().Zip(args, (p, a) => a == null || p.ParameterType.IsByRef || p.ParameterType.IsInstanceOfType(a)).All(ok => ok)).Invoke(server, args);
            }
            catch (TargetInvocationException e)
            {
                // Callers see the server's own exception type instead of
                // TargetInvocationException; rethrowing it this way starts a new stack trace.
                throw e.InnerException;
            }
        }

        [Fact]
        public void TheRegisterOpensWithTheOrganisationsCertificates()
        {
            // Registers SingleDbStartupConnect as the IStartupConnect type before ZvData.DB is
            // used.
            MELVILIAEnvironment.CurrEnvironment.Provider.AddSimpleType(typeof(IStartupConnect), typeof(Tests.ZvitServerData.SingleDbStartupConnect).AssemblyQualifiedName, null, null, true);
            // Clears any ambient transaction left on this thread by an earlier test.
            System.Transactions.Transaction.Current = null;
            ZvData.DB.ExecuteNC("DELETE FROM ORG WHERE CODE = @code", "code", Firm);
            ZvData.DB.ExecuteNC("INSERT INTO ORG (CODE, EDRPOU, NAME) VALUES (@code, '19191919', 'ТОВ Сертифікати')", "code", Firm);
            // Deletes under both EDRPOU values: the organisation's own and a second one whose row
            // must not show in the register.
            ZvData.DB.ExecuteNC("DELETE FROM CERTIF WHERE EDRPOU IN ('19191919', '91919191')");
            // The organisation gets two certificates, A1 for signing and A2 for encryption, and
            // both must appear in the grid.
            ZvData.DB.ExecuteNC("INSERT INTO CERTIF (DRFO, ISNAME, EDRPOU, SERIAL, FORSIGN, FORCRYPT, DTFROM, DTEND) VALUES ('1111111111', 'Директор', '19191919', 'A1', 1, 0, '2025-01-01', '2030-01-01')");
            ZvData.DB.ExecuteNC("INSERT INTO CERTIF (DRFO, ISNAME, EDRPOU, SERIAL, FORSIGN, FORCRYPT, DTFROM, DTEND) VALUES ('1111111111', 'Директор', '19191919', 'A2', 0, 1, '2025-01-01', '2030-01-01')");
            // B1 belongs to the other EDRPOU, so the register has to leave it out.
            ZvData.DB.ExecuteNC("INSERT INTO CERTIF (DRFO, ISNAME, EDRPOU, SERIAL, FORSIGN, FORCRYPT, DTFROM, DTEND) VALUES ('2222222222', 'Інший', '91919191', 'B1', 1, 0, '2025-01-01', '2030-01-01')");

            // The Globals the test overwrites are saved here and restored in finally.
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
                    // Each server object is created once and answers every call of its interface
                    // through Served.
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
                        // What mnuCertReest's handler runs once CanRunModule allows CertManagement, in the shown window (whose
                        // current tab is then refreshed, with its Дії)
                        main.Show();
                        // Run puts the register among the main window's tabs; DoEvents lets its
                        // queued loading finish.
                        UCCertReest.Run(main);
                        System.Windows.Forms.Application.DoEvents();
                        // Exactly one UCCertReest must be among the main window's tab controls.
                        var register = (UCCertReest)Assert.Single(Globals.MainWindow.TabUserControls.OfType<UCCertReest>());
                        // The certificates page comes from the private _UCAsignCert field. Its
                        // grid is found by name through all nested controls.
                        var certs = (UCAsignCert)typeof(UCCertReest).GetField("_UCAsignCert", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(register);
                        UltraGrid grid = (UltraGrid)certs.Controls.Find("ultraGridCert", true).Single();
                        // Serials are sorted before the comparison, so the grid's row order does
                        // not matter. Only A1 and A2 may be there.
                        Assert.Equal(new[] { "A1", "A2" }, grid.Rows.Select(r => (string)r.Cells["SERIAL"].Value).OrderBy(s => s).ToArray());
                        // GetCertData must hold no row under an EDRPOU other than the
                        // organisation's.
                        Assert.Empty(register.GetCertData.Rows.Cast<System.Data.DataRow>().Where(r => (string)r["EDRPOU"] != "19191919"));
                        // Дії → Зберегти reaches the register's page of certificates: it asks where to save the chosen certificate;
                        // Дії → Додати сертифікат drops down the page's adds from a disk and from a secret key: the first asks for the file
                        var asked = new System.Collections.Generic.List<string>();
                        // The timer is not in a using block; the finally around the clicks
                        // disposes it.
                        var timer = new System.Windows.Forms.Timer { Interval = 200 };
                        timer.Tick += delegate
                        {
                            // Only visible modal forms count. Each tick records the top one by
                            // type name and caption, then closes it, so each tick handles at most
                            // one window.
                            System.Windows.Forms.Form dialog = System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>().LastOrDefault(f => f.Modal && f.Visible);
                            if (dialog == null) return;
                            asked.Add(dialog.GetType().Name + ": " + dialog.Text);
                            dialog.Close();
                        };
                        timer.Start();
                        // The first row is selected so that Зберегти has a chosen certificate to
                        // save.
                        grid.Selected.Rows.Add(grid.Rows[0]);
                        Infragistics.Win.UltraWinToolbars.ToolBase add = main.GetPopupMenuToolByName("mnuActions").Tools["add_cert"];
                        // VisibleResolved is the tool's effective visibility, including what its
                        // menu's state implies.
                        Assert.True(add.VisibleResolved);
                        var adds = ((Infragistics.Win.UltraWinToolbars.PopupMenuTool)add).Tools;
                        // The submenu must hold exactly these two keys, in this order.
                        Assert.Equal(new[] { "add_cert_disk", "add_cert_sk" }, adds.Cast<Infragistics.Win.UltraWinToolbars.ToolBase>().Select(t => t.Key));
                        // Each click returns only after the timer closes the window it opened, so
                        // the two captions arrive in click order.
                        try { main.GetMenuItemByName("save").PerformClick(); adds["add_cert_disk"].PerformClick(); }
                        finally { timer.Dispose(); }
                        Assert.Equal(new[] { "DialogForm: Browse For Folder", "DialogForm: Open" }, asked);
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

        /// <summary>
        /// A certificate's details (FormCertProps) open on a double click of its row in the register: its bytes are the
        /// server's (ICert.GetCertData, CERTIF.CERTDATA) and the form shows the owner, the code and the dates read from them.
        /// </summary>
        [Fact]
        public void ACertificatesDetailsOpenOnADoubleClickOfItsRow()
        {
            // Registers the startup connection and clears any ambient transaction, as the other
            // database tests do.
            MELVILIAEnvironment.CurrEnvironment.Provider.AddSimpleType(typeof(IStartupConnect), typeof(Tests.ZvitServerData.SingleDbStartupConnect).AssemblyQualifiedName, null, null, true);
            System.Transactions.Transaction.Current = null;
            ZvData.DB.ExecuteNC("DELETE FROM ORG WHERE CODE = @code", "code", Firm);
            ZvData.DB.ExecuteNC("INSERT INTO ORG (CODE, EDRPOU, NAME) VALUES (@code, '12345678', 'ТОВ Ромашка')", "code", Firm);
            ZvData.DB.ExecuteNC("DELETE FROM CERTIF WHERE EDRPOU = '12345678'");
            // CERTDATA holds the encoded certificate made by CertRootAddTests.MakeCert. The
            // details form gets these bytes back through the server's ICert.
            ZvData.DB.ExecuteNC("INSERT INTO CERTIF (DRFO, ISNAME, EDRPOU, SERIAL, FORSIGN, FORCRYPT, DTFROM, DTEND, CERTDATA) VALUES ('1234567890', 'Петренко Петро', '12345678', '4D', 1, 0, '2025-01-01', '2030-01-01', @data)",
                "data", CertRootAddTests.MakeCert("UA-43220851"));
            // Filled by the timer with the text of each named field of the details form.
            var shown = new System.Collections.Generic.Dictionary<string, string>();
            global::ZvitShared.Helpers.Ctx ctx = Globals.Ctx;
            long firm = Globals.CurrentFirm;
            string edrpou = Globals.CurrentFirmEDRPOU;
            try
            {
                using (var services = new FakeServices())
                using (var timer = new System.Windows.Forms.Timer { Interval = 200 })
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
                        Globals.Ctx = new global::ZvitShared.Helpers.CtxDetached { IdUser = 0, FirmCode = Firm };
                        Globals.CurrentFirm = Firm;
                        Globals.CurrentFirmEDRPOU = "12345678";
                        // What mnuCertReest's handler runs once CanRunModule allows CertManagement.
                        UCCertReest.Run(main);
                        var register = (UCCertReest)Assert.Single(Globals.MainWindow.TabUserControls.OfType<UCCertReest>());
                        var certs = (UCAsignCert)typeof(UCCertReest).GetField("_UCAsignCert", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(register);
                        UltraGrid grid = (UltraGrid)certs.Controls.Find("ultraGridCert", true).Single();
                        // the details' window, read and closed
                        timer.Tick += delegate
                        {
                            // The details form is found by type, not as the top modal form. Until
                            // it opens, each tick returns.
                            var props = System.Windows.Forms.Application.OpenForms.OfType<FormCertProps>().FirstOrDefault();
                            if (props == null)
                                return;
                            foreach (string field in new[] { "edFIO", "edDRFO", "edEDRPOU", "edIssuer", "edDtEnd" })
                                shown[field] = ((System.Windows.Forms.Control)typeof(FormCertProps).GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(props)).Text;
                            props.Close();
                        };
                        timer.Start();
                        // The grid's private double-click handler is invoked directly with the
                        // only row and the cells area. Single fails unless the grid holds exactly
                        // one row.
                        typeof(UCAsignCert).GetMethod("ultraGridCert_DoubleClickRow", BindingFlags.Instance | BindingFlags.NonPublic)
                            .Invoke(certs, new object[] { grid, new DoubleClickRowEventArgs(grid.Rows.Single(), RowArea.Cells) });
                        // By the time the handler returns, the tick has read and closed the
                        // details form.
                        timer.Stop();
                        Assert.Equal("Петренко Петро", shown["edFIO"]);
                        Assert.Equal("1234567890", shown["edDRFO"]);
                        Assert.Equal("12345678", shown["edEDRPOU"]);
                        Assert.Equal("Тестовий КНЕДП", shown["edIssuer"]);
                        // The date is compared in the current culture's short date pattern, which
                        // the field is expected to use.
                        Assert.Equal(new System.DateTime(2030, 1, 1).ToShortDateString(), shown["edDtEnd"]);
                    }
                }
            }
            finally
            {
                Globals.Ctx = ctx;
                Globals.CurrentFirm = firm;
                Globals.CurrentFirmEDRPOU = edrpou;
                ZvData.DB.ExecuteNC("DELETE FROM CERTIF WHERE EDRPOU = '12345678'");
                ZvData.DB.ExecuteNC("DELETE FROM ORG WHERE CODE = @code", "code", Firm);
            }
        }

        /// <summary>
        /// A certificate's details show the owner's unit (the subject's OU) in the department's field.
        /// </summary>
        [Fact]
        public void ACertificatesDetailsShowTheOwnersUnit()
        {
            // Needs no database or services: builds a certificate in memory whose subject has an
            // OU, and gives its bytes straight to the details form.
            var keys = new Org.BouncyCastle.Crypto.Generators.RsaKeyPairGenerator();
            keys.Init(new Org.BouncyCastle.Crypto.KeyGenerationParameters(new Org.BouncyCastle.Security.SecureRandom(), 1024));
            var pair = keys.GenerateKeyPair();
            var gen = new Org.BouncyCastle.X509.X509V3CertificateGenerator();
            gen.SetSerialNumber(Org.BouncyCastle.Math.BigInteger.ValueOf(78));
            gen.SetSubjectDN(new Org.BouncyCastle.Asn1.X509.X509Name("CN=Petro Petrenko,OU=Accounting"));
            gen.SetIssuerDN(new Org.BouncyCastle.Asn1.X509.X509Name("CN=Test CA"));
            gen.SetNotBefore(new System.DateTime(2025, 1, 1));
            gen.SetNotAfter(new System.DateTime(2030, 1, 1));
            gen.SetPublicKey(pair.Public);
            // The certificate is signed with its own pair's private key even though the issuer's
            // name differs from the subject's.
            byte[] data = gen.Generate(new Org.BouncyCastle.Crypto.Operators.Asn1SignatureFactory("SHA256WithRSA", pair.Private)).GetEncoded();
            // Passing true to CreateInstance lets it use a non-public parameterless constructor.
            using (var props = (FormCertProps)System.Activator.CreateInstance(typeof(FormCertProps), true))
            {
                // Init must accept the bytes and return true before the department field is read.
                Assert.True(props.Init(data));
                Assert.Equal("Accounting", ((System.Windows.Forms.Control)typeof(FormCertProps).GetField("edDEPT", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(props)).Text);
            }
        }

        /// <summary>
        /// Дії of the certificates' list: Додати сертифікат → Із секретного ключа opens its dialog with the centres the
        /// server lists (IReps.GetKnedpNames, KNEDP); the order of a key carrier, the JKS conversion, the import of all
        /// documents, the items of Носій ключа and SmartID and the key's password and search reach their forms or messages;
        /// the certificates' blocking and revoking are offered.
        /// </summary>
        [Fact]
        public void TheListsKeyAndCarrierToolsReachTheirForms()
        {
            MELVILIAEnvironment.CurrEnvironment.Provider.AddSimpleType(typeof(IStartupConnect), typeof(Tests.ZvitServerData.SingleDbStartupConnect).AssemblyQualifiedName, null, null, true);
            System.Transactions.Transaction.Current = null;
            ZvData.DB.ExecuteNC("DELETE FROM ORG WHERE CODE = @code", "code", Firm);
            ZvData.DB.ExecuteNC("INSERT INTO ORG (CODE, EDRPOU, NAME) VALUES (@code, '19191919', 'ТОВ Сертифікати')", "code", Firm);
            ZvData.DB.ExecuteNC("DELETE FROM CERTIF WHERE EDRPOU = '19191919'");
            // This row also sets CERTTYPE, which the register test's rows leave out, and carries
            // certificate bytes from MakeCert.
            ZvData.DB.ExecuteNC("INSERT INTO CERTIF (DRFO, ISNAME, EDRPOU, SERIAL, FORSIGN, FORCRYPT, CERTTYPE, DTFROM, DTEND, CERTDATA) VALUES ('1111111111', 'Директор', '19191919', 'A1', 1, 0, 1, '2025-01-01', '2030-01-01', @data)",
                "data", CertRootAddTests.MakeCert("UA-43220851"));
            // The KNEDP row with this ID is replaced, so the secret-key dialog's list of centres
            // is known in advance.
            ZvData.DB.ExecuteNC("DELETE FROM KNEDP WHERE ID = 1919");
            ZvData.DB.ExecuteNC("INSERT INTO KNEDP (ID, CENTERNAME, CMP_ADDR, PORT) VALUES (1919, 'Тестовий КНЕДП', 'cmp.test', 80)");
            global::ZvitShared.Helpers.Ctx ctx = Globals.Ctx;
            long firm = Globals.CurrentFirm;
            string edrpou = Globals.CurrentFirmEDRPOU;
            var asked = new System.Collections.Generic.List<string>();
            try
            {
                using (var services = new FakeServices())
                using (var timer = new System.Windows.Forms.Timer { Interval = 200 })
                {
                    var cert = new ZvitPublishedObjects.Server.Cert();
                    var org = new ZvitPublishedObjects.Server.Org();
                    var roles = new ZvitPublishedObjects.Server.ManageRolesData();
                    var reps = new ZvitPublishedObjects.Server.Reps();
                    // IWebSupport is routed to the server only in this test.
                    var web = new ZvitPublishedObjects.Server.WebSupport();
                    services.Add<ICert>((m, a) => Served(cert, m, a));
                    services.Add<IOrg>((m, a) => Served(org, m, a));
                    services.Add<IManageRolesData>((m, a) => Served(roles, m, a));
                    services.Add<IReps>((m, a) => Served(reps, m, a));
                    services.Add<IWebSupport>((m, a) => Served(web, m, a));
                    services.Add<IProtect>((m, a) => m == "GetEnabledModules" ? (object)new System.Collections.Generic.List<int>() : false);
                    using (var main = new FormMain())
                    {
                        Globals.Ctx = new global::ZvitShared.Helpers.CtxDetached { IdUser = 0, FirmCode = Firm };
                        Globals.CurrentFirm = Firm;
                        Globals.CurrentFirmEDRPOU = "19191919";
                        main.Show();
                        UCCertReest.Run(main);
                        System.Windows.Forms.Application.DoEvents();
                        var register = (UCCertReest)Assert.Single(Globals.MainWindow.TabUserControls.OfType<UCCertReest>());
                        var certs = (UCAsignCert)typeof(UCCertReest).GetField("_UCAsignCert", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(register);
                        UltraGrid grid = (UltraGrid)certs.Controls.Find("ultraGridCert", true).Single();
                        // The first row is selected so tools that act on the chosen certificate
                        // have one.
                        grid.Selected.Rows.Add(grid.Rows[0]);
                        // each window the tools open, read and closed: a message by its text, the dialog of the secret key by its centres
                        timer.Tick += delegate
                        {
                            // Each tick records one window: a message box's private text, or else
                            // the caption. It adds the display texts of a uceKnedpFile combo in
                            // brackets when the window has one.
                            System.Windows.Forms.Form dialog = System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>().LastOrDefault(f => f.Modal && f.Visible);
                            if (dialog == null) return;
                            var combo = dialog.Controls.Find("uceKnedpFile", true).OfType<Infragistics.Win.UltraWinEditors.UltraComboEditor>().FirstOrDefault();
                            asked.Add(dialog.GetType().Name + ": " + ((string)dialog.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(dialog) ?? dialog.Text)
                                + (combo == null ? "" : " [" + string.Join(", ", combo.Items.Cast<Infragistics.Win.ValueListItem>().Select(v => v.DisplayText)) + "]"));
                            dialog.Close();
                        };
                        timer.Start();
                        var actions = main.GetPopupMenuToolByName("mnuActions").Tools;
                        // Blocking and revoking are only checked as effectively visible and
                        // enabled, not clicked.
                        Assert.All(new[] { "block_cert", "revoke_cert" }, key => Assert.True(actions[key].VisibleResolved && actions[key].EnabledResolved));
                        ((Infragistics.Win.UltraWinToolbars.PopupMenuTool)actions["add_cert"]).Tools["add_cert_sk"].PerformClick();
                        // These five tools are clicked directly, in the order their entries appear
                        // in the expected list.
                        foreach (string key in new[] { "buy_token", "convert_JKS", "importAll", "change_skpwd", "find_sk" })
                            actions[key].PerformClick();
                        // Every item of both submenus is clicked in the menu's own order. The
                        // expected list has four entries from token_menu and one from
                        // smartid_menu.
                        foreach (string menu in new[] { "token_menu", "smartid_menu" })
                            foreach (Infragistics.Win.UltraWinToolbars.ToolBase item in ((Infragistics.Win.UltraWinToolbars.PopupMenuTool)actions[menu]).Tools)
                                item.PerformClick();
                        timer.Stop();
                    }
                }
                // One entry per window in the order opened. First comes the secret-key dialog with
                // the automatic choice and the seeded centre, then one entry for each of the five
                // direct tools, then the submenus' windows.
                Assert.Equal(new[]
                {
                    "FormAddCertBySK: Завантаження сертифікатів [Визначити автоматично, Тестовий КНЕДП]", "FormBuyToken: Замовити захищений апаратний носій",
                    "FormSelectJKSConvert: Конвертація ключа JKS", "DialogForm: Open",
                    "MessageBoxForm: Для сертифікатів данного КНЕДП зміна пароля секретного ключа неможлива.", "DialogForm: Browse For Folder",
                    // Носій ключа: Зміна пароля, Очистити токен (its choice of the carrier), Пошук захищеного носія, Захищені носії ключів
                    "FormTokenEnterNewPswd: Зміна пароля", "FormSelectToken: Захищені носії ключів", "MessageBoxForm: Увага! Особистих ключів не знайдено",
                    "FormSelectToken: Захищені носії ключів",
                    // SmartID: Зміна пароля
                    "FormSmartIdEnterNewPswd: Зміна пароля"
                }, asked);
            }
            finally
            {
                Globals.Ctx = ctx;
                Globals.CurrentFirm = firm;
                Globals.CurrentFirmEDRPOU = edrpou;
                // The KNEDP row is deleted with the test's other rows, so later tests see the
                // centres list as it was before.
                ZvData.DB.ExecuteNC("DELETE FROM KNEDP WHERE ID = 1919");
                ZvData.DB.ExecuteNC("DELETE FROM CERTIF WHERE EDRPOU = '19191919'");
                ZvData.DB.ExecuteNC("DELETE FROM ORG WHERE CODE = @code", "code", Firm);
            }
        }

        /// <summary>Носій ключа → Зміна пароля on a token that is not Автор and takes PINs of 4 to 16 (as the device reports it):
        /// a new password of 10 characters, typed twice, enables OK (it stayed off past 8 whatever the token).</summary>
        [Fact]
        public void ANewPasswordLongerThanEightIsTakenByATokenOtherThanAvtor()
        {
            // Works on the form alone, without services. A token is put into the private _Token
            // field after Show, then the private SetCurTokenLabel is invoked so the form refreshes
            // from that token.
            using (var form = new FormTokenEnterNewPswd())
            {
                form.Show();
                typeof(FormTokenEnterNewPswd).GetField("_Token", BindingFlags.Instance | BindingFlags.NonPublic)
                    .SetValue(form, new global::ZvitInterface.UniCrypt.UADonglesTokenInfo { SlotManufacturerID = "ACS", TokenLabel = "key", MinPinLen = 4, MaxPinLen = 16 });
                typeof(FormTokenEnterNewPswd).GetMethod("SetCurTokenLabel", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, null);
                // The same 10 characters go into both boxes, so the length and the match both
                // hold.
                form.Controls.Find("uTEdSkPwd", true).Single().Text = "0123456789";
                form.Controls.Find("uTEdRepeatSkPwd", true).Single().Text = "0123456789";
                // OK must be enabled once both boxes agree within the token's limits.
                Assert.True(form.Controls.Find("bntOk", true).Single().Enabled);
            }
        }
    }
}
