/*
 * Exercises the personal-account server object on rows each test prepares by SQL: category
 * changes, accounts with their bank accounts and monthly history, posts, and monthly calculation
 * papers kept as PDF bytes. Every test first deletes its firm's rows from the tables it touches
 * and adds fresh persons, so the only rows read back are its own. Codes returned by the Add
 * methods are kept and compared with the rows the Get methods list, so each test checks that a
 * write and the matching read meet on the same row.
 */
using System;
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
    /// A person's changes of insurance category in the personal account, through the server's object (IPayLicSchets, as
    /// ifaces.config publishes it) on the PostgreSQL test database (db/pg/create.sh).
    /// </summary>
    public class PayLicSchetsTests
    {
        /// <summary>
        /// Firm code of the first test; the other tests use firm codes of their own so their
        /// deletes do not clear each other's rows.
        /// </summary>
        private const long Firm = 920000002;

        static PayLicSchetsTests()
        {
            IObjectProvider provider = MELVILIAEnvironment.CurrEnvironment.Provider;
            provider.AddSimpleType(typeof(global::ZvitInterface.IStartupConnect), typeof(Tests.ZvitServerData.SingleDbStartupConnect).AssemblyQualifiedName, null, null, true);
            provider.AddSimpleType(typeof(IPayLicSchets), "PayPublishedObjects.Server.PayLicSchets, PayPublishedObjects", null, null, false);
        }

        [Fact]
        public void ACategoryChangeIsAddedListedForTheFirmsPersonsInUseAndRewritten()
        {
            System.Transactions.Transaction.Current = null;
            long person, gone;
            using (DbConnection con = DataFactory.GetZInterface<IZvData>().NewConnect())
            using (DbCommand cmd = con.CreateCommand())
            {
                // Clears the firm's category changes before its persons, then adds two persons,
                // one in use (NOTUSED 0) and one not (NOTUSED 1).
                cmd.CommandText = "DELETE FROM ZRPLICCATCH WHERE IDPERS IN (SELECT CODE FROM PHYSPERSONS WHERE IDORG = " + Firm
                    + "); DELETE FROM PHYSPERSONS WHERE IDORG = " + Firm
                    + "; INSERT INTO PHYSPERSONS (IDORG, NOTUSED) VALUES (" + Firm + ", 0), (" + Firm + ", 1)";
                cmd.ExecuteNonQuery();
                // Ordering by NOTUSED gives the in-use person first and the unused one second.
                cmd.CommandText = "SELECT CODE FROM PHYSPERSONS WHERE IDORG = " + Firm + " ORDER BY NOTUSED";
                using (DbDataReader r = cmd.ExecuteReader())
                {
                    r.Read(); person = r.GetInt64(0);
                    r.Read(); gone = r.GetInt64(0);
                }
            }
            IPayLicSchets lic = MELVILIAEnvironment.GetObject<IPayLicSchets>();

            int code = lic.AddCatCh(person, 2, "АБ", "123456", "РВ", new DateTime(2026, 3, 1));
            // The unused person gets a change too, so the listing below shows whether it is left
            // out.
            lic.AddCatCh(gone, 1, "", "", "", new DateTime(2026, 3, 1));

            // Person 0 asks for all the firm's persons; Single holds only if the unused person's
            // change is not listed.
            var row = lic.GetCatCh(Firm, 0).Single();
            Assert.True(code > 0);
            Assert.Equal((code, person, (short)2, "АБ", "123456", "РВ", new DateTime(2026, 3, 1)),
                (row.CODE, row.IDPERS, row.CATEGORY, row.SERDOC, row.NUMDOC, row.VYDDOC, row.DT_BEG));
            // The change is addressed by person, and the read for that person must show the new
            // category 3 in its one row.
            lic.UpdCatCh(person, 3, "ВГ", "654321", "РВ", new DateTime(2026, 4, 1));
            Assert.Equal((short)3, lic.GetCatCh(Firm, person).Single().CATEGORY);
        }

        /// <summary>As the person's card (LicSchetEdit.SaveCatCh) saves an edited change of category: of a person with two
        /// changes, only the edited one is rewritten.</summary>
        [Fact]
        public void AnEditedCategoryChangeRewritesThatChangeOnly()
        {
            const long firm = 920000066;
            System.Transactions.Transaction.Current = null;
            var db = DataFactory.GetZInterface<IZvData>();
            long person;
            using (DbConnection con = db.NewConnect())
            {
                // Clears with the parameter @f bound through IZvData.Execute, the category changes
                // first as they belong to the firm's persons.
                db.Execute(con, "DELETE FROM ZRPLICCATCH WHERE IDPERS IN (SELECT CODE FROM PHYSPERSONS WHERE IDORG = @f)", "f", firm);
                db.Execute(con, "DELETE FROM PHYSPERSONS WHERE IDORG = @f", "f", firm);
                using (DbCommand cmd = con.CreateCommand())
                {
                    cmd.CommandText = "INSERT INTO PHYSPERSONS (IDORG) VALUES (" + firm + ") RETURNING CODE";
                    person = Convert.ToInt64(cmd.ExecuteScalar());
                }
            }
            IPayLicSchets lic = MELVILIAEnvironment.GetObject<IPayLicSchets>();
            // Two changes starting in different months; both codes are kept to tell the rows apart
            // after the save.
            int march = lic.AddCatCh(person, 2, "АБ", "123456", "РВ", new DateTime(2026, 3, 1));
            int june = lic.AddCatCh(person, 4, "АБ", "123456", "РВ", new DateTime(2026, 6, 1));

            var changes = lic.GetCatCh(firm, person);
            foreach (var change in changes)
            {
                // Every row is marked unchanged with ISCHANGE 0 and only the later change gets
                // category 3 and ISCHANGE 2, so the save must leave the earlier one as it was.
                change.ISCHANGE = 0;
                if (change.CODE == june)
                {
                    change.CATEGORY = 3;
                    change.ISCHANGE = 2;
                }
            }
            // The card's save is given the edited rows and the person they belong to.
            new global::PayGUI.PayLicSchet.LicSchetEdit().SaveCatCh(changes, person);

            // Read back in start order: the earlier change keeps category 2 and the later one has
            // 3.
            Assert.Equal(new[] { (march, (short)2), (june, (short)3) },
                lic.GetCatCh(firm, person).OrderBy(r => r.DT_BEG).Select(r => (r.CODE, r.CATEGORY)));
        }

        [Fact]
        public void APersonalAccountIsAddedListedWithItsBooksNamesAndEdited()
        {
            const long firm = 920000032;
            System.Transactions.Transaction.Current = null;
            int rank;
            using (DbConnection con = DataFactory.GetZInterface<IZvData>().NewConnect())
            using (DbCommand cmd = con.CreateCommand())
            {
                // Clears the firm's bank accounts, history, persons and ranks, and adds rank 3
                // with sum 150, whose code is set on the person below.
                cmd.CommandText = "DELETE FROM ZRPLICACCOUNT WHERE IDPERS IN (SELECT CODE FROM PHYSPERSONS WHERE IDORG = " + firm
                    + "); DELETE FROM ZRPLICHISTORY WHERE IDORG = " + firm + "; DELETE FROM PHYSPERSONS WHERE IDORG = " + firm + "; DELETE FROM ZRPHBRANK WHERE FIRM = " + firm
                    + "; INSERT INTO ZRPHBRANK (FIRM, NUM, NAME, RSUM) VALUES (" + firm + ", 3, 'Третій ранг', 150) RETURNING CODE";
                rank = Convert.ToInt32(cmd.ExecuteScalar());
            }
            IPayLicSchets lic = MELVILIAEnvironment.GetObject<IPayLicSchets>();
            // The account item as the add takes it, with the rank's code and a salary of 12000.
            var person = new global::PayInterface.Units.LicSchetItem
            {
                IdOrg = firm, Tn = 7, Num = "1234567890", LastName = "Петренко", FirstName = "Петро", MiddleName = "Петрович",
                Name = "Петренко Петро Петрович", Rank = rank, Salary = 12000, DateAdd = new DateTime(2024, 1, 10)
            };

            int code = lic.AddLicSchet(person);
            // Adds a bank account to the new account by its code; the listing must then show it in
            // the ACCOUNT column.
            lic.AddAccount(code, new DateTime(2024, 3, 1), 0, 0, 100, "UA213223130000026007233566001");

            // The listing brings the rank's name and sum and the bank account onto the person's
            // row.
            var row = lic.GetLicSchets(firm, 0, 0).Single();
            Assert.Equal((code, 7, "Петренко Петро Петрович", "Третій ранг", 150.0, 12000.0, "UA213223130000026007233566001"),
                (row.CODE, row.TN, row.NAME, row.RANKNAME, row.RANKSUM, row.SALARY, row.ACCOUNT));

            // The month's history keeps the salary the account had then; the list of that month reads it in place of today's.
            person.Code = code;
            // Writes the account as it is now, with salary 12000, into the history of the month
            // before.
            lic.AddLicHistory(person, new DateTime(2024, 2, 1), 0);
            // The salary is raised to 13500 only after the history row is written, so the two
            // reads below must differ.
            person.Salary = 13500;
            lic.UpdLicSchet(person);
            var february = lic.GetLicHistory(firm, new DateTime(2024, 2, 1), 0, 0).Single();
            Assert.Equal((code, 12000.0, "Третій ранг"), (february.CODE, february.SALARY, february.RANKNAME));
            Assert.Equal(13500, lic.GetLicSchets(firm, 0, code).Single().SALARY);

            // Marking the account unused (NotUsed 1) and saving it takes it out of the firm's
            // listing.
            person.NotUsed = 1;
            lic.UpdLicSchet(person);
            Assert.Empty(lic.GetLicSchets(firm, 0, 0));
        }

        /// <summary>A new person's mark of a new workplace (NEWRM) is kept by the add, as the edit keeps it.</summary>
        [Fact]
        public void ANewPersonsNewWorkplaceMarkIsKept()
        {
            const long firm = 920000067;
            System.Transactions.Transaction.Current = null;
            var db = DataFactory.GetZInterface<IZvData>();
            using (DbConnection con = db.NewConnect())
            {
                db.Execute(con, "DELETE FROM ZRPLICHISTORY WHERE IDORG = @f", "f", firm);
                db.Execute(con, "DELETE FROM PHYSPERSONS WHERE IDORG = @f", "f", firm);
            }
            IPayLicSchets lic = MELVILIAEnvironment.GetObject<IPayLicSchets>();

            // NEWRM 1 is set on the item given to the add; the read by the returned code must
            // bring it back.
            int code = lic.AddLicSchet(new global::PayInterface.Units.LicSchetItem
            {
                IdOrg = firm, Tn = 8, Num = "2345678901", LastName = "Коваль", FirstName = "Ірина", MiddleName = "Петрівна",
                Name = "Коваль Ірина Петрівна", Salary = 10000, DateAdd = new DateTime(2026, 2, 2), NEWRM = 1
            });

            Assert.Equal(1, lic.GetLicSchets(firm, 0, code).Single().NEWRM);
        }

        /// <summary>As the account's posts tab (LicSchet) adds a person's post by dates and lists it with the post's name.</summary>
        [Fact]
        public void APersonsPostIsAddedByDatesAndListedWithItsName()
        {
            const long firm = 920000063;
            System.Transactions.Transaction.Current = null;
            var db = DataFactory.GetZInterface<IZvData>();
            long person;
            int post;
            using (DbConnection con = db.NewConnect())
            {
                // Clears the persons' posts before the persons and the firm's post handbook, then
                // adds a person and a post whose code is given to the add.
                db.Execute(con, "DELETE FROM ZRPHBPOSTDT WHERE IDPERS IN (SELECT CODE FROM PHYSPERSONS WHERE IDORG = @f)", "f", firm);
                db.Execute(con, "DELETE FROM PHYSPERSONS WHERE IDORG = @f", "f", firm);
                db.Execute(con, "DELETE FROM ZRPHBPOST WHERE FIRM = @f", "f", firm);
                using (DbCommand cmd = con.CreateCommand())
                {
                    cmd.CommandText = "INSERT INTO PHYSPERSONS (IDORG) VALUES (" + firm + ") RETURNING CODE";
                    person = Convert.ToInt64(cmd.ExecuteScalar());
                    cmd.CommandText = "INSERT INTO ZRPHBPOST (FIRM, NUM, NAME) VALUES (" + firm + ", '7', 'Бухгалтер') RETURNING CODE";
                    post = Convert.ToInt32(cmd.ExecuteScalar());
                }
            }
            IPayLicSchets lic = MELVILIAEnvironment.GetObject<IPayLicSchets>();

            // DateTime.MinValue as the end date is stored as no end: the row's DT_END must come
            // back as DBNull.
            int code = lic.AddLicPost(person, new DateTime(2026, 3, 1), DateTime.MinValue, post, "Бухгалтер", "2411.2", "12345");

            var row = lic.GetLicPost(person).Single();
            // POSTNAME and PROFKP are read by column name; the name and the code given to the add
            // must come back in them.
            Assert.Equal((code, post, new DateTime(2026, 3, 1), "Бухгалтер", "2411.2"), (row.CODE, row.POST, row.DT_BEG, (string)row["POSTNAME"], (string)row["PROFKP"]));
            Assert.Equal(DBNull.Value, row["DT_END"]);
        }

        /// <summary>As the documents' register (PayDoc) keeps a person's calculation paper of the month made as a PDF, marks it
        /// sent, lists the month's papers of the firm and deletes one.</summary>
        [Fact]
        public void ACalculationPapersPdfIsKeptMarkedSentListedForTheMonthAndDeleted()
        {
            const long firm = 920000065;
            System.Transactions.Transaction.Current = null;
            var db = DataFactory.GetZInterface<IZvData>();
            long person;
            using (DbConnection con = db.NewConnect())
            {
                // Clears the firm's calculation papers before its persons, then adds one person to
                // keep the paper of.
                db.Execute(con, "DELETE FROM ZRPCALCPAPER WHERE IDPERS IN (SELECT CODE FROM PHYSPERSONS WHERE IDORG = @f)", "f", firm);
                db.Execute(con, "DELETE FROM PHYSPERSONS WHERE IDORG = @f", "f", firm);
                using (DbCommand cmd = con.CreateCommand())
                {
                    cmd.CommandText = "INSERT INTO PHYSPERSONS (IDORG) VALUES (" + firm + ") RETURNING CODE";
                    person = Convert.ToInt64(cmd.ExecuteScalar());
                }
            }
            IPayLicSchets lic = MELVILIAEnvironment.GetObject<IPayLicSchets>();
            DateTime march = new DateTime(2026, 3, 1), sent = new DateTime(2026, 4, 2, 10, 0, 0);

            // The paper is added with DateTime.MinValue as the send date and three bytes; its
            // returned code addresses it in the update and the delete.
            int code = lic.AddCalcPaperPDF(person, march, DateTime.MinValue, new byte[] { 1, 2, 3 }, "kadry@firm.ua");
            // The update marks it sent at a set time and replaces the bytes, so the read must show
            // the second array, not the first.
            lic.UpdateCalcPaperPDF(code, person, march, sent, new byte[] { 4, 5 }, "kadry@firm.ua");

            var row = lic.GetCalcPaperPDF(firm, march).Rows.Cast<System.Data.DataRow>().Single();
            Assert.Equal((code, person, "kadry@firm.ua", sent), (Convert.ToInt32(row["CODE"]), Convert.ToInt64(row["IDPERS"]), (string)row["EMAIL"], (DateTime)row["DATE_SEND"]));
            Assert.Equal(new byte[] { 4, 5 }, (byte[])row["PDF"]);
            // The listing is by month: the next month has no paper of the firm.
            Assert.Empty(lic.GetCalcPaperPDF(firm, march.AddMonths(1)).Rows);
            // Deleting by code must leave the month with no paper of the firm.
            lic.DeleteCalcPaperPDF(code);
            Assert.Empty(lic.GetCalcPaperPDF(firm, march).Rows);
        }
    }
}
