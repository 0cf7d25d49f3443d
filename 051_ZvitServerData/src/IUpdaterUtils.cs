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
    public interface IUpdaterUtils
    {
        void RunScript(string text);
        string RunSQL(string sql_text);
        string RunSQLBlob(string sql_text, byte[] arr_blob);
        void ClearShemaCash();
        void LoadData(DataTable table, Dictionary<string, int> blobSizes);
        DataTable LoadOrgKeyList();
        System.Data.IDbTransaction PrepareTransaction();
        void LogNewPrgVerToDB(long version);
        string GetPrgVersion();
        string GetVersionDB();
        void PurgeRecycleBin();
        void ClearAllPools();
    }
}
