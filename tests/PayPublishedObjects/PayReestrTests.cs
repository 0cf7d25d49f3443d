/*
 * Writes a firm's work graphic and its stored plan for one month by SQL, reloads the firm's
 * payroll environment, and reads the month's plan from the register object. The static constructor
 * maps the register, the environment and the parts the environment loads to their server types, so
 * GetObject can build them.
 */
using System;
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
    /// The payroll register's month plan of a work graphic through the server's object (IPayReestr, as ifaces.config
    /// publishes it) on the PostgreSQL test database (db/pg/create.sh), over the firm's payroll environment.
    /// </summary>
    public class PayReestrTests
    {
        /// <summary>
        /// Firm code whose graphics and plans this test clears and rewrites on each run.
        /// </summary>
        private const long Firm = 920000011;

        static PayReestrTests()
        {
            IObjectProvider provider = MELVILIAEnvironment.CurrEnvironment.Provider;
            provider.AddSimpleType(typeof(global::ZvitInterface.IStartupConnect), typeof(Tests.ZvitServerData.SingleDbStartupConnect).AssemblyQualifiedName, null, null, true);
            provider.AddSimpleType(typeof(IPayReestr), "PayPublishedObjects.Server.PayReestr, PayPublishedObjects", null, null, false);
            provider.AddSimpleType(typeof(IPayEnvr), "PayPublishedObjects.Envr.PayEnvr, PayPublishedObjects", null, null, false);
            foreach (string name in new[] { "Methods", "Posting", "Vos", "Funds", "TableEntrieces", "Graphics", "Units" })
                provider.AddSimpleType(typeof(IPayEnvr).Assembly.GetType("PayInterface.IPay" + name),
                    "PayPublishedObjects.Server.Pay" + name + ", PayPublishedObjects", null, null, false);
            provider.AddSimpleType(typeof(IZrpInit), "PayPublishedObjects.Server.ZrpInit, PayPublishedObjects", null, null, false);
        }

        [Fact]
        public void AGraphicWithAPlanOfItsOwnTakesTheMonthsStoredDaysAndHoursAnUnknownOneNone()
        {
            System.Transactions.Transaction.Current = null;
            int graphic;
            DateTime month = new DateTime(2026, 11, 1);
            using (DbConnection con = DataFactory.GetZInterface<IZvData>().NewConnect())
            using (DbCommand cmd = con.CreateCommand())
            {
                // Clears the firm's graphics and plans and adds graphic 1 with NOTUSEDPLAN 1,
                // returning its code for the plan row and the reads.
                cmd.CommandText = "DELETE FROM ZRPHBGRAPHIC WHERE FIRM = " + Firm + "; DELETE FROM ZRPHBGRAPHICPLAN WHERE FIRM = " + Firm
                    + "; INSERT INTO ZRPHBGRAPHIC (FIRM, NUM, NAME, SORTCODE, NOTUSEDPLAN, DAYCALCULATION, DT_BEG) VALUES (" + Firm
                    + ", 1, 'П''ятиденка', 1, 1, 0, '2020-01-01') RETURNING CODE";
                graphic = Convert.ToInt32(cmd.ExecuteScalar());
                // The graphic's stored plan for the month: 20 days and 159 hours, which
                // GetPlanTime must return.
                cmd.CommandText = "INSERT INTO ZRPHBGRAPHICPLAN VALUES (" + Firm + ", " + graphic + ", '2026-11-01', 20, 159)";
                cmd.ExecuteNonQuery();
            }
            // Reloads the environment so it holds the graphic and plan just written by SQL.
            MELVILIAEnvironment.GetObject<IPayEnvr>().ReInitEnvr(Firm);
            IPayReestr reestr = MELVILIAEnvironment.GetObject<IPayReestr>();

            PlanItem plan = reestr.GetPlanTime(Firm, graphic, month, "test");
            Assert.Equal((20, 159.0), (plan.Days, plan.Hours));
            // graphic + 1 is a code the firm has no graphic for after the delete, so the plan
            // comes back with 0 days and 0 hours rather than failing.
            PlanItem none = reestr.GetPlanTime(Firm, graphic + 1, month, "test");
            Assert.Equal((0, 0.0), (none.Days, none.Hours));
        }
    }
}
