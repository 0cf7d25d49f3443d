/*
 * Checks that a rejection receipt for a report already journaled as sent reaches the corporate
 * mail filter, and that the filter then works on the right card. The filter finds the card through
 * the message ID, journals the rejection, saves a new send state for the card and answers the
 * sender with a receipt. Each server interface is replaced by a call recorder installed as the
 * current environment's provider. The test then asserts on the recorded call strings. The provider
 * is restored in finally because other tests in the same collection rely on it.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using MELVILIA.Config;
using Xunit;
using ZvitData;
using ZvitInterface;
using ZvitInterface.Mail;
using ZvitShared.MailFiltering;
using ZvitShared.MailFiltering.Filters;
using ZvitShared.Mechanics;

namespace Tests.ZvitShared
{
    /// <summary>
    /// xUnit never runs tests of one collection in parallel, so this class and the others that swap
    /// the global provider do not overlap.
    /// </summary>
    [Collection("CurrentConfig")]
    public class CorpMailFilterTests
    {
        [Fact]
        public void RejectionOfASentReportReturnsTheReportToDraftAndIsAnsweredWithAReceipt()
        {
            // The journal holds one operation, for card 22. The reps handler returns it only for
            // GetJournalOperByName with "MSG-7", which is the message ID in the header. That
            // lookup is how the filter learns the card number that the asserted calls carry.
            var journal = new DocJournalDS.CARDJOURNALOPERDataTable();
            var sent = journal.NewCARDJOURNALOPERRow();
            sent.CODE = 1;
            sent.CARDCODE = 22;
            journal.AddCARDJOURNALOPERRow(sent);

            var server = new ServerObjects();
            var reps = new ServerCalls(typeof(IReps), (name, args) => name == "GetJournalOperByName" && (string)args[0] == "MSG-7" ? journal : null);
            // This recorder returns null to every call; only the calls made on it are checked.
            var answers = new ServerCalls(typeof(IMailAnswTransport), (name, args) => null);
            server.Objects[typeof(IReps)] = reps;
            // The request types the filter leaves to others are the server's own answer (GovQry.GetReqtypes).
            server.Objects[typeof(IGovQry)] = new ServerCalls(typeof(IGovQry), (name, args) => new ZvitPublishedObjects.Server.GovQry().GetReqtypes());
            // Global config answers null to everything and the protection interface answers an
            // empty list, the least these filters are given here.
            server.Objects[typeof(IGlobalConfig)] = new ServerCalls(typeof(IGlobalConfig), (name, args) => null);
            server.Objects[typeof(global::ZvitInterface.ExeCryptor.IProtect)] = new ServerCalls(typeof(global::ZvitInterface.ExeCryptor.IProtect), (name, args) => new System.Collections.Generic.List<int>());
            // Saved so that finally can put the shared provider back whether or not an assert
            // fails.
            var oldProvider = MELVILIAEnvironment.CurrEnvironment.Provider;
            try
            {
                MELVILIAEnvironment.CurrEnvironment.Provider = server;
                // The full incoming filter set is built only to prove the corporate filter is
                // registered in it; the message itself goes to a separate instance.
                var filters = new IncomingMailFilters(null);
                Assert.Contains(filters.Processors, processor => processor is CorpMailFilter);
                var filter = new CorpMailFilter();
                filter.Init(new AutoProcCtx { FirmCode = 3, FirmEDRPOU = "87654321", FirmName = "Фірма", UserLogin = "Admin" });
                // MessageID must match the journal lookup, Sender is the address the receipt must
                // go to, and DocType carries ReplReject as its enum name.
                var header = new MailHeader(false, false)
                {
                    { MailHeader.HeaderKeys.MessageID, "MSG-7" },
                    { MailHeader.HeaderKeys.Sender, "partner@localhost" },
                    { MailHeader.HeaderKeys.DocType, MailHeader.KvtDocType.ReplReject.ToString() },
                };
                var protocol = new ServerCalls(typeof(IMailReceivePrt), (name, args) => null);
                byte[] body = Encoding.GetEncoding(1251).GetBytes("відхилено");

                // The recorders are handed over as transparent proxies of the interfaces they
                // imitate. The remaining arguments are left null or default.
                long result = filter.ProcessMessage(null, "MSG-7.KVT", default(ExchangeMsgWay), header, body, body,
                    (IMailReceivePrt)protocol.GetTransparentProxy(), (IMailAnswTransport)answers.GetTransparentProxy(), null);

                Assert.Equal(0, result);
                // Only the prefix is compared: card 22, message MSG-7, kind TransportMessage,
                // state RReplReject; any later arguments are not checked.
                Assert.Contains(reps.Calls, call => call.StartsWith("AddCardJournalOperWithSendStt(22,MSG-7,TransportMessage,RReplReject,"));
                Assert.Contains(reps.Calls, call => call.StartsWith("SaveDocSTT(22,"));
                Assert.Contains(answers.Calls, call => call.StartsWith("SendAnswKvt(partner@localhost,"));
            }
            finally
            {
                MELVILIAEnvironment.CurrEnvironment.Provider = oldProvider;
            }
        }
    }
}
