namespace ZvitShared.Mechanics
{
	/// <summary>
	/// How a tax invoice goes out from its editor: as one file, as two files (to the partner and to the tax
	/// service), the two encrypted; and after an edit to whom it goes again (both, the tax service alone, the
	/// partner alone); StartRouteChain, the invoices put into the signing register start their route of signers. Numbered in the order the editors first name them (no stored value shows them).
	/// </summary>
	public enum NaklSendOption
	{
		EncryptTwoFile,
		OneFile,
		TwoFile,
		Both,
		Dpa,
		Partner,
		StartRouteChain,
	}
}
