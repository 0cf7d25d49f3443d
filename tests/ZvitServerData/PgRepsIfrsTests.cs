/*
 * Checks that GetDocsZKosht returns only the cards of the asked firm, period and listed forms,
 * with card code and form name, and that GetDocId reads a card's DOCID. Rows are seeded through
 * IZvData on one connection, then read through a new Reps.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using MELVILIA.Config;
using Xunit;
using ZvitInterface;
using ZvitPublishedObjects.Server;
using ZvitServerData;

namespace Tests.ZvitServerData
{
    /// <summary>What the server's IReps gives the IFRS register, on the PostgreSQL database of db/pg/create.sh.</summary>
    public class PgRepsIfrsTests
    {
        /// <summary>
        /// The firm whose documents are asked for; Org + 1 stands for another firm, whose card must
        /// not come back.
        /// </summary>
        private const long Org = 900000061;

        /// <summary>
        /// Clears any ambient transaction on the thread, so the test's database calls run outside
        /// it.
        /// </summary>
        public PgRepsIfrsTests()
        {
            System.Transactions.Transaction.Current = null;
        }

        /// <summary>
        /// Registers SingleDbStartupConnect as the IStartupConnect implementation once, before the
        /// class's first test runs.
        /// </summary>
        static PgRepsIfrsTests()
        {
            MELVILIAEnvironment.CurrEnvironment.Provider.AddSimpleType(typeof(IStartupConnect), typeof(SingleDbStartupConnect).AssemblyQualifiedName, null, null, true);
        }

        [Fact]
        public void StatisticsDocumentsAreTheFirmsOfThePeriodWithTheFormsAsked()
        {
            var perDate = new DateTime(2024, 12, 1);
            var db = DataFactory.GetZInterface<IZvData>();
            using (DbConnection con = db.NewConnect())
            {
                db.Execute(con, "DELETE FROM CARD WHERE CODE BETWEEN 900000061 AND 900000064");
                db.Execute(con, "DELETE FROM FORM WHERE CODE BETWEEN 900000061 AND 900000062");
                db.Execute(con, "INSERT INTO FORM (CODE, CHARCODE, NAME) VALUES (900000061, 'S0035061', 'Таблиця 35'), (900000062, 'S0036061', 'Таблиця 36')");
                // the firm's table 35 of the year, the same of another year, table 36 (not asked), another firm's table 35
                foreach (var (card, org, form, date) in new[] { (900000061L, Org, 900000061, perDate), (900000062L, Org, 900000061, perDate.AddYears(-1)),
                    (900000063L, Org, 900000062, perDate), (900000064L, Org + 1, 900000061, perDate) })
                    db.Execute(con, "INSERT INTO CARD (CODE, IDORG, FORM, PERTYPE, PERDATE, DOCID) VALUES (@card, @org, @form, @type, @date, @docid)",
                        "card", card, "org", org, "form", form, "type", (int)EPeriodType.Year, "date", date, "docid", "D-" + card);
            }

            IReps reps = new Reps();
            // Of the four cards only 900000061 matches firm, period and an asked form. S0099061
            // has no FORM row and adds nothing. GetDocId below reads card 900000063, although that
            // card is not listed.
            DataTable docs = reps.GetDocsZKosht(Org, perDate, (int)EPeriodType.Year, new List<string> { "S0035061", "S0099061" });
            DataRow doc = Assert.Single(docs.Rows.Cast<DataRow>());
            Assert.Equal(900000061L, Convert.ToInt64(doc["CARDCODE"]));
            Assert.Equal("Таблиця 35", doc["DOCNAME"]);
            Assert.Equal("D-900000063", reps.GetDocId(900000063));
        }
    }
}
