namespace ZvitShared.Helpers
{
	/// <summary>
	/// Which receipt (квитанція) of a document is printed with it into the PDF: the partner's or the tax authority's,
	/// none, or the document alone with no receipt page at all, both document and receipt, the receipt as it came,
	/// the document over its receipt page, or the time stamp of its sending.
	/// </summary>
	public enum PdfKvtPrintType
	{
		Partner,
		Gov,
		None,
		NotPrint,
		Document_OwerPage,
		Both,
		Real,
		Timestamp
	}
}
