namespace ZvitInterface
{
	/// <summary>
	/// The document flow's states of a card (SaveDocFlowSTT): waiting for the receipt first.
	/// </summary>
	public enum DocumentfNbStt
	{
		WaitRIF,
	}
}
