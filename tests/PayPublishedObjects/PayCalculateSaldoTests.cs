using System;
using System.Collections.Generic;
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
    /// A person's rests through the calculation's server objects (IPayVBApplication writes them, IPayCalculate reads and
    /// deletes them, as ifaces.config publishes both) on the PostgreSQL test database: the month's rests of every kind with
    /// the next month's of the kinds asked; a deletion of automatic rests keeps the ones set by hand; a fixed indexing base
    /// is set again in place, and a month's bases go for everyone at once.
    /// </summary>
    public class PayCalculateSaldoTests
    {
        static PayCalculateSaldoTests()
        {
            IObjectProvider provider = MELVILIAEnvironment.CurrEnvironment.Provider;
            provider.AddSimpleType(typeof(global::ZvitInterface.IStartupConnect), typeof(Tests.ZvitServerData.SingleDbStartupConnect).AssemblyQualifiedName, null, null, true);
            provider.AddSimpleType(typeof(IPayVBApplication), "PayPublishedObjects.Calculation.PayVBApplication, PayPublishedObjects", null, null, false);
            provider.AddSimpleType(typeof(IPayCalculate), "PayPublishedObjects.Calculation.PayCalculate, PayPublishedObjects", null, null, false);
        }

        [Fact]
        public void TheMonthsRestsComeWithTheNextMonthsAskedAndAutomaticOnesAreDeletedApartFromHandOnes()
        {
            System.Transactions.Transaction.Current = null;
            const long person = 920000036;
            using (DbConnection con = DataFactory.GetZInterface<IZvData>().NewConnect())
            using (DbCommand cmd = con.CreateCommand())
            {
                cmd.CommandText = "DELETE FROM ZRPCALCREST WHERE IDPERS = " + person;
                cmd.ExecuteNonQuery();
            }
            IPayVBApplication app = MELVILIAEnvironment.GetObject<IPayVBApplication>();
            IPayCalculate calc = MELVILIAEnvironment.GetObject<IPayCalculate>();
            DateTime march = new DateTime(2024, 3, 1);
            app.InsertRest(person, march, 1, 500, false, 0);
            app.InsertRest(person, march, 2, 40, true, 0);
            app.InsertRest(person, march.AddMonths(1), 1, 300, false, 0);
            app.InsertRest(person, march.AddMonths(1), 55, 7, false, 0);

            var rests = calc.GetSaldo(person, march, new List<int> { 1 });
            Assert.Equal(new[] { 40.0, 300, 500 }, rests.Select(r => r.RSUM).OrderBy(r => r));

            calc.DelSaldo(person, march, new List<int> { 1, 2 }, 0);
            Assert.Equal(new[] { 40.0 }, calc.GetSaldo(person, march, new List<int> { 55 }).Where(r => r.DT_RP == march).Select(r => r.RSUM));
        }

        [Fact]
        public void AnIndexingBaseIsSetAgainInPlaceAndAMonthsBasesAreDeletedForEveryone()
        {
            System.Transactions.Transaction.Current = null;
            DateTime march = new DateTime(2024, 3, 1);
            IPayCalculate calc = MELVILIAEnvironment.GetObject<IPayCalculate>();
            calc.DelIndFix(920000044, march);
            calc.DelIndFix(920000045, march);

            calc.SetIndFix(920000044, march, 4000);
            calc.SetIndFix(920000044, march, 4200);
            calc.SetIndFix(920000045, march, 3900);
            Assert.Equal((4200.0, 3900.0), (calc.GetIndFix(920000044, march), calc.GetIndFix(920000045, march)));

            calc.DelIndFix(0, march);
            Assert.False(calc.IsIndFix(920000044, march) || calc.IsIndFix(920000045, march));
        }

        /// <summary>A firm with no entries yet starts its links, groups and payment groups at 1, as 0 marks an entry without one.</summary>
        [Fact]
        public void AFirmWithNoEntriesGetsOneAsItsFirstLinkGroupAndPaymentGroup()
        {
            System.Transactions.Transaction.Current = null;
            IPayCalculate calc = MELVILIAEnvironment.GetObject<IPayCalculate>();

            Assert.Equal((1L, 1L, 1L), (calc.GetAssociatedNext(920000296), calc.GetGroupCDNext(920000296), calc.GetGroupPayNext(920000296)));
        }
    }
}
