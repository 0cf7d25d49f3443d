using System;

namespace ZvitInterface.RTFDoc
{
	[Serializable]
	public class RTFGalsaRixParams
	{
		public ZvitInterface.DocSendStt[] DocSendStts;
		public ZvitInterface.DocStatus[] DocStatuses;
		public System.Collections.Generic.List<ZvitInterface.SDoc> DocTypeFilterList;
		public long IDOrg;
		public ZvitInterface.NaklSendDpaStatus[] NaklSendDpaStatuses;
		public System.DateTime DateBeg;
		public System.DateTime DateEnd;
		public ZvitInterface.RTFDoc.RTFDocPart PartCode;
		public ZvitInterface.RTFDoc.RTFDocRoute Route;
		public bool IsJournalAutoProc;
		public bool IsFromFB;
		public bool InTrash;
		public bool ExcludeWaitNNDocStan;
		public ZvitInterface.RTFDoc.WaitNNDocStan WaitNNDocStanFlag;
		public int DocTypeCode;
	}
}
