using System;

namespace ZvitInterface.Archive
{
	public interface IArchive
	{
		ZvitData.DocJournalDS.CARDJOURNALOPERDataTable GetCardJournalOper(object xMLArchive, long fCardCode, bool p3);
		ZvitData.RTFTmplDS.RDIMAGEDataTable GetDocImagesPD(long fCardCode);
		/// <summary>The signers' pictures of an archived card (its CARDSIGNIMG rows).</summary>
		ZvitData.SignImagesDS.CARDSIGNIMGDataTable GetDocImages(long fCardCode);
		/// <summary>The appendixes of an archived document, with their bodies when <paramref name="withData"/>.</summary>
		System.Collections.Generic.IEnumerable<ZvitInterface.RtfAppendixe> GetAppendixes(long fCardCode, bool withData);

		bool CheckArchiveAccess(string fileName);
		/// <summary>Connects the archive base in the file to the firm's register of documents.</summary>
		ConnectResult ConnectArhive(string fileName, long firm, string firmEDRPOU, string firmDept, string prgVersion);
		bool CheckWriteAccess(string path);
		System.Guid ExportDocument(string docID);
		string GetPathforDoc(long fCardCode, out bool isArchPresent);
		string pathConn { get; set; }
		System.Data.DataTable GetDocsRstToArchive(long currentFirm, System.DateTime beg, System.DateTime end);
	}
}
