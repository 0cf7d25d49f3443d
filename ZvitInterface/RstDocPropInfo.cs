/*
 * Serializable bundle of a document's blocked flag with its card and journal-operation tables.
 */
using System;

namespace ZvitInterface
{
	[Serializable]
	public class RstDocPropInfo
	{
		public bool IsBlocked;
		public ZvitData.RepDS.CARDDataTable CardTable;
		public ZvitData.DocJournalDS.CARDJOURNALOPERDataTable OperTable;
	}
}
