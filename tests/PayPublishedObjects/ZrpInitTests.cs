using System;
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

        /// <summary>As the first-run wizard sets a firm up (InitFirm2): ZRP_CREATEFIRM gives it its parameters; ZRP_DROPFIRM
        /// (ZrpInit.DropFirm, which IZrpInit does not name) removes them.</summary>
        [Fact]
        public void TheWizardCreatesAFirmsParametersAndDropsThem()
        {
            const long created = 920000061;
            System.Transactions.Transaction.Current = null;
            IZrpInit init = MELVILIAEnvironment.GetObject<IZrpInit>();
            Func<bool> drop = () => (bool)init.GetType().GetMethod("DropFirm").Invoke(init, new object[] { created });
            drop();
            Assert.False(init.ExistFirm(created));

            Assert.True(init.CreateFirm(created));
            Assert.True(init.ExistFirm(created));
            Assert.Single(init.GetParams(created));

            Assert.True(drop());
            Assert.False(init.ExistFirm(created));
        }
    }
}
