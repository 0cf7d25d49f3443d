using System;

namespace ZvitInterface
{
	/// <summary>
	/// A tax office's receipt of a tax invoice, as the invoice mail filter reads it from a GOV_KVT item or a ticket
	/// and as the sending nests it again in the invoice's container.
	/// </summary>
	[Serializable]
	public class NaklKvtData
	{
		/// <summary>The receipt as it came (signed block).</summary>
		public byte[] Body;
		public string FileName;
		/// <summary>The journal operation the receipt stands for (the item's OPERTYPE).</summary>
		public DocSendStt OperType;
		public NaklStatus NaklStatus;
		public ExchangeMsgWay ExchangeMsgWay;
		/// <summary>The final receipt (the item's FIN).</summary>
		public bool IsFinKvt;
		/// <summary>The invoice came back (the item's RETURNED = 1).</summary>
		public bool IsReturned;
	}
}
