/*
 * Runs the server's payroll environment against a live database through the object provider. The
 * static constructor maps each interface to its implementation, so MELVILIAEnvironment.GetObject
 * can build IPayEnvr and its parts. The tests that write data open their own connections and write
 * rows with plain SQL, deleting rows left under their firm number first. They then call ReInitEnvr
 * or ReLoadUnit, so the environment reads those rows, and assert on the result, or on the database
 * itself for seniority.
 */
using System.Data.Common;
using MELVILIA.Config;
using MELVILIA.Config.ClassConfig;
using PayInterface;
using PayInterface.Envr;
using Xunit;
using ZvitServerData;

namespace Tests.PayPublishedObjects
{
    /// <summary>
    /// A firm's payroll environment through the server's object (IPayEnvr, as ifaces.config publishes it) on the
    /// PostgreSQL test database (db/pg/create.sh): it loads the firm's methods and kinds of pay through their own objects, and tells a kind of pay of the sick list's
    /// method, or of a method that depends on it, as medical.
    /// </summary>
    public class PayEnvrTests
    {
        /// <summary>
        /// This firm number is shared by the medical test, the user-account test and AddVo; the
        /// other tests use firm numbers of their own, so their cleanup never removes these rows.
        /// </summary>
        private const long Firm = 920000010;

        /// <summary>
        /// Runs once, before any test here, and registers by assembly-qualified name which class
        /// the provider builds for each interface: a single-database startup connection, IPayEnvr,
        /// ZrpInit and the server's Pay* objects.
        /// </summary>
        static PayEnvrTests()
        {
            IObjectProvider provider = MELVILIAEnvironment.CurrEnvironment.Provider;
            provider.AddSimpleType(typeof(global::ZvitInterface.IStartupConnect), typeof(Tests.ZvitServerData.SingleDbStartupConnect).AssemblyQualifiedName, null, null, true);
            provider.AddSimpleType(typeof(IPayEnvr), "PayPublishedObjects.Envr.PayEnvr, PayPublishedObjects", null, null, false);
            // Each name becomes an interface and a class name, e.g. "Methods" maps
            // PayInterface.IPayMethods to PayPublishedObjects.Server.PayMethods.
            foreach (string name in new[] { "Methods", "Posting", "Vos", "Funds", "TableEntrieces", "Graphics", "Units" })
                provider.AddSimpleType(typeof(IPayEnvr).Assembly.GetType("PayInterface.IPay" + name),
                    "PayPublishedObjects.Server.Pay" + name + ", PayPublishedObjects", null, null, false);
            provider.AddSimpleType(typeof(IZrpInit), "PayPublishedObjects.Server.ZrpInit, PayPublishedObjects", null, null, false);
        }

        [Fact]
        public void AKindOfPayIsMedicalWhenItsMethodIsTheSickListsOrDependsOnIt()
        {
            // Clears any ambient transaction, so the setup connection does not enlist in one.
            System.Transactions.Transaction.Current = null;
            int medical, salary;
            using (DbConnection con = DataFactory.GetZInterface<IZvData>().NewConnect())
            using (DbCommand cmd = con.CreateCommand())
            {
                // Removes this firm's earlier kinds of pay and methods so a rerun starts clean,
                // sets keyword row (5, 1), then adds a method under the sick list's number
                // VO_NUM.LIC with CM_SYS 0 and returns its generated CODE.
                cmd.CommandText = "DELETE FROM ZRPVO WHERE FIRM = " + Firm + "; DELETE FROM ZRPCALCMETHOD WHERE FIRM = " + Firm
                    + "; DELETE FROM ZRPHBKEYWORD WHERE PART = 5 AND NUM = 1; INSERT INTO ZRPHBKEYWORD VALUES (5, 1, 'Системний')"
                    + "; INSERT INTO ZRPCALCMETHOD (FIRM, NUM, NAME, CM_TYPE, CM_SYS) VALUES (" + Firm + ", " + (int)VO_NUM.LIC
                    + ", 'Лікарняний', 1, 0) RETURNING CODE";
                int sick = System.Convert.ToInt32(cmd.ExecuteScalar());
                // The second method, number 900, stores the first method's CODE in CM_SYS; this is
                // the method that depends on the sick list's.
                cmd.CommandText = "INSERT INTO ZRPCALCMETHOD (FIRM, NUM, NAME, CM_TYPE, CM_SYS) VALUES (" + Firm + ", 900, 'Лікарняний фірми', 1, "
                    + sick + ") RETURNING CODE";
                int own = System.Convert.ToInt32(cmd.ExecuteScalar());
                // Only the medical kind of pay points at the dependent method; the salary's method
                // 0 points at none.
                medical = AddVo(cmd, 1, "Лікарняні", own);
                salary = AddVo(cmd, 2, "Оклад", 0);
            }
            IPayEnvr envr = MELVILIAEnvironment.GetObject<IPayEnvr>();
            // Reloads the firm from the rows just written, which IsMedVo then consults.
            envr.ReInitEnvr(Firm);

            // Trace: medical → method own (900) → CM_SYS = sick (number LIC), so true; salary →
            // method 0, so false.
            Assert.True(envr.IsMedVo(Firm, medical));
            Assert.False(envr.IsMedVo(Firm, salary));
        }

