using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Data.Common;
using MELVILIA.Config;
using MELVILIA.Config.ClassConfig;
using PayInterface;
using Xunit;
using ZvitServerData;

namespace Tests.PayPublishedObjects
{
    /// <summary>
    /// A firm's payroll parameters through the server's object (IZrpInit, as ifaces.config publishes it) on the
    /// PostgreSQL test database (db/pg/create.sh).
    /// </summary>
    public class ZrpInitTests
    {
        private const long Firm = 920000002;

        static ZrpInitTests()
        {
            IObjectProvider provider = MELVILIAEnvironment.CurrEnvironment.Provider;
            provider.AddSimpleType(typeof(global::ZvitInterface.IStartupConnect), typeof(Tests.ZvitServerData.SingleDbStartupConnect).AssemblyQualifiedName, null, null, true);
            provider.AddSimpleType(typeof(IZrpInit), "PayPublishedObjects.Server.ZrpInit, PayPublishedObjects", null, null, false);
        }

        [Fact]
        public void TheStartOfUseAndTheAdvanceDayOfAFirmAreWrittenAndReadBack()
        {
            System.Transactions.Transaction.Current = null;
            using (DbConnection con = DataFactory.GetZInterface<IZvData>().NewConnect())
            using (DbCommand cmd = con.CreateCommand())
            {
                cmd.CommandText = "DELETE FROM ZRPPARAMS WHERE FIRM = " + Firm;
                cmd.ExecuteNonQuery();
            }
            IZrpInit init = MELVILIAEnvironment.GetObject<IZrpInit>();
            Assert.False(init.ExistFirm(Firm));

            using (DbConnection con = DataFactory.GetZInterface<IZvData>().NewConnect())
            using (DbCommand cmd = con.CreateCommand())
            {
                cmd.CommandText = "INSERT INTO ZRPPARAMS (FIRM) VALUES (" + Firm + ")";
                cmd.ExecuteNonQuery();
            }
            Assert.True(init.ExistFirm(Firm));
            init.SetParam(Firm, "DT_STARTEXP", new DateTime(2026, 3, 1).ToString());
            init.SetParam(Firm, "PERIODAVANS", "15");

            var row = init.GetParams(Firm)[0];
            Assert.Equal(new DateTime(2026, 3, 1), row.DT_STARTEXP);
            Assert.Equal(15, row.PERIODAVANS);
        }

        /// <summary>As the first-run wizard sets a firm up (InitFirm2 calls InitFirm): a firm without parameters loses its
        /// payroll rows left from before (ZRP_DROPFIRM) and gets its parameters, and the template firm's staff category, kinds
        /// of pay and their parameters, the kinds of pay under the firm's own codes (ZRP_CREATEFIRM).</summary>
        [Fact]
        public void TheWizardDropsAFirmsOldRowsAndCreatesItsParameters()
        {
            const long created = 920000061;
            System.Transactions.Transaction.Current = null;
            var db = DataFactory.GetZInterface<IZvData>();
            using (DbConnection con = db.NewConnect())
            {
                db.Execute(con, "DELETE FROM ZRPPARAMS WHERE FIRM = @f", "f", created);
                db.Execute(con, "INSERT INTO ZRPVO (FIRM, NAME) VALUES (@f, 'old')", "f", created);
            }
            IZrpInit init = MELVILIAEnvironment.GetObject<IZrpInit>();

            Assert.True(init.InitFirm(created));
            Assert.True(init.ExistFirm(created));
            Assert.Single(init.GetParams(created));
            using (DbConnection con = db.NewConnect())
            using (DbCommand cmd = con.CreateCommand())
            {
                cmd.CommandText = "SELECT V.NUM || ' ' || V.NAME || ' ' || COUNT(P.CD_PARAM) FROM ZRPVO V LEFT JOIN ZRPVOPARAMS P ON P.CDVO = V.CODE"
                    + " AND P.FIRM = V.FIRM WHERE V.FIRM = " + created + " GROUP BY V.NUM, V.NAME ORDER BY V.NUM";
                var kinds = new List<string>();
                using (DbDataReader r = cmd.ExecuteReader())
                    while (r.Read())
                        kinds.Add(r.GetString(0));
                Assert.Equal(new[] { "5 Оклад 4", "492 VOZ 0" }, kinds);
                cmd.CommandText = "SELECT NAME FROM ZRPHBSPSOST WHERE FIRM = " + created + " AND NUM = 0";
                Assert.Equal("Постійний рахунок", cmd.ExecuteScalar());
            }
        }

