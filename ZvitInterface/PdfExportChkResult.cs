namespace ZvitInterface
{
	/// <summary>
	/// Whether a document can be exported to PDF now: OK, or why not (no folder, no space, denied, ...).
	/// </summary>
	public enum PdfExportChkResult
	{
		Denied,
		Disabled,
		Error,
		ForcePrepare,
		NoExportEnabled,
		NoPath,
		NoSpace,
		NotChecked,
		NotMadeSt,
		OK,
		OpenError,
		OpenNow,
		Yes,
	}
}
