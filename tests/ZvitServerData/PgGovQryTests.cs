using System;
using System.Data;
using MELVILIA.Config;
using Xunit;
using ZvitInterface;
using ZvitPublishedObjects.Server;

namespace Tests.ZvitServerData
{
    /// <summary>The register of queries to state bodies (the published IGovQry) on the PostgreSQL database of db/pg/create.sh.</summary>
    public class PgGovQryTests
    {
        private const long Org = 900000142;
        private const long Card = 900000142;

        public PgGovQryTests()
        {
            System.Transactions.Transaction.Current = null;
        }

        static PgGovQryTests()
        {
            MELVILIAEnvironment.CurrEnvironment.Provider.AddSimpleType(typeof(IStartupConnect), typeof(SingleDbStartupConnect).AssemblyQualifiedName, null, null, true);
        }

        /// <summary>As a document's query is entered when it is sent (UCGovQry), its answer marked received, and the query deleted with its document.</summary>
        [Fact]
        public void QueryIsEnteredAnsweredAndDeletedWithItsCard()
        {
            IGovQry qrys = new GovQry();
            qrys.DeleteQryByCardcode(Card);
            DataTable entered = qrys.InsertQry((int)Org, ZFormPart.None, DateTime.Now, DateTime.Today, null, null, Card, null, 1310101);
            long code = Convert.ToInt64(((DataRow)Assert.Single(entered.Rows))["CODE"]);
            Assert.Equal(1310101, qrys.GetFormCode(Card));

            qrys.UpdateRcvDateByCardCode(Card, new DateTime(2026, 1, 2));
            Assert.Equal(new DateTime(2026, 1, 2), Convert.ToDateTime(qrys.GetData(code).Rows[0]["RCVDATE"]));
            Assert.Single(qrys.GetQrysNotInCARD(Org));

            qrys.DeleteQryByCardcode(Card);
            Assert.Empty(qrys.GetData(code).Rows);
        }

        /// <summary>A query's document is read once: the editor's close makes its answer only while no mark is kept.</summary>
        [Fact]
        public void AQuerysDocumentIsMarkedReadOnce()
        {
            IGovQry qrys = new GovQry();
            ZvData.DB.ExecuteNC("DELETE FROM GOVQRYREADDOC WHERE CARDCODE = @card", "card", Card);
            Assert.False(qrys.CheckGovQryReadDoc(Card));
            qrys.SaveGovQryReadDoc(Card);
            qrys.SaveGovQryReadDoc(Card); // again: still the one mark
            Assert.True(qrys.CheckGovQryReadDoc(Card));
            ZvData.DB.ExecuteNC("DELETE FROM GOVQRYREADDOC WHERE CARDCODE = @card", "card", Card);
        }
    }
}
