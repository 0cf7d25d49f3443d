/*
 * Builds an EDI container from a packet holding one final receipt with
 * NaklManagerShared.CreateEDIContainer and reads it back with EDIMessage. The receipt must come
 * out as the root's only nested item, with its body, OPERTYPE as the number of DocSendStt.Sent and
 * a FIN key.
 */
using System.Collections.Generic;
using Xunit;
using ZvitInterface;
using ZvitShared.EDI;
using ZvitShared.Mechanics;

namespace Tests.ZvitShared
{
    public class NaklManagerSharedTests
    {
        /// <summary>The second envelope (the 239th receipt) holds the packet's receipt as the mail filter reads it.</summary>
        [Fact]
        public void ReceiptEnvelopeCarriesTheReceipt()
        {
            var packet = new NaklPacketData
            {
                KvtData = new List<NaklKvtData> { new NaklKvtData { Body = new byte[] { 1, 2, 3 }, OperType = DocSendStt.Sent, IsFinKvt = true } }
            };
            // The packet holds only KvtData; 1 and the two false flags are passed as they stand.
            byte[] block = new NaklManagerShared(null).CreateEDIContainer(1, packet, false, false);

            var msg = new EDIMessage(block);
            EDIMessage.MsgItem kvt = Assert.Single(msg.MessageRoot.NestedItems);
            Assert.Equal(EDIMessage.MsgItemType.GOV_KVT, kvt.Type);
            Assert.Equal(new byte[] { 1, 2, 3 }, kvt.Body);
            Assert.Equal(((int)DocSendStt.Sent).ToString(), kvt.HeaderItems["OPERTYPE"]);
            // Only the presence of FIN is checked, not its value.
            Assert.True(kvt.HeaderItems.ContainsKey("FIN"));
        }
    }
}
