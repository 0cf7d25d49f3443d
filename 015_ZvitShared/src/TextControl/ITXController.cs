using System.Windows.Forms;
using ZvitInterface;

namespace ZvitShared.TextControl
{
	/// <summary>
	/// What drives a document's text view: the control that shows it, the document, the screen's resolution the
	/// view is laid out for, building the document's text from its template and the edits made there.
	/// </summary>
	public interface ITXController
	{
		Control Adapter { get; }
		/// <summary>The document shown, as the designer clears and saves it (its RTF document).</summary>
		MELVILIA.Document.RTFDocument DocImpl { get; }
		int PrDpi { get; }
		bool ImagesUpdated { get; }
		event SelectedTxtEdChangedEventHandler SelectedTxtEdChanged;
		void BuildReport();
		void BuildedReportPostproc();
		void SetInputFocus();
		void InsertNewDocTableRow();
	}
}
