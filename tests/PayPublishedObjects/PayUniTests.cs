/*
 * Each test clears its firm's or person's rows with raw SQL, then drives IPayUni through adding,
 * listing, changing and deleting, and checks the rows it gives back. The static constructor
 * registers the test connection and the server class once. Each test uses its own firm or person
 * number, so the tests' rows do not overlap. The cases cover schemes of display, bank export
 * schemes and their fields, filters and their conditions, a person's recalculation dates and
 * returns, and piecework operations tied to jobs.
 */
using System.Data.Common;
using System.Linq;
using MELVILIA.Config;
using MELVILIA.Config.ClassConfig;
using PayInterface;
using PayInterface.Envr;
using Xunit;
using ZvitServerData;

namespace Tests.PayPublishedObjects
{
    /// <summary>
    /// The payroll windows' schemes of display through the server's object (IPayUni, as ifaces.config publishes it) on
    /// the PostgreSQL test database (db/pg/create.sh).
    /// </summary>
    public class PayUniTests
    {
        /// <summary>
        /// Firm number for the display-scheme test only; the other tests declare their own
        /// constants.
        /// </summary>
        private const long Firm = 920000012;

        static PayUniTests()
        {
            IObjectProvider provider = MELVILIAEnvironment.CurrEnvironment.Provider;
            provider.AddSimpleType(typeof(global::ZvitInterface.IStartupConnect), typeof(Tests.ZvitServerData.SingleDbStartupConnect).AssemblyQualifiedName, null, null, true);
            provider.AddSimpleType(typeof(IPayUni), "PayPublishedObjects.Server.PayUni, PayPublishedObjects", null, null, false);
        }

        [Fact]
        public void ASchemeOfDisplayIsAddedListedInItsGroupOnlyAndDeleted()
        {
            System.Transactions.Transaction.Current = null;
            using (DbConnection con = DataFactory.GetZInterface<IZvData>().NewConnect())
            using (DbCommand cmd = con.CreateCommand())
            {
                cmd.CommandText = "DELETE FROM ZRPSCHEME WHERE FIRM = " + Firm;
                cmd.ExecuteNonQuery();
            }
            IPayUni uni = MELVILIAEnvironment.GetObject<IPayUni>();

            // The LICSCHET scheme is added with 2 and true, which come back as COL_FROZEN and
            // AUTOVO; the BOARD scheme of the same firm must not appear in the LICSCHET list.
            int code = uni.AddSchemeView(Firm, (short)SchemeGroups.LICSCHET, "Основна", false, 2, true);
            uni.AddSchemeView(Firm, (short)SchemeGroups.BOARD, "Табель", false, 0, false);

            var scheme = uni.GetSchemeViews(Firm, (short)SchemeGroups.LICSCHET).Single();
            Assert.Equal((code, "Основна", (short)2, true), (scheme.CODE, scheme.NAME, scheme.COL_FROZEN, scheme.AUTOVO));

            // After deleting by the returned code the group's list is empty, since the BOARD
            // scheme belongs to another group.
            uni.DelSchemeView(code);
            Assert.Empty(uni.GetSchemeViews(Firm, (short)SchemeGroups.LICSCHET));
        }

