namespace ZvitInterface
{
	/// <summary>Form parts (the template's FORMPART) by their numbers, as the names give them: Fn is part n.</summary>
	public enum FrmCode
	{
		F7 = 7,
		F56 = 56,
		F74 = 74,
		F76 = 76,
	}
}
