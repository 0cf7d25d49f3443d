/*
 * Moves table data between a remote caller and the database for backup and restore, using sessions
 * kept in static dictionaries keyed by a new Guid. A download runs BeginDownload, then
 * GetNextTableRecord once per row of each table, then EndDownload. An upload runs BeginUpload,
 * then UploadRecord or UploadManyRecords calls, which blob streams may feed, then EndUpload. While
 * rows are inserted, old-to-new key maps are gathered, and EndUpload uses them to rewrite
 * references between tables. Other methods dump or restore whole tables as a binary stream with a
 * flag before each field, drop and rebuild indexes, foreign keys and triggers, and re-add per-firm
 * settings.
 */
namespace PayPublishedObjects.Backup
{
    using MELVILIA.Config;
    using PayData;
    using static PayData.Vos;
    using static PayData.View;
    using static PayData.Reports;
    using PayInterface;
    using PayInterface.Backup;
    using PayInterface.Envr;
    using PayPublishedObjects;
    using PayPublishedObjects.Envr;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.Common;
    using System.IO;
    using System.Text;
    using ZvitData;
    using ZvitInterface.Backup;
    using ZvitServerData;

    /// <summary>
    /// Deriving from MarshalByRefObject lets callers in another application domain or process use
    /// an instance by reference. Session state lives in static dictionaries, so every instance
    /// shares it. The data-layer object in _backUpDataManager belongs to one instance:
    /// BeginDownload or BeginUpload sets it, and EndDownload or EndUpload disposes it. The End call
    /// must therefore run on the same instance as its Begin call.
    /// </summary>
    public class PayBackupMgr : MarshalByRefObject, IPayBackupMgr
    {
        /// <summary>
        /// Holds the open download sessions by Guid. Entries are added and removed under
        /// lock(Sessions). Lookups also take the lock, but the session found is then used outside
        /// it.
        /// </summary>
        private static readonly Dictionary<Guid, DownloadSession> Sessions = new Dictionary<Guid, DownloadSession>();
        /// <summary>
        /// Holds the open upload sessions by Guid, guarded by lock(UploadSessions) in the same way
        /// as Sessions.
        /// </summary>
        private static readonly Dictionary<Guid, UploadSession> UploadSessions = new Dictionary<Guid, UploadSession>();
        /// <summary>
        /// Holds one list of reference-rewrite entries per upload session. BeginUpload creates it
        /// and EndUpload consumes it, both inside the UploadSessions lock. The upload methods read
        /// it with ContainsKey and the indexer without taking a lock.
        /// </summary>
        private static readonly Dictionary<Guid, SpecialBindDataInfoList> BindInfoDataList = new Dictionary<Guid, SpecialBindDataInfoList>();
        /// <summary>
        /// Holds blob values being assembled chunk by chunk, keyed by the Guid from
        /// CreateBlobStream. Every method that touches it locks on typeof(PayBackupMgr).
        /// </summary>
        private static Dictionary<Guid, PayInterface.Backup.IBlobStream> _ServerAccumulatingBlobStreams = new Dictionary<Guid, PayInterface.Backup.IBlobStream>();
        /// <summary>
        /// Data-layer object of the session currently running on this instance. Methods that must
        /// also work outside a session fall back to a fresh object from DataFactory and do not
        /// store it.
        /// </summary>
        private ZvitServerData.IBackupData _backUpDataManager = null;

        /// <summary>
        /// Per-table download state inside one session, keyed by the table's short name. The reader
        /// stays open between GetNextTableRecord calls, so each call advances it by one row.
        /// </summary>
        private class DowloadTableItem
        {
            /// <summary>
            /// Holds only the row read by the latest GetNextTableRecord call, because the rows are
            /// cleared before each read.
            /// </summary>
            public DataTable DTable;
            /// <summary>
            /// The command behind DReader. It goes back through FreeDownloadCmd in EndDownload, and
            /// whatever that returns is disposed along with its connection.
            /// </summary>
            public DbCommand DCmd;
            /// <summary>
            /// Open reader positioned on the table's current row. It becomes null after the last
            /// row, so the next call for that table builds a new reader and starts the table over.
            /// </summary>
            public DbDataReader DReader;
        }

        /// <summary>
        /// State of one download session. Its schema and table dictionaries come from
        /// BeginDownload, while the connection, transaction and per-table items are created on
        /// demand by GetNextTableRecord.
        /// </summary>
        private class DownloadSession
        {
            /// <summary>
            /// Created lazily on the first GetNextTableRecord call and then shared by all tables
            /// read in the session.
            /// </summary>
            public DbConnection Connection = null;
            /// <summary>
            /// One read transaction per session, started right after the connection. EndDownload
            /// commits it.
            /// </summary>
            public DbTransaction Transaction = null;
            public Dictionary<string, DowloadTableItem> Tables;
            /// <summary>
            /// Column schemas keyed by table short name. The order of the columns fixes both the
            /// SELECT list and the reader ordinals used when rows are encoded.
            /// </summary>
            public Dictionary<string, TableSchema> TableShemas;
            /// <summary>
            /// Table descriptions keyed by short name. They supply the reference graph that
            /// FindNode walks to reach the ORG table.
            /// </summary>
            public Dictionary<string, Table> BackTablesDic;

            public DownloadSession()
            {
                this.Tables = new Dictionary<string, DowloadTableItem>();
            }
        }

        /// <summary>
        /// Commands cached per table name for one upload session. They are built on the first
        /// upload to that table and reused by later calls.
        /// </summary>
        private class UploadTableItem
        {
            /// <summary>
            /// Checks whether a row already exists. It is built only when the caller asks for new
            /// rows only.
            /// </summary>
            public DbCommand ChkNewCmd = null;
            /// <summary>
            /// The prepared INSERT for the table, built from the first DataTable uploaded under
            /// that name.
            /// </summary>
            public DbCommand InsNewCmd = null;
            /// <summary>
            /// Fetches new key values from a generator. It is built only when a generator name is
            /// passed.
            /// </summary>
            public DbCommand GenCmd = null;
        }

        /// <summary>
        /// State of one upload session: a connection opened by BeginUpload, plus the cached
        /// commands for each table.
        /// </summary>
        private class UploadSession
        {
            public DbConnection Connection = null;
            public Dictionary<string, UploadTableItem> Tables;
            /// <summary>
            /// Filled in BeginUpload by BuildTransactions and passed to InsertRecord by
            /// UploadRecord. It is typed as object because the data layer both creates it and frees
            /// it.
            /// </summary>
            public object ReadTrans = null;
            /// <summary>
            /// Released through FreeTransaction in EndUpload, alongside ReadTrans.
            /// </summary>
            public object WriteTrans = null;

            public UploadSession()
            {
                this.Tables = new Dictionary<string, UploadTableItem>();
            }
        }

        /// <summary>
        /// Describes one reference: values in SourceBindTable.SourceBindField point at
        /// RefBindTable.RefBindField. During an upload it gathers the old-to-new map of the
        /// referenced keys and the keys of the source rows loaded, so that EndUpload can rewrite
        /// the stored references.
        /// </summary>
        public class SpecialBindDataInfo
        {
            public string SourceBindTable { get; set; }
            public string SourceBindField { get; set; }
            public string SourceBindKeyField { get; set; }
            public string RefBindTable { get; set; }
            public string RefBindField { get; set; }
            /// <summary>
            /// Maps an old referenced key to its new key. A key enters with -1 before its row is
            /// inserted and receives the real value afterwards.
            /// </summary>
            public Dictionary<long, long> RefTableCompatibleVals { get; set; }
            /// <summary>
            /// Keys of the uploaded source rows, without duplicates and in the order they were
            /// first seen. They are created on first use.
            /// </summary>
            private List<long> _SorceKeyFieldVals = null;

            /// <summary>
            /// Додавання значення в, бо значення може повторюватись
            /// </summary>
            public int AddSourceKeyFieldVal(long val)
            {
                // Returns the index at which the value was stored, or -1 if it was already there.
                // The duplicate check is a linear Contains. For example, adding 7, then 9, then 7
                // returns 0, 1 and -1.
                if (this._SorceKeyFieldVals == null)
                {
                    this._SorceKeyFieldVals = new List<long>();
                }
                if (this._SorceKeyFieldVals.Contains(val))
                {
                    return -1;
                }
                this._SorceKeyFieldVals.Add(val);
                return this._SorceKeyFieldVals.Count - 1;
            }

            /// <summary>
            /// Splits the collected source keys into IN conditions of at most 100 values each, so
            /// that no single SQL list grows without limit.
            /// </summary>
            public List<string> SessionWhereConditionPList
            {
                get
                {
                    if (this._SorceKeyFieldVals == null
                        || this._SorceKeyFieldVals.Count == 0)
                    {
                        // Returns null rather than an empty list. EndUpload treats null as
                        // "nothing to rewrite" for this entry.
                        return null;
                    }
                    List<string> Result = new List<string>();
                    // The chunk count is the key count divided by 100, rounded up. For 250 keys,
                    // 250 / 100 gives 2, and the remainder of 50 adds one, making 3 chunks.
                    int MaxTake = 100;
                    int PList = this._SorceKeyFieldVals.Count / MaxTake;
                    if (this._SorceKeyFieldVals.Count % MaxTake > 0)
                    {
                        PList++;
                    }
                    for (int indPList = 0; indPList < PList; indPList++)
                    {
                        int BeginInd = indPList * MaxTake;
                        // The last chunk is clamped to the list end. With 250 keys the chunks
                        // cover indices 0–99, 100–199 and 200–249.
                        int EndInd = BeginInd + MaxTake;
                        if (EndInd > this._SorceKeyFieldVals.Count)
                        {
                            EndInd = this._SorceKeyFieldVals.Count;
                        }
                        // Each chunk reads like " CODE IN (  5, 6 ) ". The values are longs, so
                        // only digits and a minus sign enter the text.
                        var ComprInList = new StringBuilder(string.Format(" {0} IN ( ", SourceBindKeyField));
                        for (int i = BeginInd; i < EndInd; i++)
                        {
                            long val = this._SorceKeyFieldVals[i];
                            ComprInList.Append(string.Format(" {0},", val));
                        }
                        string strWH = ComprInList.ToString();
                        // Drops the trailing comma left by the last value. A chunk always holds at
                        // least one value, because BeginInd is below Count.
                        strWH = strWH.Substring(0, strWH.Length - 1);
                        strWH = strWH + " ) ";
                        Result.Add(strWH);
                    }
                    return Result;
                }
            }
        }

        /// <summary>
        /// The set of reference entries for one upload session. A table can appear both as a
        /// referenced table and as a source table, and can appear several times.
        /// </summary>
        private class SpecialBindDataInfoList : List<SpecialBindDataInfo>
        {
            /// <summary>
            /// Returns every entry whose referenced table matches the name, compared ordinally and
            /// therefore case-sensitively.
            /// </summary>
            private List<SpecialBindDataInfo> FindByRefTable(string refBindTable)
            {
                var Result = new List<SpecialBindDataInfo>();
                foreach (SpecialBindDataInfo item in this)
                {
                    if (String.CompareOrdinal(item.RefBindTable, refBindTable) == 0)
                    {
                        Result.Add(item);
                    }
                }
                return Result;
            }

            /// <summary>
            /// Returns every entry whose source table matches the name, using the same ordinal
            /// comparison.
            /// </summary>
            private List<SpecialBindDataInfo> FindBySourceTable(string sourceBindTable)
            {
                var Result = new List<SpecialBindDataInfo>();
                foreach (SpecialBindDataInfo item in this)
                {
                    if (String.CompareOrdinal(item.SourceBindTable, sourceBindTable) == 0)
                    {
                        Result.Add(item);
                    }
                }
                return Result;
            }

            /// <summary>
            /// Runs before rows are inserted. For each entry that references this table, it records
            /// every non-null key in the table's referenced column with the placeholder -1.
            /// ProccessSpecialBindData will only map keys registered this way.
            /// </summary>
            public void PreProccessSpecialBindData(DataTable table)
            {
                string TableName = table.TableName;
                var DataInfos = this.FindByRefTable(TableName);
                if (DataInfos.Count == 0)
                {
                    return;
                }
                foreach (SpecialBindDataInfo item in DataInfos)
                {
                    if (!table.Columns.Contains(item.RefBindField))
                    {
                        return;
                    }
                    foreach (DataRow rec in table.Rows)
                    {
                        // Only the first sighting of a key is registered. Null keys are ignored.
                        if (rec[item.RefBindField] != System.DBNull.Value)
                        {
                            long KeyField = System.Convert.ToInt64(rec[item.RefBindField]);
                            if (!item.RefTableCompatibleVals.ContainsKey(KeyField))
                            {
                                item.RefTableCompatibleVals.Add(KeyField, -1);
                            }
                        }
                    }
                }
            }

