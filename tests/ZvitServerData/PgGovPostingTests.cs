/*
 * Checks that the state bodies' postings register lists a firm's postings of one year and deletes
 * a posting, against the PostgreSQL database. The test clears and seeds the firm's rows with plain
 * SQL. It then works only through a new GovPosting, so its queries must find exactly the seeded
 * rows.
 */
using System;
using System.Data.Common;
using MELVILIA.Config;
using Xunit;
using ZvitData;
using ZvitInterface;
using ZvitPublishedObjects.Server;
using ZvitServerData;

namespace Tests.ZvitServerData
{
    /// <summary>The register of postings of state bodies (the published IGovPosting) on the PostgreSQL database of db/pg/create.sh.</summary>
    public class PgGovPostingTests
    {
        /// <summary>
        /// Firm code used only by this file's seed rows. All GOVPOSTING rows with this IDORG are
        /// deleted first, so every run starts from the same three postings.
        /// </summary>
        private const long Org = 900000181;

        public PgGovPostingTests()
        {
            // xUnit makes a new instance for each test, so this clears any ambient transaction
            // before each one runs.
            System.Transactions.Transaction.Current = null;
        }

        static PgGovPostingTests()
        {
            // Maps IStartupConnect to SingleDbStartupConnect once for the class, before any test
            // asks DataFactory for a data interface.
            MELVILIAEnvironment.CurrEnvironment.Provider.AddSimpleType(typeof(IStartupConnect), typeof(SingleDbStartupConnect).AssemblyQualifiedName, null, null, true);
        }

        /// <summary>As the register's view refreshes (UCGovPosting.RefreshView): the firm's postings of the chosen year with
        /// their kind's and part's names; a posting deleted (its delete tool) is gone.</summary>
        [Fact]
        public void YearsPostingsAreListedAndOneDeleted()
        {
            var db = DataFactory.GetZInterface<IZvData>();
            using (DbConnection con = db.NewConnect())
            {
                db.Execute(con, "DELETE FROM GOVPOSTING WHERE IDORG = @org", "org", Org);
                // Removing kind 9181 before inserting it keeps a rerun from adding the kind a
                // second time.
                db.Execute(con, "DELETE FROM HBGOVPOSTINGTYPE WHERE CODE = 9181");
                db.Execute(con, "INSERT INTO HBGOVPOSTINGTYPE (CODE, NAME) VALUES (9181, 'Повідомлення ДПС')");
                // Two postings fall in the queried year and the third on the last day of the year
                // before, which the year filter must leave out. Each posting uses one date for
                // both PDATE and RCVDATE.
                foreach (var p in new[] { Tuple.Create("p181a.xml", new DateTime(2026, 2, 3)), Tuple.Create("p181b.xml", new DateTime(2026, 5, 6)), Tuple.Create("p181c.xml", new DateTime(2025, 12, 31)) })
                    db.Execute(con, "INSERT INTO GOVPOSTING (FILENAME, IDORG, PTYPE, PDATE, RCVDATE) VALUES (@name, @org, 9181, @date, @date)",
                        "name", p.Item1, "org", Org, "date", p.Item2);
            }
            IGovPosting posting = new GovPosting();

            var year = (GovPostingDS.GPRSTDataTable)posting.GetPostingRst(2026, Org);
            Assert.Equal(2, year.Count);
            // The postings hold only PTYPE 9181, so POSTNAME can only come from the seeded kind's
            // name.
            Assert.All(year, r => Assert.Equal("Повідомлення ДПС", r["POSTNAME"]));

            // Deletion is by file name alone. The single row left afterwards shows that only the
            // named posting went.
            posting.DeletePosting("p181a.xml");
            year = (GovPostingDS.GPRSTDataTable)posting.GetPostingRst(2026, Org);
            Assert.Equal("p181b.xml", Assert.Single(year)["FILENAME"]);
        }
    }
}
