using System.Collections.Generic;
using ZvitInterface;
using ZvitInterface.RTFDoc;
using ZvitShared.Helpers;
using ZvitShared.Mechanics;

namespace ZvitShared.MailFiltering.Filters
{
    public partial class RTFDocMailFilter
    {
        /// <summary>
        /// The receiver's reply on a primary document (the RTF view's "reply"): the user's text is asked for the
        /// document and sent to its sender as the answer of acknowledgement, through the replies' mechanics
        /// (RtfRpl). rcvId is the document's exchange id (the card's DOCID) when the
        /// reply went, else null.
        /// </summary>
        public static bool SendReply(Ctx ctx, ZDocumentImplData docData, out string rcvId)
        {
            rcvId = null;
            string message = ctx.QueryComment(docData.FDocumentName, "Відповідь", false, null);
            if (message == null)
                return false;
            SendProto proto = new SendProto();
            Dictionary<long, Mailer.SendResult> results;
            if (!new RtfRpl(ctx).SendRTFRpl(new List<long> { docData.FCardCode }, DocSendStt.Acknowledged, message, true, proto, out results))
                return false;
            rcvId = docData.FCardData.IsDOCIDNull() ? null : docData.FCardData.DOCID;
            return true;
        }
    }
}
