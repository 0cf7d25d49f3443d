using System.Collections.Generic;
using ZvitInterface;
using ZvitInterface.RTFDoc;

namespace ZvitShared.Mechanics.AutomaticProcessing.Services
{
	/// <summary>Sends tax invoices to their partners for the firm and user (keys: the firm's keys, when the service has none).</summary>
	public interface ISrvSendNaklToPartner
	{
		SendProto Send(List<NaklMainTableItem> cards, long firmCode, long idUser, bool useOCSP_TSP, bool useGovTSP, bool printDocRek,
			bool isLocal, bool isUnifiedAutoProc, bool isLocalAutoProc, List<SendingKey> keys);
	}
}
