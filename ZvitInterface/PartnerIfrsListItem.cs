using System;

namespace ZvitInterface
{
	/// <summary>
	/// A counterparty in the list of the organisation's IFRS counterparties: its code, EDRPOU and
	/// name, as the list shows them.
	/// </summary>
	[Serializable]
	public class PartnerIfrsListItem
	{
		public int PtnCode { get; set; }
		public string PtnEdrpou { get; set; }
		public string PtnName { get; set; }
	}
}