        /// <summary>As the wizard fills the positions' hand book (InitFirm2: a name not yet in the firm's book is inserted)
        /// and the account's window adds its rows with CODE NULL: on PostgreSQL the NULL CODE is left out for the serial key.</summary>
        [Fact]
        public void APositionIsEnteredOnceWithTheKeyTheDatabaseGives()
        {
            const string firm = "920000062";
            System.Transactions.Transaction.Current = null;
            IZrpInit init = MELVILIAEnvironment.GetObject<IZrpInit>();
            var ofFirm = new Dictionary<string, string> { { "FIRM", firm } };
            init.DeleteHB("ZRPHBPOST", ofFirm);
            var byName = new Dictionary<string, string> { { "FIRM", firm }, { "NAME", "Бухгалтер" } };
            Assert.False(init.ExistValue("ZRPHBPOST", byName));

            init.InsertHB("ZRPHBPOST", new Dictionary<string, string> { { "CODE", "NULL" }, { "FIRM", firm }, { "NUM", "7" }, { "NAME", "Бухгалтер" } });

            Assert.True(init.ExistValue("ZRPHBPOST", byName));
            DataRow row = Assert.Single(init.GetHB("ZRPHBPOST", new List<string> { "CODE", "NUM" }, ofFirm).Rows.Cast<DataRow>());
            Assert.True(Convert.ToInt64(row["CODE"]) > 0);
            Assert.Equal("7", row["NUM"]);
        }

        /// <summary>A hand book's rows read by the value of a text column, a name with an apostrophe, as it is.</summary>
        [Fact]
        public void AHandBooksRowsAreReadByAName()
        {
            const long firm = 920000064;
            System.Transactions.Transaction.Current = null;
            var db = DataFactory.GetZInterface<IZvData>();
            using (DbConnection con = db.NewConnect())
            {
                db.Execute(con, "DELETE FROM ZRPHBPOST WHERE FIRM = @f", "f", firm);
                db.Execute(con, "INSERT INTO ZRPHBPOST (FIRM, NUM, NAME) VALUES (@f, '1', 'Обв''язувальник')", "f", firm);
                db.Execute(con, "INSERT INTO ZRPHBPOST (FIRM, NUM, NAME) VALUES (@f, '2', 'Бухгалтер')", "f", firm);
            }

            DataTable rows = MELVILIAEnvironment.GetObject<IZrpInit>().GetHB("ZRPHBPOST", new List<string> { "NUM" },
                new Dictionary<string, string> { { "FIRM", firm.ToString() }, { "NAME", "Обв'язувальник" } });

            Assert.Equal("1", Assert.Single(rows.Rows.Cast<DataRow>())["NUM"]);
        }

        /// <summary>A hand book's row deleted by the value of a text column, a name with an apostrophe, as it is: the other row stays.</summary>
        [Fact]
        public void AHandBooksRowIsDeletedByAName()
        {
            const long firm = 920000065;
            System.Transactions.Transaction.Current = null;
            var db = DataFactory.GetZInterface<IZvData>();
            using (DbConnection con = db.NewConnect())
            {
                db.Execute(con, "DELETE FROM ZRPHBPOST WHERE FIRM = @f", "f", firm);
                db.Execute(con, "INSERT INTO ZRPHBPOST (FIRM, NUM, NAME) VALUES (@f, '1', 'Обв''язувальник')", "f", firm);
                db.Execute(con, "INSERT INTO ZRPHBPOST (FIRM, NUM, NAME) VALUES (@f, '2', 'Бухгалтер')", "f", firm);
            }

            MELVILIAEnvironment.GetObject<IZrpInit>().DeleteHB("ZRPHBPOST", new Dictionary<string, string> { { "FIRM", firm.ToString() }, { "NAME", "Обв'язувальник" } });

            using (DbConnection con = db.NewConnect())
                Assert.Equal("2/1", db.ExecuteScalar(con, "SELECT MIN(NUM) || '/' || COUNT(*) FROM ZRPHBPOST WHERE FIRM = @f", "f", firm));
        }

        /// <summary>As the wizard asks before it enters a position: the firm's book holds the name with an apostrophe, as it is.</summary>
        [Fact]
        public void AHandBookHoldsANameWithAnApostrophe()
        {
            const long firm = 920000066;
            System.Transactions.Transaction.Current = null;
            var db = DataFactory.GetZInterface<IZvData>();
            using (DbConnection con = db.NewConnect())
            {
                db.Execute(con, "DELETE FROM ZRPHBPOST WHERE FIRM = @f", "f", firm);
                db.Execute(con, "INSERT INTO ZRPHBPOST (FIRM, NUM, NAME) VALUES (@f, '1', 'Обв''язувальник')", "f", firm);
            }

            Assert.True(MELVILIAEnvironment.GetObject<IZrpInit>().ExistValue("ZRPHBPOST", new Dictionary<string, string> { { "FIRM", firm.ToString() }, { "NAME", "Обв'язувальник" } }));
        }

