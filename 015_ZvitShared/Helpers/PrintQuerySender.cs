using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ZvitInterface;
using ZvitShared.GUIDispatchers;
using ZvitShared.Resource;

namespace ZvitShared.Helpers
{
    /// <summary>
    /// The request of the paper copies of the registers' documents (their tool query_paper), the documents and the XML
    /// protocols alike: each with no request yet, or a waiting one, gets its request made (its state Sent, which the
    /// server keeps with its time), as PDRstUtils.SendPrintDocQuery does for one document.
    /// </summary>
    public class PrintQuerySender
    {
        private readonly List<long> _CardCodes;

        public PrintQuerySender(Ctx ctx, List<long> cardCodes, List<long> xmlCodes)
        {
            _CardCodes = cardCodes.Concat(xmlCodes).ToList();
        }

        /// <summary>Makes the requests and gives their number; the user is told it unless isBackground.</summary>
        public int SendQuery(bool isBackground)
        {
            int sent = 0;
            foreach (long cardCode in _CardCodes)
            {
                PrnQryStt status = ObjHelper.GetRTFs.GetDocPrnStt(cardCode);
                if (status != PrnQryStt.Unknown && status != PrnQryStt.Waiting)
                    continue;
                ObjHelper.GetRTFs.SaveDocPrnStt(cardCode, PrnQryStt.Sent);
                sent++;
            }
            if (!isBackground)
                MsgBox.Show(ZvitSharedResource.PQSendQuery + ": " + RTFDocRes.PQSttSent2 + " (" + sent + ")", MessageBoxButtons.OK, MessageBoxIcon.Information);
            return sent;
        }
    }
}
