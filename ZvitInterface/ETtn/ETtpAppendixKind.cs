namespace ZvitInterface.ETtn
{
	/// <summary>
	/// The kind of an e-waybill's accompanying document (a PDF added on the appendixes' tab). No file of the tree names
	/// a kind, so the one kind is the accompanying document as such.
	/// </summary>
	public enum ETtpAppendixKind
	{
		Other
	}
}
