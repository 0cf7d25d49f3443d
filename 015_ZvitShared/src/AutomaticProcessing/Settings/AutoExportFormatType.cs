namespace ZvitShared.AutomaticProcessing.Settings
{
	/// <summary>
	/// The format in which the automatic processing exports documents, as the settings pages offer it.
	/// </summary>
	public enum AutoExportFormatType : short
	{
		Dbf = 0,
		Xml = 1,
		/// <summary>XML in the exchange format, with the PDF beside it.</summary>
		XmlExchangeAndPdf = 2,
		/// <summary>PDF with the signatures printed.</summary>
		PdfWithSigns = 3,
		/// <summary>PDF with the signatures beside it as P7S files.</summary>
		PdfAndP7s = 4
	}
}
