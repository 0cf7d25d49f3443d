/*
 * Sends one primary document through the firm's detached context, which the invoice sender's
 * GetCtx builds with the keys handed in.
 */
using System.Collections.Generic;
using ZvitInterface;
using ZvitInterface.RTFDoc;

namespace ZvitShared.Mechanics.AutomaticProcessing.Services
{
	/// <summary>The primary document's sending to its partner (RtfDocManagerShared.SendDocumentList in the background: checked, signed, sent).</summary>
	public class SrvSendPrimaryDocument : ISrvSendPrimaryDocument
	{
		public SendProto Send(PrimaryDocInfo doc, long firmCode, long idUser, bool useOCSP_TSP, bool useGovTSP, bool printDocRek,
			bool isLocal, bool isUnifiedAutoProc, bool isLocalAutoProc, List<SendingKey> keys)
		{
			// Only the document's code is passed on, as a one-item list, and the manager's
			// protocol is returned as it is.
			return new RtfDocManagerShared(SrvSendNaklToPartner.GetCtx(firmCode, idUser, useOCSP_TSP, useGovTSP, printDocRek, isUnifiedAutoProc, keys))
				.SendDocumentList(new List<long> { doc.Code });
		}
	}
}
