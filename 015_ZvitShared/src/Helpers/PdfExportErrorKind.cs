namespace ZvitShared.Helpers
{
	/// <summary>
	/// Why an export to PDF was not made, as the status line reports it.
	/// </summary>
	public enum PdfExportErrorKind
	{
		AccessError,
		NoRequiredSpace,
		NotMadeSt,
		PDeKind_Busy,
	}
}
