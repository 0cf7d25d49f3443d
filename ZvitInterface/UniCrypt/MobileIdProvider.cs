namespace ZvitInterface.UniCrypt
{
	/// <summary>The mobile operator that keeps the key; the first commit names none of them.</summary>
	public enum MobileIdProvider
	{
	}
}