            /// <summary>
            /// Runs after rows are inserted. On the referenced side it maps each registered old key
            /// to the key the row now holds. On the source side it collects the keys of the rows
            /// just loaded.
            /// </summary>
            public void ProccessSpecialBindData(DataTable table)
            {
                string TableName = table.TableName;
                var DataInfos = this.FindByRefTable(TableName);
                if (DataInfos.Count > 0)
                {
                    foreach (SpecialBindDataInfo item in DataInfos)
                    {
                        if (!table.Columns.Contains(item.RefBindField))
                        {
                            return;
                        }
                        foreach (DataRow rec in table.Rows)
                        {
                            // The Original version holds the key as it was before the insert
                            // changed the row, and the current version holds the key after. Both
                            // must be non-null for a mapping to be made.
                            if ((rec[item.RefBindField, DataRowVersion.Original] != System.DBNull.Value)&&(rec[item.RefBindField] != System.DBNull.Value))
                            {
                                long OldKeyField = System.Convert.ToInt64(rec[item.RefBindField, DataRowVersion.Original]);
                                long NewKeyField = System.Convert.ToInt64(rec[item.RefBindField]);
                                // Only keys registered by the pre-pass are updated. For example, a
                                // row whose original CODE was 12 and whose new CODE is 340 turns
                                // the entry 12 → -1 into 12 → 340.
                                if (item.RefTableCompatibleVals.ContainsKey(OldKeyField))
                                {
                                    item.RefTableCompatibleVals[OldKeyField] = NewKeyField;
                                }
                            }
                        }
                    }
                }
                // For tables that hold references, remember which rows were loaded, so that
                // EndUpload can restrict its rewrite to them.
                var DataSourceInfos = FindBySourceTable(TableName);
                if (DataSourceInfos.Count > 0)
                {
                    foreach (SpecialBindDataInfo item in DataSourceInfos)
                    {
                        if (!table.Columns.Contains(item.SourceBindKeyField))
                        {
                            return;
                        }
                        foreach (DataRow rec in table.Rows)
                        {
                            if (rec[item.SourceBindKeyField] != System.DBNull.Value)
                            {
                                long KeyField = System.Convert.ToInt64(rec[item.SourceBindKeyField]);
                                // Repeated keys are dropped by AddSourceKeyFieldVal.
                                item.AddSourceKeyFieldVal(KeyField);
                            }
                        }
                    }
                }
            }

            
            /// <summary>
            /// Builds a new list, with new dictionaries, on every call, so each upload session
            /// keeps its own maps. RDINPROC is the one entry whose rows are identified by CARDCODE
            /// rather than CODE. RDCARD appears three times, once for each of its reference
            /// columns.
            /// </summary>
            public static SpecialBindDataInfoList CreateBindDataInfoList()
            {
                return new SpecialBindDataInfoList() 
                {
                    new SpecialBindDataInfo()
                    {
                        // HBDEPART refers to itself through DEPCODE. One ProccessSpecialBindData
                        // call therefore fills both its key map and its source key set.
                        SourceBindTable = "HBDEPART",
                        SourceBindKeyField = "CODE",
                        SourceBindField = "DEPCODE",
                        RefBindTable = "HBDEPART",
                        RefBindField = "CODE",
                        RefTableCompatibleVals = new Dictionary<long,long>()
                    }
                    ,new SpecialBindDataInfo()
                    {
                        SourceBindTable = "PHYSPERSONS",
                        SourceBindKeyField = "CODE",
                        SourceBindField = "DEPID",
                        RefBindTable = "HBDEPART",
                        RefBindField = "CODE",
                        RefTableCompatibleVals = new Dictionary<long,long>()
                    }
                    , new SpecialBindDataInfo()
                    {
                        SourceBindTable = "ORGADR",
                        SourceBindKeyField = "CODE",
                        SourceBindField = "STREET",
                        RefBindTable = "HBSTREET",
                        RefBindField = "CODE",
                        RefTableCompatibleVals = new Dictionary<long,long>()
                    }
                    , new SpecialBindDataInfo()
                    {
                        SourceBindTable = "RDUSERGRP",
                        SourceBindKeyField = "CODE",
                        SourceBindField = "PARENTCODE",
                        RefBindTable = "RDUSERGRP",
                        RefBindField = "CODE",
                        RefTableCompatibleVals = new Dictionary<long,long>()
                    }
                    , new SpecialBindDataInfo()
                    {
                        SourceBindTable = "RDUSERTMPL",
                        SourceBindKeyField = "CODE",
                        SourceBindField = "GRPCODE",
                        RefBindTable = "RDUSERGRP",
                        RefBindField = "CODE",
                        RefTableCompatibleVals = new Dictionary<long,long>()
                    }
                    , new SpecialBindDataInfo()
                    {
                        SourceBindTable = "RDUSERTMPLLINKS",
                        SourceBindKeyField = "CODE",
                        SourceBindField = "DSTTMPLCODE",
                        RefBindTable = "RDUSERTMPL",
                        RefBindField = "CODE",
                        RefTableCompatibleVals = new Dictionary<long,long>()
                    }
                    , new SpecialBindDataInfo()
                    {
                        SourceBindTable = "RDCARD",
                        SourceBindKeyField = "CODE",
                        SourceBindField = "GRPCODE",
                        RefBindTable = "RDUSERGRP",
                        RefBindField = "CODE",
                        RefTableCompatibleVals = new Dictionary<long,long>()
                    }
                    , new SpecialBindDataInfo()
                    {
                        SourceBindTable = "RDCARD",
                        SourceBindKeyField = "CODE",
                        SourceBindField = "VERREF",
                        RefBindTable = "RDCARD",
                        RefBindField = "CODE",
                        RefTableCompatibleVals = new Dictionary<long,long>()
                    }
                    , new SpecialBindDataInfo()
                    {
                        SourceBindTable = "RDCARD",
                        SourceBindKeyField = "CODE",
                        SourceBindField = "IDORG",
                        RefBindTable = "ORG",
                        RefBindField = "CODE",
                        RefTableCompatibleVals = new Dictionary<long,long>()
                    }
                    , new SpecialBindDataInfo()
                    {
                        SourceBindTable = "RDINPROC",
                        SourceBindKeyField = "CARDCODE",
                        SourceBindField = "IDORG",
                        RefBindTable = "ORG",
                        RefBindField = "CODE",
                        RefTableCompatibleVals = new Dictionary<long,long>()
                    }
                    , new SpecialBindDataInfo()
                    {
                        SourceBindTable = "DOCRESLINKS",
                        SourceBindKeyField = "CODE",
                        SourceBindField = "DSTCODE",
                        RefBindTable = "CARD",
                        RefBindField = "CODE",
                        RefTableCompatibleVals = new Dictionary<long,long>()
                    }
                    , new SpecialBindDataInfo()
                    {
                        SourceBindTable = "GOVQRY",
                        SourceBindKeyField = "CODE",
                        SourceBindField = "CARDCODE",
                        RefBindTable = "CARD",
                        RefBindField = "CODE",
                        RefTableCompatibleVals = new Dictionary<long,long>()
                    }
                    , new SpecialBindDataInfo()
                    {
                        SourceBindTable = "ABLINKS",
                        SourceBindKeyField = "CODE",
                        SourceBindField = "IDCHILD",
                        RefBindTable = "ORG",
                        RefBindField = "CODE",
                        RefTableCompatibleVals = new Dictionary<long,long>()
                    }
                };
            }
        }

        /// <summary>
        /// Set by TruncTableByRefTables to the number of matching rows, and reset to 0 by
        /// GetNextTableRecord when a table runs out of rows.
        /// </summary>
        public int countRows { get; set; }

        /// <summary>
        /// Returns the data layer's XML schema for a table and outputs its column types. It uses
        /// the session's data-layer object when one exists and a temporary one otherwise.
        /// </summary>
        public string GetTableSchemaXML(string tableName, string tableSName, out ZvitInterface.Backup.TableSchema columnTypes)
        {
            var DataIntf = this._backUpDataManager ?? (DataFactory.GetZInterface(typeof(ZvitServerData.IBackupData))) as ZvitServerData.IBackupData;
            return DataIntf.GetTableSchemaXML(tableName, tableSName, out columnTypes);
        }
        /// <summary>
        /// Registers a download session. It keeps the two dictionaries by reference, without
        /// copying them, and opens no connection yet. That happens on the first GetNextTableRecord
        /// call.
        /// </summary>
        public Guid BeginDownload(Dictionary<string, ZvitInterface.Backup.TableSchema> tablesColumnTypes, Dictionary<string, Table> backTablesDic)
        {
            Guid session = Guid.NewGuid();
            lock (Sessions)
            {
                Sessions.Add(session, new DownloadSession { TableShemas = tablesColumnTypes, BackTablesDic = backTablesDic });
            }
            // Every later call on this instance uses this object until EndDownload disposes it.
            this._backUpDataManager = (DataFactory.GetZInterface(typeof(ZvitServerData.IBackupData))) as ZvitServerData.IBackupData;
            return session;
        }
        /// <summary>
        /// Ends the session and also empties the dictionaries the caller passed to BeginDownload.
        /// </summary>
        public void EndDownload(Guid session)
        {
            EndDownload(session, true);
        }

        /// <summary>
        /// Releases the session's commands, readers, tables, transaction and connection. The
        /// data-layer object is disposed even when the Guid is unknown.
        /// </summary>
        public void EndDownload(Guid session, bool iscleartable)
        {
            var DataIntf = this._backUpDataManager;
            lock (Sessions)
            {
                // The session is removed from the shared dictionary first, so no other call can
                // find it while its resources are being released.
                if (Sessions.TryGetValue(session, out DownloadSession ds))
                {
                    Sessions.Remove(session);
                    foreach (var value in ds.Tables)
                    {
                        // FreeDownloadCmd hands back what remains of the command. Anything still
                        // non-null afterwards is disposed here together with its connection.
                        value.Value.DCmd = DataIntf.FreeDownloadCmd(ref value.Value.DCmd);
                        if (value.Value.DTable != null)
                        {
                            value.Value.DTable.Dispose();
                            value.Value.DTable = null;
                        }
                        if (value.Value.DReader != null)
                        {
                            value.Value.DReader.Close();
                            value.Value.DReader.Dispose();
                            value.Value.DReader = null;
                        }
                        if (value.Value.DCmd != null)
                        {
                            if (value.Value.DCmd.Connection != null)
                            {
                                value.Value.DCmd.Connection.Dispose();
                                value.Value.DCmd.Connection = null;
                            }
                            value.Value.DCmd.Dispose();
                            value.Value.DCmd = null;
                        }
                    }
                    if (ds.Transaction != null)
                    {
                        // Committing ends the session's single read transaction.
                        ds.Transaction.Commit();
                        ds.Transaction.Dispose();
                        ds.Transaction = null;
                    }
                    if (ds.Connection != null)
                    {
                        ds.Connection.Dispose();
                        ds.Connection = null;
                    }
                    // With iscleartable set, the dictionaries received in BeginDownload are
                    // cleared. Because they were stored by reference, the caller's own
                    // dictionaries end up empty too.
                    if (iscleartable)
                    {
                        if (ds.TableShemas != null)
                        {
                            ds.TableShemas.Clear();
                        }
                        ds.TableShemas = null;
                        if (ds.BackTablesDic != null)
                        {
                            ds.BackTablesDic.Clear();
                        }
                        ds.BackTablesDic = null;
                    }

                }
            }
            ((IDisposable)this._backUpDataManager).Dispose();
            this._backUpDataManager = null;
        }
        /// <summary>
        /// Reads the next row of the table named by sName and encodes it into record. It returns
        /// false, with record null, once the table has no more rows. The connection, transaction,
        /// column list and reader are all built on the first call for a table. The reader is
        /// filtered to firm through BuildReader. A call made after false starts that table again
        /// from its first row.
        /// </summary>
        public bool GetNextTableRecord(Guid session, string sName, long firm, out byte[] record)
        {
            DownloadSession ds;
            DowloadTableItem dti;
            var DataIntf = this._backUpDataManager;
            lock (Sessions)
            {
                // Only the lookup happens under the lock. Everything after it runs outside the
                // lock.
                if (!Sessions.TryGetValue(session, out ds))
                {
                    ds = null;
                }
            }
            if (ds == null)
            {
                throw new Exception("Unknown session!");
            }
            // sName must be a key in both dictionaries given to BeginDownload. A missing schema or
            // table entry throws.
            ds.TableShemas.TryGetValue(sName, out TableSchema tableSchema);
            if (tableSchema == null)
            {
                throw new Exception("Unknown table shema or has not been initialized!");
            }
            ds.BackTablesDic.TryGetValue(sName, out Table tbl);
            if (tbl == null)
            {
                throw new Exception("Unknown table back info or has not been initialized!");
            }

            if (ds.Connection == null)
            {
                ds.Connection = DataIntf.BuildDownloadConnection();
            }
            if ((ds.Connection != null) && (ds.Transaction == null))
            {
                ds.Transaction = DataIntf.BuildDownloadTransaction(ds.Connection);
            }

            // Ensures there is one DowloadTableItem per table short name.
            ds.Tables.TryGetValue(tbl.SName, out dti);
            if (dti == null)
            {
                ds.Tables.Add(tbl.SName, new DowloadTableItem());
            }
            dti = ds.Tables[tbl.SName];

            // The DataTable and the reader are built once and reused for every row of the table.
            if (dti.DTable == null)
            {
                dti.DTable = BuildDataTable(ds, tbl, tableSchema, DataIntf);
            }
            if (dti.DReader == null)
            {
                BuildReader(tbl, tableSchema, DataIntf, ds, dti, firm);
            }
            // Removes the previous row, so DTable only ever holds the row about to be read.
            dti.DTable.Rows.Clear();
            dti.DTable.AcceptChanges();

            // Читання 1 рекорда
            if (!dti.DReader.Read())
            {
                // At the end of the table, the reader is closed and set to null so that the next
                // call rebuilds it. The command stays cached until EndDownload.
                dti.DReader.Close();
                dti.DReader.Dispose();
                dti.DReader = null;
                record = null;
                countRows = 0;
                return false;
            }
            // Record format: for each schema column in order, one flag byte follows. A flag of 1
            // means null with no further bytes; a flag of 0 means the value follows. Integers take
            // their native size, doubles and dates take 8 bytes, and strings and blobs take a
            // 4-byte length followed by the bytes. RestoreTableStream reads this same layout.
            var mstream = new MemoryStream();
            DataRow dr = dti.DTable.NewRow();
            // Reader ordinal i lines up with schema column i, because BuildReader lists the schema
            // columns in the same order.
            for (int i = 0; i < tableSchema.Count; i++)
            {
                TableSchemaColumn col = tableSchema[i];
                object obj = dti.DReader.GetValue(i);
                if (obj != System.DBNull.Value)
                {
                    // The value is converted to the schema's .NET type first, so the type of the
                    // converted value decides which encoding is used below.
                    obj = System.Convert.ChangeType(obj, col.DataType);
                }
                // A copy of the value is also stored in DTable, so the last row read stays
                // available on the server.
                dr[col.Name] = obj;
                if (obj == System.DBNull.Value)
                {
                    mstream.WriteByte(1);
                    continue;
                }
                byte[] data;
                if (col.DataType == typeof(byte[]))
                {
                    data = (byte[])obj;
                    mstream.WriteByte(0);
                    mstream.Write(BitConverter.GetBytes(data.Length), 0, 4);
                    mstream.Write(data, 0, data.Length);
                    continue;
                }
                TypeCode tc = System.Convert.GetTypeCode(obj);
                switch (tc)
                {
                    case TypeCode.Byte:
                        // A Byte is widened to a 2-byte short. The reader in RestoreTableStream
                        // takes the first of the two bytes and skips the second.
                        data = BitConverter.GetBytes((short)(byte)obj);
                        break;
                    case TypeCode.Int16:
                        data = BitConverter.GetBytes((short)obj);
                        break;
                    case TypeCode.Int32:
                        data = BitConverter.GetBytes((int)obj);
                        break;
                    case TypeCode.Int64:
                        data = BitConverter.GetBytes((long)obj);
                        break;
                    case TypeCode.Double:
                        data = BitConverter.GetBytes((double)obj);
                        break;
                    case TypeCode.DateTime:
                        try
                        {
                            // Dates are stored as OLE Automation doubles. If ToOADate throws, the
                            // field is written as null with flag 1 instead.
                            data = BitConverter.GetBytes(((DateTime)obj).ToOADate());
                        }
                        catch
                        {
                            mstream.WriteByte(1);
                            continue;
                        }
                        break;
                    case TypeCode.String:
                        {
                            // A string becomes its UTF-8 bytes after a 4-byte byte count. For
                            // "ab", that is flag 0, the count 2 in four bytes, then two bytes:
                            // seven bytes in all.
                            byte[] bytes = Encoding.UTF8.GetBytes((string)obj);
                            data = new byte[4 + bytes.Length];
                            Array.Copy(BitConverter.GetBytes(bytes.Length), data, 4);
                            Array.Copy(bytes, 0, data, 4, bytes.Length);
                            break;
                        }

                    default:
                        // Any other type, such as Boolean or Decimal after conversion, aborts the
                        // row with an exception.
                        throw new Exception("Unknown data type: " + col.DataType.Name);
                }
                mstream.WriteByte(0);
                mstream.Write(data, 0, data.Length);
            }
            dti.DTable.Rows.Add(dr);
            dti.DTable.AcceptChanges();
            record = mstream.GetBuffer();
            return true;
        }

