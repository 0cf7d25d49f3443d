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
                cmd.CommandText = "DELETE FROM ZRPLICCATCH WHERE IDPERS IN (SELECT CODE FROM PHYSPERSONS WHERE IDORG = " + Firm
                    + "); DELETE FROM PHYSPERSONS WHERE IDORG = " + Firm
                    + "; INSERT INTO PHYSPERSONS (IDORG, NOTUSED) VALUES (" + Firm + ", 0), (" + Firm + ", 1)";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "SELECT CODE FROM PHYSPERSONS WHERE IDORG = " + Firm + " ORDER BY NOTUSED";
                using (DbDataReader r = cmd.ExecuteReader())
                {
                    r.Read(); person = r.GetInt64(0);
                    r.Read(); gone = r.GetInt64(0);
                }
            }
            IPayLicSchets lic = MELVILIAEnvironment.GetObject<IPayLicSchets>();

            int code = lic.AddCatCh(person, 2, "АБ", "123456", "РВ", new DateTime(2026, 3, 1));
            lic.AddCatCh(gone, 1, "", "", "", new DateTime(2026, 3, 1));

            var row = lic.GetCatCh(Firm, 0).Single();
            Assert.True(code > 0);
            Assert.Equal((code, person, (short)2, "АБ", "123456", "РВ", new DateTime(2026, 3, 1)),
                (row.CODE, row.IDPERS, row.CATEGORY, row.SERDOC, row.NUMDOC, row.VYDDOC, row.DT_BEG));
            lic.UpdCatCh(person, 3, "ВГ", "654321", "РВ", new DateTime(2026, 4, 1));
            Assert.Equal((short)3, lic.GetCatCh(Firm, person).Single().CATEGORY);
        }
    }
}
