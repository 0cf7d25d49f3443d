using System;

namespace ZvitInterface.RTFDoc
{
	[Serializable]
	public class RstColumnHeader
	{
		public System.Collections.Generic.List<ZvitInterface.RTFDoc.RstColumnHeader> NestedColums;
		public int Pos;
		public string Caption;
	}
}