        /// <summary>
        /// Opens an upload session: a new connection, a read transaction from the data layer, and a
        /// fresh list of reference entries. All three are registered under the same Guid.
        /// </summary>
        public Guid BeginUpload()
        {
            Guid session = Guid.NewGuid();
            lock (UploadSessions)
            {
                // The transaction comes from a separately obtained data-layer object. The session
                // keeps only the transaction, in ReadTrans.
                var us = new UploadSession { Connection = ZvData.DB.NewConnect() };
                (DataFactory.GetZInterface(typeof(ZvitServerData.IBackupData)) as ZvitServerData.IBackupData).BuildTransactions(0, out us.ReadTrans);
                UploadSessions.Add(session, us);
                // Each upload session gets its own reference maps, so concurrent uploads never mix
                // keys.
                BindInfoDataList.Add(session, SpecialBindDataInfoList.CreateBindDataInfoList());
            }
            this._backUpDataManager = (DataFactory.GetZInterface(typeof(ZvitServerData.IBackupData))) as ZvitServerData.IBackupData;
            return session;
        }

        /// <summary>
        /// Releases the session's commands, transactions and connection. It then applies the
        /// collected reference maps through the data layer before disposing this instance's
        /// data-layer object.
        /// </summary>
        public void EndUpload(Guid session)
        {
            var DataIntf = this._backUpDataManager;
            lock (UploadSessions)
            {
                if (UploadSessions.TryGetValue(session, out UploadSession us))
                {
                    UploadSessions.Remove(session);
                    foreach (var value in us.Tables)
                    {
                        // The three cached commands of each table are returned through
                        // FreeDownloadCmd, and whatever comes back is stored in place of each one.
                        value.Value.ChkNewCmd = DataIntf.FreeDownloadCmd(ref value.Value.ChkNewCmd);
                        value.Value.InsNewCmd = DataIntf.FreeDownloadCmd(ref value.Value.InsNewCmd);
                        value.Value.GenCmd = DataIntf.FreeDownloadCmd(ref value.Value.GenCmd);
                    }
                }
                us.ReadTrans = DataIntf.FreeTransaction(ref us.ReadTrans);
                us.WriteTrans = DataIntf.FreeTransaction(ref us.WriteTrans);
                // The connection is closed and disposed only when it is not already in the Closed
                // state.
                if ((us.Connection != null) && (us.Connection.State != ConnectionState.Closed))
                {
                    us.Connection.Close();
                    us.Connection.Dispose();
                    us.Connection = null;
                }
                SpecialBindDataInfoList BindDataList;
                if (BindInfoDataList.TryGetValue(session, out BindDataList))
                {
                    foreach (var BindDataInfoItem in BindDataList)
                    {
                        // An entry with no registered referenced keys has nothing to translate and
                        // is skipped.
                        if (BindDataInfoItem.RefTableCompatibleVals.Count == 0)
                        {
                            continue;
                        }
                        // Null means no rows of the source table were loaded in this session, so
                        // there are no rows to rewrite.
                        var CompatWhereConditions = BindDataInfoItem.SessionWhereConditionPList;
                        if (CompatWhereConditions == null)
                        {
                            continue;
                        }
                        // Passes the source table and fields, the old-to-new key map and the IN
                        // conditions of at most 100 keys each. The data layer performs the
                        // rewrite, one condition at a time.
                        DataIntf.UpdateSourceBindTable(
                            BindDataInfoItem.SourceBindTable,
                            BindDataInfoItem.SourceBindField,
                            BindDataInfoItem.SourceBindKeyField,
                            BindDataInfoItem.RefTableCompatibleVals,
                            CompatWhereConditions
                        );
                    }
                    // The list is emptied once its maps have been applied.
                    BindDataList.Clear();
                }
            }
            ((IDisposable)this._backUpDataManager).Dispose();
            this._backUpDataManager = null;
        }

        /// <summary>
        /// Inserts a single row. Its blob columns are filled from blob streams the caller has
        /// already uploaded, and the rows are fed through the session's reference maps. The table
        /// is returned with its blob columns set back to null. When onlyNew is set and the row is
        /// not new, nothing is inserted.
        /// </summary>
        public DataTable UploadRecord(Guid session, DataTable table, List<Guid> blobStreamsGuids, string keyField, string keyGen, bool onlyNew, List<string> onlyNewKeys)
        {
            UploadSession us;
            UploadTableItem up;
            var DataIntf = this._backUpDataManager;
            // Exactly one row is required. Any other count, zero included, throws.
            if (table.Rows.Count != 1)
            {
                throw new Exception("Data table has " + table.Rows.Count.ToString() + " rows!");
            }
            lock (UploadSessions)
            {
                if (!UploadSessions.TryGetValue(session, out us))
                {
                    us = null;
                }
            }
            if (us == null)
            {
                throw new Exception("Unknown session!");
            }
            // Commands are cached per table name, so the first DataTable seen under a name fixes
            // the INSERT for the rest of the session.
            us.Tables.TryGetValue(table.TableName, out up);
            if (up == null)
            {
                us.Tables.Add(table.TableName, new UploadTableItem());
            }
            up = us.Tables[table.TableName];
            if ((up.GenCmd == null) && !string.IsNullOrEmpty(keyGen))
            {
                up.GenCmd = DataIntf.BuildGenCmd(keyGen);
            }
            // The non-short-circuit & still evaluates both sides. The check command is built only
            // when onlyNew is true and none exists yet.
            if ((up.ChkNewCmd == null) & onlyNew)
            {
                up.ChkNewCmd = DataIntf.BuildChkNewCmd(table.TableName, onlyNewKeys);
            }
            if (up.InsNewCmd == null)
            {
                up.InsNewCmd = DataIntf.BuildInsCmd(table);
            }

            // Для обновления сссылок входящих в исходные-ref таблицы
            if (BindInfoDataList.ContainsKey(session))
            {
                // Registers the referenced keys of this row before the insert can change them.
                BindInfoDataList[session].PreProccessSpecialBindData(table);
            }

            // Обрабатываем только таблицы с новыми записями
            if (onlyNew && !DataIntf.ChkNew(table, keyField, onlyNewKeys, up.ChkNewCmd))
            {
                // Для обновления сссылок входящих в исходные-ref таблицы
                if (BindInfoDataList.ContainsKey(session))
                {
                    // A row that already exists still passes through the post-pass. Its key maps
                    // to itself, and as a source row its key joins the rewrite set.
                    BindInfoDataList[session].ProccessSpecialBindData(table);
                }
                return table;
            }

            foreach (DataColumn col in table.Columns)
            {
                if (col.DataType == typeof(byte[]))
                {
                    DataRow dr = table.Rows[0];
                    // The column is cleared and AcceptChanges fixes that state. This also gives
                    // the row an Original version before InsertRecord runs.
                    dr[col] = null;
                    table.AcceptChanges();
                    foreach (Guid guid in blobStreamsGuids)
                    {
                        // A blob stream belongs to the column whose name equals the stream's name.
                        // For example, a stream created as "IMAGE" fills column IMAGE. The stream
                        // is read in full and then disposed.
                        if (GetBlobStreamName(guid) == col.ColumnName)
                        {
                            dr[col] = BlobStreamReadAll(guid);
                            DisposeBlobStream(guid);
                            table.AcceptChanges();
                        }
                    }
                }
            }

            // The insert runs in the session's read transaction, using the cached INSERT and
            // generator commands.
            DataIntf.InsertRecord(table, keyField, us.ReadTrans, up.InsNewCmd, up.GenCmd);

            // Для обновления сссылок входящих в исходные-ref таблицы
            if (BindInfoDataList.ContainsKey(session))
            {
                // Maps each old referenced key to the value the insert left in the row, and
                // records the row's key if this is a source table.
                BindInfoDataList[session].ProccessSpecialBindData(table);
            }

            // Blob columns are emptied before the table is returned, so their contents are not
            // sent back to the caller.
            foreach (DataColumn col in table.Columns)
            {
                if (col.DataType == typeof(byte[]))
                {
                    table.Rows[0][col] = null;
                    table.AcceptChanges();
                }
            }
            return table;
        }

        /// <summary>
        /// Passes the generator name and an empty key with firm 0 to the data layer's
        /// TruncTableByFirm.
        /// </summary>
        public void TruncTable(string tableName, string codeGen)
        {
            var DataIntf = this._backUpDataManager ?? (DataFactory.GetZInterface(typeof(ZvitServerData.IBackupData))) as ZvitServerData.IBackupData;
            DataIntf.TruncTableByFirm(tableName, codeGen, string.Empty, 0);
        }

        /// <summary>
        /// Passes an empty generator name together with the key column and firm to the same
        /// data-layer call.
        /// </summary>
        public void TruncTableByFirm(string tableName, string key, long firm)
        {
            var DataIntf = this._backUpDataManager ?? (DataFactory.GetZInterface(typeof(ZvitServerData.IBackupData))) as ZvitServerData.IBackupData;
            DataIntf.TruncTableByFirm(tableName, string.Empty, key, firm);
        }

        /// <summary>
        /// Asks the data layer for an empty DataTable with the schema's columns. The column list is
        /// quoted with double quotes and separated by commas, for example "CODE","NAME".
        /// </summary>
        private DataTable BuildDataTable(DownloadSession ds, Table tbl, IEnumerable<TableSchemaColumn> tableSchema, ZvitServerData.IBackupData dataIntf)
        {
            var queryBuilder = new StringBuilder();
            foreach (TableSchemaColumn Column in tableSchema)
            {
                if (queryBuilder.Length > 0)
                {
                    queryBuilder.Append(",");
                }
                queryBuilder.Append("\"");
                queryBuilder.Append(Column.Name);
                queryBuilder.Append("\"");
            }
            return dataIntf.BuildDataTable(ds.Connection, ds.Transaction, tbl.Name, queryBuilder.ToString());
        }

