namespace ZvitShared.Const
{
	/// <summary>
	/// One document of a VAT kind: its form, the captions of the form and of its navigation entry, what it is and how
	/// it is exported.
	/// </summary>
	public class VATDocInfo
	{
		public int FormCode;
		public string CharCode;
		public string FullCaption;
		public string NavCaption;
		public VATDocType DocType;
		public VATExportKind ExportKind;
	}
}
