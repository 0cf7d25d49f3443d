using System;
using System.Collections.Generic;

namespace ZvitInterface
{
	/// <summary>One table of an import template: the file's fields mapped to the document's fields.</summary>
	[Serializable]
	public class UITable
	{
		public Dictionary<UIFileFields, UIDocFields> DictFields;
	}
}
