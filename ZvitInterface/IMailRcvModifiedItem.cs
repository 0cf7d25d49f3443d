using System;

namespace ZvitInterface
{
	public interface IMailRcvModifiedItem
	{
		long CardCode { get; set; }
		bool IsNew { get; set; }

		/// <summary>The name of the document that came or changed, as the export journal tells it.</summary>
		string DocName { get; set; }

		/// <summary>The document's char code, by which it is exported to the accounting system.</summary>
		string CharCode { get; set; }
	}
}
