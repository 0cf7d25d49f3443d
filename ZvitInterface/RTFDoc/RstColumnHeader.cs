using System;

namespace ZvitInterface.RTFDoc
{
	[Serializable]
	public class RstColumnHeader
	{
		public string Caption;
		public string FieldName;
		public System.Collections.Generic.List<ZvitInterface.RTFDoc.RstColumnHeader> NestedColums;
		public int Pos;
		public System.Type ValueType;
	}
}
