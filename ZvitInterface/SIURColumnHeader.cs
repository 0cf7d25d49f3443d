using System;

namespace ZvitInterface
{
	/// <summary>One column of a SIUR list as the server's Excel export (ISIURSpr.GetSIURExportedXLS) lays it out: its
	/// caption, the field it shows, the value's type, its visible position and its width. Headers sort by position.</summary>
	[Serializable]
	public class SIURColumnHeader : IComparable<SIURColumnHeader>
	{
		public string Caption;
		public string FieldName;
		public Type ValueType;
		public int Pos;
		public int With;

		public int CompareTo(SIURColumnHeader other)
		{
			return other == null ? 1 : Pos.CompareTo(other.Pos);
		}
	}
}
