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
    }
}
