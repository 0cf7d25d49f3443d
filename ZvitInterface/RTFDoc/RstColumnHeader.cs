using System;

namespace ZvitInterface.RTFDoc
{
	[Serializable]
	public class RstColumnHeader : IComparable<RstColumnHeader>
	{
		public string Caption;
		public string FieldName;
		public System.Collections.Generic.List<ZvitInterface.RTFDoc.RstColumnHeader> NestedColums;
		public int Pos;
		public System.Type ValueType;

		/// <summary>The registers' export sorts the columns (and each group's columns) by their shown position.</summary>
		public int CompareTo(RstColumnHeader other) { return Pos.CompareTo(other.Pos); }
	}
}
