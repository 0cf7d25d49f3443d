/*
 * Drives the mail address book through the main window's mnuAddrBook command, with client calls to
 * IZMail, ICert, IPartner, IProtect and IManageRolesData answered by ServedObjects. Most of these
 * calls are forwarded to server objects over the test database. Each test seeds ADDRBOOK, and
 * CERTIF where certificates matter, under codes kept apart from normal data. It then sets
 * Globals.CurrentFirm and Globals.Ctx and opens the book or one kind of address in it. Modal cards
 * and message boxes are handled by WinForms timers that tick inside their message loops. Results
 * are read from the book's private grid by reflection and from the database. Each finally block
 * restores the firm, the context and the SubSystemAccess cache.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Tests.ZvitCorpGUI;
using Xunit;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using ZvitData;
using ZvitInterface;
using ZvitInterface.Adm;
using ZvitInterface.ExeCryptor;
using ZvitShared.Helpers;

namespace Tests.EvreTix
{
    /// <summary>
    /// The mail's address book (Mail.UCAddrBook) as the main window's item mnuAddrBook opens it on the firm's own addresses:
    /// refreshed, it lists the addresses of that kind the server's IZMail keeps for the firm (ZMail over the PostgreSQL test
    /// database).
    /// </summary>
    public class MailAddrBookTests
    {
        // The firm's and its address's codes, far above what the sequences hand out.
        private const long Firm = 920000851, Addr = 920000851;

        [Fact]
        public void TheMenuItemListsTheFirmsOwnAddresses()
        {
            // Clearing the ambient transaction keeps the seeding statements out of any transaction
            // left on the thread.
            System.Transactions.Transaction.Current = null;
            // The row is deleted before it is inserted, so a rerun after a failed run does not
            // collide on CODE.
            global::ZvData.DB.ExecuteNC("DELETE FROM ADDRBOOK WHERE CODE = @code", "code", Addr);
            // The seeded row is the firm's address of kind AddrLocal, the kind the menu item is
            // expected to request.
            global::ZvData.DB.ExecuteNC("INSERT INTO ADDRBOOK (CODE, RCVEMAIL, RCVORG, RCVTYPE) VALUES (@code, 'office@svitanok.ua', @org, @type)",
                "code", Addr, "org", Firm, "type", (int)MailAddrType.AddrLocal);
            // Server object that the served GetAddrListByType forwards to.
            var server = new global::ZvitPublishedObjects.Server.ZMail();
            long firm = Globals.CurrentFirm;
            Ctx ctx = Globals.Ctx;
            // Makes the provider give the server's Org for IOrg. This registration is not undone
            // in finally.
            MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.AddSimpleType(typeof(IOrg), "ZvitPublishedObjects.Server.Org, ZvitPublishedObjects", null, null, false);
            // Records the kind asked for by every GetAddrListByType call, so the test can check
            // the last one.
            var asked = new List<MailAddrType>();
            try
            {
                using (var main = new ezvit.FormMain())
                using (new ServedObjects()
                    .Serve<IProtect>("GetEnabledModules", a => new List<int>())
                    .Serve<IManageRolesData>("GetSubSystemSettingsByUserId", a => new SubSystemSettingsCollection())
                    .Serve<IManageRolesData>("GetBannedSubSystems", a => new Dictionary<long, List<long>>())
                    .Serve<IZMail>("GetAddrListByType", a =>
                    {
                        // The argument array holds the interface method's parameters in order;
                        // index 0 is the address kind.
                        asked.Add((MailAddrType)a[0]);
                        return server.GetAddrListByType((MailAddrType)a[0], (long)a[1], (string)a[2], (bool)a[3], (string)a[4]);
                    }))
                {
                    // The firm and context are set before the command runs, because the book reads
                    // them when it opens.
                    Globals.CurrentFirm = Firm;
                    Globals.Ctx = new CtxDetached { IdUser = 1, FirmCode = Firm };
                    // Clears cached subsystem rights so they are read again under the new context.
                    // The served roles calls return empty settings and no bans.
                    SubSystemAccess.ResetCache();
                    // RunCommand must report that the item ran, and the book must be the only tab.
                    Assert.True(main.RunCommand("mnuAddrBook"));
                    var book = Assert.IsType<global::EvreTix.Mail.UCAddrBook>(Assert.Single(main.TabUserControls));
                    // An explicit refresh makes sure the list is requested, so at least one call
                    // has been recorded for the next check.
                    book.RefreshView();

                    // The last requested kind shows which list the book opened on.
                    Assert.Equal(MailAddrType.AddrLocal, asked[asked.Count - 1]);
                    // The grid is a private field; its rows are checked by e-mail.
                    var grid = (Infragistics.Win.UltraWinGrid.UltraGrid)typeof(global::EvreTix.Mail.UCAddrBook)
                        .GetField("ultraGrid1", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(book);
                    Assert.Contains(grid.Rows, r => (string)r.Cells["RCVEMAIL"].Value == "office@svitanok.ua");
                }
            }
            finally
            {
                // Restoring the globals and clearing the cache again keeps this firm's context out
                // of later tests.
                Globals.CurrentFirm = firm;
                Globals.Ctx = ctx;
                SubSystemAccess.ResetCache();
            }
        }
    
        // The address book's own kinds' tests: their firm and addresses, far above what the sequences hand out.
        private const long KindsFirm = 920000857, PartnerAddr = 920000857, OtherPartnerAddr = 920000858, ParticipantAddr = 920000859;

        /// <summary>The book opened from the menu for the firm, the server's ZMail answering it; shows the list of that kind.</summary>
        private static global::EvreTix.Mail.UCAddrBook OpenKind(ezvit.FormMain main, MailAddrType kind)
        {
            // Same setup as the first test's, for the firm used by the kind tests.
            Globals.CurrentFirm = KindsFirm;
            Globals.Ctx = new CtxDetached { IdUser = 1, FirmCode = KindsFirm };
            SubSystemAccess.ResetCache();
            Assert.True(main.RunCommand("mnuAddrBook"));
            var book = Assert.IsType<global::EvreTix.Mail.UCAddrBook>(Assert.Single(main.TabUserControls));
            // The list of address kinds is private, and each of its items carries its MailAddrType
            // in Tag.
            var kinds = (Infragistics.Win.UltraWinListView.UltraListView)typeof(global::EvreTix.Mail.UCAddrBook)
                .GetField("lwAddrType", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(book);
            // Single fails when the kind is missing or listed twice. The tests read the grid
            // straight after this, so activating the item is what loads its list.
            kinds.ActiveItem = kinds.Items.Cast<Infragistics.Win.UltraWinListView.UltraListViewItem>().Single(i => (MailAddrType)i.Tag == kind);
            return book;
        }

        /// <summary>
        /// Reads the private grid that shows the current list.
        /// </summary>
        private static Infragistics.Win.UltraWinGrid.UltraGrid Grid(global::EvreTix.Mail.UCAddrBook book)
        {
            return (Infragistics.Win.UltraWinGrid.UltraGrid)typeof(global::EvreTix.Mail.UCAddrBook)
                .GetField("ultraGrid1", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(book);
        }

        /// <summary>
        /// A fresh ZMail is created for each call. The book's IZMail calls are forwarded to it,
        /// with each argument cast from the array in parameter order.
        /// </summary>
        private static ServedObjects Served()
        {
            var server = new global::ZvitPublishedObjects.Server.ZMail();
            // No enabled modules and no role limits, as the first test has.
            return new ServedObjects()
                .Serve<IProtect>("GetEnabledModules", a => new List<int>())
                .Serve<IManageRolesData>("GetSubSystemSettingsByUserId", a => new SubSystemSettingsCollection())
                .Serve<IManageRolesData>("GetBannedSubSystems", a => new Dictionary<long, List<long>>())
                .Serve<IZMail>("GetAddrListByType", a => server.GetAddrListByType((MailAddrType)a[0], (long)a[1], (string)a[2], (bool)a[3], (string)a[4]))
                .Serve<IZMail>("GetAllPartnerAddr", a => server.GetAllPartnerAddr(a[0], (bool)a[1], (FilteringConditions)a[2]))
                .Serve<IZMail>("CheckIsGovEmail", a => server.CheckIsGovEmail(a[0]))
                .Serve<IZMail>("SaveAddrList", a => server.SaveAddrList((MailAddrBookDS.ADDRBOOKDataTable)a[0], (MailAddrType)a[1], (long)a[2], (string)a[3], (long)a[4], (bool)a[5]));
        }

        /// <summary>
        /// The book's Контрагенти list (the station ended on its choice: IZMail.GetAllPartnerAddr was not written) shows the
        /// firm's partners' addresses, and where the book is opened for one partner only that partner's.
        /// </summary>
        [Fact]
        public void ThePartnersListShowsTheFirmsPartnersAddresses()
        {
            System.Transactions.Transaction.Current = null;
            // Clears every row of the firm and both seeded codes, so the grid later holds exactly
            // these two partner rows.
            global::ZvData.DB.ExecuteNC("DELETE FROM ADDRBOOK WHERE RCVORG = @org OR CODE IN (@a, @b)", "org", KindsFirm, "a", PartnerAddr, "b", OtherPartnerAddr);
            // Two partner addresses of the same firm, told apart by their RCVPARENT codes, which
            // the filter below matches.
            global::ZvData.DB.ExecuteNC("INSERT INTO ADDRBOOK (CODE, RCVEMAIL, RCVPARENT, RCVORG, RCVTYPE) VALUES (@a, 'buh@lisova.ua', '30000001', @org, @type),"
                + " (@b, 'office@pole.ua', '30000002', @org, @type)", "a", PartnerAddr, "b", OtherPartnerAddr, "org", KindsFirm, "type", (int)MailAddrType.AddrPartner);
            long firm = Globals.CurrentFirm;
            Ctx ctx = Globals.Ctx;
            try
            {
                using (var main = new ezvit.FormMain())
                using (Served())
                {
                    var book = OpenKind(main, MailAddrType.AddrPartner);
                    // The rows are sorted before comparing, so the test does not depend on the
                    // grid's order.
                    Assert.Equal(new[] { "buh@lisova.ua", "office@pole.ua" }, Grid(book).Rows.Select(r => (string)r.Cells["RCVEMAIL"].Value).OrderBy(m => m));

                    // The filter on the parent code leaves only the second partner's row after a
                    // refresh.
                    book.EdrpouFilter = "30000002";
                    book.RefreshView();
                    Assert.Equal("office@pole.ua", (string)Assert.Single(Grid(book).Rows).Cells["RCVEMAIL"].Value);
                }
            }
            finally
            {
                Globals.CurrentFirm = firm;
                Globals.Ctx = ctx;
                SubSystemAccess.ResetCache();
            }
        }

        /// <summary>
        /// An own address added in its card as a user adds it (the card closed at once as of an unknown kind: the kinds'
        /// numbers were not those the card's cases name; the check of a government body's address was not written) is
        /// stored in ADDRBOOK as the firm's own and listed; an exchange participant's e-mail is refused.
        /// </summary>
        [Fact]
        public void AnOwnAddressIsAddedThroughItsCard()
        {
            System.Transactions.Transaction.Current = null;
            // Rows of the firm are cleared, and so is the seeded code, which has no RCVORG and is
            // not caught by the firm condition.
            global::ZvData.DB.ExecuteNC("DELETE FROM ADDRBOOK WHERE RCVORG = @org OR CODE = @a", "org", KindsFirm, "a", ParticipantAddr);
            // An address of another kind with no firm. Its e-mail is typed into the card first and
            // is expected to be refused.
            global::ZvData.DB.ExecuteNC("INSERT INTO ADDRBOOK (CODE, RCVEMAIL, RCVPARENT, RCVTYPE) VALUES (@a, 'dps@tax.example', '2', @type)",
                "a", ParticipantAddr, "type", (int)MailAddrType.AddrLocal);
            long firm = Globals.CurrentFirm;
            Ctx ctx = Globals.Ctx;
            // Texts of the message boxes closed by the boxes timer.
            var shown = new List<string>();
            // the message boxes, closed as they come, their texts kept
            var boxes = new System.Windows.Forms.Timer { Interval = 200 };
            boxes.Tick += (s, e) =>
            {
                foreach (System.Windows.Forms.Form box in System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>()
                    .Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                {
                    // A box's text is taken by joining all of its private string fields; the box
                    // is then closed.
                    shown.Add(string.Join(" ", box.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic)
                        .Where(f => f.FieldType == typeof(string)).Select(f => f.GetValue(box))));
                    box.Close();
                }
            };
            // the card: a participant's e-mail first, then the firm's own
            var answer = new System.Windows.Forms.Timer { Interval = 200 };
            // Waits until the card is visible, then stops itself so the card is filled only once.
            answer.Tick += (s, e) =>
            {
                var card = System.Windows.Forms.Application.OpenForms.OfType<global::EvreTix.Mail.FormAddrBookRec>().FirstOrDefault(f => f.Visible);
                if (card == null) return;
                answer.Stop();
                // Looks up a private control of the card by field name.
                Func<string, System.Windows.Forms.Control> field = n => (System.Windows.Forms.Control)typeof(global::EvreTix.Mail.FormAddrBookRec)
                    .GetField(n, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(card);
                MethodInfo ok = typeof(global::EvreTix.Mail.FormAddrBookRec).GetMethod("btOK_Click", BindingFlags.Instance | BindingFlags.NonPublic);
                field("edName").Text = "Бухгалтерія";
                field("edEMail").Text = "dps@tax.example";
                // The first OK, with the refused e-mail, should bring up the error box and keep
                // the card open. The second OK, with a new e-mail, saves it.
                ok.Invoke(card, new object[] { null, EventArgs.Empty });
                field("edEMail").Text = "buh@svitanok.ua";
                ok.Invoke(card, new object[] { null, EventArgs.Empty });
            };
            try
            {
                using (var main = new ezvit.FormMain())
                using (Served())
                {
                    // The card is opened from the AddrFirm list.
                    var book = OpenKind(main, MailAddrType.AddrFirm);
                    // Both timers start before add_rec_Execute, because the card is modal and
                    // blocks this thread until it closes.
                    boxes.Start();
                    answer.Start();
                    book.add_rec_Execute(null);

                    // The refused e-mail must have produced this message.
                    Assert.Contains(shown, t => t.Contains("Невірна адреса електронної пошти."));
                    // The saved row is stored for the firm with RCVTYPE AddrFirm, and the book's
                    // single row carries the typed name.
                    Assert.Equal("buh@svitanok.ua", (string)global::ZvData.DB.ExecuteScalarNC("SELECT RCVEMAIL FROM ADDRBOOK WHERE RCVORG = @org AND RCVTYPE = @type",
                        "org", KindsFirm, "type", (int)MailAddrType.AddrFirm));
                    Assert.Equal("Бухгалтерія", (string)Assert.Single(Grid(book).Rows).Cells["RCVNAME"].Value);
                }
            }
            finally
            {
                // Timers are disposed along with the globals, whatever the outcome.
                answer.Dispose();
                boxes.Dispose();
                Globals.CurrentFirm = firm;
                Globals.Ctx = ctx;
                SubSystemAccess.ResetCache();
            }
        }

        // Оновити сертифікати адресатів: the partner's address and the certificate's owner, far above what the sequences hand out.
        private const long CertPartnerAddr = 920000860;

        /// <summary>
        /// Оновити сертифікати адресатів on a partner's address whose certificate the register lacks (ICert.LoadCertFromInternet
        /// and IZMail.UpdateAddrCert were not written) downloads the partner's certificate from the certification centre's
        /// certificate server (the stand-in on global.xml's CMPPort holding it) and gives it to the address: its end shown
        /// in the book, the certificate in the register for the exchange.
        /// </summary>
        [Fact]
        public void RefreshingAddresseesCertificatesDownloadsThePartnersCertificate()
        {
            System.Transactions.Transaction.Current = null;
            // The address and any certificate already registered for its parent code are removed,
            // so the register starts without one.
            global::ZvData.DB.ExecuteNC("DELETE FROM ADDRBOOK WHERE RCVORG = @org OR CODE = @a", "org", KindsFirm, "a", CertPartnerAddr);
            global::ZvData.DB.ExecuteNC("DELETE FROM CERTIF WHERE EDRPOU = '12345678'");
            // A partner address whose RCVPARENT is the certificate owner's code.
            global::ZvData.DB.ExecuteNC("INSERT INTO ADDRBOOK (CODE, RCVEMAIL, RCVNAME, RCVPARENT, RCVORG, RCVTYPE) VALUES (@a, 'office@romashka.ua', 'ТОВ Ромашка', '12345678', @org, @type)",
                "a", CertPartnerAddr, "org", KindsFirm, "type", (int)MailAddrType.AddrPartner);
            // A GUID gives each run its own folder for the served certificate file; it is deleted
            // recursively in finally.
            string folder = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "acsk" + Guid.NewGuid().ToString("N"));
            System.IO.Directory.CreateDirectory(folder);
            // The certificate bytes are kept to compare with what ends up in the register.
            byte[] issued = CertRootAddTests.MakeCert("UA-00000001");
            System.IO.File.WriteAllBytes(System.IO.Path.Combine(folder, "romashka.cer"), issued);
            // These server objects answer the served calls and are also queried directly for the
            // assertions.
            var cert = new global::ZvitPublishedObjects.Server.Cert();
            var mail = new global::ZvitPublishedObjects.Server.ZMail();
            long firm = Globals.CurrentFirm;
            Ctx ctx = Globals.Ctx;
            try
            {
                // Serves the folder on the port GlobalConfig gives as CMPPort, which the download
                // reaches. It is disposed after the window and the served calls.
                using (new global::AcskCertServer.CertServer(new global::ZvitPublishedObjects.Server.GlobalConfig().CMPPort, folder))
                using (var main = new ezvit.FormMain())
                using (Served()
                    .Serve<IZMail>("UpdateAddrCert", a => { mail.UpdateAddrCert((long)a[0], (byte[])a[1], (global::ZvitInterface.UniCrypt.UAExtCertInfo)a[2]); return null; })
                    .Serve<ICert>("GetSertReestr", a => cert.GetSertReestr(a[0], (string)a[1], (CertAppointment)a[2], (bool)a[3]))
                    .Serve<ICert>("LoadCertFromInternet", a =>
                    {
                        // The third parameter is an out list: the server call fills it, and the
                        // lambda writes it into a[2], that parameter's slot.
                        var result = cert.LoadCertFromInternet(a[0], (string)a[1], out List<byte[]> certs, (bool)a[3]);
                        a[2] = certs;
                        return result;
                    })
                    .Serve<IPartner>("SetPartnerCertActual", a => { new global::ZvitPublishedObjects.Server.Partner().SetPartnerCertActual(a[0], (string)a[1]); return null; }))
                {
                    var book = OpenKind(main, MailAddrType.AddrPartner);
                    // The refresh command acts on the selected rows, so the only partner row is
                    // selected first.
                    Grid(book).Rows[0].Selected = true;
                    book.RefreshAddrCert_Execute(null);

                    // The address now has the downloaded certificate's end date and serial.
                    Assert.Equal(new DateTime(2030, 1, 1), mail.GetAddrByCode(CertPartnerAddr)[0].DTEND.Date);
                    Assert.Equal("12345678", mail.GetAddrByCode(CertPartnerAddr)[0].CERTSERIAL);
                    // The register holds exactly the bytes written into the served folder.
                    Assert.Equal(issued, cert.GetSertReestr("12345678", "1234567890", null, true)[0].CERTDATA);
                    // After a reload, the grid's end date matches the one stored.
                    book.RefreshView();
                    Assert.Equal(new DateTime(2030, 1, 1), ((DateTime)Assert.Single(Grid(book).Rows).Cells["DTEND"].Value).Date);
                }
            }
            finally
            {
                System.IO.Directory.Delete(folder, true);
                Globals.CurrentFirm = firm;
                Globals.Ctx = ctx;
                SubSystemAccess.ResetCache();
            }
        }

        /// <summary>
        /// A partner's addressee added through its card (Контрагенти → Додати) whose certificate the register lacks: Так to its
        /// download brings the partner's own certificate from the certification centre (the stand-in) into the register and
        /// onto the card (ICert.UpdatePartnerCert and the 8-argument GetCertReestr were not written), and the card saves.
        /// </summary>
        [Fact]
        public void APartnersAddresseeIsAddedThroughItsCardWithItsDownloadedCertificate()
        {
            System.Transactions.Transaction.Current = null;
            // Every address of the firm and any registered certificate for the code are cleared,
            // so the card starts with none.
            global::ZvData.DB.ExecuteNC("DELETE FROM ADDRBOOK WHERE RCVORG = @org", "org", KindsFirm);
            global::ZvData.DB.ExecuteNC("DELETE FROM CERTIF WHERE EDRPOU = '12345678'");
            string folder = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "acsk" + Guid.NewGuid().ToString("N"));
            System.IO.Directory.CreateDirectory(folder);
            // The second argument to MakeCert changes the certificate that is served; the checks
            // below read its result from the register.
            System.IO.File.WriteAllBytes(System.IO.Path.Combine(folder, "romashka.cer"), CertRootAddTests.MakeCert("UA-00000001", true));
            var shown = new List<string>();
            // the message boxes answered Так as they come, their texts kept
            var boxes = new System.Windows.Forms.Timer { Interval = 200 };
            boxes.Tick += (s, e) =>
            {
                foreach (System.Windows.Forms.Form box in System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>()
                    .Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                {
                    shown.Add(string.Join(" ", box.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic)
                        .Where(f => f.FieldType == typeof(string)).Select(f => f.GetValue(box))));
                    // Setting DialogResult closes the modal box with the answer Yes, which agrees
                    // to each question, including the download.
                    box.DialogResult = System.Windows.Forms.DialogResult.Yes;
                }
            };
            // the card: the partner as its book's choice gives it, then OK
            var answer = new System.Windows.Forms.Timer { Interval = 200 };
            answer.Tick += (s, e) =>
            {
                var card = System.Windows.Forms.Application.OpenForms.OfType<global::EvreTix.Mail.FormAddrBookRec>().FirstOrDefault(f => f.Visible);
                if (card == null) return;
                answer.Stop();
                // The partner code is set in the private field that the book's choice of partner
                // fills.
                typeof(global::EvreTix.Mail.FormAddrBookRec).GetField("_KGInn", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(card, "12345678");
                ((System.Windows.Forms.Control)typeof(global::EvreTix.Mail.FormAddrBookRec).GetField("edName", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(card)).Text = "ТОВ Ромашка";
                // Starts the certificate check and download; its question is answered by the boxes
                // timer.
                typeof(global::EvreTix.Mail.FormAddrBookRec).GetMethod("GetCertMsg", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(card, new object[] { true });
                // OK saves the card once the certificate is on it.
                typeof(global::EvreTix.Mail.FormAddrBookRec).GetMethod("btOK_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(card, new object[] { null, EventArgs.Empty });
            };
            var cert = new global::ZvitPublishedObjects.Server.Cert();
            var mail = new global::ZvitPublishedObjects.Server.ZMail();
            long firm = Globals.CurrentFirm;
            Ctx ctx = Globals.Ctx;
            try
            {
                using (new global::AcskCertServer.CertServer(new global::ZvitPublishedObjects.Server.GlobalConfig().CMPPort, folder))
                using (var main = new ezvit.FormMain())
                using (Served()
                    .Serve<IZMail>("UpdateAddrCert", a => { mail.UpdateAddrCert((long)a[0], (byte[])a[1], (global::ZvitInterface.UniCrypt.UAExtCertInfo)a[2]); return null; })
                    .Serve<ICert>("GetSertReestr", a => cert.GetSertReestr(a[0], (string)a[1], (CertAppointment)a[2], (bool)a[3]))
                    .Serve<ICert>("UpdatePartnerCert", a => cert.UpdatePartnerCert((long)a[0], (long)a[1], (PartnerInfo)a[2]))
                    .Serve<ICert>("GetCertReestr", a => cert.GetCertReestr((string)a[0], (string)a[1], a[2], (bool)a[3], (CertAppointment)a[4], (bool?)a[5], (bool)a[6], (string)a[7])))
                {
                    var book = OpenKind(main, MailAddrType.AddrPartner);
                    boxes.Start();
                    answer.Start();
                    book.add_rec_Execute(null);

                    // The download must have ended with this message.
                    Assert.Contains(shown, t => t.Contains("Сертифікати завантажено."));
                    // Equals compares the row's object value with the code without a cast, and
                    // Single fails if no row or more than one has it.
                    var saved = mail.GetAddrListByType(MailAddrType.AddrPartner, KindsFirm).Single(r => Equals(r["RCVPARENT"], "12345678"));
                    Assert.Equal("12345678", saved.CERTSERIAL);
                    Assert.Equal("office@romashka.ua", saved.RCVEMAIL);
                    // The register holds the code's one certificate, marked for encryption with
                    // FORCRYPT 1.
                    Assert.Equal(1, Assert.Single(cert.GetCertReestr("12345678", "12345678", null, true, CertAppointment.Crypt)).FORCRYPT);
                }
            }
            finally
            {
                // Timers and the served folder are removed, and the globals are restored.
                answer.Dispose();
                boxes.Dispose();
                System.IO.Directory.Delete(folder, true);
                Globals.CurrentFirm = firm;
                Globals.Ctx = ctx;
                SubSystemAccess.ResetCache();
            }
        }
}
}