        /// <summary>
        /// Builds the reader that restricts a table's rows to one firm. ORG itself is filtered by
        /// its key. A table that refers to ORG directly is filtered by each such reference column.
        /// A table that reaches ORG only through other tables is joined along that path and given a
        /// WHERE clause on the last table's ORG column.
        /// </summary>
        private void BuildReader(Table tbl, IEnumerable<TableSchemaColumn> tableSchema, ZvitServerData.IBackupData dataIntf, DownloadSession ds, DowloadTableItem dti, long firm)
        {
            var rowFilter = new LoadFilter();
            // The filter's AND/OR mode comes from the table's reference list.
            rowFilter.FilterType = tbl.RefsTo.SearchRefType;
            // Home - для них указываем только свой код
            bool flgFind = false;
            if (tbl.Name == "ORG")
            {
                rowFilter.Add(new LoadFilterItem(tbl.Key, firm));
            }
            // Делаем выборку по коду, захардкодил он может и не совпасть. Тогда выборка пойдет по всем
            for (var I = 0; I < tbl.RefsTo.Count; I++)
            {
                // Each direct reference to ORG adds one filter item, comparing that source column
                // with the firm code.
                TableRef TableReferences = tbl.RefsTo[I];
                if (TableReferences.SDstTable == "ORG")
                {
                    flgFind = true;
                    rowFilter.Add(new LoadFilterItem(TableReferences.SrcField, firm));
                }
            }

            string strTableName = tbl.Name;
            // Для таких таблиц как home, usr, etc находим отношения к таблице 'Home'
            Table ExtTable = null;
            var queryBuilder = new StringBuilder();
            // Takes the join path only when no direct ORG reference was found and the table has
            // references at all.
            if (!flgFind && tbl.RefsTo.Count != 0)
            {
                FindNode(tbl, ds.BackTablesDic, ref strTableName, ref ExtTable);
                if (ExtTable != null)
                {
                    foreach (var itmRef in ExtTable.RefsTo)
                    {
                        if (itmRef.SDstTable == "ORG")
                        {
                            // For example, if X refers to Y and Y refers to ORG by IDORG, with
                            // firm 5, the FROM text becomes X joined to Y with WHERE Y."IDORG"=5.
                            strTableName = strTableName + " WHERE " + ExtTable.Name + "." + dataIntf.Quote(itmRef.SrcField) + "=" + firm.ToString();
                        }
                    }
                }

                foreach (TableSchemaColumn column in tableSchema)
                {
                    if (queryBuilder.Length > 0)
                    {
                        queryBuilder.Append(",");
                    }
                    // Columns are prefixed with the table name, because the joined tables may have
                    // columns of the same name.
                    queryBuilder.Append(tbl.Name + ".");
                    queryBuilder.Append(dataIntf.Quote(column.Name));
                }
            }
            else
            {
                foreach (TableSchemaColumn column in tableSchema)
                {
                    if (queryBuilder.Length > 0)
                    {
                        queryBuilder.Append(",");
                    }
                    queryBuilder.Append(dataIntf.Quote(column.Name));
                }
            }

            // The data layer returns the command and opens the reader into dti. It also receives
            // the filter built above.
            dti.DCmd = dataIntf.BuildDataReader(ds.Connection, ds.Transaction, strTableName, queryBuilder.ToString(), rowFilter, ref dti.DCmd, out dti.DReader);
        }

