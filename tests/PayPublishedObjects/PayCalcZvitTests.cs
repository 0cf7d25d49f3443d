/*
 * Checks report data from the server's report object on the PostgreSQL test database. Clean
 * empties the test firms' persons, records, posts, privilege periods, staff categories and report
 * settings, then hands back its command. Each test uses that command with Person to insert one
 * person and the person's records before calling the report method under test. OtherFirm's person
 * is written only to show that its records stay out of Firm's report.
 */
using System;
using System.Data;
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
    /// The payroll's report data (IPayCalcZvit, as ifaces.config publishes it, that PayGUI's PayZvitReportLoader fills the
    /// tax and statistics forms from) on the PostgreSQL test database.
    /// </summary>
    public class PayCalcZvitTests
    {
        private const long Firm = 920000136, OtherFirm = 920000137;

        /// <summary>
        /// Binds the startup connection to the test's single-database class and IPayCalcZvit to its
        /// calculation class.
        /// </summary>
        static PayCalcZvitTests()
        {
            IObjectProvider provider = MELVILIAEnvironment.CurrEnvironment.Provider;
            provider.AddSimpleType(typeof(global::ZvitInterface.IStartupConnect), typeof(Tests.ZvitServerData.SingleDbStartupConnect).AssemblyQualifiedName, null, null, true);
            provider.AddSimpleType(typeof(IPayCalcZvit), "PayPublishedObjects.Calculation.PayCalcZvit, PayPublishedObjects", null, null, false);
        }

        /// <summary>A person of the firm (OtherFirm's: a second one) with its accruals (VO_TYPE, CDVO, DT_RP, RSUM).</summary>
        private static void Person(DbCommand cmd, long firm, params object[] accruals)
        {
            // Each call adds a new staff category numbered 1 for the firm, and the person points
            // to it.
            cmd.CommandText = "INSERT INTO ZRPHBSPSOST (FIRM, NUM, SS_TYPE) VALUES (" + firm + ", 1, 1) RETURNING CODE";
            object spsost = cmd.ExecuteScalar();
            // Every person gets personnel number 7, tax number 1234567890 and the same name; each
            // test adds at most one person per firm.
            cmd.CommandText = "INSERT INTO PHYSPERSONS (IDORG, TN, NUM, NAME, LASTNAME, FIRSTNAME, MIDDLENAME, SEX, SPSOST) VALUES (" + firm
                + ", 7, '1234567890', 'Коваль Ольга Петрівна', 'Коваль', 'Ольга', 'Петрівна', 0, " + spsost + ") RETURNING CODE";
            object pers = cmd.ExecuteScalar();
            // Accruals come in groups of four: VO_TYPE, CDVO, date and sum; the date fills both
            // DT_RP and DT_UP.
            for (int i = 0; i < accruals.Length; i += 4)
            {
                cmd.CommandText = string.Format("INSERT INTO ZRPCALCVO (IDPERS, VO_TYPE, CDVO, DT_RP, DT_UP, RSUM) VALUES ({0}, {1}, {2}, '{3:yyyy-MM-dd}', '{3:yyyy-MM-dd}', {4})",
                    pers, accruals[i], accruals[i + 1], accruals[i + 2], accruals[i + 3]);
                cmd.ExecuteNonQuery();
            }
        }

        private static DbCommand Clean(DbConnection con)
        {
            System.Transactions.Transaction.Current = null;
            DbCommand cmd = con.CreateCommand();
            // Deletes child rows before persons and staff categories, and removes every
            // ZRPHBREPCFG line of form S0301012, not only this firm's lines.
            cmd.CommandText = "DELETE FROM ZRPCALCVO WHERE IDPERS IN (SELECT CODE FROM PHYSPERSONS WHERE IDORG IN (" + Firm + ", " + OtherFirm + "));"
                + " DELETE FROM ZRPHBPOSTDT WHERE IDPERS IN (SELECT CODE FROM PHYSPERSONS WHERE IDORG = " + Firm + "); DELETE FROM ZRPHBPOST WHERE FIRM = " + Firm + ";"
                + " DELETE FROM PHYSPERSONSEXP WHERE PERSCODE IN (SELECT CODE FROM PHYSPERSONS WHERE IDORG = " + Firm + ");"
                + " DELETE FROM PHYSPERSONS WHERE IDORG IN (" + Firm + ", " + OtherFirm + "); DELETE FROM ZRPHBSPSOST WHERE FIRM IN (" + Firm + ", " + OtherFirm + ");"
                + " DELETE FROM ZRPREPCFG WHERE FIRM = " + Firm + "; DELETE FROM ZRPHBREPCFG WHERE FORM = 'S0301012'";
            cmd.ExecuteNonQuery();
            return cmd;
        }

        [Fact]
        public void TheMonthly1PVSumsTheFirmsAccrualsOfALinesKindsOfPayForTheMonthAndTheYearSoFar()
        {
            DateTime march = new DateTime(2026, 3, 1);
            using (DbConnection con = DataFactory.GetZInterface<IZvData>().NewConnect())
            using (DbCommand cmd = Clean(con))
            {
                cmd.CommandText = "INSERT INTO ZRPHBREPCFG (FORM, NUM, NUM_PARENT, NAME) VALUES ('S0301012', 1010, NULL, 'Фонд оплати праці') RETURNING CODE";
                cmd.CommandText = "INSERT INTO ZRPREPCFG (HBREP, CDVO, FIRM) VALUES (" + cmd.ExecuteScalar() + ", 7001, " + Firm + ")";
                cmd.ExecuteNonQuery();
                // March kind 7001 gives A1010 = 1000, and adding January's 500 gives B1010 = 1500.
                // Kind 7002 is not on the line, and April's 30 falls after the month.
                Person(cmd, Firm, 51, 7001, march, 1000, 51, 7001, march.AddMonths(-2), 500, 51, 7002, march, 77, 51, 7001, march.AddMonths(1), 30);
                // This 999 in the same month must not appear, because it belongs to the other
                // firm.
                Person(cmd, OtherFirm, 51, 7001, march, 999);
            }

            DataTable form = MELVILIAEnvironment.GetObject<IPayCalcZvit>().GetDSTable1PVm(Firm, march, "S0301012");

            Assert.Equal((1000.0, 1500.0), ((double)form.Rows[0]["A1010"], (double)form.Rows[0]["B1010"]));
        }

        /// <summary>ESV table 5: a person whose post by dates began in the month, with its start, post and citizenship mark.</summary>
        [Fact]
        public void Table5ListsAPersonWhosePostBeganInTheMonth()
        {
            DateTime march = new DateTime(2026, 3, 1);
            using (DbConnection con = DataFactory.GetZInterface<IZvData>().NewConnect())
            using (DbCommand cmd = Clean(con))
            {
                Person(cmd, Firm);
                // Marks the person as a citizen, then adds post 7 'Бухгалтер' and a post-by-dates
                // row from 10 March 2026 with profession code 2411.2.
                cmd.CommandText = "UPDATE PHYSPERSONS SET UKR_GROMAD = 1 WHERE IDORG = " + Firm + "; INSERT INTO ZRPHBPOST (FIRM, NUM, NAME) VALUES (" + Firm + ", '7', 'Бухгалтер');"
                    + " INSERT INTO ZRPHBPOSTDT (IDPERS, DT_BEG, POSTCODE, PROFKP) SELECT ph.CODE, '2026-03-10', p.CODE, '2411.2' FROM PHYSPERSONS ph, ZRPHBPOST p WHERE ph.IDORG = " + Firm + " AND p.FIRM = " + Firm;
                cmd.ExecuteNonQuery();
            }

            DataRow row = MELVILIAEnvironment.GetObject<IPayCalcZvit>().GetDSTableBody5(Firm, march).Rows.Cast<DataRow>().Single();

            // Tax number, start date, citizenship, post name and profession code come back from
            // the rows above, with DOG_CPH 0.
            Assert.Equal(("1234567890", new DateTime(2026, 3, 10), 1, "Бухгалтер", "2411.2", 0),
                ((string)row["INN"], (DateTime)row["START_DT"], Convert.ToInt32(row["UKR_GROMAD"]), (string)row["POS"], (string)row["PNR"], (int)row["DOG_CPH"]));
        }

        /// <summary>ESV table 8: privilege periods that cover the whole month, one of them open-ended, give the month's first and last day.</summary>
        [Fact]
        public void Table8GivesAWholeMonthForPrivilegePeriodsCoveringItOpenEndedOrNot()
        {
            DateTime march = new DateTime(2026, 3, 1);
            using (DbConnection con = DataFactory.GetZInterface<IZvData>().NewConnect())
            using (DbCommand cmd = Clean(con))
            {
                Person(cmd, Firm);
                // One period is open-ended from 10 February and the other runs from 1 January to
                // 30 April; both cover all of March.
                cmd.CommandText = "UPDATE PHYSPERSONS SET DATEADD = '2020-01-01' WHERE IDORG = " + Firm + ";"
                    + " INSERT INTO PHYSPERSONSEXP (PERSCODE, DATEBEG, DATEEND) SELECT CODE, '2026-02-10', NULL FROM PHYSPERSONS WHERE IDORG = " + Firm + ";"
                    + " INSERT INTO PHYSPERSONSEXP (PERSCODE, DATEBEG, DATEEND) SELECT CODE, '2026-01-01', '2026-04-30' FROM PHYSPERSONS WHERE IDORG = " + Firm;
                cmd.ExecuteNonQuery();
            }

            DataTable table = MELVILIAEnvironment.GetObject<IPayCalcZvit>().GetDSTableBody8(Firm, march);

            // Each period yields a row with start day 1, stop day 31 and DAYS 30.
            Assert.Equal(new[] { (1, 31, 30), (1, 31, 30) }, table.Rows.Cast<DataRow>().Select(r => ((int)r["START_DT"], (int)r["STOP_DT"], (int)r["DAYS"])));
        }

        [Fact]
        public void Table6GivesAPersonsPaymentsItsContributionWithheldAndTheBaseByTheDecreaseCoefficient()
        {
            DateTime march = new DateTime(2026, 3, 1);
            using (DbConnection con = DataFactory.GetZInterface<IZvData>().NewConnect())
            using (DbCommand cmd = Clean(con))
                Person(cmd, Firm, 51, 7001, march, 10000, 51, 7003, march, 2000, 52, 7010, march, 2640, 51, 7001, march.AddMonths(1), 5);
            IPayCalcZvit zvit = MELVILIAEnvironment.GetObject<IPayCalcZvit>();

            // SUMTOTAL is 10000 + 2000 = 12000, SUMMAX is that times the 0.5 coefficient, 6000,
            // and SUMINS is the 2640 of type 52.
            DataRow row = zvit.GetDSTableBodyEV6_H(Firm, march, 0.5).Rows[0];
            Assert.Equal(("1234567890", "Коваль", 12000.0, 6000.0, 2640.0), ((string)row["INN"], (string)row["LN"], (double)row["SUMTOTAL"], (double)row["SUMMAX"], (double)row["SUMINS"]));
            // Without the coefficient, the same month gives SUMMAX as the full 12000.
            Assert.Equal(12000.0, (double)zvit.GetDSTableBodyEV6(Firm, march).Rows[0]["SUMMAX"]);
        }
    }
}
