using System;
using Xunit;
using ZvitInterface;

namespace Tests.ZvitServerDataFB
{
    /// <summary>
    /// The report forms a fresh install ships, on Firebird: the application server on the Firebird database of
    /// db/fb/create.sh makes a document of the agreement (7224, as Майстер створення договорів → Завершити does), opens it
    /// with its template of the server's TMPL folder and its values of F7224_MAIN, and tells its send term, which the
    /// document's tab reads as it is shown.
    /// </summary>
    public class FbShippedFormsTests
    {
        private const long Firm = 900000601;

        [Fact]
        public void TheAgreementsDocumentIsMadeAndOpensOnFirebird()
        {
            FbServerMenuTests.Fb("DELETE FROM CARD WHERE IDORG = @firm", "firm", Firm);
            FbServerMenuTests.Served<IReps>("Reps", reps =>
            {
                long card = reps.CreateDocument(new DocCrtParam { IDOrg = Firm, OrgEDRPOU = "31400601", FormCode = 7224, PerType = EPeriodType.eptPeriod, PerDate = new DateTime(2026, 12, 1), CrtUserId = 0 });
                ZDocumentImplData doc = reps.OpenDocument(card, false);
                Assert.Equal("7224", doc.FTmpl.CharCode);
                Assert.NotNull(doc.FTmpl.DocTemp);
                Assert.True(doc.vDocumentDS.Tables.Contains("MAIN"));
                DateTime term;
                reps.GetFormSendTerm(7224, EPeriodType.eptPeriod, new DateTime(2026, 12, 1), out term);
                Assert.Equal(DateTime.MinValue, term);
            });
        }
    }
}
