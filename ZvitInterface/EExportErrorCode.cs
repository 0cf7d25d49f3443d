namespace ZvitInterface
{
	/// <summary>
	/// The codes of ExportZDocXMlException.ExportErrorCode; 0 is the unset field's value (no code), so the named codes
	/// start at 1.
	/// </summary>
	public enum EExportErrorCode
	{
		NoOrgPeriorPaymentCompleted = 1
	}
}
