using MELVILIA.Document;
using ZvitInterface;

namespace ZvitShared.DocumentEngine
{
	/// <summary>
	/// The values of one of the program's own RTF documents as its layout shows them, for the screen, print and the
	/// PDF export: the fields and table rows of the document by its template's code, with the status stamp of the card.
	/// </summary>
	public class FormattedValuesProviderVDoc : ZvitShared.Mechanics.DocHrefFormattedValuesProvider
	{
		public FormattedValuesProviderVDoc(bool forExport, ZDocumentImplData docImplData, RTFDocument rtfDoc)
			: base(forExport, GetCharCode(docImplData), rtfDoc, docImplData.FDocSendStt)
		{
		}

		private static string GetCharCode(ZDocumentImplData docImplData)
		{
			ZvitInterface.RTFDoc.RTFTemplate template = docImplData.GetRTFTemplate();
			return template == null ? string.Empty : template.Charcode;
		}
	}
}
