using System;
using System.Data;
using System.Linq;
using Xunit;
using ZvitDocFlowInterface.Rst.V2;
using ZvitInterface.RstCommon;

namespace Tests.ZvitServerDataFB
{
    /// <summary>
    /// A register's current row read again on Firebird (IDFDocsV2.GetGalsaRixSingleDoc, what the fuel excise register's
    /// refresh and the document flow registers' Дії tools Завжди показувати … ask of the current row): the application server
    /// on the Firebird database answers it through its TCP channel, as the station calls it.
    /// </summary>
    public class FbRegisterRowTests
    {
        private const long Firm = 931000001;

        [Fact]
        public void TheCurrentExciseDocumentIsReadAgainOnFirebird()
        {
            FbServerMenuTests.Fb("DELETE FROM RDCARD WHERE IDORG = @firm", "firm", Firm);
            FbServerMenuTests.Fb("DELETE FROM CARD WHERE IDORG = @firm", "firm", Firm);
            FbServerMenuTests.Fb("DELETE FROM ORG WHERE CODE = @firm", "firm", Firm);
            FbServerMenuTests.Fb("INSERT INTO ORG (CODE, EDRPOU, SHORTNAME, NAME) VALUES (@firm, '12345678', 'Перша', 'ТОВ Перша')", "firm", Firm);
            FbServerMenuTests.Fb("INSERT INTO CARD (CODE, IDORG, SENDSTT, STATUS, DOCNAME) VALUES (@firm, @firm, 0, 0, 'Акцизна накладна')", "firm", Firm);
            FbServerMenuTests.Fb("INSERT INTO RDCARD (CARDCODE, IDORG, ROUTE, SDOCTYPE, NUM, DOCDATE, CHARCODE) VALUES (@firm, @firm, 2, 10120, 'АН-5', @date, 'J1203201')",
                "firm", Firm, "date", DateTime.Today);
            try
            {
                FbServerMenuTests.Served<IDFDocsV2>("DFDocsMgrV2", docs =>
                {
                    DataTable rows = docs.GetGalsaRixSingleDoc(Firm, Firm, 1, GalsaRixTypes.Excise, new ConditionsCollection()).DS.Tables["GALSARIX"];
                    Assert.Equal("АН-5", Assert.Single(rows.Rows.Cast<DataRow>())["DOCNUM"]);
                });
            }
            finally
            {
                FbServerMenuTests.Fb("DELETE FROM RDCARD WHERE IDORG = @firm", "firm", Firm);
                FbServerMenuTests.Fb("DELETE FROM CARD WHERE IDORG = @firm", "firm", Firm);
                FbServerMenuTests.Fb("DELETE FROM ORG WHERE CODE = @firm", "firm", Firm);
            }
        }
    }
}
