using System;
using System.Collections.Generic;

namespace ZvitInterface
{
	/// <summary>
	/// What a journal asks of the events' log: the firm, the kinds of events, whose events (Int32.MinValue: every
	/// user's), the period, how many rows at most, and from which journal code on (-1: from the first).
	/// </summary>
	[Serializable]
	public class LogLoadCriteria
	{
		public long OrgCode;
		public int MaxRowsToReturn;
		public List<LogEnum> EventTypes;
		public long IdUser;
		public long MinJrnCode;
		public DateTime dtFltBeg;
		public DateTime dtFltEnd;
		public bool ReturnLongDocName;
		public bool SelectSystemEvents;
		public bool SelectUserEvents;
		/// <summary>Whether dtFltBeg/dtFltEnd bound the period (the journal's view sets it with its period filter).</summary>
		public bool isUseFilterPeriod;
	}
}
