/*
 * Tests the book of physical persons, its payment-list persons, the firm's founders and the
 * personification rows against a live PostgreSQL database, through the published server objects.
 * Each test first clears the rows it will read, under the fixed organisation code, and then saves
 * through those objects. It then reads the results back through the same objects or by SQL. The
 * static constructor registers the database connection once for the class, and the instance
 * constructor runs before each test.
 */
using System.Data;
using System.Data.Common;
using MELVILIA.Config;
using Xunit;
using ZvitData;
using ZvitInterface;
using ZvitPublishedObjects.Server;
using ZvitServerData;

namespace Tests.ZvitServerData
{
    /// <summary>The book of physical persons (the published IPersonSpr) on the PostgreSQL database of db/pg/create.sh.</summary>
    public class PgPersonSprTests
    {
        /// <summary>
        /// Every test clears and seeds data only under this IDORG, so a rerun starts from the same
        /// empty state.
        /// </summary>
        private const long Org = 900000135;

        public PgPersonSprTests()
        {
            // Drops any ambient transaction left on the thread, so this test's saves don't enlist
            // in it.
            System.Transactions.Transaction.Current = null;
        }

        static PgPersonSprTests()
        {
            // Maps IStartupConnect to SingleDbStartupConnect in the environment's provider, so
            // every DataFactory call in these tests resolves the one configured database.
            MELVILIAEnvironment.CurrEnvironment.Provider.AddSimpleType(typeof(IStartupConnect), typeof(SingleDbStartupConnect).AssemblyQualifiedName, null, null, true);
        }

        /// <summary>As the persons' book (UCPersonSpr) adds and edits a person, and the card's check (PersonEdit) finds a repeated tax number.</summary>
        [Fact]
        public void PersonIsAddedEditedAndItsTaxNumberFoundRepeated()
        {
            // The DELETE makes the first GetPersons empty, which the Assert.Empty below needs.
            var db = DataFactory.GetZInterface<IZvData>();
            using (DbConnection con = db.NewConnect())
                db.Execute(con, "DELETE FROM PHYSPERSONS WHERE IDORG = @org", "org", Org);
            IPersonSpr persons = new PersonSpr();
            PersonDS.PHYSPERSONSDataTable book = persons.GetPersons(Org);
            Assert.Empty(book);
            DataRow added = book.NewRow();
            added["IDORG"] = Org;
            added["NUM"] = "1234567890";
            added["NAME"] = "Коваль Іван";
            added["UKR_GROMAD"] = 1;
            book.Rows.Add(added);
            // GetChanges passes only the added row, so UpdatePersons inserts exactly one person.
            persons.UpdatePersons(book.GetChanges());

            // Reading again gives the saved row with its CODE and an unchanged state, so the later
            // GetChanges carries only the NAME edit.
            book = persons.GetPersons(Org);
            Assert.Equal("Коваль Іван", Assert.Single(book).NAME);
            book[0].NAME = "Коваль Іван Петрович";
            persons.UpdatePersons(book.GetChanges());

            // CheckPersons with the person's own CODE leaves that person out, so no repeat is
            // found; with 0 nobody is left out, and the single match shows the edited name was
            // saved.
            Assert.Empty(persons.CheckPersons(Org, System.Convert.ToInt32(book[0]["CODE"]), "1234567890").Rows);
            Assert.Equal("Коваль Іван Петрович", ((DataRow)Assert.Single(persons.CheckPersons(Org, 0, "1234567890").Rows))["NAME"]);
            Assert.True(persons.ExistsPersonsByOrg(Org));
        }

