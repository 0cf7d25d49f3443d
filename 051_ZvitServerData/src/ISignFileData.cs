/*
 * Declares a data layer's storage of files to be signed. Folders belong to an organisation, and
 * master records identified by int m ids hold detail files identified by int d ids, each with
 * bytes and a state. Operations are logged against a master. A master can be reached by its int id
 * or by a guid string, and GetID_M maps the guid to the id.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using ZvitData;
using ZvitInterface;
using ZvitInterface.Adm;
using ZvitInterface.RTFDoc;

namespace ZvitServerData
{
    /// <summary>
    /// What the data layers (ZvitServerDataFB, ZvitServerDataPg, ZvitServerDataOra) offer for this job;
    /// DataFactory creates the class of the configured layer.
    /// </summary>
    public interface ISignFileData
    {
        SignFileDS GetSignFileFolders(long idOrg);
        long AppendFolder(long idOrg, long IdParent, string FolderName);
        void UpdateFolder(long IdFolder, string FolderName);
        void DelFolder(long IdFolder);
        SignFileDS GetSIGNFILE_LOAD(long idOrg, long usr, long? folderCode);
        void MoveToFolder(int signfile_m_id, long? IdFolder);
        SignFileDS.SignFileDataTable GetSignFile(long idOrg, long usr);
        /// <summary>
        /// Returns the int id that AddFile_D then takes as signfile_m_id. folderCole is nullable,
        /// so a master can be added with no folder.
        /// </summary>
        int AddFile_M(long idOrg, string name, DateTime dtFile, long? folderCole);
        int AddFile_D(int signfile_m_id, string fileName, byte[] fileBytes, int fileStat);
        byte[] LoadByteFile(int signfile_d_id);
        DataTable SaveList(int signfile_m_id);
        void Delete(int signfile_m_id);
        bool NameDocEx(string nameDoc, long idOrg);
        /// <summary>
        /// Stores cryptBuf and a new state for the detail file; UpdateStatus changes the state
        /// alone.
        /// </summary>
        void UpdateSign(int signfile_d_id, byte[] cryptBuf, int fileState);
        void UpdateStatus(int signfile_d_id, int fileState);
        int GetID_M(string guid);
        void UpdateStatusGUID(string guid, int fileState);
        /// <summary>
        /// UpdateField_M has two overloads, one addressing the master by id and one by guid. The
        /// field is named by a string and its data is passed as a string.
        /// </summary>
        void UpdateField_M(int m_id, string fieldName, string fieldData);
        void UpdateField_M(string guid, string fieldName, string fieldData);
        string GetPackageName(string guid);
        int GetOPER_id(string guid, int messOp);
        void AddOper(int m_id, string guid, int mess_op, string text_op);
        SignFileDS.SignOperDataTable GetSignOper(int m_id, long usr);
    }
}
