using System;
using System.Linq;
using MELVILIA.Config;
using Xunit;
using ZvData;
using ZvitData;
using ZvitInterface;
using ZvitPublishedObjects.Server;

namespace Tests.ZvitServerData
{
    /// <summary>The mail's address book (the published IZMail) on the PostgreSQL database of db/pg/create.sh.</summary>
    public class PgZMailTests
    {
        private const long Firm = 900000861;

        static PgZMailTests()
        {
            MELVILIAEnvironment.CurrEnvironment.Provider.AddSimpleType(typeof(IStartupConnect), typeof(SingleDbStartupConnect).AssemblyQualifiedName, null, null, true);
        }

        /// <summary>
        /// Довідники → Адресна книга → Видалити запис (UCAddrBook.del_rec): the deleted row is sent (SaveAddrList), then the
        /// firm's addresses named are no longer sent through the special operator (ClearAddrbspecOpForOrg; the book names none).
        /// </summary>
        [Fact]
        public void AnAddressBookEntryIsDeleted()
        {
            System.Transactions.Transaction.Current = null;
            DB.ExecuteNC("DELETE FROM ADDRBOOK WHERE RCVORG = @org", "org", Firm);
            IZMail mail = new ZMail();
            var book = new MailAddrBookDS.ADDRBOOKDataTable();
            foreach (string email in new[] { "one@svitanok.ua", "two@svitanok.ua" })
            {
                MailAddrBookDS.ADDRBOOKRow row = book.NewADDRBOOKRow();
                row.RCVEMAIL = email;
                row.RCVORG = Firm;
                row.RCVTYPE = (int)MailAddrType.AddrLocal;
                row.USESPECOP = 1;
                book.AddADDRBOOKRow(row);
            }
            book = mail.SaveAddrList(book, MailAddrType.AddrLocal, Firm);
            MailAddrBookDS.ADDRBOOKRow kept = book.Single(r => (r["RCVEMAIL"] as string) == "two@svitanok.ua");
            book.Single(r => (r["RCVEMAIL"] as string) == "one@svitanok.ua").Delete();
            mail.SaveAddrList(book, MailAddrType.AddrLocal, Firm, string.Empty, 0, true);
            mail.ClearAddrbspecOpForOrg(Firm, new long[0]);
            Assert.Equal(1, Assert.Single(mail.GetAddrListByType(MailAddrType.AddrLocal, Firm).Where(r => !r.IsRCVORGNull() && r.RCVORG == Firm)).USESPECOP);

            mail.ClearAddrbspecOpForOrg(Firm, new[] { kept.CODE });
            Assert.Equal(0, mail.GetAddrByCode(kept.CODE)[0].USESPECOP);
        }
        /// <summary>Тест пошти (FormMailTest): the server's mail log is shown (GetMailLog; none: null) and deleted (DeleteMailLog).</summary>
        [Fact]
        public void TheServersMailLogIsReadAndDeleted()
        {
            string log = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "mail.log");
            System.IO.File.WriteAllText(log, "220 smtp ready");
            IZMail mail = new ZMail();
            Assert.Equal("220 smtp ready", System.Text.Encoding.ASCII.GetString(mail.GetMailLog()));
            mail.DeleteMailLog();
            Assert.Null(mail.GetMailLog());
        }

        /// <summary>
        /// Параметри організації → Електронна пошта → Перевірити (FormCompanyParams.btnCheckMail) and the wizard's mail page
        /// (UCWOEMail, which hands the greyed log-in too): the incoming server is logged in to by POP3 and the outgoing one
        /// greeted by SMTP without a log-in, none being asked (CheckMailSettings); a server that is not there is told with
        /// its error.
        /// </summary>
        [Fact]
        public void TheMailSettingsAreCheckedOnBothServers()
        {
            IZMail mail = new ZMail();
            using (var box = new global::Tests.ZvitShared.Pop3Box())
            using (var smtp = new global::Tests.ZvitShared.SmtpSink())
            {
                mail.CheckMailSettings(new MailChkParams { Pop3Srv = "127.0.0.1", Pop3Port = box.Port, EMail = "buh@svitanok.ua", SmtpSrv = "127.0.0.1", SmtpPort = smtp.Port, SmtpUser = "buh", SmtpPwd = "pw" }, 1L);
                Assert.True(box.Deleted.Wait(5000) && smtp.Received.Wait(5000));
            }
            var closed = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            closed.Start();
            int port = ((System.Net.IPEndPoint)closed.LocalEndpoint).Port;
            closed.Stop();
            Assert.ThrowsAny<System.Net.Sockets.SocketException>(() => mail.CheckMailSettings(new MailChkParams { Pop3Srv = "127.0.0.1", Pop3Port = port }, 1L));
        }

        /// <summary>
        /// Перевірити with "Сервер вимагає автентифікації" ticked and no log-in typed: the outgoing server is logged in to
        /// with the address, as sending does; one that offers no log-in refuses, and the page shows its answer.
        /// </summary>
        [Fact]
        public void TheOutgoingServerIsLoggedInToWhereItsLogInIsAsked()
        {
            using (var box = new global::Tests.ZvitShared.Pop3Box())
            using (var smtp = new global::Tests.ZvitShared.SmtpSink())
                Assert.Contains("does not support authentication", Assert.Throws<NotSupportedException>(() => new ZMail().CheckMailSettings(new MailChkParams
                    { Pop3Srv = "127.0.0.1", Pop3Port = box.Port, EMail = "buh@svitanok.ua", SmtpSrv = "127.0.0.1", SmtpPort = smtp.Port, SmtpAuth = true }, 1L)).Message);
        }

        /// <summary>
        /// Надіслати PDF поштою (DocManager.SendPdfMail): the document's PDF goes from the firm's address through its
        /// outgoing server (its MAILSERVERS row, as the wizard saves it) to the address typed (SendEmail).
        /// </summary>
        [Fact]
        public void APdfIsMailedThroughTheFirmsOutgoingServer()
        {
            System.Transactions.Transaction.Current = null;
            DB.ExecuteNC("DELETE FROM MAILSERVERS WHERE IDORG = @org", "org", Firm);
            IZMail mail = new ZMail();
            using (var smtp = new global::Tests.ZvitShared.SmtpSink())
            {
                var servers = new MailAddrBookDS.MAILSERVERSDataTable();
                MailAddrBookDS.MAILSERVERSRow row = servers.NewMAILSERVERSRow();
                row.IDORG = Firm;
                row.EMAIL = "buh@svitanok.ua";
                row.SMTP_SERVER = "127.0.0.1";
                row.SMTP_PORT = smtp.Port;
                servers.AddMAILSERVERSRow(row);
                mail.SaveMailSettings(servers);
                mail.SendEmail(new EmailSendOptions { IdOrg = Firm, Recipient = "partner@example.com", Subject = "NAME_SHORT Act",
                    AttachFiles = new System.Collections.Generic.List<ZMailAttachFile> { new ZMailAttachFile("act.pdf", new byte[] { 37, 80, 68, 70 }) } });
                Assert.True(smtp.Received.Wait(5000));
                Assert.Contains("To: partner@example.com", smtp.Received.Result);
                Assert.Contains("From: buh@svitanok.ua", smtp.Received.Result);
                Assert.Contains("act.pdf", smtp.Received.Result);
            }
        }
    }
}