        [Fact]
        public void ABankExportSchemeIsListedInItsTypeWithItsBanksNameAndItsFields()
        {
            System.Transactions.Transaction.Current = null;
            const long firm = 920000042;
            long bank;
            using (DbConnection con = DataFactory.GetZInterface<IZvData>().NewConnect())
            using (DbCommand cmd = con.CreateCommand())
            {
                // Three statements in one command: the first DELETE clears the firm's export
                // fields before the second removes their schemes, and the INSERT's RETURNING row
                // is the only result with a row, so ExecuteScalar gives the new bank's CODE.
                cmd.CommandText = "DELETE FROM ZRPSCHEMEEXPFLD WHERE SCHEME_ID IN (SELECT CODE FROM ZRPSCHEMEEXP WHERE FIRM = " + firm
                    + "); DELETE FROM ZRPSCHEMEEXP WHERE FIRM = " + firm
                    + "; INSERT INTO HBBANK (NUM, NAME) VALUES ('305299', 'Банк 42') RETURNING CODE";
                bank = System.Convert.ToInt64(cmd.ExecuteScalar());
            }
            IPayUni uni = MELVILIAEnvironment.GetObject<IPayUni>();
            // The type 2 scheme carries the bank's CODE; the type 3 scheme without a bank checks
            // that GetSchemeExp filters by type.
            long scheme = uni.AddSchemeExp(firm, 2, "Зарплатний проект", "C:\\exp", "zp.dbf", 1, 0, bank);
            uni.AddSchemeExp(firm, 3, "Інша", "", "", 1, 0, 0);
            long field = uni.AddSchemeExpFld(scheme, "LICSCHET", 1, "ACCOUNT", "ACCOUNT", "ACC", 1, 29, 0, 1, false, 0, "");

            var row = uni.GetSchemeExp(firm, 2).Single();
            // BANKNAME is the name inserted into HBBANK above, reached through the bank code the
            // scheme was added with.
            Assert.Equal((scheme, "Зарплатний проект", "Банк 42"), (row.CODE, row.NAME, row.BANKNAME));
            Assert.Equal("ACC", uni.GetSchemeExpFld(scheme).Single().EXP_SRC);
            // The overload taking 1, the number passed second to AddSchemeExpFld, gives back that
            // field's code.
            Assert.Equal(field, uni.GetSchemeExpFld(scheme, 1));
        }

        [Fact]
        public void AFiltersConditionsAreListedWithHowEachJoinsTheOneBefore()
        {
            System.Transactions.Transaction.Current = null;
            const long firm = 920000043;
            using (DbConnection con = DataFactory.GetZInterface<IZvData>().NewConnect())
            using (DbCommand cmd = con.CreateCommand())
            {
                // Conditions are deleted before their filters, selected by the codes of this
                // firm's filters.
                cmd.CommandText = "DELETE FROM ZRPFILTERFLD WHERE FILTER_ID IN (SELECT CODE FROM ZRPFILTER WHERE FIRM = " + firm
                    + "); DELETE FROM ZRPFILTER WHERE FIRM = " + firm;
                cmd.ExecuteNonQuery();
            }
            IPayUni uni = MELVILIAEnvironment.GetObject<IPayUni>();
            long filter = uni.AddFilter(firm, "Відділ 3", 2);
            uni.AddFilter(firm, "Інший", 3);
            // The last argument sets how a condition joins the one before: 0 on the first comes
            // back as "І" and 1 on the second as "АБО", the Ukrainian words for and and or.
            uni.AddFilterFld(filter, 1, "Відділ", "DEPNUM", 1, 0, 9935, "3", 0);
            uni.AddFilterFld(filter, 2, "Посада", "POSTNUM", 1, 0, 9935, "12", 1);

            Assert.Equal(filter, uni.GetFilters(firm, 2).Single().CODE);
            // Ordered by NUM so the check does not depend on the order the rows come back in.
            Assert.Equal(new[] { "І", "АБО" }, uni.GetFilterFld(filter).OrderBy(f => f.NUM).Select(f => f.COND_NAME));
        }

        /// <summary>As the calculation paper's recalculation (Recalc) sets, changes and drops a person's dates of a month.</summary>
        [Fact]
        public void APersonsRecalculationDatesOfAMonthAreSetChangedAndDropped()
        {
            const long person = 920000071;
            System.DateTime march = new System.DateTime(2026, 3, 1), january = new System.DateTime(2026, 1, 1), february = new System.DateTime(2026, 2, 1);
            System.Transactions.Transaction.Current = null;
            IPayUni uni = MELVILIAEnvironment.GetObject<IPayUni>();
            // Dropping the month's dates first makes the add below start from no row, even after a
            // failed run.
            uni.DelRecalc(person, march);

            // The fund date starts as DateTime.MinValue; UpdRecalc then sets both dates, and
            // GetRecalc must show the updated pair.
            uni.AddRecalc(person, march, january, System.DateTime.MinValue);
            uni.UpdRecalc(person, march, january, february);

            // GetRecalc returns a map keyed by person; a month later has no row, so its map is
            // empty.
            RecalcItem item = uni.GetRecalc(person, march)[person];
            Assert.Equal((january, february), (item.DtDed, item.DtFund));
            Assert.Empty(uni.GetRecalc(person, march.AddMonths(1)));
            uni.DelRecalc(person, march);
            Assert.Empty(uni.GetRecalc(person, march));
        }

