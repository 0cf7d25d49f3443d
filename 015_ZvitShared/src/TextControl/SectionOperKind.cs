namespace ZvitShared.TextControl
{
	/// <summary>
	/// What the section operations dialog asks of its host: Ref to show the chosen table's fields, Save to keep
	/// the fields shown.
	/// </summary>
	public enum SectionOperKind
	{
		Ref,
		Save
	}
}
