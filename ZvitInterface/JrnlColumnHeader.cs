using System;

namespace ZvitInterface
{
	/// <summary>One column of the events' journal as the server's Excel export (IJournalEvents.GetLogsExportedXLS) lays
	/// it out: its caption, the field it shows, the value's type and its position. Headers sort by position.</summary>
	[Serializable]
	public class JrnlColumnHeader : IComparable<JrnlColumnHeader>
	{
		public string Caption;
		public string FieldName;
		public Type ValueType;
		public int Pos;

		public int CompareTo(JrnlColumnHeader other)
		{
			return other == null ? 1 : Pos.CompareTo(other.Pos);
		}
	}
}
