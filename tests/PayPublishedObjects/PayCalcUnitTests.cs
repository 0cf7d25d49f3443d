/*
 * Drives the server's calculation object in-process on the PostgreSQL test database, after the
 * static constructor binds each needed interface to its server class. Each test writes its firm's
 * parameters, kinds of pay, methods and records straight into the tables, then calls ReInitEnvr so
 * the environment reloads them. It runs a calculation and checks either the returned results and
 * error text or the rows the run leaves in ZRPCALCVO and ZRPCALCTAX. The two AddVo overloads
 * insert a kind of pay and return its generated CODE.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using MELVILIA.Config;
using MELVILIA.Config.ClassConfig;
using PayInterface;
using PayInterface.Envr;
using PayInterface.Units;
using Xunit;
using ZvitServerData;

namespace Tests.PayPublishedObjects
{
    /// <summary>
    /// A month's calculation through the server's object (IPayCalcUnit, as ifaces.config publishes it) on the PostgreSQL test
    /// database: a kind of pay runs its method's script (the script engine here is a stand-in that fails every run, so the
    /// run reports it), one whose method has no script is passed over.
    /// </summary>
    public class PayCalcUnitTests
    {
        private const long Firm = 920000021;

        /// <summary>
        /// Binds the startup connection to the test's single-database class, and binds each
        /// interface IPayX to PayPublishedObjects.Server.PayX or
        /// PayPublishedObjects.Calculation.PayX.
        /// </summary>
        static PayCalcUnitTests()
        {
            IObjectProvider provider = MELVILIAEnvironment.CurrEnvironment.Provider;
            provider.AddSimpleType(typeof(global::ZvitInterface.IStartupConnect), typeof(Tests.ZvitServerData.SingleDbStartupConnect).AssemblyQualifiedName, null, null, true);
            provider.AddSimpleType(typeof(IPayEnvr), "PayPublishedObjects.Envr.PayEnvr, PayPublishedObjects", null, null, false);
            // The names are used as they stand; each becomes the interface type PayInterface.IPay
            // plus the name, looked up in IPayEnvr's assembly.
            foreach (string name in new[] { "Methods", "Posting", "Vos", "Funds", "TableEntrieces", "Graphics", "Units", "Uni", "LicSchets", "Boards" })
                provider.AddSimpleType(typeof(IPayEnvr).Assembly.GetType("PayInterface.IPay" + name),
                    "PayPublishedObjects.Server.Pay" + name + ", PayPublishedObjects", null, null, false);
            provider.AddSimpleType(typeof(IZrpInit), "PayPublishedObjects.Server.ZrpInit, PayPublishedObjects", null, null, false);
            foreach (string name in new[] { "CalcUnit", "Calculate", "VBApplication" })
                provider.AddSimpleType(typeof(IPayEnvr).Assembly.GetType("PayInterface.IPay" + name),
                    "PayPublishedObjects.Calculation.Pay" + name + ", PayPublishedObjects", null, null, false);
        }

        [Fact]
        public void AKindOfPayWithAScriptRunsItAndOneWithoutIsPassedOver()
        {
            System.Transactions.Transaction.Current = null;
            int scripted, plain;
            using (DbConnection con = DataFactory.GetZInterface<IZvData>().NewConnect())
            using (DbCommand cmd = con.CreateCommand())
            {
                // Resets the firm's kinds of pay, methods and parameters and adds keyword
                // 'Системний' as part 5 number 1. It then inserts method 901, whose PRG is a
                // three-line script joined with chr(10) newlines.
                cmd.CommandText = "DELETE FROM ZRPVO WHERE FIRM = " + Firm + "; DELETE FROM ZRPCALCMETHOD WHERE FIRM = " + Firm
                    + "; DELETE FROM ZRPPARAMS WHERE FIRM = " + Firm + "; INSERT INTO ZRPPARAMS VALUES (" + Firm + ", '2024-03-01', '2024-01-01', 0, 0, 0, 0, 0, 0, 0, 0, 0, false, '2024-03-01', '2024-03-01', 0, 0, 0, 0, 0)"
                    + "; DELETE FROM ZRPHBKEYWORD WHERE PART = 5 AND NUM = 1; INSERT INTO ZRPHBKEYWORD VALUES (5, 1, 'Системний')"
                    + "; INSERT INTO ZRPCALCMETHOD (FIRM, NUM, NAME, CM_TYPE, CM_SYS, PRG) VALUES (" + Firm
                    + ", 901, 'Оклад', 1, 0, 'Sub ExecScript' || chr(10) || 'App.SetResult 100' || chr(10) || 'End Sub') RETURNING CODE";
                int withScript = Convert.ToInt32(cmd.ExecuteScalar());
                // Method 902 has an empty PRG, which makes it the method without a script.
                cmd.CommandText = "INSERT INTO ZRPCALCMETHOD (FIRM, NUM, NAME, CM_TYPE, CM_SYS, PRG) VALUES (" + Firm
                    + ", 902, 'Ручна', 1, 0, '') RETURNING CODE";
                int withoutScript = Convert.ToInt32(cmd.ExecuteScalar());
                // Kind 1 uses the scripted method and kind 2 uses the method without a script.
                scripted = AddVo(cmd, 1, "Оклад за місяць", withScript);
                plain = AddVo(cmd, 2, "Ручна сума", withoutScript);
            }
            // Reloads the firm's environment on the server so the kinds of pay and methods just
            // inserted are used.
            MELVILIAEnvironment.GetObject<IPayEnvr>().ReInitEnvr(Firm);

            LicSchetItem person = new LicSchetItem();
            person.IdOrg = Firm;
            person.Code = 920000021;
            person.Name = "Петренко";
            DateTime period = new DateTime(2024, 3, 1);
            // Both items start with Result 7, so any change a run made would show in the
            // assertions below.
            var items = new Dictionary<int, LicVoItem>
            {
                { scripted, new LicVoItem { Cdvo = scripted, Vo_type = VO_TYPE.CHARGE, Result = 7 } },
                { plain, new LicVoItem { Cdvo = plain, Vo_type = VO_TYPE.CHARGE, Result = 7 } }
            };

            var (errors, result) = MELVILIAEnvironment.GetObject<IPayCalcUnit>().CalculateExplan(Firm, "Admin", person, period, items,
                CALC_ENTER.CALC_AUTO);

            // The scripted kind of pay is named in the error text and the plain one is not.
            Assert.Contains("Оклад за місяць", errors);
            Assert.DoesNotContain("Ручна сума", errors);
            Assert.Equal(7, result[plain].Result);
            // The script's SetResult 100 does not take effect because its run reported an error,
            // so both items keep 7.
            Assert.Equal(7, result[scripted].Result);
        }

        [Fact]
        public void ASavingRunRemovesTheMonthsAutomaticRecordsAndKeepsHandOnes()
        {
            System.Transactions.Transaction.Current = null;
            // This code is used only as IDPERS for the records in ZRPCALCVO.
            const long person = 920000022;
            DateTime period = new DateTime(2024, 3, 1);
            using (DbConnection con = DataFactory.GetZInterface<IZvData>().NewConnect())
            using (DbCommand cmd = con.CreateCommand())
            {
                // Gives the person three CHARGE records: March automatic kind 1 for 100, March
                // hand-set kind 2 for 50, and February automatic kind 1 for 90.
                cmd.CommandText = "DELETE FROM ZRPCALCVO WHERE IDPERS = " + person + "; DELETE FROM ZRPPARAMS WHERE FIRM = " + Firm
                    + "; INSERT INTO ZRPPARAMS VALUES (" + Firm + ", '2024-03-01', '2024-01-01', 0, 0, 0, 0, 0, 0, 0, 0, 0, false, '2024-03-01', '2024-03-01', 0, 0, 0, 0, 0)"
                    + "; INSERT INTO ZRPCALCVO (IDPERS, VO_TYPE, DT_RP, CDVO, RSUM, HAND, ASSOCIATED) VALUES"
                    + " (" + person + ", " + (int)VO_TYPE.CHARGE + ", '2024-03-01', 1, 100, 0, 0),"
                    + " (" + person + ", " + (int)VO_TYPE.CHARGE + ", '2024-03-01', 2, 50, 1, 0),"
                    + " (" + person + ", " + (int)VO_TYPE.CHARGE + ", '2024-02-01', 1, 90, 0, 0)";
                cmd.ExecuteNonQuery();
            }
            MELVILIAEnvironment.GetObject<IPayEnvr>().ReInitEnvr(Firm);
            LicSchetItem account = new LicSchetItem();
            account.IdOrg = Firm;
            account.Code = person;
            var items = new Dictionary<int, LicVoItem> { { 1, new LicVoItem { Cdvo = 1, Vo_type = VO_TYPE.CHARGE } } };

            // Calculates March for kind 1 only; items is passed by ref, so the run may replace the
            // dictionary.
            MELVILIAEnvironment.GetObject<IPayCalcUnit>().CalculateVo(Firm, "Admin", account, period, ref items);

            using (DbConnection con = DataFactory.GetZInterface<IZvData>().NewConnect())
            using (DbCommand cmd = con.CreateCommand())
            {
                cmd.CommandText = "SELECT STRING_AGG(TO_CHAR(DT_RP, 'MM') || ':' || HAND, ',' ORDER BY DT_RP, HAND) FROM ZRPCALCVO WHERE IDPERS = " + person;
                // Only February's automatic row and March's hand-set row remain, ordered by date
                // then hand flag. The March automatic row is gone and no new row was written.
                Assert.Equal("02:0,03:1", cmd.ExecuteScalar());
            }
        }

        /// <summary>
        /// What the month's calculation computes without a script: the taxes of the month's accruals (CalcTaxAll); a hand-set
        /// accrual with the levy's parameter (309) in the table entry 3/15 takes the military levy (kind of pay 486) at 5% from
        /// December 2024.
        /// </summary>
        [Fact]
        public void TheMonthsCalculationLeviesTheMilitaryLevyOnAHandSetAccrual()
        {
            System.Transactions.Transaction.Current = null;
            const long firm = 920000023;
            int accrual, levy;
            long record;
            var month = new DateTime(2026, 11, 1);
            // Adds the person through the server's personal-accounts object and uses the returned
            // code for its records.
            long person = MELVILIAEnvironment.GetObject<IPayLicSchets>().AddLicSchet(new LicSchetItem
            {
                IdOrg = firm, Tn = 5, Num = "8901234567", LastName = "Ткач", FirstName = "Ганна", MiddleName = "Іванівна",
                Name = "Ткач Ганна Іванівна", Salary = 10000, DateAdd = new DateTime(2020, 1, 10)
            });
            using (DbConnection con = DataFactory.GetZInterface<IZvData>().NewConnect())
            using (DbCommand cmd = con.CreateCommand())
            {
                cmd.CommandText = "DELETE FROM ZRPPARAMS WHERE FIRM = " + firm + "; INSERT INTO ZRPPARAMS VALUES (" + firm
                    + ", '2026-11-01', '2026-01-01', 0, 0, 0, 0, 0, 0, 0, 0, 0, false, '2026-11-01', '2026-11-01', 0, 0, 0, 0, 0)";
                cmd.ExecuteNonQuery();
                accrual = AddVo(cmd, firm, 1, "Премія", 0, VO_TYPE.CHARGE);
                levy = AddVo(cmd, firm, 486, "Військовий збір", 0, VO_TYPE.DEDUCATE);
                AddVo(cmd, firm, 492, "Системний", 0, VO_TYPE.CHARGE);
                // Gives the accrual parameter 309 and the ESV parameter, both 1, and lists it
                // under table entry 3/15. It also records a hand-set November 2026 accrual of
                // 10000 and keeps its CODE.
                cmd.CommandText = "INSERT INTO ZRPVOPARAMS (FIRM, CDVO, CD_PARAM, VAL_PARAM) VALUES (" + firm + ", " + accrual + ", 309, 1), ("
                    + firm + ", " + accrual + ", " + (int)VoItem.VO_PARAMS.ESV + ", 1); INSERT INTO ZRPLISTENTER (FIRM, ENT_PART, ENT_SUBPART, NAME)"
                    + " VALUES (" + firm + ", 3, 15, 'Оподатковувані'); INSERT INTO ZRPLISTENTERVO (FIRM, CDVO, ENT_PART, ENT_SUBPART, PCHECK) VALUES ("
                    + firm + ", " + accrual + ", 3, 15, 1); INSERT INTO ZRPCALCVO (IDPERS, VO_TYPE, DT_RP, DT_UP, CDVO, RSUM, HAND) VALUES ("
                    + person + ", " + (int)VO_TYPE.CHARGE + ", '2026-11-01', '2026-11-01', " + accrual + ", 10000, 1) RETURNING CODE";
                record = Convert.ToInt64(cmd.ExecuteScalar());
            }
            MELVILIAEnvironment.GetObject<IPayEnvr>().ReInitEnvr(firm);
            LicSchetItem account = new LicSchetItem();
            account.IdOrg = firm;
            account.Code = person;

            // Calculates November 2026 through the overload that takes no items dictionary.
            MELVILIAEnvironment.GetObject<IPayCalcUnit>().CalculateVo(firm, "Admin", account, month);

            using (DbConnection con = DataFactory.GetZInterface<IZvData>().NewConnect())
            using (DbCommand cmd = con.CreateCommand())
            {
                cmd.CommandText = "SELECT RSUM FROM ZRPCALCTAX WHERE CDREC = " + record + " AND CDVO = " + levy;
                // The levy on the 10000 accrual is 5%, so 10000 × 0.05 = 500, found by the accrual
                // record's CODE and the levy's kind of pay.
                Assert.Equal(500.0, Convert.ToDouble(cmd.ExecuteScalar()));
            }
        }

        /// <summary>
        /// Inserts a kind of pay for the given firm, number, name, method and type, with CHARCODE
        /// 'В' plus the number, SORTCODE equal to the number and validity from 2000 to 2100. It
        /// returns the generated CODE.
        /// </summary>
        private static int AddVo(DbCommand cmd, long firm, int num, string name, int method, VO_TYPE type)
        {
            cmd.CommandText = "INSERT INTO ZRPVO (FIRM, NUM, CHARCODE, NAME, METHOD, CM_SYS, VO_TYPE, CD_GROUP, SORTCODE, PARAM1, PARAM2, PARAM3, PARAM4,"
                + " MAKEFUTURE, TYPEPOSTING, USECLASS8, DT_BEG, DT_END, EXPLAIN) VALUES (" + firm + ", " + num + ", 'В" + num + "', '" + name + "', "
                + method + ", 0, " + (int)type + ", 0, " + num + ", 0, 0, 0, 0, 0, 0, 0, '2000-01-01', '2100-01-01', '') RETURNING CODE";
            return Convert.ToInt32(cmd.ExecuteScalar());
        }

        /// <summary>
        /// Does the same insert for the class's Firm as a CHARGE, but leaves DT_BEG and DT_END to
        /// the table's defaults.
        /// </summary>
        private static int AddVo(DbCommand cmd, int num, string name, int method)
        {
            cmd.CommandText = "INSERT INTO ZRPVO (FIRM, NUM, CHARCODE, NAME, METHOD, CM_SYS, VO_TYPE, CD_GROUP, SORTCODE, PARAM1, PARAM2, PARAM3, PARAM4,"
                + " MAKEFUTURE, TYPEPOSTING, USECLASS8, EXPLAIN) VALUES (" + Firm + ", " + num + ", 'В" + num + "', '" + name + "', " + method
                + ", 0, " + (int)VO_TYPE.CHARGE + ", 0, " + num + ", 0, 0, 0, 0, 0, 0, 0, '') RETURNING CODE";
            return Convert.ToInt32(cmd.ExecuteScalar());
        }
    }
}
