using System.Collections.Generic;

namespace ZvitShared.TextControl
{
	/// <summary>
	/// The summary (footer) items that a table of a document's text shows below its rows; they name the fields a
	/// table's section offers by default.
	/// </summary>
	public class DocumentSummariesContent
	{
		public DocumentSummariesContent()
		{
			FooterItems = new List<string>();
		}

		public List<string> FooterItems { get; private set; }
	}
}
