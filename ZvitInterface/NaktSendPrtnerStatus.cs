using System;

namespace ZvitInterface
{
	/// <summary>A document's send status to the partner, as the registers store it: sent, delivered, confirmed, rejected.</summary>
	[Serializable]
	public enum NaktSendPrtnerStatus
	{
		NDOC_SENDED,
		NDOC_ACCEPTED,
		NDOC_CONFIRMED,
		NDOC_REJECTED,
	}
}
