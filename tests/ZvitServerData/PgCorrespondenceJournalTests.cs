/*
 * Tests that the correspondence journal's 1C row count sees the one operation of a seeded card.
 * The card's code reuses the organisation's value, and one CARDJOURNALOPER row with OPERTYPE 6
 * hangs off it.
 */
using MELVILIA.Config;
using Xunit;
using ZvData;
using ZvitInterface;
using ZvitPublishedObjects.Server;

namespace Tests.ZvitServerData
{
    /// <summary>The correspondence journal (the published ICorrespodenceJournal) on the PostgreSQL database of db/pg/create.sh.</summary>
    public class PgCorrespondenceJournalTests
    {
        private const long Org = 900000871;

        static PgCorrespondenceJournalTests()
        {
            MELVILIAEnvironment.CurrEnvironment.Provider.AddSimpleType(typeof(IStartupConnect), typeof(SingleDbStartupConnect).AssemblyQualifiedName, null, null, true);
        }

        /// <summary>Журнал кореспонденції in 1C's add-in (UCCorrespondenceJournal.RefreshStatusPageCount) counts the organisation's operations.</summary>
        [Fact]
        public void TheJournalsRowsAreCountedIn1C()
        {
            // Cleared here, since this class has no instance constructor to do it.
            System.Transactions.Transaction.Current = null;
            // The card is deleted by its fixed code first, so the insert of the same code does not
            // clash on a rerun.
            DB.ExecuteNC("DELETE FROM CARD WHERE CODE = @card", "card", Org);
            DB.ExecuteNC("INSERT INTO CARD (CODE, IDORG, DOCNAME) VALUES (@card, @org, 'Звіт')", "card", Org, "org", Org);
            DB.ExecuteNC("INSERT INTO CARDJOURNALOPER (CARDCODE, FILENAME, OPERTYPE) VALUES (@card, 'sent.xml', 6)", "card", Org);
            // Is1C together with the Correspondence mode selects the count that the 1C view shows;
            // one row is expected.
            Assert.Equal(1, new CorrespodenceJournal().GetRowsCountCardJournal1С(new CorrespJrnlFilter { OrgID = Org, Is1C = true, JournalMode = CorrespJournalMode.Correspondence }));
        }
    }
}
