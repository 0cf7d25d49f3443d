/*
 * Each test seeds a document type, a card and its RDCARD row with direct SQL, then asks the
 * published ISearch as the search view does: the count first, then the rows, within a date window
 * and a list of document types. Each test deletes its own card and type before inserting, so
 * reruns start from the same rows. The static constructor registers the single-database startup
 * connection before either test reaches DataFactory.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using MELVILIA.Config;
using Xunit;
using ZvitData;
using ZvitInterface;
using ZvitPublishedObjects.Server;
using ZvitServerData;

namespace Tests.ZvitServerData
{
    /// <summary>
    /// The server's search of documents (the published ISearch, as the search view asks it: the count first,
    /// then the rows) on the PostgreSQL database of db/pg/create.sh.
    /// </summary>
    public class PgSearchTests
    {
        /// <summary>
        /// The second test uses Card + 1 and DocType + 1, so the two tests never touch each other's
        /// rows.
        /// </summary>
        private const long Org = 900000033, Card = 900000033;
        private const int DocType = 900033;

        static PgSearchTests()
        {
            MELVILIAEnvironment.CurrEnvironment.Provider.AddSimpleType(typeof(IStartupConnect), typeof(SingleDbStartupConnect).AssemblyQualifiedName, null, null, true);
        }

        [Fact]
        public void APrimaryDocumentIsCountedAndFoundByItsPartnersName()
        {
            // Clears any ambient transaction so the seeding below does not run inside one.
            System.Transactions.Transaction.Current = null;
            var db = DataFactory.GetZInterface<IZvData>();
            using (DbConnection con = db.NewConnect())
            {
                // Deleting before inserting lets the test rerun without key clashes on CARD and
                // HBSDOC.
                db.Execute(con, "DELETE FROM CARD WHERE CODE = @card", "card", Card);
                db.Execute(con, "DELETE FROM HBSDOC WHERE CODE = @type", "type", DocType);
                db.Execute(con, "INSERT INTO HBSDOC (CODE, NAME, NUM) VALUES (@type, 'Акт', 'Акт')", "type", DocType);
                db.Execute(con, "INSERT INTO CARD (CODE, IDORG, INTRASH, DOCNAME) VALUES (@card, @org, 0, 'Акт робіт')", "card", Card, "org", Org);
                // ROUTE 2 and a date of 5 March place the row inside the beg..end window used
                // below.
                db.Execute(con, "INSERT INTO RDCARD (CARDCODE, ROUTE, SDOCTYPE, DOCDATE, NUM, DOCSUM, PEDRPOU, PNAME) VALUES (@card, 2, @type, @date, '17', 1200, '30000000', 'Будівельник')",
                    "card", Card, "type", DocType, "date", new DateTime(2026, 3, 5));
            }
            ISearch search = new Search();
            var types = new List<int> { DocType };
            DateTime beg = new DateTime(2026, 3, 1), end = new DateTime(2026, 4, 1);

            // The lowercase pattern with a trailing * matches the partner name 'Будівельник', so
            // case does not stop the match.
            Assert.Equal(1, search.GetSearchDocCount(Org, beg, end, "будів*", "", "", "", types, "", null, false, "", null));
            var found = (SearchDS.SearchDocDataTable)search.GetSearchDoc(Org, beg, end, "будів*", "", "", "", types, "", null, false, "", null);
            Assert.Equal("Будівельник", Assert.Single(found)["PNAME"]);
            // The stored route 2 comes back as the text 'Вихідний', not as the number.
            Assert.Equal("Вихідний", found[0]["ROUTE"]);
            // With the sum filter 1000 and '<', the document's 1200 is not below 1000, so nothing
            // is counted.
            Assert.Equal(0, search.GetSearchDocCount(Org, beg, end, "", "", "", "", types, "", 1000m, false, "<", null));
        }

        /// <summary>A document whose route is not set counts as incoming (as its ROUTE column and the route filter read
        /// it): the search finds it by its sender's registry code.</summary>
        [Fact]
        public void ADocumentWithoutARouteIsFoundByItsSendersRegistryCode()
        {
            System.Transactions.Transaction.Current = null;
            var db = DataFactory.GetZInterface<IZvData>();
            using (DbConnection con = db.NewConnect())
            {
                db.Execute(con, "DELETE FROM CARD WHERE CODE = @card", "card", Card + 1);
                db.Execute(con, "DELETE FROM HBSDOC WHERE CODE = @type", "type", DocType + 1);
                db.Execute(con, "INSERT INTO HBSDOC (CODE, NAME, NUM) VALUES (@type, 'Рахунок', 'Рахунок')", "type", DocType + 1);
                db.Execute(con, "INSERT INTO CARD (CODE, IDORG, INTRASH, DOCNAME) VALUES (@card, @org, 0, 'Рахунок')", "card", Card + 1, "org", Org);
                // ROUTE is left out on purpose; only the sender's registry code PSNDEDRPOU is
                // filled.
                db.Execute(con, "INSERT INTO RDCARD (CARDCODE, SDOCTYPE, DOCDATE, NUM, PSNDEDRPOU) VALUES (@card, @type, @date, '18', '30000001')",
                    "card", Card + 1, "type", DocType + 1, "date", new DateTime(2026, 3, 6));
            }
            ISearch search = new Search();
            var types = new List<int> { DocType + 1 };
            DateTime beg = new DateTime(2026, 3, 1), end = new DateTime(2026, 4, 1);

            // The second argument filters by registry code, here the sender's '30000001'.
            Assert.Equal(1, search.GetSearchDocCount(Org, beg, end, "", "30000001", "", "", types, "", null, false, "", null));
            Assert.Single((SearchDS.SearchDocDataTable)search.GetSearchDoc(Org, beg, end, "", "30000001", "", "", types, "", null, false, "", null));
        }
    }
}
