namespace ZvitDocFlowInterface.Rst
{
	/// <summary>The document flow's states as the tax invoices' manager compares a row's sending to the tax office with them.</summary>
	public static class DocFlow
	{
		/// <summary>
		/// The tax office's answer to a sent invoice: accepted (applied to the register) or all its receipts received;
		/// such an invoice is not sent to the tax office again. No stored value shows the numbers: in the order named.
		/// </summary>
		public enum DFCommutef
		{
			dfcfApply,
			dfcfAllRecevied
		}
	}
}
