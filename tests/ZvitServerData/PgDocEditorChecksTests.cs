/*
 * Checks two server answers against a live database: whether a card may go to the tax office as an
 * incoming excise invoice, and whether a card counts as approved. Seed deletes one fixed card and
 * form and inserts them again with an RDCARD row, so each assertion in the first test sees only
 * the combination seeded just before it. The second test adds journal operations through Reps and
 * reads approval back through RTFs, and each test deletes its card at the end.
 */
using MELVILIA.Config;
using Xunit;
using ZvitInterface;
using ZvitInterface.RTFDoc;
using ZvitServerData;

namespace Tests.ZvitServerData
{
    /// <summary>
    /// The server's answers the report editor asks on opening (IRTFs.CheckDocumentApproved, its stamp) and signing
    /// (INakl.CanSendDPAIncomingExciseInvoice) on the PostgreSQL database of db/pg/create.sh.
    /// </summary>
    public class PgDocEditorChecksTests
    {
        private const long Org = 900000272, Card = 900000272;
        private const int Form = 900000272;

        public PgDocEditorChecksTests()
        {
            System.Transactions.Transaction.Current = null;
        }

        static PgDocEditorChecksTests()
        {
            MELVILIAEnvironment.CurrEnvironment.Provider.AddSimpleType(typeof(IStartupConnect), typeof(SingleDbStartupConnect).AssemblyQualifiedName, null, null, true);
        }

        /// <summary>
        /// Called several times in one test: the card and form are removed before they are inserted
        /// again, so each call leaves one card with the given form code, route and send state.
        /// </summary>
        private static void Seed(string charCode, RTFDocRoute route, DocSendStt sendStt)
        {
            ZvData.DB.ExecuteNC("DELETE FROM CARD WHERE CODE = @card", "card", Card);
            ZvData.DB.ExecuteNC("DELETE FROM FORM WHERE CODE = @form", "form", Form);
            ZvData.DB.ExecuteNC("INSERT INTO FORM (CODE, CHARCODE, NAME) VALUES (@form, @charcode, 'Накладна')", "form", Form, "charcode", charCode);
            // The enums are stored as their int values.
            ZvData.DB.ExecuteNC("INSERT INTO CARD (CODE, IDORG, FORM, SENDSTT) VALUES (@card, @org, @form, @stt)", "card", Card, "org", Org, "form", Form, "stt", (int)sendStt);
            ZvData.DB.ExecuteNC("INSERT INTO RDCARD (CARDCODE, IDORG, ROUTE) VALUES (@card, @org, @route)", "card", Card, "org", Org, "route", (int)route);
        }

        /// <summary>An incoming fuel excise invoice may go to the tax office until its sending begins; an outgoing one or another form may not.</summary>
        [Fact]
        public void OnlyAnIncomingFuelExciseInvoiceNotYetSentMayGoToTheTaxOffice()
        {
            INakl nakl = new ZvitPublishedObjects.Server.Nakl();
            // Four cases, each changing one factor from the first: sent state, outgoing route,
            // another form code; only the first may be sent.
            Seed("J1203201", RTFDocRoute.In, DocSendStt.Signed);
            Assert.True(nakl.CanSendDPAIncomingExciseInvoice(Card));
            Seed("J1203201", RTFDocRoute.In, DocSendStt.Sent);
            Assert.False(nakl.CanSendDPAIncomingExciseInvoice(Card));
            Seed("J1203201", RTFDocRoute.Out, DocSendStt.Signed);
            Assert.False(nakl.CanSendDPAIncomingExciseInvoice(Card));
            Seed("J1201016", RTFDocRoute.In, DocSendStt.Signed);
            Assert.False(nakl.CanSendDPAIncomingExciseInvoice(Card));
            ZvData.DB.ExecuteNC("DELETE FROM CARD WHERE CODE = @card", "card", Card);
        }

        /// <summary>A card is approved once an operation of its journal brought an approval.</summary>
        [Fact]
        public void ACardIsApprovedByAnApprovingOperationOfItsJournal()
        {
            var reps = new ZvitPublishedObjects.Server.Reps();
            IRTFs rtfs = new ZvitPublishedObjects.Server.RTFs();
            Seed("J1203201", RTFDocRoute.In, DocSendStt.Signed);
            // Both operations carry ApproveInfo, so the state passed decides: Sent leaves the card
            // unapproved, and FinallyApproved approves it even after the earlier entry.
            reps.AddCardJournalOper(Card, "a.xml", OperFileType.ApproveInfo, DocSendStt.Sent, null, null, null, null, null, null, "admin");
            Assert.False(rtfs.CheckDocumentApproved(Card));
            reps.AddCardJournalOper(Card, "b.xml", OperFileType.ApproveInfo, DocSendStt.FinallyApproved, null, null, null, null, null, null, "admin");
            Assert.True(rtfs.CheckDocumentApproved(Card));
            // Cleanup removes only the card; the form row stays until the next Seed deletes it.
            ZvData.DB.ExecuteNC("DELETE FROM CARD WHERE CODE = @card", "card", Card);
        }
    }
}
