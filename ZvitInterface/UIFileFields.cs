using System;

namespace ZvitInterface
{
	/// <summary>A field (column) of the file that an import template reads.</summary>
	[Serializable]
	public class UIFileFields
	{
		public string UIFieldName;
		public string UIFieldType;

		public UIFileFields(string uiFieldName, string uiFieldType)
		{
			UIFieldName = uiFieldName;
			UIFieldType = uiFieldType;
		}
	}
}
