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

        /// <summary>
        /// As the register's Видалити moves a query to the trash and Відновити з кошика brings it back (UCGovQry: SetQryInTrash),
        /// the trash's view listing it meanwhile; deleted from the trash, an answer's cards are marked read (SaveGovQryEmptyReadDoc).
        /// </summary>
        [Fact]
        public void QueryIsDeletedToTheTrashAndRestored()
        {
            IGovQry qrys = new GovQry();
            qrys.DeleteQryByCardcode(Card + 1);
            DateTime sent = DateTime.Now;
            long code = Convert.ToInt64(qrys.InsertQry((int)Org + 1, ZFormPart.None, sent, DateTime.Today, null, null, Card + 1, null, 1310101).Rows[0]["CODE"]);
            Func<RstFilter, int> listed = f => qrys.GetQrysDS(new GovQryRstParams { idOrg = (int)Org + 1, PerDate = sent, CurFltr = f }).Tables[0].Rows.Count;

            qrys.SetQryInTrash((int)code, true, 1L);
            Assert.Equal(new[] { 0, 1 }, new[] { listed(RstFilter.All), listed(RstFilter.InTrash) });
            qrys.SetQryInTrash((int)code, false, 1L);
            Assert.Equal(new[] { 1, 0 }, new[] { listed(RstFilter.All), listed(RstFilter.InTrash) });

            ZvData.DB.ExecuteNC("DELETE FROM GOVQRYREADDOC WHERE CARDCODE = @card", "card", Card + 1);
            qrys.SaveGovQryEmptyReadDoc(Card + 1);
            Assert.True(qrys.CheckGovQryReadDoc(Card + 1));
            qrys.DeleteQryByCardcode(Card + 1);
        }

        /// <summary>
        /// Копіювати (UCGovQry) enters each copy's query: an excise one (J1303001) and one with sums (J1305201) ask for their
        /// card's date, the latter also for the form of document its N17/N18 mark.
        /// </summary>
        [Fact]
        public void CopiedExciseQueriesTakeTheirDateAndForm()
        {
            IGovQry qrys = new GovQry();
            DateTime per = new DateTime(2026, 3, 1);
            var codes = new long[2];
            for (int i = 0; i < 2; i++)
            {
                ZvData.DB.ExecuteNC("DELETE FROM CARD WHERE CODE = @card", "card", Card + 3 + i);
                ZvData.DB.ExecuteNC("INSERT INTO CARD (CODE, IDORG, PERDATE) VALUES (@card, @org, @per)", "card", Card + 3 + i, "org", Org + 3, "per", per);
                qrys.DeleteQryByCardcode(Card + 3 + i);
                codes[i] = Convert.ToInt64(qrys.InsertQry((int)Org + 3, ZFormPart.Titl, DateTime.Now, DateTime.Now, null, null, Card + 3 + i, null, 1303001 + i).Rows[0]["CODE"]);
            }
            qrys.UpdateExciseAccDateReqInGovQry(Card + 3);
            qrys.UpdateNewExciseAccDateReqInGovQry(Card + 4);
            qrys.UpdateFormTypeReqInGovQry(Card + 4, 2);

            DataRow excise = qrys.GetData(codes[0]).Rows[0], withSums = qrys.GetData(codes[1]).Rows[0];
            Assert.Equal(new object[] { per, per, "2" }, new[] { excise["NAKLACCDATE"], withSums["NAKLACCDATE"], withSums["FTYPE"] });
            for (int i = 0; i < 2; i++)
            {
                qrys.DeleteQryByCardcode(Card + 3 + i);
                ZvData.DB.ExecuteNC("DELETE FROM CARD WHERE CODE = @card", "card", Card + 3 + i);
            }
        }

        /// <summary>
        /// Надіслати реєстр and the editor's sending (UCGovQry, UCDocEdit: AfterSendQry) put the sent file on the card's query,
        /// entering the query for a card that had none.
        /// </summary>
        [Fact]
        public void ASentQuerysFileIsKept()
        {
            IGovQry qrys = new GovQry();
            qrys.DeleteQryByCardcode(Card + 2);
            qrys.AfterSendQry(Org + 2, Card + 2, 1310101L, "query.xml");
            DataRow sent = Assert.Single(qrys.GetQrysNotInCARD(Org + 2));
            Assert.Equal(new object[] { "query.xml", Card + 2 }, new object[] { sent["FILENAME"], Convert.ToInt64(sent["CARDCODE"]) });
            qrys.DeleteQryByCardcode(Card + 2);
        }
    }
}
