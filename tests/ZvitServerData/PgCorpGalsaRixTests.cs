/*
 * Tests that CorpGalsaRix lists an incoming report from a subordinate organisation and counts it
 * under its send state. The test seeds a form of the ZForm subsystem and an organisation with a
 * HIGHEREDRPOU. It then creates an incoming monthly document for that organisation through Reps
 * and sets the card's SENDSTT to SIGNED directly. Finally it queries the register through the
 * status filter that holds SIGNED, and recounts the states with CorpGalsaRixFilters.CalcCount.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Linq;
using MELVILIA.Config;
using Xunit;
using ZvitInterface;
using ZvitPublishedObjects.Server;
using ZvitServerData;

namespace Tests.ZvitServerData
{
    /// <summary>
    /// The corporate incoming register's server (the published ICorpGalsaRix) on the PostgreSQL database of
    /// db/pg/create.sh: a report received from a subordinate organisation is listed and counted under its send state.
    /// </summary>
    public class PgCorpGalsaRixTests
    {
        private const long Org = 900000043;
        private const int Form = 900000143;

        public PgCorpGalsaRixTests()
        {
            System.Transactions.Transaction.Current = null;
        }

        static PgCorpGalsaRixTests()
        {
            MELVILIAEnvironment.CurrEnvironment.Provider.AddSimpleType(typeof(IStartupConnect), typeof(SingleDbStartupConnect).AssemblyQualifiedName, null, null, true);
        }

        [Fact]
        public void ReceivedReportOfASubordinateIsListedAndCountedUnderItsState()
        {
            var db = DataFactory.GetZInterface<IZvData>();
            using (DbConnection con = db.NewConnect())
            {
                // Cards go first, before the organisation and form they refer to.
                db.Execute(con, "DELETE FROM CARD WHERE FORM = @form", "form", Form);
                db.Execute(con, "DELETE FROM ORG WHERE CODE = @org", "org", Org);
                db.Execute(con, "DELETE FROM FORM WHERE CODE = @form", "form", Form);
                // SIGNCMPL holds the subsystem, matching the subSys passed in the parameters
                // below.
                db.Execute(con, "INSERT INTO FORM (CODE, CHARCODE, NAME, SIGNCMPL) VALUES (@form, 'J0143', 'Звіт', @sub)", "form", Form, "sub", (int)ZFormPartSubSys.ZForm);
                db.Execute(con, "INSERT INTO ORG (CODE, EDRPOU, NAME, HIGHEREDRPOU) VALUES (@org, '43000043', 'Філія', '12345678')", "org", Org);
            }
            var perDate = new DateTime(2024, 3, 1);
            // MoveType dmtIN makes the document an incoming one.
            long card = new Reps().CreateDocument(new DocCrtParam
            {
                IDOrg = Org, OrgEDRPOU = "43000043", FormCode = Form, PerType = EPeriodType.Month, PerDate = perDate, CrtUserId = 1,
                MoveType = DocMoveType.dmtIN
            });
            using (DbConnection con = db.NewConnect())
                db.Execute(con, "UPDATE CARD SET SENDSTT = @stt WHERE CODE = @card", "stt", (int)DocSendStt.SIGNED, "card", card);

            ICorpGalsaRix corp = new CorpGalsaRix();
            var filters = new CorpGalsaRixFilters();
            // The status filter whose states include SIGNED; CalcCount writes its Count below.
            CorpGalsaRixFilter signed = filters.StatusItems.First(s => s.States.Contains(DocSendStt.SIGNED));
            // code is the organisation whose documents are listed, for the same month and
            // subsystem as the seeded card.
            var pars = new CorpGalsaRixDSParams { userId = 1, currentorg = 1, isAdm = true, perType = EPeriodType.Month, perDate = perDate, code = Org, subSys = ZFormPartSubSys.ZForm };

            // The listing's rows come back in the DataSet's Table1.
            DataSet rst = corp.GetDocsRstDS(pars, filters.PartItems[0], signed);
            DataRow row = Assert.Single(rst.Tables["Table1"].Rows.Cast<DataRow>());
            Assert.Equal(card, Convert.ToInt64(row["CODE"]));
            Assert.Equal("43000043", row["ORGEDRPOU"]);

            // CalcCount spreads the count table over the status items for the first part: one is
            // expected under SIGNED and none under SENDED.
            filters.CalcCount(corp.GetCntTable(1L, 1L, true, EPeriodType.Month, perDate, false, Org, ZFormPartSubSys.ZForm, -1), filters.PartItems[0]);
            Assert.Equal(1, signed.Count);
            Assert.Equal(0, filters.StatusItems.First(s => s.States.Contains(DocSendStt.SENDED)).Count);
        }
    }
}