        /// <summary>
        /// Returns true when one of Nd's references targets strTop directly, or when a referenced
        /// table found in dsTable can itself reach ORG through its own references.
        /// </summary>
        private bool FindNode(Table Nd, Dictionary<string, Table> dsTable, string strTop)
        {
            for (int i = 0; i < Nd.RefsTo.Count; i++)
            {
                TableRef tblRef = Nd.RefsTo[i];
                if (tblRef.DstTable == strTop)
                {
                    return true;
                }
                if (dsTable.TryGetValue(tblRef.DstTable, out Table tb))
                {
                    if (FindNode(tb, dsTable, "ORG"))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Appends an INNER JOIN for each step from Nd toward ORG and sets lastTable to the table
        /// that holds the direct ORG reference. References whose target is known but cannot reach
        /// ORG are passed over. Only the first usable reference at each level is followed.
        /// </summary>
        private void FindNode(Table Nd, Dictionary<string, Table> dsTable, ref string str, ref Table lastTable)
        {
            for (int i = 0; i < Nd.RefsTo.Count; i++)
            {
                TableRef tblRef = Nd.RefsTo[i];
                // Skips a reference whose target is in dsTable but has no path to ORG. A reference
                // straight to ORG is never skipped.
                if (dsTable.TryGetValue(tblRef.DstTable, out Table tb) && !FindNode(tb, dsTable, "ORG") && tblRef.DstTable != "ORG")
                {
                    continue;
                }
                if (tblRef.DstTable != "ORG")
                {
                    // Produces, for example, " INNER JOIN Y ON X.F = Y.CODE" and then continues
                    // from Y. The result is a chain of joins ending at the table that points at
                    // ORG.
                    str = str + " \n INNER JOIN " + tblRef.DstTable + " ON " + Nd.Name + "." + tblRef.SrcField + " = " + tblRef.DstTable + "." + tblRef.DstField;
                    lastTable = Nd;
                    if (tb != null)
                    {
                        FindNode(tb, dsTable, ref str, ref lastTable);
                    }
                    break;
                }
                // Nd refers to ORG directly, so it is the table whose ORG column goes into the
                // WHERE clause.
                lastTable = Nd;
                break;
            }
        }

        /// <summary>
        /// Deletes a table's rows that belong to the org orgCode when the table reaches ORG only
        /// through other tables. It counts the matching rows first and calls the data layer only if
        /// there are any. A table without a key is left alone.
        /// </summary>
        public void TruncTableByRefTables(Table table, Dictionary<string, Table> backTables, long orgCode)
        {
            if (string.IsNullOrEmpty(table.Key))
            {
                return;
            }

            string sql = string.Empty;
            var strCommands = new List<string>();
            // The command starts as "SELECT T.KEY FROM T ", with T and KEY taken from the table
            // description.
            var cmdPart1 = new StringBuilder(string.Format("SELECT {0}.{1} FROM {0} ", table.Name, table.Key));
            BuildTruncByRefCmd(strCommands, cmdPart1.ToString(), cmdPart1, backTables, table, out sql);
            // The join and WHERE text carries the placeholder @p1, which is replaced by the org
            // code only for the counting query.
            sql = sql.Replace("@p1", orgCode.ToString());
            // With org 5, the count runs "SELECT COUNT(*) FROM ( select T.KEY from T joins WHERE
            // ...=5 ) T". A table without references yields no join text, so the whole table is
            // counted.
            this.countRows = GetCountRows(table.Name + " " + sql, string.Format(" {0}.{1} ", table.Name, table.Key), new LoadFilter());
            // Удаление данных из таблиц
            if (this.countRows > 0)
            {
                foreach (var item in strCommands)
                {
                    // The data layer receives each command with @p1 still in it, together with
                    // orgCode.
                    var DataIntf = this._backUpDataManager == null ? (DataFactory.GetZInterface(typeof(ZvitServerData.IBackupData))) as ZvitServerData.IBackupData : this._backUpDataManager;
                    DataIntf.TruncTableByRefTables(table.Name, table.Gen, table.Key, item, orgCode);
                }
            }
        }

        /// <summary>
        /// Delegates to the data layer, falling back to a temporary DataFactory object when no
        /// session is active.
        /// </summary>
        public void TruncREPCODE()
        {
            var DataIntf = this._backUpDataManager ?? (DataFactory.GetZInterface<ZvitServerData.IBackupData>());
            DataIntf.TruncREPCODE();
        }

        private void BuildTruncByRefCmd(List<string> delCmd, string delCmdPart1, StringBuilder sb, Dictionary<string, Table> backTables, Table root, out string sql)
        {
            string cmdKey = string.Empty;
            Table lastTable = null;
            sql = string.Empty;

            // Это только для таблиц, имеющих связи и таблица ссылается на родительскую таблицу        
            if (root.RefsTo.Count != 0)
            {
                FindNode(root, backTables, ref cmdKey, ref lastTable);
                if (lastTable != null)
                {
                    var DataIntf = this._backUpDataManager ?? (DataFactory.GetZInterface(typeof(ZvitServerData.IBackupData))) as ZvitServerData.IBackupData;
                    foreach (var itmRef in lastTable.RefsTo)
                    {
                        if (itmRef.SDstTable == "ORG")
                        {
                            // The org column is quoted by the data layer, and the value is left as
                            // @p1 for the caller to bind or replace.
                            cmdKey = cmdKey + " WHERE " + lastTable.Name + "." + DataIntf.Quote(itmRef.SrcField) + "=@p1";
                        }
                    }
                }
                sql = cmdKey;
                sb.Append(cmdKey);
                delCmd.Add(sb.ToString());
            }
        }

        /// <summary>
        /// Linear, case-insensitive search by short name. It returns null when no table matches.
        /// </summary>
        private Table FindTable(List<Table> backTables, string name)
        {
            for (var i = 0; i < backTables.Count; i++)
            {
                if (string.Compare(backTables[i].SName, name, true) == 0)
                {
                    return backTables[i];
                }
            }
            return null;
        }

        /// <summary>
        /// Update old card codes with new ones
        /// It is used when you backup one organization
        /// </summary>
        /// <param name="updateIdParentList"></param>
        public void UpdateCardIDParent(Guid session, Dictionary<long, long> updateIdParentList)
        {
            // Hands the map to the data layer, which updates the CARD table. The field and key
            // names are fixed here: IDREPCODE and CODE.
            var DataIntf = this._backUpDataManager ?? (DataFactory.GetZInterface(typeof(ZvitServerData.IBackupData))) as ZvitServerData.IBackupData;
            DataIntf.UpdateOldNewKeys("CARD", "IDREPCODE", "CODE", updateIdParentList);
        }

        /// <summary>
        /// Uses the session's data-layer object with no fallback, so this must run between a Begin
        /// call and its End call on the same instance.
        /// </summary>
        public void DeleteCARDUREADInsertedByTrigger(object docId)
        {
            _backUpDataManager.DeleteCARDUREADInsertedByTrigger(docId);
        }

        /// <summary>
        /// Registers an empty blob stream of the announced size and returns its Guid. UploadRecord
        /// later matches the stream to a column by its name.
        /// </summary>
        public Guid CreateBlobStream(string name, int totalSize)
        {
            lock (typeof(PayBackupMgr))
            {
                System.Guid result = System.Guid.NewGuid();
                _ServerAccumulatingBlobStreams.Add(result, new PayPublishedObjects.Backup.BlobStream(name, totalSize));
                return result;
            }
        }

        /// <summary>
        /// Returns null for an unknown Guid.
        /// </summary>
        public string GetBlobStreamName(Guid guid)
        {
            lock (typeof(PayBackupMgr))
            {
                PayInterface.Backup.IBlobStream IBlobStream;
                if (_ServerAccumulatingBlobStreams.TryGetValue(guid, out IBlobStream))
                {
                    return IBlobStream.Name;
                }
            }
            return null;
        }

        /// <summary>
        /// Appends len bytes of data to the stream. An unknown Guid is ignored without error.
        /// </summary>
        public void BlobStreamWriteChunk(Guid guid, byte[] data, int len)
        {
            lock (typeof(PayBackupMgr))
            {
                PayInterface.Backup.IBlobStream IBlobStream;
                if (_ServerAccumulatingBlobStreams.TryGetValue(guid, out IBlobStream))
                {
                    IBlobStream.WriteChunk(data, len);
                }
            }
        }

        /// <summary>
        /// Returns the whole accumulated value, or null for an unknown Guid.
        /// </summary>
        public byte[] BlobStreamReadAll(Guid guid)
        {
            lock (typeof(PayBackupMgr))
            {
                PayInterface.Backup.IBlobStream IBlobStream;
                if (_ServerAccumulatingBlobStreams.TryGetValue(guid, out IBlobStream))
                {
                    return IBlobStream.ReadAll();
                }
            }
            return null;
        }

        /// <summary>
        /// Disposes the stream if it is known. The dictionary entry is not removed here.
        /// </summary>
        public void DisposeBlobStream(Guid guid)
        {
            lock (typeof(PayBackupMgr))
            {
                PayInterface.Backup.IBlobStream IBlobStream;
                if (_ServerAccumulatingBlobStreams.TryGetValue(guid, out IBlobStream))
                {
                    ((IDisposable)IBlobStream).Dispose();
                }
            }
        }

        /// <summary>
        /// Writes every row of a table into a new temp file, using the per-field format of
        /// GetNextTableRecord, and returns the file rewound to its start. The caller owns the
        /// stream; RestoreTableStream deletes the file once it has read it.
        /// </summary>
        public System.IO.Stream GetTableStream(string tableName)
        {
            var fs = GetTmpFileStream();
            try
            {
            using (var dbConnection = ZvData.DB.NewConnect())
            {
                using (var cmd = ZvData.DB.Instance.GetCommand(dbConnection))
                {
                    // The columns come in the table's own order. The DataTable later given to
                    // RestoreTableStream must list them in that same order, since the stream
                    // carries no names.
                    cmd.CommandText = "select * from " + tableName;
                    using (var rdr = cmd.ExecuteReader())
                    {
                        while (rdr.Read())
                        {
                            int cons = rdr.FieldCount;
                            for (int i = 0; i < cons; i++)
                            {
                                if (rdr.IsDBNull(i))
                                {
                                    fs.WriteByte(1);
                                    continue;
                                }
                                System.Type fieldType = rdr.GetFieldType(i);
                                object obj;
                                byte[] data;
                                if (fieldType == typeof(byte[]))
                                {
                                    obj = rdr.GetValue(i);
                                    data = (byte[])obj;
                                    fs.WriteByte(0);
                                    fs.Write(BitConverter.GetBytes(data.Length), 0, 4);
                                    fs.Write(data, 0, data.Length);
                                    continue;
                                }
                                // The encoding is chosen from the reader's declared field type,
                                // not from the runtime type of the value.
                                TypeCode tc = Type.GetTypeCode(fieldType);
                                switch (tc)
                                {
                                    case TypeCode.Byte:
                                        obj = rdr.GetValue(i);
                                        // Matches GetNextTableRecord: a Byte is stored as a 2-byte
                                        // short.
                                        data = BitConverter.GetBytes((short)(byte)obj);
                                        break;
                                    case TypeCode.Int16:
                                        obj = rdr.GetValue(i);
                                        data = BitConverter.GetBytes((short)obj);
                                        break;
                                    case TypeCode.Int32:
                                        obj = rdr.GetValue(i);
                                        data = BitConverter.GetBytes((int)obj);
                                        break;
                                    case TypeCode.Int64:
                                        obj = rdr.GetValue(i);
                                        data = BitConverter.GetBytes((long)obj);
                                        break;
                                    // Single and Decimal are read through GetDouble and stored as
                                    // 8-byte doubles, which is the width RestoreTableStream
                                    // expects for them.
                                    case TypeCode.Single:
                                        data = BitConverter.GetBytes(rdr.GetDouble(i));
                                        break;
                                    case TypeCode.Decimal:
                                        data = BitConverter.GetBytes(rdr.GetDouble(i));
                                        break;
                                    case TypeCode.Double:
                                        data = BitConverter.GetBytes(rdr.GetDouble(i));
                                        break;
                                    case TypeCode.DateTime:
                                        try
                                        {
                                            obj = rdr.GetValue(i);
                                            // If reading or converting a date throws, the field is
                                            // written as null, the same as in GetNextTableRecord.
                                            data = BitConverter.GetBytes(((DateTime)obj).ToOADate());
                                        }
                                        catch
                                        {
                                            fs.WriteByte(1);
                                            continue;
                                        }
                                        break;
                                    case TypeCode.String:
                                        {
                                            obj = rdr.GetValue(i);
                                            byte[] bytes = Encoding.UTF8.GetBytes((string)obj);
                                            data = new byte[4 + bytes.Length];
                                            Array.Copy(BitConverter.GetBytes(bytes.Length), data, 4);
                                            Array.Copy(bytes, 0, data, 4, bytes.Length);
                                            break;
                                        }
                                    default:
                                        throw new Exception("Unknown data type: " + rdr.GetName(i));
                                }
                                fs.WriteByte(0);
                                fs.Write(data, 0, data.Length);
                            }
                        }
                    }
                }
            }
            }
            catch
            {
                // On any failure the temp file is closed and deleted, then the exception is
                // rethrown to the caller.
                DelTmpFileStream(fs);
                throw;
            }
            // Rewinds the file so the caller reads from the first row.
            fs.Seek(0, SeekOrigin.Begin);
            return fs;
        }

        /// <summary>
        /// Empties the listed tables. On FireBird it first drops the user indexes and foreign keys
        /// that touch those tables and deactivates every active user trigger. Their definitions go
        /// back in the three out tables so RestoreIndex can recreate them. Individual drop and
        /// delete failures are only logged.
        /// </summary>
        public void ClearData(List<string> tables, out DataTable indexTable, out DataTable foreignTable, out DataTable triggerTable)
        {
            indexTable = new DataTable("INDEX");
            // Use FOREIGN because MySql uses KEY_COLUMN_USAGE
            foreignTable = new DataTable("FOREIGN");
            triggerTable = new DataTable("TRIGGER");
            using (var dbConnection = ZvData.DB.NewConnect())
            {
                using (var cmd = ZvData.DB.GetCommand(dbConnection))
                {
                    // Other database kinds skip dropping entirely and return the three tables
                    // empty.
                    if (ZvData.DB.DbKind == RDBMS.FireBird)
                    {
                        // Drop FB custom indexes and save them in a data tables
                        // Indexes
                        ZvData.DB.FillTable(dbConnection, indexTable, @"select
                                I.RDB$RELATION_NAME    TABLE_NAME ,
                                I.RDB$INDEX_NAME       INDEX_NAME ,
                                I.RDB$UNIQUE_FLAG      ISUNIQUE ,
                                SI.RDB$FIELD_NAME      FIELD_NAME
                          from
                                RDB$INDICES I
                                INNER JOIN RDB$INDEX_SEGMENTS SI ON I.RDB$INDEX_NAME = SI.RDB$INDEX_NAME
                                LEFT  JOIN RDB$RELATION_CONSTRAINTS RC ON I.RDB$INDEX_NAME = RC.RDB$INDEX_NAME
                          where
                                RC.RDB$CONSTRAINT_TYPE IS NULL
                          and
                                I.RDB$INDEX_INACTIVE = 0
                          and
                                I.RDB$SYSTEM_FLAG = 0
                          order by
                                I.RDB$INDEX_NAME, SI.RDB$FIELD_POSITION");
                        // Iterating backward keeps the remaining indices valid even if Delete
                        // removes a row at once. AcceptChanges below discards the marked rows.
                        for (int tInd = indexTable.Rows.Count - 1; tInd > -1; tInd--)
                        {
                            string tName = indexTable.Rows[tInd]["TABLE_NAME"].ToString().ToUpper();
                            // Table names from the query are upper-cased before the lookup, so the
                            // list must hold upper-case names.
                            if (!(tables.Contains(tName)))
                            {
                                indexTable.Rows[tInd].Delete();
                            }
                        }
                        indexTable.AcceptChanges();
                        string strIndPrevName = "";
                        // The query orders rows by index name, one row per segment, so each index
                        // is dropped once when its name first appears.
                        foreach (DataRow indexRow in indexTable.Rows)
                        {
                            if (strIndPrevName != indexRow["INDEX_NAME"].ToString().ToUpper())
                            {
                                strIndPrevName = indexRow["INDEX_NAME"].ToString().ToUpper();
                                cmd.CommandText = "DROP INDEX " + strIndPrevName;
                                try
                                {
                                    cmd.ExecuteNonQuery();
                                }
                                catch { }
                            }
                        }
                        // Foreign keys
                        ZvData.DB.FillTable(dbConnection, foreignTable, @"
                            select 
                                I.RDB$RELATION_NAME   WHAT_TABLE, 
                                IFL.RDB$FIELD_NAME    WHAT_FIELD, 
                                R.RDB$CONSTRAINT_NAME WHAT_CONSTRAINT,
                                C.RDB$UPDATE_RULE     WHAT_UPDATE_RULE, 
                                C.RDB$DELETE_RULE     WHAT_DELETE_RULE, 
                                R2.RDB$RELATION_NAME  REFERS_TO_TABLE,
                                RFL.RDB$FIELD_NAME    REFERS_TO_FIELD, 
                                C.RDB$CONST_NAME_UQ   REFERS_TO_CONSTRAINT

                            from 
                                RDB$INDICES              I, 
                                RDB$RELATION_CONSTRAINTS R, 
                                RDB$REF_CONSTRAINTS      C, 
                                RDB$RELATION_CONSTRAINTS R2, 
                                RDB$INDEX_SEGMENTS       IFL, 
                                RDB$INDEX_SEGMENTS       RFL

                            where I.RDB$INDEX_INACTIVE   = 0 and
                                  R.RDB$INDEX_NAME       = I.RDB$INDEX_NAME and
                                  R.RDB$CONSTRAINT_NAME  = C.RDB$CONSTRAINT_NAME and
                                  R2.RDB$CONSTRAINT_NAME = C.RDB$CONST_NAME_UQ and
                                  I.RDB$INDEX_NAME       = IFL.RDB$INDEX_NAME and
                                  R2.RDB$INDEX_NAME      = RFL.RDB$INDEX_NAME 
                        ");
                        // A foreign key is kept for dropping when either the table that owns it or
                        // the table it refers to is in the list.
                        for (int tInd = foreignTable.Rows.Count - 1; tInd > -1; tInd--)
                        {
                            var TableNameVal = foreignTable.Rows[tInd]["WHAT_TABLE"].ToString().ToUpper().Trim();
                            if (!(tables.Contains(
                                TableNameVal.ToUpper()
                                )))
                            {
                                TableNameVal = foreignTable.Rows[tInd]["REFERS_TO_TABLE"].ToString().ToUpper().Trim();
                                if (!(tables.Contains(
                                    TableNameVal.ToUpper()
                                    )))
                                {
                                    foreignTable.Rows[tInd].Delete();
                                }
                            }
                        }
                        foreignTable.AcceptChanges();
                        foreach (DataRow indexRow in foreignTable.Rows)
                        {
                            cmd.CommandText = string.Format("ALTER TABLE {0} DROP CONSTRAINT {1}", indexRow["WHAT_TABLE"], indexRow["WHAT_CONSTRAINT"]);
                            try
                            {
                                cmd.ExecuteNonQuery();
                            }
                            catch (Exception ex)
                            {
                                System.Diagnostics.Debug.WriteLine(ex.Message);
                            }
                        }
                        // Triggers
                        ZvData.DB.FillTable(dbConnection, triggerTable, @"
                            select
                                    a.rdb$trigger_name trigger_name 
                            from 
                                    rdb$triggers a 
                            where 
                                    a.rdb$system_flag = 0 and 
                                    a.rdb$trigger_inactive = 0
                        ");
                        // Deactivates every active user trigger, whichever table it belongs to.
                        foreach (DataRow indexRow in triggerTable.Rows)
                        {
                            cmd.CommandText = string.Format("ALTER TRIGGER {0} INACTIVE", indexRow["trigger_name"]);
                            try
                            {
                                cmd.ExecuteNonQuery();
                            }
                            catch (Exception ex)
                            {
                                System.Diagnostics.Debug.WriteLine(ex.Message);
                            }
                        }

                    }
                    foreach (var item in tables)
                    {
                        // CLASSIF is never emptied. RestoreTableStream skips the same table.
                        if (item == "CLASSIF")
                        {
                            continue;
                        }
                        cmd.CommandText = "delete from " + item;
                        try
                        {
                            cmd.ExecuteNonQuery();
                            System.Diagnostics.Debug.WriteLine("delete from " + item);
                        }
                        catch (Exception ex)
                        {
                            System.Diagnostics.Debug.WriteLine(ex.Message);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// These four report which database kind the shared ZvData.DB connection settings name.
        /// </summary>
        public bool IsFB()
        {
            return ZvData.DB.DbKind == RDBMS.FireBird;
        }

        public bool IsORA()
        {
            return ZvData.DB.DbKind == RDBMS.Oracle;
        }

        public bool IsMS()
        {
            return ZvData.DB.DbKind == RDBMS.MSSQL;
        }

        public bool IsPg()
        {
            return ZvData.DB.DbKind == RDBMS.PostgreSQL;
        }

        /// <summary>
        /// Recreates the indexes, foreign keys and triggers captured by ClearData. It does nothing
        /// unless the database is FireBird.
        /// </summary>
        public void RestoreIndex(DataTable indexTable, DataTable foreignTable, DataTable triggerTable)
        {
            if (ZvData.DB.DbKind != RDBMS.FireBird)
            {
                return;
            }
            var DataIntf = this._backUpDataManager ?? (DataFactory.GetZInterface(typeof(ZvitServerData.IBackupData))) as ZvitServerData.IBackupData;
            using (var dbConnection = ZvData.DB.NewConnect())
            {
                using (var cmd = ZvData.DB.GetCommand(dbConnection))
                {
                    if (ZvData.DB.DbKind == RDBMS.FireBird)
                    {
                        var tblName = "";
                        var strIndexName = "";
                        var strFieldList = "";
                        int isUnique = 0;
                        // Consecutive rows that share INDEX_NAME are gathered into one field list.
                        // When the name changes, the gathered index is created. For example, rows
                        // (IDX_A, F1), (IDX_A, F2), (IDX_B, F3) yield CREATE INDEX IDX_A ON T
                        // ("F1", "F2") before IDX_B is started.
                        foreach (DataRow indexRow in indexTable.Rows)
                        {
                            if ((!String.IsNullOrEmpty(strIndexName)) && (strIndexName != indexRow["INDEX_NAME"].ToString()))
                            {
                                var sb = new StringBuilder("CREATE ");
                                if (isUnique == 1)
                                {
                                    sb.Append("UNIQUE ");
                                }
                                sb.Append("INDEX ");
                                sb.Append(strIndexName);
                                sb.Append(" ON ");
                                sb.Append(tblName);
                                sb.Append(" (");
                                sb.Append(strFieldList);
                                sb.Append(")");
                                cmd.CommandText = sb.ToString();
                                try
                                {
                                    cmd.ExecuteNonQuery();
                                }
                                catch (Exception ex)
                                {
                                    System.Diagnostics.Debug.WriteLine(ex.Message);
                                }
                                strFieldList = "";
                            }
                            tblName = indexRow["TABLE_NAME"].ToString();
                            strIndexName = indexRow["INDEX_NAME"].ToString();
                            // An ISUNIQUE value of 1 adds UNIQUE. Any other value, including null
                            // converted to 0, creates a plain index.
                            isUnique = System.Convert.ToInt16(indexRow["ISUNIQUE"]);
                            if (!string.IsNullOrEmpty(strFieldList))
                            {
                                strFieldList = strFieldList + ", ";
                            }
                            strFieldList = strFieldList + DataIntf.Quote(indexRow["FIELD_NAME"].ToString().Trim());
                        }
                        // The last group has no following name change to trigger it, so it is
                        // created after the loop.
                        if (!(string.IsNullOrEmpty(strIndexName)))
                        {
                            var sb = new StringBuilder("CREATE ");
                            if (isUnique == 1)
                            {
                                sb.Append("UNIQUE ");
                            }
                            sb.Append("INDEX \"");
                            sb.Append(strIndexName.Trim());
                            sb.Append("\" ON \"");
                            sb.Append(tblName.Trim());
                            sb.Append("\" (");
                            sb.Append(strFieldList.Trim());
                            sb.Append(")");
                            cmd.CommandText = sb.ToString();
                            try
                            {
                                cmd.ExecuteNonQuery();
                            }
                            catch (Exception ex)
                            {
                                System.Diagnostics.Debug.WriteLine(ex.Message);
                            }
                        }
                    }
                    foreach (DataRow indexRow in foreignTable.Rows)
                    {
                        // Only a CASCADE delete rule is carried over. The update rule read by
                        // ClearData is not used here.
                        var strDeleteRule = (indexRow["WHAT_DELETE_RULE"].ToString().Trim() == "CASCADE") ? ("ON DELETE CASCADE") : ("");

                        cmd.CommandText = string.Format("ALTER TABLE \"{0}\" ADD CONSTRAINT \"{1}\" FOREIGN KEY (\"{2}\") REFERENCES \"{3}\" (\"{4}\") {5}",
                            indexRow["WHAT_TABLE"].ToString().Trim(),
                            indexRow["WHAT_CONSTRAINT"].ToString().Trim(),
                            indexRow["WHAT_FIELD"].ToString().Trim(),
                            indexRow["REFERS_TO_TABLE"].ToString().Trim(),
                            indexRow["REFERS_TO_FIELD"].ToString().Trim(),
                            strDeleteRule);
                        try
                        {
                            cmd.ExecuteNonQuery();
                        }
                        catch (Exception ex)
                        {
                            System.Diagnostics.Debug.WriteLine(ex.Message);
                        }
                    }
                    // Reactivates each trigger that ClearData turned off.
                    foreach (DataRow indexRow in triggerTable.Rows) // Triggers
                    {
                        cmd.CommandText = string.Format("ALTER TRIGGER \"{0}\" ACTIVE", indexRow["trigger_name"]);
                        try
                        {
                            cmd.ExecuteNonQuery();
                        }
                        catch (Exception ex)
                        {
                            System.Diagnostics.Debug.WriteLine(ex.Message);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sets one trigger ACTIVE or INACTIVE on FireBird. On other databases it does nothing, and
        /// a failure is only logged.
        /// </summary>
        public void ChangeTrigger(string triggerName, bool status)
        {
            if (ZvData.DB.DbKind != RDBMS.FireBird)
            {
                return;
            }

            using (var dbConnection = ZvData.DB.NewConnect())
            {
                using (var cmd = ZvData.DB.GetCommand(dbConnection))
                {
                    // Embedded double quotes are doubled inside the quoted name, so a"b becomes
                    // "a""b". A null name becomes an empty name.
                    cmd.CommandText = string.Format("ALTER TRIGGER \"{0}\" {1}", (triggerName ?? string.Empty).Replace("\"", "\"\""), status ? "ACTIVE" : "INACTIVE");
                    try
                    {
                        cmd.ExecuteNonQuery();
                    }
                    catch (Exception ex)
                    {
                        System.Diagnostics.Debug.WriteLine(ex.Message);
                    }
                }
            }
        }

        /// <summary>
        /// Re-adds reports, VOs, VO parameters and schemes for the firm, in that order. The
        /// parameters are added after the VOs they belong to.
        /// </summary>
        public void InsertLostData(long firm)
        {
            InsertLostReports(firm);
            InsertLostVOs(firm);
            InsertLostVOParams(firm);
            InsertLostZrpSchemes(firm);
        }

        /// <summary>
        /// Recreates each lost scheme for the firm, then copies the field rows of the original
        /// scheme, found by its old CODE, onto the new scheme.
        /// </summary>
        public void InsertLostZrpSchemes(long firm)
        {
            var provObject = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayUni));
            var IPayUni = (provObject != null) ? (provObject as PayInterface.IPayUni) : null;
            foreach (SCHEMERow vScheme in IPayUni.FindLostZrpSchemes(firm))
            {
                // Null values become defaults: VO_NUM becomes 0, and each date becomes
                // DateTime.MinValue.
                int newCode = IPayUni.AddSchemeView(firm,
                                            vScheme.SC_TYPE,
                                            vScheme.NAME,
                                            vScheme.COL_DELETE,
                                            vScheme.COL_FROZEN,
                                            vScheme.AUTOVO,
                                            vScheme.IsVO_NUMNull() ? 0 : vScheme.VO_NUM,
                                            vScheme.IsDT_BEGNull() ? DateTime.MinValue : vScheme.DT_BEG,
                                            vScheme.IsDT_ENDNull() ? DateTime.MinValue : vScheme.DT_END,
                                            vScheme.IsDT_RPNull() ? DateTime.MinValue : vScheme.DT_RP,
                                            vScheme.RPERCENT,
                                            vScheme.RSUM
                                            );
                // A new code of 0 is taken as failure, so no fields are copied for that scheme.
                if (newCode != 0)
                {
                    foreach (SCHEMEFLDRow vSchemeField in IPayUni.GetSchemeFields(new List<int> { vScheme.CODE }))
                    {
                        IPayUni.AddReestrView(
                            newCode,
                            vSchemeField.NUM,
                            vSchemeField.NAME,
                            vSchemeField.SHORTNAME,
                            vSchemeField.COL_SRC,
                            vSchemeField.COL_SHOW,
                            vSchemeField.COL_SYS,
                            vSchemeField.COL_WIDTH,
                            vSchemeField.COL_LEN,
                            vSchemeField.COL_TYPE,
                            vSchemeField.COL_GROUP,
                            vSchemeField.COL_SORT,
                            vSchemeField.COL_ALLIGN,
                            vSchemeField.PART_SORT);
                    }
                }
            }
        }

        /// <summary>
        /// Re-adds each lost report for the firm. Its boolean flags are passed as shorts, 1 for
        /// true and 0 for false.
        /// </summary>
        public void InsertLostReports(long firm)
        {
            var provObject = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayReports));
            var PayReport = (provObject != null) ? (provObject as PayInterface.IPayReports) : null;
            foreach (ZRPZVITRow VReport in PayReport.FindLostReports(firm))
            {
                PayReport.AddReport(firm, VReport.CHARCODE, VReport.NAME,
                                    (short)(VReport.PARAM1 ? 1 : 0),
                                    VReport.PARAM2,
                                    VReport.ZVITZRP,
                                    VReport.ZRPNOTDELETED,
                                    (short)(VReport.NEEDCALCULATIONS ? 1 : 0),
                                    (short)(VReport.NEEDFONDS ? 1 : 0),
                                    (short)(VReport.NEEDPOSTINGS ? 1 : 0),
                                    VReport.PART,
                                    VReport.EXPANDED);
            }
        }

        /// <summary>
        /// Re-adds each lost VO for the firm, casting numeric fields to int. Null start or end
        /// dates become DateTime.MinValue.
        /// </summary>
        public void InsertLostVOs(long firm)
        {
            var provObject = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayVos));
            var PayVos = (provObject != null) ? (provObject as PayInterface.IPayVos) : null;
            foreach (VOSRow VVos in PayVos.FindLostVOs(firm))
            {
                PayVos.AddVo(firm,
                            VVos.CHARCODE,
                            VVos.NAME,
                            (int)VVos.NUM,
                            VVos.METHOD,
                            VVos.CM_SYS,
                            (int)VVos.VO_TYPE,
                            VVos.CD_GROUP,
                            VVos.SORTCODE,
                            (int)VVos.PARAM1,
                            (int)VVos.PARAM2,
                            (int)VVos.PARAM3,
                            (int)VVos.PARAM4,
                            (int)VVos.MAKEFUTURE,
                            (int)VVos.TYPEPOSTING,
                            (int)VVos.USECLASS8,
                            VVos["DT_BEG"] == System.DBNull.Value ? DateTime.MinValue : VVos.DT_BEG,
                            VVos["DT_END"] == System.DBNull.Value ? DateTime.MinValue : VVos.DT_END
                            );
            }
        }

        /// <summary>
        /// Re-adds lost VO parameters. A parameter whose type is not among the known parameter
        /// types is skipped. The parameter's VO code is translated into the VO's number, and that
        /// number into the code the firm's environment holds for it, so the parameter attaches to
        /// the VO as it now exists.
        /// </summary>
        public void InsertLostVOParams(long firm)
        {
            var provObject = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayVos));
            var PayVos = (provObject != null) ? (provObject as PayInterface.IPayVos) : null;
            VOPARAMDataTable dLostVOParam = PayVos.FindLostVOParams(firm);
            EnvrObjItem Envr = EnvrManager.Instance().GetEnvr(firm);
            VOSDataTable dAllVos = PayVos.GetVos(-1);
            var dVosParamType = PayVos.GetVosParamType();
            bool isExistsInVoParamType = false;
            foreach (VOPARAMRow rLostParam in dLostVOParam)
            {
                isExistsInVoParamType = false;
                // Scans all parameter types and sets the flag on any match. The loop does not stop
                // early.
                foreach (VOPARAMTYPERow rVoParamType in dVosParamType)
                {
                    if (rVoParamType.CODE == rLostParam.CD_PARAM)
                    {
                        isExistsInVoParamType = true;
                    }
                }
                if (!isExistsInVoParamType)
                {
                    // скорее всего идет глюк репликации
                    continue;
                }

                // Every VO row with the parameter's CDVO code is looked up again by NUM in the
                // firm's environment.
                foreach (VOSRow vRow in dAllVos)
                {
                    if (vRow.CODE == rLostParam.CDVO)
                    {
                        VoItem VVos = Envr._Vo.GetVoByNum((int)vRow.NUM);
                        if (VVos != null)
                        {
                            PayVos.AddVoParam(firm, VVos.Code, rLostParam.CD_PARAM, rLostParam.VAL_PARAM);
                        }
                    }
                }
            }
            // Releases the environment manager once all parameters are processed.
            EnvrManager.Dispose();
        }

        /// <summary>
        /// Returns the highest ORG code with the given EDRPOU. An empty dept matches rows with a
        /// null or empty DEPT; any other dept must match exactly. It returns 0 when nothing matches
        /// or when the query fails.
        /// </summary>
        public long GetOrgCode(string edrpou, string dept)
        {
            long result = 0;
            string queryText = string.Empty;
            using (var dbConnection = ZvData.DB.NewConnect())
            {
                using (var query = ZvData.DB.Instance.GetCommand(dbConnection))
                {
                    queryText = "SELECT MAX(CODE) FROM ORG WHERE EDRPOU = :EDRPOU ";
                    if (dept != string.Empty)
                    {
                        queryText += " AND DEPT = :DEPT";
                    }
                    else
                    {
                        queryText += " AND (DEPT IS NULL OR DEPT = '') ";
                    }
                    query.CommandText = queryText;
                    ZvData.DB.AddParam(query, "EDRPOU", System.Data.DbType.String).Value = edrpou;
                    if (dept != string.Empty)
                    {
                        ZvData.DB.AddParam(query, "DEPT", System.Data.DbType.String).Value = dept;
                    }
                    try
                    {
                        object orgCode = query.ExecuteScalar();
                        // MAX over no rows gives DBNull, which leaves the result at 0.
                        if (orgCode != System.DBNull.Value)
                        {
                            result = System.Convert.ToInt64(orgCode);
                        }
                    }
                    catch (Exception e)
                    {
                        System.Diagnostics.Debug.WriteLine(e.Message);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Replaces all rows of a table with rows decoded from a stream in the format written by
        /// GetTableStream. It then moves the key generator past the highest key. CLASSIF is left
        /// untouched.
        /// </summary>
        public void RestoreTableStream(string tableName, System.Data.DataTable dataTable, string genName, string keyName, System.IO.Stream stream)
        {
            if (tableName == "CLASSIF")
            {
                return;
            }
            var DataIntf = this._backUpDataManager ?? (DataFactory.GetZInterface(typeof(ZvitServerData.IBackupData))) as ZvitServerData.IBackupData;
            // Data will be overwritten, so delete first
            ZvData.DB.ExecuteNC("delete from " + tableName);
            using (var dCon = ZvData.DB.NewConnect())
            {
                // Inserts run in transactions that are committed in batches, not one per row.
                DbTransaction dt = ZvData.DB.BeginTrans(dCon);
                using (var insertCmd = ZvData.DB.GetCommand(dt))
                {

                    // Builds, for example, INSERT INTO T ("CODE", "NAME") VALUES (:param4CODE,
                    // :param4NAME). Each parameter is named after its column with a fixed prefix.
                    var queryBuilder = new StringBuilder("INSERT INTO " + tableName + " (");
                    StringBuilder columnsEnd = new StringBuilder(") VALUES (");
                    var first = true;
                    foreach (DataColumn column in dataTable.Columns)
                    {
                        string colName = column.ColumnName;
                        string quotedName = DataIntf.Quote(colName);
                        string paramName = "param4" + colName;
                        if (first)
                        {
                            first = false;
                        }
                        else
                        {
                            queryBuilder.Append(", ");
                            columnsEnd.Append(", ");
                        }

                        queryBuilder.Append(quotedName);
                        columnsEnd.Append(":");
                        columnsEnd.Append(paramName);

                        // Each column gets a parameter of a matching DbType. Single, Double and
                        // Decimal all become Double, to match the 8-byte values in the stream.
                        if (column.DataType == typeof(byte[]))
                        {
                            ZvData.DB.AddParam(insertCmd, paramName, System.Data.DbType.Binary);
                            continue;
                        }

                        TypeCode tc = Type.GetTypeCode(column.DataType);
                        switch (tc)
                        {
                            case TypeCode.Boolean:
                                ZvData.DB.AddParam(insertCmd, paramName, System.Data.DbType.Boolean);
                                continue;
                            case TypeCode.SByte:
                                ZvData.DB.AddParam(insertCmd, paramName, System.Data.DbType.SByte);
                                continue;
                            case TypeCode.Byte:
                                ZvData.DB.AddParam(insertCmd, paramName, System.Data.DbType.Byte);
                                continue;
                            case TypeCode.Int16:
                                ZvData.DB.AddParam(insertCmd, paramName, System.Data.DbType.Int16);
                                continue;
                            case TypeCode.UInt16:
                                ZvData.DB.AddParam(insertCmd, paramName, System.Data.DbType.UInt16);
                                continue;
                            case TypeCode.Int32:
                                ZvData.DB.AddParam(insertCmd, paramName, System.Data.DbType.Int32);
                                continue;
                            case TypeCode.UInt32:
                                ZvData.DB.AddParam(insertCmd, paramName, System.Data.DbType.UInt32);
                                continue;
                            case TypeCode.Int64:
                                ZvData.DB.AddParam(insertCmd, paramName, System.Data.DbType.Int64);
                                continue;
                            case TypeCode.UInt64:
                                ZvData.DB.AddParam(insertCmd, paramName, System.Data.DbType.UInt64);
                                continue;
                            case TypeCode.Single:
                            case TypeCode.Double:
                            case TypeCode.Decimal:
                                ZvData.DB.AddParam(insertCmd, paramName, System.Data.DbType.Double);
                                continue;
                            case TypeCode.DateTime:
                                ZvData.DB.AddParam(insertCmd, paramName, System.Data.DbType.DateTime);
                                continue;
                            case TypeCode.Char:
                                ZvData.DB.AddParam(insertCmd, paramName, System.Data.DbType.String);
                                continue;
                            case TypeCode.String:
                                ZvData.DB.AddParam(insertCmd, paramName, System.Data.DbType.String);
                                continue;
                        }
                    }
                    queryBuilder.Append(columnsEnd);
                    queryBuilder.Append(") ");
                    insertCmd.CommandText = queryBuilder.ToString();
                    // The command is prepared once for repeated execution, except on PostgreSQL.
                    if (ZvData.DB.DbKind != RDBMS.PostgreSQL)
                    {
                        insertCmd.Prepare();
                    }
                    int ops = 0;
                    var int32Buf = new byte[4];
                    var int64Buf = new byte[8];
                    int buffLen = 4096;
                    byte[] strBuf = new byte[buffLen];
                    // A new row starts only while at least two bytes remain. An empty stream gives
                    // a bound of -1, so no rows are read.
                    var dataLen = stream.Length - 1;
                    while (stream.Position < dataLen)
                    {
                        ops++;
                        foreach (DataColumn column in dataTable.Columns)
                        {
                            string colName = column.ColumnName;
                            string paramName = "param4" + colName;
                            // The flag byte is read first. A non-zero flag stores DBNull, and no
                            // value bytes follow it.
                            int n = stream.ReadByte();
                            if (n == -1)
                            {
                                throw new Exception("End of the stream " + column.DataType.Name);
                            }
                            if (n != 0)
                            {
                                insertCmd.Parameters[paramName].Value = System.DBNull.Value;
                                continue;
                            }
                            if (column.DataType == typeof(byte[]))
                            {
                                // A blob is read as a 4-byte length followed by that many bytes.
                                stream.Read(int32Buf, 0, 4);
                                int len = BitConverter.ToInt32(int32Buf, 0);
                                byte[] bbuf = new byte[len];
                                stream.Read(bbuf, 0, len);
                                insertCmd.Parameters[paramName].Value = bbuf;
                                continue;
                            }
                            TypeCode tc = Type.GetTypeCode(column.DataType);
                            switch (tc)
                            {
                                case TypeCode.Byte:
                                    int intByte = stream.ReadByte();
                                    if (intByte == -1)
                                    {
                                        throw new Exception("End of the stream " + column.DataType.Name);
                                    }
                                    // Skips the second byte of the 2-byte short that the writer
                                    // used for a Byte.
                                    stream.ReadByte();
                                    insertCmd.Parameters[paramName].Value = (byte)intByte;
                                    break;
                                case TypeCode.Int16:
                                    stream.Read(int64Buf, 0, 2);
                                    insertCmd.Parameters[paramName].Value = BitConverter.ToInt16(int64Buf, 0);
                                    break;
                                case TypeCode.Int32:
                                    stream.Read(int64Buf, 0, 4);
                                    insertCmd.Parameters[paramName].Value = BitConverter.ToInt32(int64Buf, 0);
                                    break;
                                case TypeCode.Int64:
                                    stream.Read(int64Buf, 0, 8);
                                    insertCmd.Parameters[paramName].Value = BitConverter.ToInt64(int64Buf, 0);
                                    break;
                                case TypeCode.Single:
                                case TypeCode.Decimal:
                                case TypeCode.Double:
                                    stream.Read(int64Buf, 0, 8);
                                    insertCmd.Parameters[paramName].Value = BitConverter.ToDouble(int64Buf, 0);
                                    break;
                                case TypeCode.DateTime:
                                    try
                                    {
                                        stream.Read(int64Buf, 0, 8);
                                        // The double is turned back into a date with FromOADate. A
                                        // failure is only logged.
                                        double oadate = BitConverter.ToDouble(int64Buf, 0);
                                        insertCmd.Parameters[paramName].Value = DateTime.FromOADate(oadate);
                                    }
                                    catch (Exception ex)
                                    {
                                        System.Diagnostics.Debug.WriteLine(ex.Message);
                                    }
                                    break;
                                case TypeCode.String:
                                    stream.Read(int32Buf, 0, 4);
                                    int lenStr = BitConverter.ToInt32(int32Buf, 0);
                                    // The string buffer starts at 4096 bytes and grows to fit a
                                    // longer string. For example, a 10000-byte string replaces it
                                    // with a buffer of 10000 bytes.
                                    if (buffLen < lenStr)
                                    {
                                        buffLen = lenStr;
                                        strBuf = new byte[buffLen];
                                    }
                                    stream.Read(strBuf, 0, lenStr);
                                    insertCmd.Parameters[paramName].Value = Encoding.UTF8.GetString(strBuf, 0, lenStr);
                                    break;
                                default:
                                    throw new Exception("Unknown data type: " + column.DataType.Name);
                            }
                        }
                        // A failed insert is logged, and that row is skipped while the rest
                        // continue.
                        try
                        {
                            insertCmd.ExecuteNonQuery();
                        }
                        catch (Exception ex)
                        {
                            System.Diagnostics.Debug.WriteLine(ex.Message);
                        }
                        // The counter is checked after it is incremented, so a batch is committed
                        // after every 1001 rows and a new transaction takes its place.
                        if (ops > 1000)
                        {
                            dt.Commit();
                            dt = dCon.BeginTransaction();
                            insertCmd.Transaction = dt;
                            ops = 0;
                        }
                    }
                    if (ops > 0)
                    {
                        dt.Commit();
                    }
                    dt.Dispose();
                    // The stream is expected to be the temp FileStream from GetTableStream. The
                    // file is closed and deleted once it has been read.
                    FileStream fs = stream as FileStream;
                    fs.Close();
                    System.IO.File.Delete(fs.Name);
                    fs.Dispose();
                }

                // After the load, the generator is set from MAX(key). If the table is empty, MAX
                // gives DBNull and the generator is left alone.
                if ((!string.IsNullOrEmpty(genName)) && (!string.IsNullOrEmpty(keyName)))
                {
                    using (var cmd = ZvData.DB.GetCommand(dCon))
                    {
                        cmd.Parameters.Clear();
                        cmd.CommandText = string.Format("SELECT MAX({0}) FROM {1}", keyName, tableName);
                        object obj = cmd.ExecuteScalar();
                        if (obj != System.DBNull.Value)
                        {
                            int max = System.Convert.ToInt32(obj);
                            if (ZvData.DB.DbKind == RDBMS.FireBird || ZvData.DB.DbKind == RDBMS.PostgreSQL)
                            {
                                if (ZvData.DB.DbKind == RDBMS.PostgreSQL)
                                {
                                    // On PostgreSQL the sequence restarts at max + 1, or at 1 when
                                    // max is below 1. On FireBird it restarts at max itself.
                                    max = max < 1 ? 1 : max + 1;
                                }
                                cmd.CommandText = string.Format("ALTER SEQUENCE {0} RESTART WITH {1}", genName, max.ToString());
                                cmd.ExecuteNonQuery();
                                return;
                            }
                            else if (ZvData.DB.DbKind == RDBMS.Oracle)
                            {
                                // Oracle cannot restart a sequence here, so the increment is
                                // changed instead. With max 500 and nextval 120, the increment
                                // becomes 380. One nextval then returns 500, and the increment
                                // goes back to 1, so the next value handed out is 501.
                                cmd.CommandText = string.Format("select {0}.nextval from dual", genName);
                                int cur = System.Convert.ToInt32(cmd.ExecuteScalar());
                                max -= cur;
                                if (max != 0)
                                {
                                    cmd.CommandText = string.Format("alter sequence {0} increment by {1}", genName, max);
                                    cmd.ExecuteNonQuery();
                                    cmd.CommandText = string.Format("select {0}.nextval from dual", genName);
                                    cmd.ExecuteNonQuery();
                                    cmd.CommandText = string.Format("alter sequence {0} increment by 1", genName);
                                    cmd.ExecuteNonQuery();
                                }
                                return;
                            }
                            else
                            {
                                // Any other database kind with a generator to reset throws.
                                throw new Exception("Unknown DbKind ");
                            }
                        }

                    }
                }
            }
        }
        /// <summary>
        /// GetTempFileName creates an empty file. Opening it with Create gives a read-write stream
        /// positioned at the start.
        /// </summary>
        public System.IO.FileStream GetTmpFileStream()
        {
            return new System.IO.FileStream(System.IO.Path.GetTempFileName(), FileMode.Create, FileAccess.ReadWrite);
        }
        /// <summary>
        /// Closes the stream and deletes its file. A null stream is ignored, and errors are only
        /// logged.
        /// </summary>
        public void DelTmpFileStream(System.IO.FileStream fs)
        {
            if (fs == null)
            {
                return;
            }
            try
            {
                fs.Close();
                System.IO.File.Delete(fs.Name);
                fs.Dispose();
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// Returns the first CODE value that the query on KCPFR returns, or 0 when there is none.
        /// </summary>
        public int GetLastMivenoVer()
        {
            object res = ZvData.DB.ExecuteScalarNC("Select CODE FROM KCPFR");
            if ((res != null) && (res != System.DBNull.Value))
            {
                return System.Convert.ToInt32(res);
            }
            return 0;
        }

        /// <summary>
        /// True when ZRPPARAMS holds at least one row for the firm.
        /// </summary>
        public bool PayOrgExists(long orgID)
        {
            bool bRes = false;
            object obj = ZvData.DB.ExecuteScalarNC("SELECT count(*) from ZRPPARAMS WHERE FIRM = :FIRM", new object[] { "FIRM", orgID });
            if (obj != null && obj != DBNull.Value)
            {
                bRes = System.Convert.ToInt32(obj) > 0 ? true : false;
            }
            return bRes;
        }

        /// <summary>
        /// Counts the rows of an inner select made from the given columns and FROM text. Each
        /// filter item becomes a parameter named after its column and is joined by AND or OR
        /// according to FilterType. For example, a filter on IDORG = 5 gives SELECT COUNT(*) FROM (
        /// select CODE from T where IDORG=:IDORG ) T.
        /// </summary>
        public int GetCountRows(string tableName, string columns, LoadFilter fltr)
        {
            int result = 0;
            var sb = new StringBuilder();
            using (var dbConnection = ZvData.DB.NewConnect())
            {
                using (var cmd = ZvData.DB.Instance.GetCommand(dbConnection))
                {
                    sb.Append("select ");
                    sb.Append(columns);
                    sb.Append(" from ");
                    sb.Append(tableName);
                    if (fltr.Count > 0)
                    {
                        // Despite its name, first becomes true after the first item. From then on,
                        // every later item is preceded by the AND or OR.
                        bool first = false;
                        sb.Append(" where ");
                        foreach (LoadFilterItem item in fltr)
                        {
                            if (first)
                            {
                                sb.Append(fltr.FilterType == TableRefList.ERefType.And ? " and " : " or ");
                            }
                            else
                            {
                                first = true;
                            }
                            sb.Append(item.ColumnName);
                            sb.Append("=:");
                            sb.Append(item.ColumnName);
                            ZvData.DB.AddParam(cmd, item.ColumnName, System.Data.DbType.Int64).Value = item.Value;
                        }
                    }
                    cmd.CommandText = @"SELECT COUNT(*) FROM ( " + sb +" ) T";
                    object obj = cmd.ExecuteScalar();
                    if (obj != null && obj != DBNull.Value)
                    {
                        result = System.Convert.ToInt32(obj);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Replaces oldKey with newKey in one column, but only within the firm. With byIdPers the
        /// firm is matched through the PHYSPERSONS row named by IDPERS; otherwise the table's own
        /// FIRM column is used.
        /// </summary>
        public void UpdateFieldKey(string tableName, string column, long oldKey, long newKey, long firm, bool byIdPers)
        {
            var sb = new StringBuilder();
            using (var dbConnection = ZvData.DB.NewConnect())
            {
                using (var cmd = ZvData.DB.Instance.GetCommand(dbConnection))
                {
                    sb.Append("UPDATE ");
                    sb.Append(tableName);
                    sb.Append(" SET ");
                    sb.Append(column);
                    sb.Append(" =:NewKey ");
                    sb.Append(" WHERE ");
                    sb.Append(column);
                    sb.Append(" =:OldKey ");
                    if (byIdPers)
                    {
                        sb.Append(" AND IDPERS IN (SELECT CODE FROM PHYSPERSONS WHERE IDORG =:NewFirm) ");
                        ZvData.DB.AddParam(cmd, "NewFirm", System.Data.DbType.Int64).Value = firm;
                    }
                    else
                    {
                        sb.Append(" AND FIRM =:NewFirm ");
                        ZvData.DB.AddParam(cmd, "NewFirm", System.Data.DbType.Int64).Value = firm;
                    }
                    ZvData.DB.AddParam(cmd, "NewKey", System.Data.DbType.Int64).Value = newKey;
                    ZvData.DB.AddParam(cmd, "OldKey", System.Data.DbType.Int64).Value = oldKey;
                    cmd.CommandText = sb.ToString();
                    cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Replaces oldKey with newKey in the column across the whole table, with no firm
        /// restriction.
        /// </summary>
        public void UpdateFieldKey(string tableName, string column, long oldKey, long newKey)
        {
            var sb = new StringBuilder();
            using (var dbConnection = ZvData.DB.NewConnect())
            {
                using (var cmd = ZvData.DB.Instance.GetCommand(dbConnection))
                {
                    sb.Append("UPDATE ");
                    sb.Append(tableName);
                    sb.Append(" SET ");
                    sb.Append(column);
                    sb.Append(" =:NewKey ");
                    sb.Append(" WHERE ");
                    sb.Append(column);
                    sb.Append(" =:OldKey ");
                    ZvData.DB.AddParam(cmd, "NewKey", System.Data.DbType.Int64).Value = newKey;
                    ZvData.DB.AddParam(cmd, "OldKey", System.Data.DbType.Int64).Value = oldKey;
                    cmd.CommandText = sb.ToString();
                    cmd.ExecuteNonQuery();
                }
            }
        }


        /// <summary>
        /// Inserts all rows of the table in the session connection, committing every 1001 rows. It
        /// feeds the rows through the session's reference maps and returns a copy of the rows. Blob
        /// columns are emptied after each row. When onlyNew is set, rows that already exist are
        /// skipped.
        /// </summary>
        public System.Data.DataTable UploadManyRecords(System.Guid session, DataTable table, 
            string keyField, string keyGen, bool onlyNew, List<string> onlyNewKeys)
        {
            // The clone copies only the structure. The rows are added at the end, after the
            // inserts and reference processing.
            var NewTable = table.Clone();
            UploadSession us;
            UploadTableItem up;
            var DataIntf = this._backUpDataManager;
            lock (UploadSessions)
            {
                if (!UploadSessions.TryGetValue(session, out us))
                {
                    us = null;
                }
            }
            if (us == null)
            {
                throw new Exception("Unknown session!");
            }
            us.Tables.TryGetValue(table.TableName, out up);
            if (up == null)
            {
                us.Tables.Add(table.TableName, new UploadTableItem());
            }
            up = us.Tables[table.TableName];
            if ((up.GenCmd == null) && !string.IsNullOrEmpty(keyGen))
            {
                up.GenCmd = DataIntf.BuildGenCmd(keyGen);
            }
            DbCommand GenCmd = up.GenCmd;
            if ((up.ChkNewCmd == null) & onlyNew)
            {
                up.ChkNewCmd = DataIntf.BuildChkNewCmd(table.TableName, onlyNewKeys);
            }
            DbCommand ChkNewCmd = up.ChkNewCmd;
            if (up.InsNewCmd == null)
            {
                up.InsNewCmd = DataIntf.BuildInsCmd(table);
            }
            DbCommand InsNewCmd = up.InsNewCmd;
            // Счетчик транзакций
            int oprs = 0;
            DbTransaction tr = null;
            var DbCon = us.Connection;
            // A transaction is opened only when there are rows. The cached commands are attached
            // to it and to the session connection.
            if (table.Rows.Count > 0)
            {
                tr = ZvData.DB.BeginTrans(DbCon);
                InsNewCmd.Connection = DbCon;
                InsNewCmd.Transaction = tr;
                if (onlyNew)
                {
                    ChkNewCmd.Connection = DbCon;
                    ChkNewCmd.Transaction = tr;
                }
                if (!String.IsNullOrEmpty(keyGen))
                {
                    GenCmd.Connection = DbCon;
                    GenCmd.Transaction = tr;
                }
            }

            // Для обновления сссылок входящих в исходные-ref таблицы
            if (BindInfoDataList.ContainsKey(session))
            {
                BindInfoDataList[session].PreProccessSpecialBindData(table);
            }

            // Проccлайд всех столбцов с типом adBinary
            List<DataColumn> dataColsB = new List<DataColumn>();
            // Blob columns are collected once, so each row can have them emptied right after its
            // insert.
            foreach (DataColumn col in table.Columns)
            {
                if (col.DataType == typeof(byte[]))
                {
                    dataColsB.Add(col);
                }
            }

            foreach (DataRow dr in table.Rows)
            {
                oprs++;
                try
                {
                    // With onlyNew, ChkNewRow decides whether the row is inserted.
                    if (!onlyNew || DataIntf.ChkNewRow(dr, keyField, ChkNewCmd, onlyNewKeys))
                    {
                        DataIntf.InsertRecord(dr, keyField, tr, InsNewCmd, up.GenCmd);
                    }
                    // присваиваем столбцам с типом adBinary значение Nothing
                    foreach (DataColumn col in dataColsB)
                    {
                        dr[col] = null;
                    }
                }
                catch (DbException ex)
                {
                    // On a database error the current batch is rolled back, so rows since the last
                    // commit are lost, and the exception is rethrown. An Oracle error code for a
                    // failed segment extension or lack of space is replaced by a message saying so
                    // in Ukrainian.
                    if (tr != null)
                    {
                        tr.Rollback();
                    }
                    tr = DbCon.BeginTransaction();
                    InsNewCmd.Transaction = tr;
                    if (onlyNew)
                    {
                        ChkNewCmd.Transaction = tr;
                    }
                    if (!String.IsNullOrEmpty(keyGen))
                    {
                        GenCmd.Transaction = tr;
                    }
                    oprs = 0;
                    if (ex.Message.Contains("ORA-01653") || ex.Message.Contains("ORA-01691") || ex.Message.Contains("ORA-01658"))
                    {
                        throw new Exception("База Оракл повернула помилку: не може розширити сегмент або не вистачає місця на диску");
                    }
                    tr.Dispose();
                    throw;
                }
                // Same batching as RestoreTableStream: commit after every 1001 rows, then attach
                // the commands to a new transaction.
                if (oprs > 1000)
                {
                    tr.Commit();
                    tr = DbCon.BeginTransaction();
                    InsNewCmd.Transaction = tr;
                    if (onlyNew)
                    {
                        ChkNewCmd.Transaction = tr;
                    }
                    if (!String.IsNullOrEmpty(keyGen))
                    {
                        GenCmd.Transaction = tr;
                    }
                    oprs = 0;
                }
            }
            // Commits the last partial batch. AcceptChanges fixes the emptied blob columns as the
            // rows' current state.
            if (oprs > 0)
            {
                tr.Commit();
                if (dataColsB.Count > 0)
                {
                    table.AcceptChanges();
                }
            }
            if (tr != null)
            {
                tr.Dispose();
            }

            // Для обновления сссылок входящих в исходные-ref таблицы
            if (BindInfoDataList.ContainsKey(session))
            {
                // Runs after all rows are inserted, so the old-to-new key map covers the whole
                // table.
                BindInfoDataList[session].ProccessSpecialBindData(table);
            }

            // Так как метод DataTable.Load - не работает при вставке 1 записи
            foreach (DataRow item in table.Rows)
            {
                // Rows are copied by value through ItemArray, so the returned table holds values
                // only.
                NewTable.Rows.Add(item.ItemArray);
            }

            return NewTable;
        }

        /// <summary>
        /// Does the same as the overload above, with two additions. It reports progress through the
        /// callback, and for each inserted row it records the old and new key in dicTableNewCodes
        /// under the table's name. The same dictionary is returned in the tuple.
        /// </summary>
        public (DataTable, Dictionary<string, Dictionary<long, long>>) UploadManyRecords(System.Guid session, DataTable table,
            string keyField, string keyGen, bool onlyNew, List<string> onlyNewKeys, 
            ref Dictionary<string, Dictionary<long, long>> dicTableNewCodes,
            ZvitInterface.Backup.OnProgressHandler progress)
        {
            var NewTable = table.Clone();
            UploadSession us;
            UploadTableItem up;
            ZvitServerData.IBackupData DataIntf = this._backUpDataManager;
            lock (UploadSessions)
            {
                if (!UploadSessions.TryGetValue(session, out us))
                {
                    us = null;
                }
            }
            if (us == null)
            {
                throw new Exception("Unknown session!");
            }
            us.Tables.TryGetValue(table.TableName, out up);
            if (up == null)
            {
                us.Tables.Add(table.TableName, new UploadTableItem());
            }
            up = us.Tables[table.TableName];
            if ((up.GenCmd == null) && !string.IsNullOrEmpty(keyGen))
            {
                up.GenCmd = DataIntf.BuildGenCmd(keyGen);
            }
            DbCommand GenCmd = up.GenCmd;
            if ((up.ChkNewCmd == null) & onlyNew)
            {
                up.ChkNewCmd = DataIntf.BuildChkNewCmd(table.TableName, onlyNewKeys);
            }
            DbCommand ChkNewCmd = up.ChkNewCmd;
            if (up.InsNewCmd == null)
            {
                up.InsNewCmd = DataIntf.BuildInsCmd(table);
            }
            DbCommand InsNewCmd = up.InsNewCmd;
            // Счетчик транзакций
            int oprs = 0;
            DbTransaction tr = null;
            var DbCon = us.Connection;
            if (table.Rows.Count > 0)
            {
                tr = ZvData.DB.BeginTrans(DbCon);
                InsNewCmd.Connection = DbCon;
                InsNewCmd.Transaction = tr;
                if (onlyNew)
                {
                    ChkNewCmd.Connection = DbCon;
                    ChkNewCmd.Transaction = tr;
                }
                if (!String.IsNullOrEmpty(keyGen))
                {
                    GenCmd.Connection = DbCon;
                    GenCmd.Transaction = tr;
                }
            }

            // Для обновления сссылок входящих в исходные-ref таблицы
            if (BindInfoDataList.ContainsKey(session))
            {
                BindInfoDataList[session].PreProccessSpecialBindData(table);
            }

            // Проccлайд всех столбцов с типом adBinary
            List<DataColumn> dataColsB = new List<DataColumn>();
            foreach (DataColumn col in table.Columns)
            {
                if (col.DataType == typeof(byte[]))
                {
                    dataColsB.Add(col);
                }
            }
            // Если таблица имеет много записей, разделим обработку на несколько частей
            // для корректного отображения значения progress
            long iOldKeyCode = 0, iNewKeyCode = 0;
            // Progress is reported only for tables with more than 100 rows: once at the start and
            // then every 10 rows.
            bool needProgress = table.Rows.Count > 100;
            int iSplitCount = 1;
            int iMaxParts = 100000;
            if (table.Rows.Count > iMaxParts)
            {
                // Tables above 100000 rows get a larger split count. For 250000 rows, iSplitCount
                // is 250000 / 100000 + 1 = 3, and iWideParts is 83333. That figure is what goes to
                // the callback as the total.
                iSplitCount = (table.Rows.Count / iMaxParts) + 1;
            }
            int num = 0;
            int iWideParts = (table.Rows.Count / iSplitCount);
            if (needProgress)
            {
                progress(-1, -1, iWideParts, num);
            }
            foreach (DataRow dr in table.Rows)
            {
                num++;
                if (needProgress && (num % 10 == 0))
                {
                    progress(-1, -1, iWideParts, num);
                }

                oprs++;
                try
                {
                    if (!onlyNew || DataIntf.ChkNewRow(dr, keyField, ChkNewCmd, onlyNewKeys))
                    {
                        if (keyField != null)
                        {
                            // The key is read before InsertRecord, which may assign a new one from
                            // the generator.
                            iOldKeyCode = System.Convert.ToInt64(dr[keyField]);
                        }
                        DataIntf.InsertRecord(dr, keyField, tr, InsNewCmd, up.GenCmd);

                        // The pair is recorded only when both a key field and a generator name
                        // were given.
                        if (keyField != null && keyGen != null)
                        {
                            iNewKeyCode = System.Convert.ToInt64(dr[keyField]);
                            SetTabNewOldKey(table.TableName, iOldKeyCode, iNewKeyCode, dicTableNewCodes);
                        }
                    }
                    // присваиваем столбцам с типом adBinary значение Nothing
                    foreach (DataColumn col in dataColsB)
                    {
                        dr[col] = null;
                    }
                }
                catch (DbException ex)
                {
                    if (tr != null)
                    {
                        tr.Rollback();
                    }
                    tr = DbCon.BeginTransaction();
                    InsNewCmd.Transaction = tr;
                    if (onlyNew)
                    {
                        ChkNewCmd.Transaction = tr;
                    }
                    if (!String.IsNullOrEmpty(keyGen))
                    {
                        GenCmd.Transaction = tr;
                    }
                    oprs = 0;
                    if (ex.Message.Contains("ORA-01653") || ex.Message.Contains("ORA-01691") || ex.Message.Contains("ORA-01658"))
                    {
                        throw new Exception("База Оракл повернула помилку: не може розширити сегмент або не вистачає місця на диску");
                    }
                    tr.Dispose();
                    throw;
                }
                if (oprs > 1000)
                {
                    tr.Commit();
                    tr = DbCon.BeginTransaction();
                    InsNewCmd.Transaction = tr;
                    if (onlyNew)
                    {
                        ChkNewCmd.Transaction = tr;
                    }
                    if (!String.IsNullOrEmpty(keyGen))
                    {
                        GenCmd.Transaction = tr;
                    }
                    oprs = 0;
                }
            }
            if (oprs > 0)
            {
                tr.Commit();
                if (dataColsB.Count > 0)
                {
                    table.AcceptChanges();
                }
            }
            if (tr != null)
            {
                tr.Dispose();
            }

            // Для обновления сссылок входящих в исходные-ref таблицы
            if (BindInfoDataList.ContainsKey(session))
            {
                BindInfoDataList[session].ProccessSpecialBindData(table);
            }

            // Так как метод DataTable.Load - не работает при вставке 1 записи
            foreach (DataRow item in table.Rows)
            {
                NewTable.Rows.Add(item.ItemArray);
            }

            return (NewTable, dicTableNewCodes);
        }

        /// <summary>
        /// Adds oldKey → newKey under the table's name, creating that table's map on first use. If
        /// the same old key comes again, the first mapping is kept.
        /// </summary>
        private void SetTabNewOldKey(string sTableName, long oldKey, long newKey, Dictionary<string, Dictionary<long, long>> dictTabKeys)
        {
            if (!dictTabKeys.ContainsKey(sTableName))
            {
                dictTabKeys.Add(sTableName, new Dictionary<long, long>());
            }
            if (!dictTabKeys[sTableName].ContainsKey(oldKey))
            {
                dictTabKeys[sTableName].Add(oldKey, newKey);
            }
        }

    }
}
