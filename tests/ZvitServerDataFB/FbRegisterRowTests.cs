using System;
using System.Data;
using System.Linq;
using Xunit;
using ZvitDocFlowInterface.Rst.V2;
using ZvitInterface.RstCommon;

namespace Tests.ZvitServerDataFB
{
    /// <summary>
    /// The document registers' rows on Firebird (DFDocsMgrV2's queries other than GetGalsaRix): the application server on
    /// the Firebird database answers them through its TCP channel, as the station calls them.
    /// </summary>
    public class FbRegisterRowTests
    {
        private const long Firm = 931000001;

        /// <summary>
        /// The current row read again (IDFDocsV2.GetGalsaRixSingleDoc, what the fuel excise register's refresh and the
        /// document flow registers' Дії tools Завжди показувати … ask): the excise invoice is given again.
        /// </summary>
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

        /// <summary>
        /// Документи товарно-розрахункових систем lists its rows by IDFDocsV2.GetGalsaRixSerialized (GetGalsaRix3), which
        /// kept its errors to itself, and merges them into its typed rows (the marks small integers): on Firebird the
        /// organisation's invoice of today is listed.
        /// </summary>
        [Fact]
        public void TheDocumentFlowRegisterListsTheInvoiceOnFirebird()
        {
            FbServerMenuTests.Fb("DELETE FROM RDCARD WHERE IDORG = @firm", "firm", Firm);
            FbServerMenuTests.Fb("DELETE FROM CARD WHERE IDORG = @firm", "firm", Firm);
            FbServerMenuTests.Fb("DELETE FROM ORG WHERE CODE = @firm", "firm", Firm);
            FbServerMenuTests.Fb("INSERT INTO ORG (CODE, EDRPOU, SHORTNAME, NAME) VALUES (@firm, '12345678', 'Перша', 'ТОВ Перша')", "firm", Firm);
            FbServerMenuTests.Fb("INSERT INTO CARD (CODE, IDORG, SENDSTT, STATUS, CRTDATE, DOCNAME) VALUES (@firm, @firm, 0, 0, @date, 'Рахунок-накладна')", "firm", Firm, "date", DateTime.Today);
            FbServerMenuTests.Fb("INSERT INTO RDCARD (CARDCODE, IDORG, ROUTE, SDOCTYPE, DOCDATE, NUM) VALUES (@firm, @firm, 1, @sdoc, @date, 'РН-12')",
                "firm", Firm, "sdoc", (int)global::ZvitInterface.SDoc.RN, "date", DateTime.Today);
            try
            {
                FbServerMenuTests.Served<IDFDocsV2>("DFDocsMgrV2", docs =>
                {
                    var prms = new DFDocSeekRstParams { RstType = GalsaRixTypes.DF, IdOrg = Firm, IdUser = 1, Conditions = new ConditionsCollection(), RetSummaries = false };
                    DataTable rows = global::Serializer2.DataTableCustomFormatter.Deserialize(docs.GetGalsaRixSerialized(prms).dataTableBytes, true);
                    // the register merges the rows into its typed GALSARIX (UCDFDocsRst.LoadDocThread)
                    var typed = new global::ZvitData.V2.DFDocsDS();
                    typed.Tables["GALSARIX"].Merge(rows);
                    Assert.Equal("РН-12", Assert.Single(typed.GALSARIX).DOCNUM);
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