        /// <summary>As the calculation paper's returns (CalcReturn) add, change, list and delete a person's return of a kind of pay.</summary>
        [Fact]
        public void APersonsReturnOfAKindOfPayIsAddedChangedListedAndDeleted()
        {
            const long person = 920000072;
            System.Transactions.Transaction.Current = null;
            using (DbConnection con = DataFactory.GetZInterface<IZvData>().NewConnect())
            using (DbCommand cmd = con.CreateCommand())
            {
                cmd.CommandText = "DELETE FROM ZRPCALCRETURN WHERE IDPERS = " + person;
                cmd.ExecuteNonQuery();
            }
            IPayUni uni = MELVILIAEnvironment.GetObject<IPayUni>();

            // Added with a sum of 500 and no percent; the CODE of the only row is read back to
            // address the update and the delete.
            uni.AddCalcReturn(person, 7001, 500, 0);
            long code = System.Convert.ToInt64(uni.GetCalcReturn(person).Rows[0]["CODE"]);
            // The update changes the kind of pay and swaps the sum for a percent: 7002, 0, 50.
            uni.UpdCalcReturn(code, 7002, 0, 50);

            System.Data.DataRow row = uni.GetCalcReturn(person).Rows.Cast<System.Data.DataRow>().Single();
            Assert.Equal((7002, 0.0, 50.0), (System.Convert.ToInt32(row["CDVO"]), System.Convert.ToDouble(row["RSUM"]), System.Convert.ToDouble(row["RPERCENT"])));
            uni.DelCalcReturn(code);
            Assert.Empty(uni.GetCalcReturn(person).Rows);
        }

        /// <summary>As the piecework operations' book (UCEntOp) takes a group and an operation in it, and a calculation record's
        /// jobs (EntWrk) name the operation.</summary>
        [Fact]
        public void APieceworkOperationOfItsGroupIsTheJobOfACalculationRecord()
        {
            const long firm = 920000073, master = 920000073;
            System.Transactions.Transaction.Current = null;
            using (DbConnection con = DataFactory.GetZInterface<IZvData>().NewConnect())
            using (DbCommand cmd = con.CreateCommand())
            {
                cmd.CommandText = "DELETE FROM ZRPJOBS WHERE CD_MASTER = " + master + "; DELETE FROM ZRPHBENTOP WHERE FIRM = " + firm;
                cmd.ExecuteNonQuery();
            }
            IPayUni uni = MELVILIAEnvironment.GetObject<IPayUni>();

            // Parent 0 makes the group a top-level entry; the operation is added under the group's
            // returned code, and the job refers to the operation's code.
            long group = uni.AddHBEntOper(firm, 0, "01", "Токарні роботи", 0, 0, 0, 0, 1);
            long op = uni.AddHBEntOper(firm, group, "01.1", "Обточування", 12.5, 0.5, 3, 1.2, 0);
            long job = uni.AddJobs(master, 0, "Н-7", new System.DateTime(2026, 3, 5), op, 10, 12.5, 0.5, 1, 125, 5);

            // Listing by parent 0 gives only the group, and listing by the group gives only the
            // operation.
            Assert.Equal(group, uni.GetHBEntOper(firm, 0).Single().CODE);
            Assert.Equal(op, uni.GetHBEntOper(firm, group).Single().CODE);
            var row = uni.GetJobs(master).Single();
            // OP_CHAR and OP_NAME are the operation's code and name from the operations' book,
            // reached through the job's operation code.
            Assert.Equal((job, "01.1", "Обточування", 10.0, 125.0), (row.CODE, row.OP_CHAR, row.OP_NAME, row.QUANTITY, row.RSUM));
        }
    }
}
