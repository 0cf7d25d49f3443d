using System;

namespace ZvitInterface
{
	/// <summary>The document's field that a file field of an import template fills.</summary>
	[Serializable]
	public class UIDocFields
	{
		public string UIFieldName;
		public string UIFieldType;
		/// <summary>The document's table of the field (MAIN, or a table's name), as the template keeps it (FLDDOCTBNM).</summary>
		public string UITableName;
	}
}
