namespace ZvitInterface
{
	/// <summary>The comparison of one condition of the partner list's filter (PartnerFilterCondition).</summary>
	public enum CondOper
	{
		Equal,
		NotEqual,
		Less,
		Greater,
		Contain,
		NotContain,
		IsEmpty,
		NotEmpty
	}
}
