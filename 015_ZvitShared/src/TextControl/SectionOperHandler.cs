namespace ZvitShared.TextControl
{
	/// <summary>
	/// The section operations dialog's request to its host.
	/// </summary>
	public delegate void SectionOperHandler(SectionOperKind kind);
}
