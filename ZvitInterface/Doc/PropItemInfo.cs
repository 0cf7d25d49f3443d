using System;

namespace ZvitInterface.Doc
{
	[Serializable]
	public class PropItemInfo
	{
		public string Value;
	}
}
