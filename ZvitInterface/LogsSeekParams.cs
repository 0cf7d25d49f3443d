using System;
using System.Collections.Generic;

namespace ZvitInterface
{
	/// <summary>What the journal's full export to Excel asks of the server: how many records the journal holds (read
	/// before the export, for the note on extra sheets), the sorting of the grid's columns, and whether the server
	/// reads the rows through a reader.</summary>
	[Serializable]
	public class LogsSeekParams
	{
		public int logsCount;
		public Dictionary<string, SrvSortOrder> ColumnsSorting;
		public bool ReturnReader;
	}
}
