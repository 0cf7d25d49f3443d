using System.Linq;
using MELVILIA.Config;
using Npgsql;
using Xunit;
using ZvitPublishedObjects.Server;
using ZvitInterface;

namespace Tests.EvreTix.RTFDoc
{
    /// <summary>
    /// The register of primary documents asks the server for the sums of its rows that lack them
    /// (IReps.GetRDAdditionalInfo, UCPDRst.GetAdditionalInfo): the card's total and VAT come back, a card
    /// without a total is left out, a card without VAT counts 0.
    /// </summary>
    public class RDAdditionalInfoTests
    {
        // Codes of this test's cards, far above what the sequences hand out.
        private const long WithVat = 900000611, NoVat = 900000612, NoTotal = 900000613;

        static RDAdditionalInfoTests()
        {
            MELVILIAEnvironment.CurrEnvironment.Provider.AddSimpleType(typeof(IStartupConnect), typeof(Tests.ZvitServerData.SingleDbStartupConnect).AssemblyQualifiedName, null, null, true);
        }

        private static void Exec(string sql)
        {
            using (var conn = new NpgsqlConnection("Host=localhost;Username=zvit;Password=zvit;Database=zvit"))
            {
                conn.Open();
                using (var cmd = new NpgsqlCommand(sql, conn))
                    cmd.ExecuteNonQuery();
            }
        }

        [Fact]
        public void TheCardsTotalAndVatComeBackForTheCardsAsked()
        {
            System.Transactions.Transaction.Current = null;
            const string cleanup = "delete from RDCARD where CARDCODE in (900000611, 900000612, 900000613); delete from CARD where CODE in (900000611, 900000612, 900000613);";
            Exec(cleanup);
            try
            {
                Exec("insert into CARD (CODE, IDORG) values (900000611, 900000610), (900000612, 900000610), (900000613, 900000610);"
                    + "insert into RDCARD (CARDCODE, IDORG, DOCSUM, SUMPDV) values (900000611, 900000610, 1200, 200), (900000612, 900000610, 500, null), (900000613, 900000610, null, 10);");

                var info = new Reps().GetRDAdditionalInfo(new[] { WithVat, NoVat, NoTotal }).OrderBy(i => i.CardCode).ToList();

                Assert.Equal(new[] { WithVat, NoVat }, info.Select(i => i.CardCode));
                Assert.Equal(1200m, info[0].AllSum);
                Assert.Equal(200m, info[0].SumPdv);
                Assert.Equal(0m, info[1].SumPdv);
            }
            finally
            {
                Exec(cleanup);
            }
        }
    }
}
