namespace ZvitInterface
{
	/// <summary>
	/// The codes of the corporate settings, as CORPPARAMS keeps them (CODE beside its text VAL).
	/// </summary>
	public enum CorpParamKind
	{
		AutoCreateAbsentOrg,
		UpdateOrgs,
		DuplReps,
		SendKvt2
	}
}
