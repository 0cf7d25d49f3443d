using System.Collections.Generic;
using ZvitInterface;
using ZvitInterface.RTFDoc;

namespace ZvitShared.Mechanics.AutomaticProcessing.Services
{
	/// <summary>Sends a primary document to its partner for the firm and user (keys: the firm's keys, when the service has none).</summary>
	public interface ISrvSendPrimaryDocument
	{
		SendProto Send(PrimaryDocInfo doc, long firmCode, long idUser, bool useOCSP_TSP, bool useGovTSP, bool printDocRek,
			bool isLocal, bool isUnifiedAutoProc, bool isLocalAutoProc, List<SendingKey> keys);
	}
}
