using MELVILIA.Config;
using Xunit;
using ZvitInterface;
using ZvitPublishedObjects.Server;

namespace Tests.ZvitServerData
{
    /// <summary>
    /// The server's loading from an earlier database (the published IUpgFromPrev) on the PostgreSQL database of
    /// db/pg/create.sh: the organisation wizard asks a superuser's log-in only on PostgreSQL, and tries it first.
    /// </summary>
    public class PgUpgFromPrevTests
    {
        static PgUpgFromPrevTests()
        {
            MELVILIAEnvironment.CurrEnvironment.Provider.AddSimpleType(typeof(IStartupConnect), typeof(SingleDbStartupConnect).AssemblyQualifiedName, null, null, true);
        }

        [Fact]
        public void TheWizardAsksASuperusersLogInOnPostgreSqlAndRefusesAnUnknownOne()
        {
            System.Transactions.Transaction.Current = null;
            IUpgFromPrev upgrade = new UpgFromPrev();
            Assert.True(upgrade.IsPg());
            Assert.False(upgrade.IsORA());

            string error;
            Assert.False(upgrade.CheckSuperuserLogin("nobody_of_zvit", "wrong", out error));
            Assert.False(string.IsNullOrEmpty(error));
        }
    }
}
