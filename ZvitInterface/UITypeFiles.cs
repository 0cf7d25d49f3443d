namespace ZvitInterface
{
	/// <summary>
	/// The universal import's file kinds under the names its callers give (UniversalImportDocPrms.IMPTYPE, which the
	/// import reads as FileExtExpSAPType): XLSX, a spreadsheet, is FileExtExpSAPType.XLS (that branch reads .xlsx too).
	/// </summary>
	public static class UITypeFiles
	{
		public const FileExtExpSAPType XLSX = FileExtExpSAPType.XLS;
	}
}
