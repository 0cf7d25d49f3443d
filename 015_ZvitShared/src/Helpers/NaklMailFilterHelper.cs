using ZvitInterface;
using ZvitShared.Mechanics;

namespace ZvitShared.Helpers
{
    /// <summary>What the tax invoices' mail filter does with a receipt, for the callers outside the filter.</summary>
    public static class NaklMailFilterHelper
    {
        /// <summary>
        /// The tax office's registration of the invoice taken again from its stored receipt (the journal's file, as it
        /// came, its wrapping left off where it can be): the registration's date and number, as the filter reads a
        /// final receipt (FinKvtParseHelper), kept with the invoice's card (INakl.SetDPARegInfo, with the form's
        /// character code given, none when null). A receipt that names no date changes nothing.
        /// </summary>
        public static void FillSendDPADate(byte[] kvtBlock, long cardCode, string formCharCode)
        {
            if (kvtBlock == null || kvtBlock.Length == 0)
                return;
            byte[] body = GovMailFilterHelper.GetNakedData(kvtBlock) ?? kvtBlock;
            NaklPacketData packet = new NaklPacketData();
            FinKvtParseHelper.ParseFinKvt(body, packet, (NaklKvtData)null, null);
            if (packet.DocRegDate.HasValue)
                ObjHelper.GetNakl.SetDPARegInfo(formCharCode, cardCode, packet.DocRegDate.Value, packet.DocRegNum);
        }
    }
}