        /// <summary>As the person's card (PersonEdit) saves a new person with an insurance period and a signature picture, and opens it again.</summary>
        [Fact]
        public void PersonsCardIsSavedWithItsPeriodAndSignature()
        {
            // The HBPFU04 row with CODE 41 is recreated so that the period's PFUEXPCODE 41 reads
            // back with its PFUNAME.
            var db = DataFactory.GetZInterface<IZvData>();
            using (DbConnection con = db.NewConnect())
            {
                db.Execute(con, "DELETE FROM PHYSPERSONS WHERE IDORG = @org", "org", Org);
                db.Execute(con, "DELETE FROM HBPFU04 WHERE CODE = 41");
                db.Execute(con, "INSERT INTO HBPFU04 (CODE, NUM, NAME) VALUES (41, '41', 'Догляд за дитиною')");
            }
            IPersonSpr persons = new PersonSpr();
            PersonDS.PHYSPERSONSDataTable card = persons.GetPersons(Org);
            DataRow person = card.NewRow();
            person["IDORG"] = Org;
            person["NUM"] = "2233445566";
            person["NAME"] = "Бондар Олена";
            card.Rows.Add(person);
            // UpdatePerson returns the new person's code as an object, which becomes the PERSCODE
            // of the period and the key of the images.
            long code = System.Convert.ToInt64(persons.UpdatePerson(card.GetChanges()));

            PersonDS.PHYSPERSONSEXPDataTable periods = persons.GetPersonsExp(code);
            DataRow period = periods.NewRow();
            period["PERSCODE"] = code;
            period["PFUEXPCODE"] = 41;
            period["DATEBEG"] = new System.DateTime(2024, 1, 1);
            periods.Rows.Add(period);
            persons.UpdatePersonsExp(periods);
            // The first array is read back with false and the second with true, as the two asserts
            // at the end check.
            persons.SavePersonImg((int)code, new byte[] { 1, 2 }, new byte[] { 3 });

            Assert.Equal("Бондар Олена", ((DataRow)Assert.Single(persons.GetPersons(Org).Select("CODE = " + code)))["NAME"]);
            Assert.Equal("Догляд за дитиною", ((DataRow)Assert.Single(persons.GetPersonsExp(code).Rows))["PFUNAME"]);
            Assert.Equal(new byte[] { 1, 2 }, persons.GetPersonImage((int)code, false));
            Assert.Equal(new byte[] { 3 }, persons.GetPersonImage((int)code, true));
        }

        /// <summary>A person of the payment lists (HBVO) is renamed twice through one data object, each save on its own connection.</summary>
        [Fact]
        public void PaymentListPersonIsRenamedTwiceThroughOneDataObject()
        {
            // One HBVO row is seeded, so Rows[0] below is that person.
            ZvData.DB.ExecuteNC("DELETE FROM HBVO WHERE IDORG = @org", "org", Org);
            ZvData.DB.ExecuteNC("INSERT INTO HBVO (IDORG, NUM, NAME) VALUES (@org, '1', 'Ткач Ольга')", "org", Org);
            using (IPersonSprData data = DataFactory.GetZInterface<IPersonSprData>())
            {
                DataTable list = data.GetPersonsVO(Org);
                list.Rows[0]["NAME"] = "Ткач Ольга Іванівна";
                // The whole table is passed, not GetChanges, and the rename must still be saved.
                data.UpdatePersVO(list);

                // Reading again before the second rename checks that the same data object still
                // saves after its first update.
                list = data.GetPersonsVO(Org);
                Assert.Equal("Ткач Ольга Іванівна", ((DataRow)Assert.Single(list.Rows))["NAME"]);
                list.Rows[0]["NAME"] = "Ткач-Коваль Ольга Іванівна";
                data.UpdatePersVO(list);
            }
            // A fresh data object is used to confirm the second rename reached the database.
            using (IPersonSprData data = DataFactory.GetZInterface<IPersonSprData>())
                Assert.Equal("Ткач-Коваль Ольга Іванівна", ((DataRow)Assert.Single(data.GetPersonsVO(Org).Rows))["NAME"]);
        }

