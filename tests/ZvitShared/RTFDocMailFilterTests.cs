/*
 * Runs one delivery receipt through the incoming mail chain against fake server services. The
 * environment's provider is swapped to these fakes, and the chain's RTFDocMailFilter is
 * initialised and given an EDI message carrying the serialized receipt. The outcome is read from
 * the calls the fakes record and from the filter's return value.
 */
using System.Linq;
using MELVILIA.Config;
using Xunit;
using ZvitInterface;
using ZvitInterface.Doc;
using ZvitInterface.Mail;
using ZvitInterface.RTFDoc;
using ZvitShared.EDI;
using ZvitShared.MailFiltering;
using ZvitShared.MailFiltering.Filters;
using ZvitShared.Mechanics;

namespace Tests.ZvitShared
{
    /// <summary>
    /// xUnit runs the tests of one collection one at a time, so the provider swap below does not
    /// overlap other tests that change the shared environment.
    /// </summary>
    [Collection("CurrentConfig")]
    public class RTFDocMailFilterTests
    {
        /// <summary>
        /// A partner's receipt (status D, delivered) of a sent primary document comes in a universal container: the
        /// mail filters' chain holds the primary documents' filter, which binds the receipt to the card by the
        /// document's id, journals it and moves the sent document to Delivered.
        /// </summary>
        [Fact]
        public void APartnersReceiptIsFilteredToTheSentPrimaryDocument()
        {
            var server = new ServerObjects();
            // Answers by method name: the card lookup gives 55 only for the id DOC-1, the status
            // read gives Sent, the journal write gives entry 701, and every other call gives null.
            // These numbers reappear in the assertions below.
            var reps = new ServerCalls(typeof(IReps), (name, args) =>
                name == "GetCardCodeByDocId" && (string)args[0] == "DOC-1" ? 55L
                : name == "GetDocSTT" ? (object)DocSendStt.Sent
                : name == "AddCardJournalOper" ? 701L : null);
            // Records the calls made on the receive protocol; 701 must show up here as
            // AddOperation, which links the protocol to the journal entry.
            var protocol = new ServerCalls(typeof(IMailReceivePrt), (name, args) => null);
            server.Objects[typeof(IReps)] = reps;
            server.Objects[typeof(IRTFs)] = new ServerCalls(typeof(IRTFs), (name, args) => null);
            server.Objects[typeof(IAppendixRD)] = new ServerCalls(typeof(IAppendixRD), (name, args) => null);
            server.Objects[typeof(IGlobalConfig)] = new ServerCalls(typeof(IGlobalConfig), (name, args) => null);
            // The provider is process-wide, so the old one is kept and put back in finally even
            // when an assertion fails.
            var oldProvider = MELVILIAEnvironment.CurrEnvironment.Provider;
            try
            {
                MELVILIAEnvironment.CurrEnvironment.Provider = server;
                var filters = new IncomingMailFilters(null);
                Assert.Contains(filters.Processors, processor => processor is RTFDocMailFilter);
                IMailProcessor filter = filters.Processors.OfType<RTFDocMailFilter>().Single();
                filter.Init(new AutoProcCtx { FirmCode = 3, FirmEDRPOU = "87654321", FirmName = "Фірма", UserLogin = "Admin" });

                var receipt = new EDILikeRpl { OutId = "DOC-1", Status = "D", FileName = "ACT1.XML", RplMessage = "Доставлено" };
                var root = new EDIMessage.MsgItem(EDIMessage.MsgItemType.MIVENO_KVT);
                root.NestedItems.Add(new EDIMessage.MsgItem(EDIMessage.MsgItemType.MIVENO_KVT) { Body = receipt.ToArray() });
                var header = new MailHeader(false, false)
                {
                    { MailHeader.HeaderKeys.OrigFileName, "ACT1.XML" },
                    { MailHeader.HeaderKeys.SenderEDRPOU, "12345678" },
                };

                long result = filter.ProcessMessage(null, "ACT1.XML", default(ExchangeMsgWay), header, null, null,
                    (IMailReceivePrt)protocol.GetTransparentProxy(),
                    (IMailAnswTransport)new ServerCalls(typeof(IMailAnswTransport), (name, args) => null).GetTransparentProxy(), new EDIMessage(root));

                // The returned code is the card that GetCardCodeByDocId gave for DOC-1.
                Assert.Equal(55, result);
                // Only the prefix is checked, so the journal arguments after the status are free
                // to vary.
                Assert.Contains(reps.Calls, call => call.StartsWith("AddCardJournalOper(55,ACT1.XML,ANSWDOC,Delivered,"));
                Assert.Contains("SaveDocSTT(55," + (int)DocSendStt.Delivered + ")", reps.Calls);
                Assert.Contains("AddOperation(701)", protocol.Calls);
            }
            finally
            {
                MELVILIAEnvironment.CurrEnvironment.Provider = oldProvider;
            }
        }
    }
}
