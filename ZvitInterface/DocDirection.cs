namespace ZvitInterface
{
	/// <summary>The direction of a document's mail operation: received from the partner or sent to the partner.</summary>
	public enum DocDirection
	{
		FromPartner = 0,
		ToPartner = 1,
	}
}
