namespace ZvitInterface
{
	/// <summary>The processing of an exchange document (the register's PROCSPEC column): 2 is shared, as UCDFDocsRst compares it.</summary>
	public enum XchgProcessSpecific
	{
		Shared = 2
	}
}