        /// <summary>As the wizard enters a position its template names: the name with an apostrophe is written as it is.</summary>
        [Fact]
        public void APositionNamedWithAnApostropheIsEnteredAsItIs()
        {
            const long firm = 920000067;
            System.Transactions.Transaction.Current = null;
            var db = DataFactory.GetZInterface<IZvData>();
            using (DbConnection con = db.NewConnect())
                db.Execute(con, "DELETE FROM ZRPHBPOST WHERE FIRM = @f", "f", firm);

            MELVILIAEnvironment.GetObject<IZrpInit>().InsertHB("ZRPHBPOST", new Dictionary<string, string> { { "CODE", "NULL" }, { "FIRM", firm.ToString() }, { "NUM", "1" }, { "NAME", "Обв'язувальник" } });

            using (DbConnection con = db.NewConnect())
                Assert.Equal("Обв'язувальник", db.ExecuteScalar(con, "SELECT NAME FROM ZRPHBPOST WHERE FIRM = @f AND NUM = '1'", "f", firm));
        }

        /// <summary>As the coefficients' window saves an edited row of the person's raised salary (LicSchet.UpdateMidleCoeff): the
        /// coefficient, the month and the hand mark of the row of its code.</summary>
        [Fact]
        public void AnEditedCoefficientIsWrittenToTheRowOfItsCode()
        {
            const long person = 920000068;
            System.Transactions.Transaction.Current = null;
            var db = DataFactory.GetZInterface<IZvData>();
            object code;
            using (DbConnection con = db.NewConnect())
            {
                db.Execute(con, "DELETE FROM ZRPMIDDLEZPCOEFF WHERE IDPERS = @p", "p", person);
                code = db.ExecuteScalar(con, "INSERT INTO ZRPMIDDLEZPCOEFF (IDPERS, DT_BEG, RSUM, HAND) VALUES (@p, '2026-01-01', 1, 0) RETURNING CODE", "p", person);
            }

            MELVILIAEnvironment.GetObject<IZrpInit>().UpdRec("ZRPMIDDLEZPCOEFF", code.ToString(), new Dictionary<string, string> { { "RSUM", "1.5" }, { "HAND", "1" }, { "DT_BEG", "2026-03-01" } });

            using (DbConnection con = db.NewConnect())
                Assert.Equal("2026-03-01 1.5 1", db.ExecuteScalar(con, "SELECT TO_CHAR(DT_BEG, 'YYYY-MM-DD') || ' ' || RSUM || ' ' || HAND FROM ZRPMIDDLEZPCOEFF WHERE CODE = @c", "c", code));
        }

        /// <summary>As the account's editor saves an edited row of the person's coefficients (LicSchetEdit.UpdIndPrices: the
        /// column DT_BEG, the row named by its CODE): only that row changes.</summary>
        [Fact]
        public void AnEditedRowIsWrittenOnlyToTheRowOfItsCode()
        {
            const long person = 920000063;
            System.Transactions.Transaction.Current = null;
            var db = DataFactory.GetZInterface<IZvData>();
            long edited, other;
            using (DbConnection con = db.NewConnect())
            using (DbCommand cmd = con.CreateCommand())
            {
                cmd.CommandText = "DELETE FROM ZRPLICINDPRICES WHERE IDPERS = " + person;
                cmd.ExecuteNonQuery();
                cmd.CommandText = "INSERT INTO ZRPLICINDPRICES (IDPERS, DT_BEG) VALUES (" + person + ", '2026-01-01') RETURNING CODE";
                edited = Convert.ToInt64(cmd.ExecuteScalar());
                other = Convert.ToInt64(cmd.ExecuteScalar());
            }
            var table = new DataTable("ZRPLICINDPRICES");
            table.Columns.Add("CODE", typeof(long));
            table.Columns.Add("IDPERS", typeof(long));
            table.Columns.Add("DT_BEG", typeof(DateTime));
            DataRow row = table.Rows.Add(edited, person, new DateTime(2026, 3, 3));

            MELVILIAEnvironment.GetObject<IZrpInit>().UpdRec(row, new List<string> { "DT_BEG" }, new Dictionary<string, string> { { "CODE", edited.ToString() } });

            using (DbConnection con = db.NewConnect())
            using (DbCommand cmd = con.CreateCommand())
            {
                cmd.CommandText = "SELECT DT_BEG FROM ZRPLICINDPRICES WHERE CODE = " + edited;
                Assert.Equal(new DateTime(2026, 3, 3), Convert.ToDateTime(cmd.ExecuteScalar()));
                cmd.CommandText = "SELECT DT_BEG FROM ZRPLICINDPRICES WHERE CODE = " + other;
                Assert.Equal(new DateTime(2026, 1, 1), Convert.ToDateTime(cmd.ExecuteScalar()));
            }
        }
    }
}
