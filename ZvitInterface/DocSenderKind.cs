namespace ZvitInterface
{
	/// <summary>Who sent a document of the exchange (the register's SENDER column): 3 is the partner, as UCDFDocsRst compares it.</summary>
	public enum DocSenderKind
	{
		dskGoodiesPartner = 3
	}
}
