using System;
using System.Data;
using ZvData;
using ZvitData;
using ZvitInterface;
using ZvitServerData;

namespace ZvitPublishedObjects.Server
{
	/// <summary>
	/// The server's files for signing, published for ISignFile: an organisation's folders, the
	/// packages (documents) in them with their files, signatures, states and operations, kept by the
	/// data layer of the database that global.xml names (ZvitServerData.DataFactory); the files' detached signatures
	/// (.p7s) in SIGNFILE_P7S.
	/// </summary>
	public class SignFile : MarshalByRefObject, ISignFile
	{
		private static ISignFileData Data
		{
			get { return DataFactory.GetZInterface<ISignFileData>(); }
		}

		public SignFileDS GetSignFileFolders(long currentFirm)
		{
			return Data.GetSignFileFolders(currentFirm);
		}

		public long AppendFolder(object currentFirm, long id, object folderName)
		{
			return Data.AppendFolder(Convert.ToInt64(currentFirm), id, Convert.ToString(folderName));
		}

		public void UpdateFolder(long id, object folderName)
		{
			Data.UpdateFolder(id, Convert.ToString(folderName));
		}

		public void DelFolder(long id)
		{
			Data.DelFolder(id);
		}

		public SignFileDS GetSIGNFILE_LOAD(long currentFirm, long userID, long? id)
		{
			return Data.GetSIGNFILE_LOAD(currentFirm, userID, id);
		}

		public void MoveToFolder(int objid, long? id)
		{
			Data.MoveToFolder(objid, id);
		}

		public int AddFile_M(object currentFirm, string nameDoc, DateTime loadDate, long? id)
		{
			return Data.AddFile_M(Convert.ToInt64(currentFirm), nameDoc, loadDate, id);
		}

		public int AddFile_D(int idm, string name, byte[] data, int iSign)
		{
			return Data.AddFile_D(idm, name, data, iSign);
		}

		public byte[] LoadByteFile(int id)
		{
			return Data.LoadByteFile(id);
		}

		public DataTable SaveList(int objid)
		{
			return Data.SaveList(objid);
		}

		public void Delete(int idm)
		{
			Data.Delete(idm);
		}

		/// <summary>
		/// Whether the organisation already has a package of that name (the data layer looks over
		/// all of the organisation's folders).
		/// </summary>
		public bool NameDocExists(object text, long? idFolder, object currentFirm)
		{
			return Data.NameDocEx(Convert.ToString(text), Convert.ToInt64(currentFirm));
		}

		public void UpdateSign(int p1, byte[] bufTmp, int p3)
		{
			Data.UpdateSign(p1, bufTmp, p3);
		}

		public void UpdateStatus(int objid, int p2)
		{
			Data.UpdateStatus(objid, p2);
		}

		public void UpdateField_M(int objid, string p2, string uNmId)
		{
			Data.UpdateField_M(objid, p2, uNmId);
		}

		public void AddOper(int idm, string uNmId, int p3, string p4)
		{
			Data.AddOper(idm, uNmId, p3, p4);
		}

		public SignFileDS.SignOperDataTable GetSignOper(int id, long userID)
		{
			return Data.GetSignOper(id, userID);
		}

		// Not written yet: the data layers have no query for these.
		/// <summary>Keeps a detached signature (.p7s) of the file (SIGNFILE_P7S).</summary>
		public void AddP7S(int fileID, byte[] data)
		{
			DB.ExecuteNC("INSERT INTO SIGNFILE_P7S (SIGNFILE_D_ID, SIGNDATA) VALUES (@file, @data)", "file", fileID, "data", data);
		}

		/// <summary>The file's detached signatures, in the order kept (column SIGNDATA).</summary>
		public DataTable GetP7S(int id)
		{
			var signs = new DataTable("SIGNFILE_P7S");
			DB.FillTableNC(signs, "SELECT CODE, SIGNDATA FROM SIGNFILE_P7S WHERE SIGNFILE_D_ID = @file ORDER BY CODE", "file", id);
			DB.TabColsToUpper(signs);
			return signs;
		}

		/// <summary>The number of the organisation's packages in the folder.</summary>
		public int GetSignFileFolderCount(long key, object currentFirm)
		{
			return Convert.ToInt32(DB.ExecuteScalarNC("SELECT COUNT(*) FROM SIGNFILE_M WHERE IDORG = @org AND FOLDER_CODE = @folder",
				"org", Convert.ToInt64(currentFirm), "folder", key));
		}

		/// <summary>The file's state (SIGNFILE_STATE), as UpdateStatus sets it.</summary>
		public void UpdateState(int fileID, int p2)
		{
			Data.UpdateStatus(fileID, p2);
		}
	}
}
