/*
 * Two tests drive the calculation object's tax and reversal-link calls against rows they clear
 * first. For taxes, CheckTax reports through its two out flags whether a record's tax would be
 * updated or inserted; InsertTax then stores one tax plainly and one with the extra true flag, and
 * the flags are read again. For reversals, InsertStorno stores links of a master, a detail and a
 * reversing record, and IsStornoRecord is asked about the numbers in different roles.
 */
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
    /// The calculation's taxes of a record (IPayVBApplication, as ifaces.config publishes it) on the PostgreSQL test database:
    /// a tax not stored yet is to be inserted, an automatic one to be rewritten, one set by hand kept as it is; a record's
    /// reversal link is found by the role asked (master, detail, reversing record), never one without a master.
    /// </summary>
    public class PayVBApplicationTaxTests
    {
        static PayVBApplicationTaxTests()
        {
            IObjectProvider provider = MELVILIAEnvironment.CurrEnvironment.Provider;
            provider.AddSimpleType(typeof(global::ZvitInterface.IStartupConnect), typeof(Tests.ZvitServerData.SingleDbStartupConnect).AssemblyQualifiedName, null, null, true);
            provider.AddSimpleType(typeof(IPayVBApplication), "PayPublishedObjects.Calculation.PayVBApplication, PayPublishedObjects", null, null, false);
        }

        [Fact]
        public void ATaxIsInsertedWhenMissingRewrittenWhenAutomaticAndKeptWhenSetByHand()
        {
            System.Transactions.Transaction.Current = null;
            const long record = 920000033;
            IPayVBApplication app = MELVILIAEnvironment.GetObject<IPayVBApplication>();
            using (DbConnection con = DataFactory.GetZInterface<IZvData>().NewConnect())
            using (DbCommand cmd = con.CreateCommand())
            {
                cmd.CommandText = "DELETE FROM ZRPCALCTAX WHERE CDREC = " + record;
                cmd.ExecuteNonQuery();
            }
            bool update, insert;

            // Nothing is stored for tax 31 yet, so the flags read no update and an insert.
            app.CheckTax(record, 31, out update, out insert);
            Assert.Equal((false, true), (update, insert));

            app.InsertTax(record, 31, 180);
            // The trailing true marks tax 50 as set by hand: CheckTax then gives neither flag,
            // while tax 31, stored without it, reads update.
            app.InsertTax(record, 50, 220, true);
            app.CheckTax(record, 31, out update, out insert);
            Assert.Equal((true, false), (update, insert));
            app.CheckTax(record, 50, out update, out insert);
            Assert.Equal((false, false), (update, insert));
        }

        [Fact]
        public void AReversalLinkIsFoundByTheRoleAskedAndNotWithoutAMaster()
        {
            System.Transactions.Transaction.Current = null;
            using (DbConnection con = DataFactory.GetZInterface<IZvData>().NewConnect())
            using (DbCommand cmd = con.CreateCommand())
            {
                cmd.CommandText = "DELETE FROM ZRPCALCSTORNO WHERE CD_DETAIL IN (920000037, 920000038)";
                cmd.ExecuteNonQuery();
            }
            IPayVBApplication app = MELVILIAEnvironment.GetObject<IPayVBApplication>();
            // The arguments pair each number with its role: master 920000039, detail 920000037,
            // reversing record 920000040. The second link has master 0, so its detail must not
            // count.
            app.InsertStorno(920000039, 5, 920000037, 5, 920000040, new DateTime(2024, 2, 1), new DateTime(2024, 2, 29), 20, 160, 9000);
            app.InsertStorno(0, 0, 920000038, 5, 920000041, DateTime.MinValue, DateTime.MinValue, 0, 0, 0);

            Assert.True(app.IsStornoRecord(920000039, global::PayInterface.Envr.TYPE_STORNO_REC.MASTER));
            Assert.True(app.IsStornoRecord(920000037, global::PayInterface.Envr.TYPE_STORNO_REC.DETAIL));
            Assert.True(app.IsStornoRecord(920000040, global::PayInterface.Envr.TYPE_STORNO_REC.SCHET));
            // The detail's number is not found in the reversing-record role: a number matches only
            // in the role it was stored in.
            Assert.False(app.IsStornoRecord(920000037, global::PayInterface.Envr.TYPE_STORNO_REC.SCHET));
            Assert.False(app.IsStornoRecord(920000038, global::PayInterface.Envr.TYPE_STORNO_REC.DETAIL));
        }
    }
}
