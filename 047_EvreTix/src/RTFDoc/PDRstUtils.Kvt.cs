using System.Collections.Generic;
using ZvitClientInterface;

namespace EvreTix.RTFDoc
{
    /// <summary>
    /// Sending the receipts again: every receipt each card's journal holds goes again to the partner it went to,
    /// as it was stored (signed when it was made), so no certificate is asked; one that cannot go is logged.
    /// </summary>
    public static partial class PDRstUtils
    {
        public static void SendKvtAgain(List<long> cardCodes)
        {
            if (cardCodes == null || cardCodes.Count == 0)
                return;
            ZvitShared.Mechanics.Mailer mailer = Utils.GetMailer();
            foreach (long cardCode in cardCodes)
                mailer.ReSendAllKvt(cardCode, null, null, null, null);
        }
    }
}
