/*
 * Declares the history and archive operations on document cards. They cover making archives from
 * ArchiveParams, listing, deleting and re-statusing them, reading and saving an organisation's
 * automatic archiving settings, and looking up a card's archive, name and linked documents.
 */
using System;

namespace ZvitInterface.Archive
{
	public interface IRDHistory
	{
		System.Collections.Generic.List<ArchiveItem> CreateArchive(ArchiveParams archiveParams, bool p2);
		void CheckArchivesAndChangeStatuses(object currentFirm);
		bool CheckAutoArchiveIsOn(object currentFirm);
		void DelArchive(long p1);
		/// <summary>
		/// The path and status come back through ref parameters, so callers must pass variables
		/// that are already assigned.
		/// </summary>
		void GetArchiveStatusAndPathByCode(long cardCode, ref string archivePath, ref int status);
		string GetAutoArchivePath(object currentFirm);
		string GetDOCIDFromCode(long cardCode);
		string GetDocName(long p1);
		ZvitData.RTFDocDS.RDLINKSRSTDataTable GetLinkedDocsRst(System.Collections.Generic.List<long> p1, System.DateTime? dtStart, System.DateTime? dtEnd);
		System.Data.DataTable GetListArchives(object currentFirm);
		void GetNaklSendStatuses(long fCardCode, long? formCode, out int nStatusStampNakl, out int nStatusStampPerson);
		ZvitData.RTFTmplDS.RDCARDDataTable GetRDCard(long code);
		bool IsCardHistory(long curCardCode, out bool p2);
		void SaveAutoArchiveParams(object currentFirm, object @checked, object p3, int period);
		void SetArch_Status(string arch_IDENT, ArchStatuse status);
		void SetNotation(System.Collections.Generic.List<long> archCardCodesList, string notation, object userLogin);
		/// <summary>
		/// These two members take the organisation as a long code, while the other members with
		/// currentFirm take it as object.
		/// </summary>
		int GetAutoArchivePeriod(long currentFirm);
		System.DateTime GetMinPeriodDate(long currentFirm);
		System.Data.DataTable GetCardCodesByParentDocId(long parentDocId);
		/// <summary>The identifier of the archive that holds the document (the props tab names it for an archived document).</summary>
		string GetARCH_IDENTForDocument(long cardCode);
	}
}
