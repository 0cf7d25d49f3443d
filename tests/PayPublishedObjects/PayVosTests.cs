/*
 * Registers IPayVos once, clears the firm's kinds of pay, adds a deduction and then a salary, and
 * checks the listing and a delete by code. GetVos rows carry CODE, NAME and VO_TYPE as a short,
 * and the test compares them as tuples.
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
    /// A firm's kinds of pay (the accrual and deduction types' hand book) through the server's object (IPayVos, as
    /// ifaces.config publishes it) on the PostgreSQL test database (db/pg/create.sh).
    /// </summary>
    public class PayVosTests
    {
        private const long Firm = 920000003;

        static PayVosTests()
        {
            IObjectProvider provider = MELVILIAEnvironment.CurrEnvironment.Provider;
            provider.AddSimpleType(typeof(global::ZvitInterface.IStartupConnect), typeof(Tests.ZvitServerData.SingleDbStartupConnect).AssemblyQualifiedName, null, null, true);
            provider.AddSimpleType(typeof(IPayVos), "PayPublishedObjects.Server.PayVos, PayPublishedObjects", null, null, false);
        }

        [Fact]
        public void AKindOfPayIsAddedListedInItsSortOrderAndDeleted()
        {
            System.Transactions.Transaction.Current = null;
            using (DbConnection con = DataFactory.GetZInterface<IZvData>().NewConnect())
            using (DbCommand cmd = con.CreateCommand())
            {
                cmd.CommandText = "DELETE FROM ZRPVO WHERE FIRM = " + Firm;
                cmd.ExecuteNonQuery();
            }
            IPayVos vos = MELVILIAEnvironment.GetObject<IPayVos>();

            // The deduction is added first, with 20 where the salary has 10. The salary still
            // comes first in the list, so the list does not follow the order of adding.
            int deduct = vos.AddVo(Firm, "ПДФО", "Податок з доходів", 0, 0, (int)VO_TYPE.DEDUCATE, 0, 20, 0, 0, 0, 0, 0, 0, 0,
                System.DateTime.MinValue, System.DateTime.MinValue);
            int salary = vos.AddVo(Firm, "ОКЛ", "Оклад", 0, 0, (int)VO_TYPE.CHARGE, 0, 10, 0, 0, 0, 0, 0, 0, 0,
                System.DateTime.MinValue, System.DateTime.MinValue);

            var rows = vos.GetVos(Firm);
            Assert.Equal(new[] { (salary, "Оклад", (short)VO_TYPE.CHARGE), (deduct, "Податок з доходів", (short)VO_TYPE.DEDUCATE) },
                rows.Select(r => (r.CODE, r.NAME, r.VO_TYPE)).ToArray());

            // Deleting the salary by its code leaves the deduction as the firm's only kind of pay.
            vos.DelVo(salary);
            Assert.Equal(deduct, vos.GetVos(Firm).Single().CODE);
        }
    }
}
