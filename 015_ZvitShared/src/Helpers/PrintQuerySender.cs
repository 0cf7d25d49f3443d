using System.Collections.Generic;
using System.Windows.Forms;
using ZvitInterface;
using ZvitShared.Resource;

namespace ZvitShared.Helpers
{
	/// <summary>
	/// The request of the documents' paper copies from the register (its query_paper): each document's request state
	/// (IRTFs.SaveDocPrnStt) becomes Sent, as the document view's request does (PDRstUtils.SendPrintDocQuery); the documents
	/// and the protocols (the second list) alike.
	/// </summary>
	public class PrintQuerySender
	{
		private readonly List<long> _cardCodes = new List<long>();

		public PrintQuerySender(Ctx ctx, List<long> cardCodes, List<long> protocolCodes)
		{
			_cardCodes.AddRange(cardCodes);
			_cardCodes.AddRange(protocolCodes);
		}

		/// <summary>
		/// Sends the request for the documents not asked yet (state Unknown or Waiting); again: for those asked before too.
		/// Tells how many were asked.
		/// </summary>
		public void SendQuery(bool again)
		{
			int sent = 0;
			foreach (long cardCode in _cardCodes)
			{
				PrnQryStt status = ObjHelper.GetRTFs.GetDocPrnStt(cardCode);
				if (!again && status != PrnQryStt.Unknown && status != PrnQryStt.Waiting)
					continue;
				ObjHelper.GetRTFs.SaveDocPrnStt(cardCode, PrnQryStt.Sent);
				sent++;
			}
			GUIDispatchers.MsgBox.Show(ZvitSharedResource.PQSendQuery + ": " + RTFDocRes.PQSttSent2 + " (" + sent + ")", MessageBoxButtons.OK, MessageBoxIcon.Information);
		}
	}
}
