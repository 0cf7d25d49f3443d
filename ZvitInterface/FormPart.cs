namespace ZvitInterface
{
	/// <summary>
	/// Named parts of a form (the template's FORMPART, IReps.GetFormPart). Default is the plain report (part 0, the
	/// one the editor gives the status flags); the others take the next numbers that no caller compares as a literal.
	/// </summary>
	public static class FormPart
	{
		public const int Default = 0;
		public const int EmployeesCertificateKAS = 2;
		public const int Rnn = 4;
		public const int Reestr = 5;
	}
}
