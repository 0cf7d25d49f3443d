/*
 * Declares storage of files for signing. There is a master record made by AddFile_M, data files
 * added by AddFile_D under an int idm, operations, P7S signature data, states and statuses, and
 * folders. Folder ids are long and nullable where a file is placed.
 */
using System;

namespace ZvitInterface
{
	public interface ISignFile
	{
		int AddFile_D(int idm, string name, byte[] data, int iSign);
		/// <summary>
		/// id is a nullable long, so the call compiles with no folder id.
		/// </summary>
		int AddFile_M(object currentFirm, string nameDoc, System.DateTime loadDate, long? id);
		void AddOper(int idm, string uNmId, int p3, string p4);
		void AddP7S(int fileID, byte[] data);
		long AppendFolder(object currentFirm, long id, object folderName);
		void DelFolder(long id);
		void Delete(int idm);
		System.Data.DataTable GetP7S(int id);
		ZvitData.SignFileDS GetSIGNFILE_LOAD(long currentFirm, long userID, long? id);
		int GetSignFileFolderCount(long key, object currentFirm);
		ZvitData.SignFileDS GetSignFileFolders(long currentFirm);
		ZvitData.SignFileDS.SignOperDataTable GetSignOper(int id, long userID);
		byte[] LoadByteFile(int id);
		/// <summary>
		/// Passing null for id is allowed by the nullable long.
		/// </summary>
		void MoveToFolder(int objid, long? id);
		bool NameDocExists(object text, long? idFolder, object currentFirm);
		System.Data.DataTable SaveList(int objid);
		void UpdateField_M(int objid, string p2, string uNmId);
		void UpdateFolder(long id, object folderName);
		/// <summary>
		/// Takes an int, a byte buffer and another int for the sign.
		/// </summary>
		void UpdateSign(int p1, byte[] bufTmp, int p3);
		void UpdateState(int fileID, int p2);
		void UpdateStatus(int objid, int p2);
	}
}