        [Fact]
        public void ElevenMonthsOfSeniorityBecomeAYearWhenThePeriodMovesOn()
        {
            const long firm = 920000064;
            System.Transactions.Transaction.Current = null;
            int person, code;
            using (DbConnection con = DataFactory.GetZInterface<IZvData>().NewConnect())
            using (DbCommand cmd = con.CreateCommand())
            {
                // Deletes in dependency order (seniority records of the firm's persons, then the
                // persons, then the firm's seniority kinds), then adds one person and returns its
                // CODE.
                cmd.CommandText = "DELETE FROM ZRPLICSENIORITY WHERE IDPERS IN (SELECT CODE FROM PHYSPERSONS WHERE IDORG = " + firm
                    + "); DELETE FROM PHYSPERSONS WHERE IDORG = " + firm + "; DELETE FROM ZRPHBSENIORITY WHERE FIRM = " + firm
                    + "; INSERT INTO PHYSPERSONS (IDORG, NOTUSED) VALUES (" + firm + ", 0) RETURNING CODE";
                person = System.Convert.ToInt32(cmd.ExecuteScalar());
                cmd.CommandText = "INSERT INTO ZRPHBSENIORITY (NUM, NAME, FIRM) VALUES (1, 'Загальний', " + firm + ") RETURNING CODE";
                int kind = System.Convert.ToInt32(cmd.ExecuteScalar());
                // Starting record: 0 years, 11 months, 10 days.
                cmd.CommandText = "INSERT INTO ZRPLICSENIORITY (IDPERS, CD_SENIORITY, DT_BEG, YEARS, MONTHS, DAYS) VALUES (" + person + ", " + kind
                    + ", '2023-04-20', 0, 11, 10) RETURNING CODE";
                code = System.Convert.ToInt32(cmd.ExecuteScalar());
            }
            MELVILIAEnvironment.GetObject<IPayEnvr>().ReInitEnvr(firm);
            var row = new global::PayData.LicSchet().LICSCHET.NewLICSCHETRow();
            row.CODE = person;
            row.IDORG = firm;

            // The period moves from 2024-03-01 to 2024-04-01, one month; 11 months plus one
            // carries into the years, so (0, 11, 10) is expected to become (1, 0, 10) with the
            // days unchanged.
            global::PayPublishedObjects.Envr.EnvrLicSchet.AddSeniorityDays(row, new System.DateTime(2024, 3, 1), new System.DateTime(2024, 4, 1));

            using (DbConnection con = DataFactory.GetZInterface<IZvData>().NewConnect())
            using (DbCommand cmd = con.CreateCommand())
            {
                // Reads the row back on a fresh connection, so the assertion checks what was
                // stored, not an in-memory value.
                cmd.CommandText = "SELECT YEARS, MONTHS, DAYS FROM ZRPLICSENIORITY WHERE CODE = " + code;
                using (DbDataReader r = cmd.ExecuteReader())
                {
                    Assert.True(r.Read());
                    Assert.Equal((1, 0, 10), (System.Convert.ToInt32(r[0]), System.Convert.ToInt32(r[1]), System.Convert.ToInt32(r[2])));
                }
            }
        }

