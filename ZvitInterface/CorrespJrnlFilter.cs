/*
 * Filter settings of the correspondence journal; JournalMode picks the received mail or the
 * correspondence by organisation and folder.
 */
using System;

namespace ZvitInterface
{
	[Serializable]
	public class CorrespJrnlFilter
	{
		public ZvitInterface.MailAddrType AdrType;
		/// <summary>
		/// Nullable, so either date may be left unset.
		/// </summary>
		public System.DateTime? FromDate;
		public System.DateTime? ToDate;
		public bool Is1C;
		public int FetchedRows;
		public int Page;
		public int Part;
		public long FolderID;
		public long OrgID;
		public ZvitInterface.CorrespJournalMode JournalMode;
		public ZvitInterface.EUnreadedFilterState UnreadedFilterState;
		public long UserID;
	}
}
