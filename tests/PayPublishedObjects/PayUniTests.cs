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

            int code = uni.AddSchemeView(Firm, (short)SchemeGroups.LICSCHET, "Основна", false, 2, true);
            uni.AddSchemeView(Firm, (short)SchemeGroups.BOARD, "Табель", false, 0, false);

            var scheme = uni.GetSchemeViews(Firm, (short)SchemeGroups.LICSCHET).Single();
            Assert.Equal((code, "Основна", (short)2, true), (scheme.CODE, scheme.NAME, scheme.COL_FROZEN, scheme.AUTOVO));

            uni.DelSchemeView(code);
            Assert.Empty(uni.GetSchemeViews(Firm, (short)SchemeGroups.LICSCHET));
        }
    }
}