        /// <summary>A reload of one kind of a firm's personal records (as the advance's deductions ask it) reads that kind again.</summary>
        [Fact]
        public void AReloadOfAPersonsPrivilegesReadsThePrivilegesAgain()
        {
            const long firm = 920000341;
            System.Transactions.Transaction.Current = null;
            long person;
            using (DbConnection con = DataFactory.GetZInterface<IZvData>().NewConnect())
            using (DbCommand cmd = con.CreateCommand())
            {
                cmd.CommandText = "DELETE FROM ZRPLICPILGI WHERE IDPERS IN (SELECT CODE FROM PHYSPERSONS WHERE IDORG = " + firm
                    + "); DELETE FROM PHYSPERSONS WHERE IDORG = " + firm + "; INSERT INTO PHYSPERSONS (IDORG, NOTUSED) VALUES (" + firm + ", 0) RETURNING CODE";
                person = System.Convert.ToInt64(cmd.ExecuteScalar());
            }
            // The environment is loaded before the privilege row exists, so only the later
            // ReLoadUnit can bring that row in.
            MELVILIAEnvironment.GetObject<IPayEnvr>().ReInitEnvr(firm);
            using (DbConnection con = DataFactory.GetZInterface<IZvData>().NewConnect())
            using (DbCommand cmd = con.CreateCommand())
            {
                cmd.CommandText = "INSERT INTO ZRPLICPILGI (IDPERS, CD_PRIV, DT_BEG) VALUES (" + person + ", 1, '2024-01-01')";
                cmd.ExecuteNonQuery();
            }

            var manager = global::PayPublishedObjects.Envr.EnvrManager.Instance();
            // Rereads only the PILGI kind of record for this firm; GetPilgi must then hold exactly
            // the one row inserted after the load.
            manager._EnvrService.ReLoadUnit(firm, (int)global::PayInterface.Units.UNITITEM.PILGI);

            Assert.Single(manager.GetEnvr(firm)._Units.GetPilgi(person));
        }

        [Fact]
        public void ASavedUserAccountIsTheOneTheEnvironmentThenHolds()
        {
            IPayEnvr envr = MELVILIAEnvironment.GetObject<IPayEnvr>();
            envr.ReInitEnvr(Firm);
            var items = new System.Collections.Generic.List<string> { "1" };
            // The block is set for user "other" on "LS" with item "1".
            var account = new global::PayInterface.Calculate.UserAccount().SetBlock("other", "LS", items);

            envr.SetUserAccount(Firm, account);

            // The check is made as user "me", yet must still see the block held by "other" in the
            // saved account.
            Assert.True(envr.IsBlockUAcc(Firm, "me", "LS", items));
        }

        /// <summary>
        /// Inserts one kind of pay of type VO_TYPE.CHARGE, always under Firm, with char code "В"
        /// plus num, num as its sort code, the given method CODE and every other parameter 0, and
        /// returns its generated CODE.
        /// </summary>
        private static int AddVo(DbCommand cmd, int num, string name, int method)
        {
            cmd.CommandText = "INSERT INTO ZRPVO (FIRM, NUM, CHARCODE, NAME, METHOD, CM_SYS, VO_TYPE, CD_GROUP, SORTCODE, PARAM1, PARAM2, PARAM3, PARAM4,"
                + " MAKEFUTURE, TYPEPOSTING, USECLASS8, EXPLAIN) VALUES (" + Firm + ", " + num + ", 'В" + num + "', '" + name + "', " + method
                + ", 0, " + (int)VO_TYPE.CHARGE + ", 0, " + num + ", 0, 0, 0, 0, 0, 0, 0, '') RETURNING CODE";
            return System.Convert.ToInt32(cmd.ExecuteScalar());
        }
    }
}
