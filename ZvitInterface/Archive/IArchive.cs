using System;

namespace ZvitInterface.Archive
{
	public interface IArchive
	{
		bool CheckArchiveAccess(string fileName);
		bool CheckWriteAccess(string path);
		System.Guid ExportDocument(string docID);
		string GetPathforDoc(long fCardCode, out bool isArchPresent);
		string pathConn { get; set; }
	}
}
