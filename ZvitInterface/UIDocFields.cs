using System;

namespace ZvitInterface
{
	/// <summary>The document's field that a file field of an import template fills.</summary>
	[Serializable]
	public class UIDocFields
	{
		public string UIFieldName;
		public string UIFieldType;
	}
}
