using System;
using System.IO;

namespace ZvitShared.Helpers
{
	/// <summary>
	/// The names of the files of the tax office's electronic reporting, 43 characters and the extension: the office's
	/// code (4), the sender's code (10, padded with zeros), the form's character code (8: document, subtype, version),
	/// then the document's state, type, number, period and the office (as the filter's fall-back reads characters 14
	/// to 21 for the form).
	/// </summary>
	public static class GNAUFileNameParser
	{
		/// <summary>The sender's code and the form of the file's name; a name of another shape throws FormatException.</summary>
		public static GNAUFileNameInfo Parse(string fileName)
		{
			string name = Path.GetFileNameWithoutExtension(fileName ?? string.Empty).ToUpperInvariant();
			if (name.Length != 43)
				throw new FormatException("Not a tax office's file name: " + fileName);
			return new GNAUFileNameInfo
			{
				EDRPOU = name.Substring(4, 10),
				CharCode = name.Substring(14, 8)
			};
		}
	}
}
