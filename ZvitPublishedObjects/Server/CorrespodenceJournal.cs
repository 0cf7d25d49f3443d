using System;
using System.Collections.Generic;
using System.Data;
using ZvData;
using ZvitData;
using ZvitInterface;

namespace ZvitPublishedObjects.Server
{
	/// <summary>
	/// The correspondence journal (the mail box), published for ICorrespodenceJournal, over the documents' mail
	/// operations of CARDJOURNALOPER (the files sent and received and the receipts the mail filters matched to each
	/// card, through IReps.AddCardJournalOper) in the database that global.xml names. Incoming: the received documents
	/// (CARD.MOVETYPE as the mail filters set it on receiving: Input, Incoming, INCOMMING, dmtIN) whose last operation
	/// falls in the period, with that operation; Correspondence: every operation of the period (sent, received,
	/// receipts), newest first, with its card. Narrowed by organisation, folder, kind of address (RCVTYPE; none when 0),
	/// form's part (FORMPRT) and period, a page of FetchedRows at a time (Page counted from 1, as the journal's pager
	/// counts). The unread filter keeps the operations the user has an unread mark of (CARDUREAD2: the card, its
	/// operation's send state and the user, as the mail filters mark them through IReps.MarkDocOpUnreaded and
	/// IReps.RemoveUnreadedMsgs takes them off); the organisations are not narrowed by the user's roles. The journal of the automatic processing lists the firm's operations of a period; 1C's add-in
	/// counts the journal's rows.
	/// </summary>
	public class CorrespodenceJournal : MarshalByRefObject, ICorrespodenceJournal
	{
		private const string Ops = " FROM CARDJOURNALOPER J JOIN CARD C ON C.CODE = J.CARDCODE LEFT JOIN FORM F ON F.CODE = C.FORM";

		/// <summary>The conditions of the filter on J (operation) and C (card), and their parameters.</summary>
		private static string Where(CorrespJrnlFilter filter, List<object> prms, DateTime? from, DateTime? to, MailAddrType type, bool incoming, object unreadBy = null)
		{
			string where = " WHERE 1 = 1";
			Action<string, string, object> add = (cond, name, value) => { where += " AND " + cond; prms.Add(name); prms.Add(value); };
			if (incoming)
				add("C.MOVETYPE IN (" + (int)DocMoveType.Input + ", " + (int)DocMoveType.Incoming + ", " + (int)DocMoveType.INCOMMING + ", @move)"
					+ " AND J.CODE = (SELECT MAX(L.CODE) FROM CARDJOURNALOPER L WHERE L.CARDCODE = C.CODE)", "move", (int)DocMoveType.dmtIN);
			if (filter != null && filter.OrgID > 0) add("C.IDORG = @org", "org", filter.OrgID);
			if (filter != null && filter.FolderID > 0) add("C.IDORG IN (SELECT CODE FROM ORG WHERE IDFOLDER = @folder)", "folder", (double)filter.FolderID);
			if (filter != null && filter.Part > 0) add("C.FORM IN (SELECT FORM FROM FORMPRT WHERE PART = @part)", "part", filter.Part);
			if (from.HasValue) add("J.OPERDATE >= @from", "from", from.Value);
			if (to.HasValue) add("J.OPERDATE <= @to", "to", to.Value);
			if (type != 0) add("J.RCVTYPE = @type", "type", (int)type);
			if (unreadBy != null) add(Unread, "usr", Convert.ToInt64(unreadBy));
			return where;
		}

		private static string Where(CorrespJrnlFilter filter, List<object> prms)
		{
			return Where(filter, prms, filter.FromDate, filter.ToDate, filter.AdrType, filter.JournalMode == CorrespJournalMode.Incoming,
				filter.UnreadedFilterState == EUnreadedFilterState.Unreadeds ? (object)filter.UserID : null);
		}

		/// <summary>The operation J is unread by the user @usr: a mark of its card and send state is kept for the user.</summary>
		internal const string Unread = "EXISTS (SELECT 1 FROM CARDUREAD2 U WHERE U.DOCID = J.CARDCODE AND U.OPERTYPE = J.OPERTYPE AND U.USR = @usr)";

