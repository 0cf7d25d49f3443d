/*
 * Checks a posting template of a test firm from its adding to its listing with account numbers,
 * then a link of the template to a kind of pay, added and removed through the server object. The
 * firm's templates, links and accounts are deleted first, so the single rows read are the test's
 * own.
 */
using System.Data.Common;
using System.Linq;
using MELVILIA.Config;
using MELVILIA.Config.ClassConfig;
using PayInterface;
using Xunit;
using ZvitServerData;

namespace Tests.PayPublishedObjects
{
    /// <summary>
    /// A firm's accounting postings through the server's object (IPayPosting, as ifaces.config publishes it) on the
    /// PostgreSQL test database (db/pg/create.sh).
    /// </summary>
    public class PayPostingTests
    {
        /// <summary>
        /// Firm code whose templates, links and accounts this test clears and rewrites on each run.
        /// </summary>
        private const long Firm = 920000001;

        static PayPostingTests()
        {
            IObjectProvider provider = MELVILIAEnvironment.CurrEnvironment.Provider;
            provider.AddSimpleType(typeof(global::ZvitInterface.IStartupConnect), typeof(Tests.ZvitServerData.SingleDbStartupConnect).AssemblyQualifiedName, null, null, true);
            provider.AddSimpleType(typeof(IPayPosting), "PayPublishedObjects.Server.PayPosting, PayPublishedObjects", null, null, false);
        }

        [Fact]
        public void APostingTemplateIsListedWithItsAccountsAndLinkedToAKindOfPayUntilUnlinked()
        {
            System.Transactions.Transaction.Current = null;
            int debet, kredit;
            using (DbConnection con = DataFactory.GetZInterface<IZvData>().NewConnect())
            using (DbCommand cmd = con.CreateCommand())
            {
                cmd.CommandText = "DELETE FROM ZRPHBPOSTING WHERE FIRM = " + Firm + "; DELETE FROM ZRPVOPOSTING WHERE FIRM = " + Firm
                    + "; DELETE FROM ZRPHBSCHET WHERE FIRM = " + Firm
                    + "; INSERT INTO ZRPHBSCHET (FIRM, NUM) VALUES (" + Firm + ", '661'), (" + Firm + ", '811')";
                cmd.ExecuteNonQuery();
                // Ordering by NUM gives the code of account 661 first, into debet, and of 811
                // second, into kredit.
                cmd.CommandText = "SELECT CODE FROM ZRPHBSCHET WHERE FIRM = " + Firm + " ORDER BY NUM";
                using (DbDataReader r = cmd.ExecuteReader())
                {
                    r.Read(); debet = r.GetInt32(0);
                    r.Read(); kredit = r.GetInt32(0);
                }
            }
            IPayPosting posting = MELVILIAEnvironment.GetObject<IPayPosting>();

            // The code of 811 goes second and of 661 third, and the listing shows 811 as
            // DEBET_NAME and 661 as KREDIT_NAME, so the second argument is the debit account.
            long code = posting.AddPostingHB(Firm, kredit, debet, "Зарплата", 20, 0, 0, 0);

            var row = posting.GetPostings(Firm).Single();
            Assert.Equal(code, row.CODE);
            Assert.Equal(("811", "661", "Зарплата"), (row.DEBET_NAME, row.KREDIT_NAME, row.NAME));

            // Links kind of pay 7 to the template with the flag false; the listing with false
            // shows it by that code, the one with true shows nothing.
            posting.AddPosting(Firm, 7, (int)code, false);
            Assert.Equal(7, posting.GetPostings(Firm, false).Single().CODE);
            Assert.Empty(posting.GetPostings(Firm, true));
            posting.DelPosting(Firm, 7, (int)code, false);
            Assert.Empty(posting.GetPostings(Firm, false));
        }
    }
}
