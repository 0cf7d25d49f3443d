using System;

namespace ZvitInterface.Doc
{
	[Serializable]
	public class PropItemInfo
	{
		public string Comment;
		public string Value;

		public PropItemInfo()
		{
		}

		/// <summary>A property's value as the properties list shows it beside its caption.</summary>
		public PropItemInfo(string value)
		{
			Value = value;
		}
	}
}