		public DocJournalDS GetCorrespodenceJournal(CorrespJrnlFilter filter)
		{
			var prms = new List<object>();
			string where = Where(filter, prms);
			string page = filter.FetchedRows > 0 ? " OFFSET " + filter.FetchedRows * Math.Max(filter.Page - 1, 0) + " ROWS FETCH NEXT " + filter.FetchedRows + " ROWS ONLY" : "";
			const string card = "C.CODE, C.DOCNAME, C.MODDATE, C.CRTDATE, C.SENDSTT, C.STATUS, F.CHARCODE, (SELECT S.NAME FROM CARDSENDSTT S WHERE S.CODE = C.SENDSTT) AS SENDSTTNAME";
			var data = new DocJournalDS();
			if (filter.JournalMode == CorrespJournalMode.Incoming)
			{
				DB.FillTableNC(data.CARD, "SELECT " + card + ", J.OPERDATE, J.FILENAME, J.MAIL AS RCVEMAIL" + Ops + where + " ORDER BY J.OPERDATE DESC, C.CODE" + page, prms.ToArray());
				return data;
			}
			var journal = new DataTable("CORRESPONDECEJOURNAL");
			DB.FillTableNC(journal, "SELECT J.CODE, J.CARDCODE, J.OPERDATE, J.FILENAME, J.KVTNUM, J.MAIL AS RCVEMAIL, J.PEDRPOU, F.CHARCODE, C.DOCNAME,"
				+ " (SELECT S.NAME FROM CARDSENDSTT S WHERE S.CODE = J.OPERTYPE) AS SENDSTTNAME" + Ops + where + " ORDER BY J.OPERDATE DESC, J.CODE DESC" + page, prms.ToArray());
			data.CORRESPONDECEJOURNAL.Merge(journal, false, MissingSchemaAction.Add);
			DB.FillTableNC(data.CARD, "SELECT DISTINCT " + card + Ops + where, prms.ToArray());
			return data;
		}

		public int GetRowsCountCardJournal(CorrespJrnlFilter filter)
		{
			var prms = new List<object>();
			return Convert.ToInt32(DB.ExecuteScalarNC("SELECT COUNT(*)" + Ops + Where(filter, prms), prms.ToArray()));
		}

		/// <summary>The form's parts (FORMPRT) of the journal's documents.</summary>
		public List<int> GetPartListCardJournal(CorrespJrnlFilter filter)
		{
			var prms = new List<object>();
			var rows = new DataTable();
			DB.FillTableNC(rows, "SELECT DISTINCT P.PART" + Ops + " JOIN FORMPRT P ON P.FORM = C.FORM" + Where(filter, prms) + " ORDER BY P.PART", prms.ToArray());
			var parts = new List<int>();
			foreach (DataRow r in rows.Rows)
				parts.Add(Convert.ToInt32(r[0]));
			return parts;
		}

		/// <summary>The organisations with mail of the kind in the period (unread by the user where asked), CHILDCOUNT their operations; no folders.</summary>
		public DataTable GetOrgsWithFolders(object userID, EPeriodType all, DateTime? fromDate, DateTime? toDate, MailAddrType mail_addr_type, bool p6)
		{
			var prms = new List<object>();
			var orgs = new DataTable();
			DB.FillTableNC(orgs, "SELECT O.CODE, O.NAME, O.EDRPOU, O.DEPT, COUNT(*) AS CHILDCOUNT, NULL AS FOLDERCODE, NULL AS FOLDERIDPARENT, NULL AS FOLDERNAME"
				+ Ops + " JOIN ORG O ON O.CODE = C.IDORG" + Where(null, prms, fromDate, toDate, mail_addr_type, false, p6 ? userID : null) + " GROUP BY O.CODE, O.NAME, O.EDRPOU, O.DEPT ORDER BY O.NAME", prms.ToArray());
			return orgs;
		}

		/// <summary>
		/// The journal of the automatic processing: the firm's mail operations from the first day to the last (the whole
		/// day), newest first, with their cards, at most maxJrnRecords where given; none unread (UREAD 0).
		/// </summary>
		public DocJournalDS.CARDOPJRNDataTable GetCardOperJrn(object currentFirm, DateTime begDate, DateTime endDate, long userID, int maxJrnRecords = default, bool p6 = default)
		{
			var journal = new DocJournalDS.CARDOPJRNDataTable();
			DB.FillTableNC(journal, "SELECT J.CODE, J.CARDCODE, J.FILENAME, J.FILETYPE, J.OPERTYPE, J.OPERDATE, J.USERNAME, J.NOTES, J.STATUS, J.RCVTYPE,"
				+ " J.MAIL AS RCVEMAIL, J.PEDRPOU, J.EXCHANGEWAY, 0 AS UREAD, C.FORM, C.DOCNAME, F.CHARCODE,"
				+ " (SELECT S.NAME FROM CARDSENDSTT S WHERE S.CODE = J.OPERTYPE) AS SENDSTTNAME" + Ops
				+ " WHERE C.IDORG = @org AND J.OPERDATE >= @beg AND J.OPERDATE < @end ORDER BY J.OPERDATE DESC, J.CODE DESC"
				+ (maxJrnRecords > 0 ? " OFFSET 0 ROWS FETCH NEXT " + maxJrnRecords + " ROWS ONLY" : ""),
				"org", currentFirm, "beg", begDate.Date, "end", endDate.Date == DateTime.MaxValue.Date ? DateTime.MaxValue : endDate.Date.AddDays(1));
			DB.TabColsToUpper(journal);
			return journal;
		}
		/// <summary>The journal's count in 1C's add-in: the same rows as the journal lists (GetRowsCountCardJournal).</summary>
		public int GetRowsCountCardJournal1С(CorrespJrnlFilter filter)
		{
			return GetRowsCountCardJournal(filter);
		}
	}
}
