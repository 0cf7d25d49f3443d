using System;
using System.Collections.Generic;

namespace ZvitInterface
{
	/// <summary>The part of LogsSeekParams that the export's worker hands the server (IJournalEvents.GetLogsExportedXLS).</summary>
	[Serializable]
	public class LogsSeekParamsShort
	{
		public int logsCount;
		public Dictionary<string, SrvSortOrder> ColumnsSorting;
		public bool ReturnReader;
	}
}
