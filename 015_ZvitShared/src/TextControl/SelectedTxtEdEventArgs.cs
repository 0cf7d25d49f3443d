using System;

namespace ZvitShared.TextControl
{
	/// <summary>
	/// The field that became current in a document's text view, and whether a row of its table may be added or
	/// deleted there.
	/// </summary>
	public class SelectedTxtEdEventArgs : EventArgs
	{
		public SelectedTxtEdEventArgs(string fieldName, bool enableAddRow, bool enableDeleteRow)
		{
			FieldName = fieldName;
			EnableAddRow = enableAddRow;
			EnableDeleteRow = enableDeleteRow;
		}

		public string FieldName { get; private set; }

		public bool EnableAddRow { get; private set; }

		public bool EnableDeleteRow { get; private set; }
	}
}
