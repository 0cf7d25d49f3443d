using Xunit;
using ZvitClientInterface.Client;
using ZvitInterface;

namespace Tests.EvreTix
{
    /// <summary>
    /// The correspondence journal (UCCorrespondenceJournal) from the main window's menu; past the licence check its lists go
    /// over the server's ICorrespodenceJournal in MailBoxTests.
    /// </summary>
    public class CorrespondenceJournalTests
    {
        /// <summary>
        /// The mail sent and received (the journal in its correspondence mode, RunMode) from the main window: Підсистеми →
        /// Кореспонденція (mnuCorrespondenceAll) is under the journal's licence, which refuses here, so nothing opens; past
        /// the licence the mode's list is MailBoxTests.ReceivedAndSentMailAndTheReceiptAreListed.
        /// </summary>
        [Fact]
        public void TheMainWindowsCorrespondenceItemIsUnderTheJournalsLicence()
        {
            long firm = Globals.CurrentFirm;
            MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.AddSimpleType(typeof(IOrg), "ZvitPublishedObjects.Server.Org, ZvitPublishedObjects", null, null, false);
            try
            {
                using (var main = new ezvit.FormMain())
                {
                    Assert.NotNull(main.GetMenuItemByName("mnuCorrespondenceAll"));
                    Assert.False(main.RunCommand("mnuCorrespondenceAll"));
                    Assert.Empty(main.TabUserControls);
                }
            }
            finally
            {
                Globals.CurrentFirm = firm;
            }
        }
    }
}
