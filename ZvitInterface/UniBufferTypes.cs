namespace ZvitInterface
{
	/// <summary>
	/// The kinds of the crypto library's buffers (Buffer_GetType): the cover notice first.
	/// </summary>
	public enum UniBufferTypes
	{
		UTT_COVER_NOTICE,
	}
}
