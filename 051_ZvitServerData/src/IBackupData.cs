/*
 * Declares a disposable data contract for backup and restore. It covers reading table schemas,
 * building a download connection, transaction and data reader, and truncating tables by
 * organisation. It also covers checking and inserting records with prepared commands, remapping
 * old keys to new ones, and turning foreign keys on or off. Several members pass commands and
 * transactions as plain object: BuildTransactions hands out readTrans as an object, and the table
 * form of InsertRecord takes readTrans, insOCmd and genOCmd as objects.
 */
using System;
using System.Collections.Generic;
using System.Data;
using ZvitData;
using ZvitInterface;
using ZvitServerData;

using System.Data.Common;
using ZvitInterface.Backup;
using System.IO;
using ZvitInterface.Zvb;

namespace ZvitServerData
{
    public interface IBackupData : IDisposable
    {
        string GetTableSchemaXML(string tableName, string tableSName, out TableSchema columnTypes);
        /// <summary>
        /// FreeDownloadCmd and FreeTransaction take their argument by ref, so the implementation
        /// can replace the caller's variable.
        /// </summary>
        DbCommand FreeDownloadCmd(ref DbCommand cmd);
        object FreeTransaction(ref object trans);
        DbConnection BuildDownloadConnection();
        DbTransaction BuildDownloadTransaction(DbConnection connection);
        DataTable BuildDataTable(DbConnection connection, DbTransaction transaction, string tableName, string columns);
        /// <summary>
        /// Returns a command and hands back the reader through out rdr. ocmd is passed by ref, so
        /// the caller's command variable can be changed.
        /// </summary>
        DbCommand BuildDataReader(DbConnection connection, DbTransaction transaction, string tableName, string columns, LoadFilter fltr, ref DbCommand ocmd, out DbDataReader rdr);
        void TruncTableByFirm(string tableName, string codeGen, string key, long firm);
        void BuildTransactions(int BackupVersion, out object readTrans);
        DbCommand BuildGenCmd(string genName);
        DbCommand BuildChkNewCmd(string tableName, List<string> onlyNewKeys);
        DbCommand BuildInsCmd(DataTable table);
        /// <summary>
        /// A DataRow overload of ChkNew and of InsertRecord is declared further down. The row form
        /// of InsertRecord takes a typed DbTransaction instead of an object.
        /// </summary>
        bool ChkNew(DataTable table, string keyField, List<string> onlyNewKeys, object cmd);
        void InsertRecord(DataTable table, string keyField, object readTrans, object insOCmd, object genOCmd);
        void TruncTableByRefTables(string tableName, string tableGen, string tableKey, string selStatement, long orgCode);
        void TruncREPCODE();
        /// <summary>
        /// The map pairs long keys with long keys; UpdateSourceBindTable takes a map of the same
        /// shape.
        /// </summary>
        void UpdateOldNewKeys(string tableName, string fldName, string keyFld, Dictionary<long, long> updateIdParentList);
        void DeleteCARDUREADInsertedByTrigger(Object docId);
        void UpdateSourceBindTable(string sourceBindTable, string sourceBindField, string BindKeyField, Dictionary<long, long> bindCompatibleVals, List<string> sessionWhereCondList);
        void ConvertNotCalssIfCard(long? idOrg);
        void UpdateClassifIDParent(List<DocClassifItem> updateList);
        bool ChkNewRow(DataRow dtRow, string keyField, object cmd, List<string> onlyNewKeys);
        void InsertRecord(DataRow dtRow, string keyField, DbTransaction transaction, object insOCmd, object genOCmd);
        bool EnableForeignKey(string tableName, string constraintName, bool enable);
        void UpdateLargeBlob(string tableName, string whereStr, string colName, Stream blobFile);
        void ClearAllPools();
        string Quote(string name);
    }
}