        /// <summary>
        /// As the founders' book (UCShareholders, FormShareholder) adds a founder, changes and deletes him; Копіювати з
        /// попереднього періоду (FormSelectCopyPeriod) asks about the firm's founders only while it has one.
        /// </summary>
        [Fact]
        public void FounderIsAddedChangedAndDeleted()
        {
            ZvData.DB.ExecuteNC("DELETE FROM HBSHARERS WHERE IDORG = @org", "org", Org);
            IPersonSpr persons = new PersonSpr();
            DataTable founders = persons.GetShareholders(Org);
            Assert.Empty(founders.Rows);
            Assert.False(persons.CheckExistsShareHolder(Org));
            DataRow founder = founders.NewRow();
            // A new founder is given CODE -1, and UpdateShareholder returns the real code,
            // asserted to be positive.
            founder["CODE"] = -1;
            founder["IDORG"] = Org;
            founder["NUM"] = "3344556677";
            founder["NAME"] = "Мельник Петро";
            founder["TN"] = 0;
            founders.Rows.Add(founder);
            long code = System.Convert.ToInt64(persons.UpdateShareholder(founders.GetChanges()));
            Assert.True(code > 0);
            Assert.True(persons.CheckExistsShareHolder(Org));

            founders = persons.GetShareholders(Org);
            Assert.Equal("Мельник Петро", ((DataRow)Assert.Single(founders.Rows))["NAME"]);
            founders.Rows[0]["NAME"] = "Мельник Петро Іванович";
            // Updating an existing founder returns the same code it already had.
            Assert.Equal(code, System.Convert.ToInt64(persons.UpdateShareholder(founders.GetChanges())));
            Assert.Equal("Мельник Петро Іванович", ((DataRow)Assert.Single(persons.GetShareholders(Org).Rows))["NAME"]);

            founders = persons.GetShareholders(Org);
            // Delete marks the row as Deleted, so GetChanges carries it and UpdateShareholder
            // removes the founder.
            founders.Rows[0].Delete();
            persons.UpdateShareholder(founders.GetChanges());
            Assert.Empty(persons.GetShareholders(Org).Rows);
        }
            /// <summary>As the person's card (PersonEdit's "refresh") carries the new names, tax number and entry date into the firm's personification rows.</summary>
        [Fact]
        public void PersonsNewNameReachesTheFirmsPersonificationRows()
        {
            const long card = 900000136;
            // The FINDANI rows, which refer to the card by CARDCODE, are cleared before the CARD
            // row, and then the card and one row are seeded with the old surname and tax number.
            ZvData.DB.ExecuteNC("DELETE FROM FINDANI WHERE CARDCODE = @card", "card", card);
            ZvData.DB.ExecuteNC("DELETE FROM CARD WHERE CODE = @card", "card", card);
            ZvData.DB.ExecuteNC("INSERT INTO CARD (CODE, IDORG) VALUES (@card, @org)", "card", card, "org", Org);
            ZvData.DB.ExecuteNC("INSERT INTO FINDANI (CARDCODE, KPU_FAM, KPU_INN) VALUES (@card, 'Шевчук', '1112223334')", "card", card);

            // The row is found by its old tax number 1112223334 and gets the new surname and the
            // number 1112223335. The date 3 February 2025 is split into N15 "3", N16 "2" and N17
            // "2025", and N18 stays null.
            new PFU().UpdatePersonification(Org, "Шевчук-Коваль", "Марія", "Петрівна", "1112223335", "1112223334", new System.DateTime(2025, 2, 3), new System.DateTime(1899, 1, 1));

            var rows = new DataTable();
            ZvData.DB.FillTableNC(rows, "SELECT KPU_FAM, KPU_INN, N15, N16, N17, N18 FROM FINDANI WHERE CARDCODE = @card", "card", card);
            DataRow row = (DataRow)Assert.Single(rows.Rows);
            Assert.Equal("Шевчук-Коваль", row[0]);
            Assert.Equal("1112223335", row[1]);
            Assert.Equal(new object[] { "3", "2", "2025", System.DBNull.Value }, new[] { row[2], row[3], row[4], row[5] });
        }
            /// <summary>As the founders' list imports a DBF file: a known tax number replaces its founder, a new one is added, a row without one or repeated is an error.</summary>
        [Fact]
        public void FoundersFileReplacesKnownAddsNewAndCountsTheRest()
        {
            ZvData.DB.ExecuteNC("DELETE FROM HBSHARERS WHERE IDORG = @org", "org", Org);
            ZvData.DB.ExecuteNC("INSERT INTO HBSHARERS (CODE, IDORG, NUM, NAME) VALUES (nextval('GEN_HBSHARERS_ID'), @org, '1000000001', 'Старе')", "org", Org);
            var file = new DataTable();
            file.Columns.Add("NUM", typeof(string));
            file.Columns.Add("NAME", typeof(string));
            // The known number 1000000001 replaces "Старе". 1000000002 is added once, and its
            // repeat and the row with no number are the two errors, which gives counts 2, 1, 1.
            file.Rows.Add("1000000001", "Нове");
            file.Rows.Add("1000000002", "Другий");
            file.Rows.Add("1000000002", "Повтор");
            file.Rows.Add("", "Без номера");
            int errors = 0, added = 0, replaced = 0;
            new PersonSpr().ImportShareholders(file, Org, ImpShareholdersType.Append, ref errors, ref added, ref replaced);

            Assert.Equal(new[] { 2, 1, 1 }, new[] { errors, added, replaced });
            DataTable founders = new PersonSpr().GetShareholders(Org);
            // After the import the organisation holds exactly these two founders, expected in this
            // order.
            Assert.Equal(new[] { "Другий", "Нове" }, new[] { founders.Rows[0]["NAME"], founders.Rows[1]["NAME"] });
        }
    }
}
