using System;

namespace ZvitInterface.Archive
{
	public interface IArchive
	{
		ZvitData.DocJournalDS.CARDJOURNALOPERDataTable GetCardJournalOper(object xMLArchive, long fCardCode, bool p3);
		ZvitData.RTFTmplDS.RDIMAGEDataTable GetDocImagesPD(long fCardCode);

		bool CheckArchiveAccess(string fileName);
		bool CheckWriteAccess(string path);
		System.Guid ExportDocument(string docID);
		string GetPathforDoc(long fCardCode, out bool isArchPresent);
		string pathConn { get; set; }
		System.Data.DataTable GetDocsRstToArchive(long currentFirm, System.DateTime beg, System.DateTime end);
	}
}
