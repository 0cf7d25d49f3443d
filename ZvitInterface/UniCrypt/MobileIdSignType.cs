namespace ZvitInterface.UniCrypt
{
	/// <summary>The form of the signature asked of the operator: detached from the file, or as a P7S.</summary>
	public enum MobileIdSignType
	{
		FileDetached,
		BinaryDetachedFormatP7S
	}
}
