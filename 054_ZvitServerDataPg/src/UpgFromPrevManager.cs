/*
 * Loads and updates table data during an upgrade on PostgreSQL: schema-only DataTables, inserts
 * that fill key columns from a sequence, updates keyed on a code column, binary COPY bulk loads,
 * and switching all triggers of the current schema on or off. Each data method opens its own
 * connection through DBConnect.NewConnect, and none attaches a transaction to its commands. The
 * session Guid is accepted everywhere but used by none of the helpers, and BeginUpdate only
 * returns a new one. Commands prepared by UploadTable are cached on an UpgDataTable, so repeated
 * batches for one table reuse them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using ZvitServerData;
using ZvitInterface;
using System.Transactions;
using ZvData;
using System.IO;
using System.Data;
using System.Data.Common;
using NpgsqlTypes;
using Npgsql;
using MELVILIA.Config;

namespace ZvitServerDataPg
{
    class UpgFromPrevManager : IUpgFromPrev, IDisposable
    {
        private const int CHUNK_SIZE_MAX = 33554432;
        /// <summary>
        /// 1MB
        /// </summary>
        private const int CHUNK_SIZE = 1048576;


        /// <summary>
        /// Creates a command on the given connection, with its text set only when sql is non-empty.
        /// The session argument is not used.
        /// </summary>
        private NpgsqlCommand CreateCmd(NpgsqlConnection con, Guid session, string sql)
        {
            var cmd = con.CreateCommand();
            if (!string.IsNullOrEmpty(sql))
            {
                cmd.CommandText = sql;
            }
            return cmd;
        }

        private void ExecNonQuery(Guid session, NpgsqlCommand cmd)
        {
            cmd.ExecuteNonQuery();
        }

        private void CommitImmediate(Guid session)
        {
        }

        /// <summary>
        /// Maps a CLR column type to the Npgsql parameter type. float and double go to Double,
        /// decimal to Numeric, and DateTime maps to Date, so any time of day is dropped. Unknown
        /// types become Varchar.
        /// </summary>
        private NpgsqlDbType GetOraDBType(Type columnType)
        {
            NpgsqlDbType dbType;
            if ((columnType == typeof(Int16)) || (columnType == typeof(int)))
            {
                dbType = NpgsqlDbType.Integer;
            }
            else if (columnType == typeof(long))
            {
                dbType = NpgsqlDbType.Bigint;
            }
            else if ((columnType == typeof(float)) || (columnType == typeof(double)))
            {
                dbType = NpgsqlDbType.Double;
            }
            else if (columnType == typeof(decimal))
            {
                dbType = NpgsqlDbType.Numeric;
            }
            else if (columnType == typeof(DateTime))
            {
                dbType = NpgsqlDbType.Date;
            }
            else if (columnType == typeof(TimeSpan))
            {
                dbType = NpgsqlDbType.Interval;
            }
            else if (columnType == typeof(bool))
            {
                dbType = NpgsqlDbType.Boolean;
            }
            else if (columnType == typeof(byte[]))
            {
                dbType = NpgsqlDbType.Bytea;
            }
            else
            {
                dbType = NpgsqlDbType.Varchar;
            }
            return dbType;
        }

        public bool Init()
        {
            return true;
        }

        public bool Init(string scrDB, System.IO.Stream logStream, ZvitInterface.UpgMode upgMode)
        {
            return true;
        }

        public bool Init(byte[] scrBuff, string fileExtension, System.IO.Stream logStream, ZvitInterface.UpgMode upgMode)
        {
            return true;
        }

        public List<IUpgOperation> Operations
        {
            get { throw new NotSupportedException(); }
        }

        /// <summary>
        /// Deletes all rows of the table, or only those whose orgCol equals orgId. Example: table
        /// "T", orgCol "IDORG", orgId 5 give "delete from T where IDORG = :IDORG" with IDORG bound
        /// to 5. An empty orgCol deletes every row.
        /// </summary>
        public void ClearTable(Guid session, string table, string orgCol, long orgId)
        {
            using (var sConn = DBConnect.NewConnect())
            {
                using (var cmd = CreateCmd(sConn, session, null))
                {
                    string sql = "delete from " + table;
                    if (!string.IsNullOrEmpty(orgCol))
                    {
                        sql += " where " + orgCol + " = :" + orgCol;
                    }
                    cmd.Connection = sConn;
                    cmd.CommandText = sql;
                    if (!string.IsNullOrEmpty(orgCol))
                    {
                        cmd.Parameters.AddWithValue(orgCol, orgId);
                    }
                    ExecNonQuery(session, cmd);
                }
            }
        }

        /// <summary>
        /// The "where 1 = 0" filter returns no rows, so Fill only builds the columns, giving an
        /// empty table with the database table's layout. The result is a plain DataTable, not an
        /// UpgDataTable, so UploadTable will not cache commands for it.
        /// </summary>
        public DataTable BuildTable(Guid session, string name)
        {
            using (var sConn = DBConnect.NewConnect())
            {
                using (var cmd = CreateCmd(sConn, session, "select * from " + name + " where 1 = 0"))
                {
                    using (var da = new NpgsqlDataAdapter(cmd))
                    {
                        var dt = new DataTable(name);
                        da.Fill(dt);
                        return dt;
                    }
                }
            }
        }

        /// <summary>
        /// Inserts every row of the table. When codeCol names a column (matched case-insensitively)
        /// and genName is given, each row's code is first replaced by the next value of that
        /// sequence. The same table instance is changed in place and returned.
        /// </summary>
        public DataTable UploadTable(Guid session, ref DataTable table, string codeCol, string genName)
        {
            using (var sConn = DBConnect.NewConnect())
            {
                int codeIx = -1;
                // An UpgDataTable keeps its prepared commands between calls, so later batches for
                // the same table reuse them instead of rebuilding them, on this call's connection.
                NpgsqlCommand cmdGen = (table as UpgDataTable) != null ? ((UpgDataTable)table).GenCmd : null;
                NpgsqlCommand cmdIns = (table as UpgDataTable) != null ? ((UpgDataTable)table).InsCmd : null;
                if (cmdGen != null) cmdGen.Connection = sConn;
                if (cmdIns != null) cmdIns.Connection = sConn;
                if (!string.IsNullOrEmpty(codeCol) && !string.IsNullOrEmpty(codeCol))
                {
                    int i = 0;
                    foreach (DataColumn dataColumn in table.Columns)
                    {
                        if (string.Compare(dataColumn.ColumnName, codeCol, true) == 0)
                        {
                            codeIx = i;
                            break;
                        }
                        i++;
                    }
                }

                if ((codeIx >= 0) && !string.IsNullOrEmpty(genName))
                {
                    // Example: genName "S_ORG" runs "SELECT NEXTVAL('S_ORG')" once per row, so
                    // three rows take three consecutive sequence values, written before any insert
                    // runs.
                    NpgsqlCommand cmdG = cmdGen ?? new NpgsqlCommand("SELECT NEXTVAL('" + genName + "')", sConn);
                    try
                    {
                        foreach (DataRow dtRow in table.Rows)
                        {
                            dtRow[codeIx] = Convert.ToInt64(cmdG.ExecuteScalar());
                        }
                    }
                    finally
                    {
                        // A plain DataTable has nowhere to keep the command, so it is disposed; an
                        // UpgDataTable keeps it for the next call.
                        if (table as UpgDataTable == null)
                            cmdG.Dispose();
                        else
                            (table as UpgDataTable).GenCmd = cmdG;
                    }
                }

                // виконання запиту
                var cmd = cmdIns;
                // Column names are double-quoted so their case is kept as in the DataTable.
                // Example: columns ID and Name give insert into T ( "ID", "Name" ) values ( :"ID",
                // :"Name" ).
                if (cmd == null)
                {
                    bool bFst = false;
                    string sql = "insert into " + table.TableName + " ( ";
                    string valClause = " ) values ( ";
                    for (int i = 0; i < table.Columns.Count; i++)
                    {
                        if (bFst)
                        {
                            sql += ", ";
                            valClause += ", ";
                        }
                        else
                        {
                            bFst = true;
                        }

                        var c = table.Columns[i];
                        sql += "\"" + c.ColumnName + "\"";
                        valClause += ":\"" + c.ColumnName + "\"";
                    }
                    cmd = new NpgsqlCommand(sql + valClause + " )", sConn);
                    for (int i = 0; i < table.Columns.Count; i++)
                    {
                        var c = table.Columns[i];
                        cmd.Parameters.Add("\"" + c.ColumnName + "\"", GetOraDBType(c.DataType));
                    }
                }

                // Values are assigned by position, so a cached InsCmd assumes the table still has
                // the same columns in the same order as when the command was built.
                foreach (DataRow dtRow in table.Rows)
                {
                    int cnt = 0;
                    for (int k = 0; k < table.Columns.Count; k++)
                    {
                        cmd.Parameters[cnt++].Value = dtRow[k];
                    }
                    cmd.ExecuteNonQuery();
                }

                if (table as UpgDataTable == null)
                    cmd.Dispose();
                else
                    (table as UpgDataTable).InsCmd = cmd;
            }

            return table;
        }

        /// <summary>
        /// CommitImmediate has an empty body, so the result is the same as calling UploadTable.
        /// </summary>
        public DataTable UploadTableAndCommit(Guid session, ref DataTable table, string codeCol, string genName)
        {
            table = UploadTable(session, ref table, codeCol, genName);
            CommitImmediate(session);
            return table;
        }

        /// <summary>
        /// Updates each row, setting every column except codeCol and matching rows on codeCol.
        /// Example: columns ID and NAME with codeCol "ID" give "update T set NAME=:NAME where ID =
        /// :ID". The skip compares names exactly, including case, and an empty codeCol leaves out
        /// the where clause, so each DataRow is written to every database row.
        /// </summary>
        public void UpdateTable(Guid session, DataTable table, string codeCol)
        {
            using (var sConn = DBConnect.NewConnect())
            {
                if (!string.IsNullOrEmpty(codeCol))
                {
                    int i = 0;
                    foreach (DataColumn dataColumn in table.Columns)
                    {
                        if (string.Compare(dataColumn.ColumnName, codeCol, true) == 0)
                        {
                            break;
                        }
                        i++;
                    }
                }

                string sql = "update " + table.TableName + " set ";
                bool bFst = false;
                for (int i = 0; i < table.Columns.Count; i++)
                {
                    var c = table.Columns[i];

                    if (c.ColumnName == codeCol)
                    {
                        continue;
                    }

                    if (bFst)
                    {
                        sql += ", ";
                    }
                    else
                    {
                        bFst = true;
                    }
                    sql += c.ColumnName + "=:" + c.ColumnName;
                }
                if (!string.IsNullOrEmpty(codeCol))
                {
                    sql += " where " + codeCol + " = :" + codeCol;
                }
                var cmd = CreateCmd(sConn, session, sql);

                // Every column gets a parameter, codeCol included, because the where clause needs
                // it. Npgsql binds named parameters by name, so the extra one does no harm in the
                // set list.
                for (int i = 0; i < table.Columns.Count; i++)
                {
                    var c = table.Columns[i];
                    cmd.Parameters.Add(c.ColumnName ?? "", GetOraDBType(c.DataType));
                }

                foreach (DataRow dtRow in table.Rows)
                {
                    int cnt = 0;
                    for (int k = 0; k < table.Columns.Count; k++)
                    {
                        cmd.Parameters[cnt++].Value = dtRow[k];
                    }
                    ExecNonQuery(session, cmd);
                }

                // The update command is not kept: InsCmd holds UploadTable's insert command.
                cmd.Dispose();
            }
        }

        /// <summary>
        /// Only creates a new Guid; nothing records it, and EndUpdate does nothing with it.
        /// </summary>
        public Guid BeginUpdate()
        {
            return Guid.NewGuid();
        }

        public void EndUpdate(Guid session)
        {
        }

        /// <summary>
        /// Rebuilds formprtusr for one organisation. Its rows are deleted first, then every formprt
        /// row is copied whose part also belongs to a form found on that organisation's cards. The
        /// same id is bound twice under two names, once for the inserted value and once for the
        /// filter.
        /// </summary>
        public void FillFormPrtByPart(Guid session, long idOrg)
        {
            using (var sConn = DBConnect.NewConnect())
            {
                using (var cmd = CreateCmd(sConn, session, "delete from formprtusr where idorg = :p"))
                {
                    cmd.Parameters.AddWithValue("p", idOrg);
                    cmd.ExecuteNonQuery();
                }
                using (var cmd = CreateCmd(sConn, session, "insert into formprtusr " +
                                  "(form, part, grp, idorg ) select p.form, p.part, p.grp, cast( :idorg1 as int ) " +
                                  "from formprt p where exists " +
                                  " ( select null " +
                                  " from card c inner join formprt p2 on c.form = p2.form where " +
                                  " p.part = p2.part and c.idorg = :idorg2)"))
                {
                    cmd.Parameters.AddWithValue("idorg1", idOrg);
                    cmd.Parameters.AddWithValue("idorg2", idOrg);
                    cmd.ExecuteNonQuery();
                }

                CommitImmediate(session);
            }

        }

        public void CloseConnection()
        {
        }

        public void Term()
        {
        }

        private class BulkLoadColumn
        {
            public string Name { get; set; }
            public string DataType { get; set; }
            public int Ordinal { get; set; }
        }

        /// <summary>
        /// Copies rows from rdr into DestTblName with binary COPY and returns the number of rows
        /// written. con must already be open and must be an NpgsqlConnection, because of the cast
        /// when the import begins. blobSizes is not used.
        /// </summary>
        public Int32 LoadBulk(String DestTblName,
            DbConnection con, DbDataReader rdr, Dictionary<string, int> blobSizes)
        {
            Int32 recs = 0;
            List<KeyValuePair<string, string>> destCols = new List<KeyValuePair<string, string>>();
            using (var cmd = con.CreateCommand())
            {
                // quote_ident returns each name in the form COPY needs, quoting it where case or
                // characters require. data_type is later passed to Write as the type name of each
                // value.
                cmd.CommandText = "select quote_ident(column_name), data_type from information_schema.columns where upper(table_name) = :tab and upper(table_schema) = :sch";
                ZvData.DB.AddParamValue(cmd, "tab", DestTblName.ToUpper());
                ZvData.DB.AddParamValue(cmd, "sch", ZvData.DB.GetCurrentSchema(con).ToUpper());
                using (var rr = cmd.ExecuteReader())
                {
                    while (rr.Read())
                    {
                        destCols.Add(new KeyValuePair<string, string>(rr.GetString(0), rr.GetString(1)));
                    }
                }
            }
            List<string> srcCols = new List<string>();
            for (int i = 0; i < rdr.FieldCount; i++)
            {
                srcCols.Add(rdr.GetName(i));
            }
            // Keeps only the destination columns that have a reader field of the same name,
            // comparing case-insensitively with quotes removed, ordered by the field's position in
            // the reader. Destination columns missing from the reader are left out of COPY, so
            // they take their defaults.
            List<BulkLoadColumn> cols = destCols.Where(c => srcCols.Any(s => string.Compare(c.Key.Replace("\"", ""), s, true) == 0)).Select(c => new BulkLoadColumn() { Name = c.Key, DataType = c.Value, Ordinal = srcCols.FindIndex(s => string.Compare(c.Key.Replace("\"", ""), s, true) == 0) }).OrderBy(c => c.Ordinal).ToList();
            // An empty reader starts no COPY and returns 0.
            if (rdr.Read())
            {
                NpgsqlBinaryImporter writer = null;
                try
                {
                    do
                    {
                        try
                        {
                            if (writer == null)
                                writer = ((NpgsqlConnection)con).BeginBinaryImport("COPY " + DestTblName + " (" + string.Join(",", cols.Select(c => c.Name)) + ") FROM STDIN (FORMAT BINARY)");
                            writer.StartRow();
                            foreach (var c in cols)
                            {
                                writer.Write(rdr.GetValue(c.Ordinal), c.DataType);
                            }
                            recs++;
                            // Every 500 rows the current COPY is completed and a new one starts
                            // with the next row. Example: 1234 rows run three COPY statements of
                            // 500, 500 and 234 rows. Completed batches stay written even if a
                            // later one fails.
                            if (recs % 500 == 0)
                            {
                                writer.Complete();
                                writer.Dispose();
                                writer = null;
                            }
                        }
                        catch
                        {
                            try
                            {
                                // Closes the failed import without Complete, so that batch's rows
                                // are not committed by the COPY.
                                if (writer != null)
                                {
                                    writer.Close();
                                }
                            }
                            catch { }
                            // Clearing writer keeps the finally block from calling Complete on the
                            // failed batch.
                            writer = null;
                            throw;
                        }
                    } while (rdr.Read());
                }
                finally
                {
                    if (writer != null)
                    {
                        try
                        {
                            // Flushes the last partial batch.
                            writer.Complete();
                        }
                        finally
                        {
                            writer.Dispose();
                        }
                    }
                }
            }

            return recs;
        }


        public void Dispose()
        {
        }

        /// <summary>
        /// Calls the procedure RD_MIGRATION_PROC_1 with the organisation id, using a CALL statement
        /// on a fresh connection.
        /// </summary>
        public void UpdateRDINPROC(Int64 IDOrg)
        {
            using (var conn = DBConnect.NewConnect())
            {
                using (var cmd = new NpgsqlCommand("call RD_MIGRATION_PROC_1(:IDORG)", conn))
                {
                    cmd.Parameters.AddWithValue("IDORG", (Int64)IDOrg);
                    cmd.ExecuteNonQuery();
                }
            }
        }

        public void RebuildIndexes()
        {
        }

        /// <summary>
        /// Enables or disables all triggers on every base table of the current schema. The table
        /// list is read on the normal connection, while each ALTER runs on a second connection
        /// opened with the superuser credentials, because the reader keeps the first connection
        /// busy and DISABLE TRIGGER ALL needs superuser rights. A failure on one table is logged
        /// and the loop goes on.
        /// </summary>
        public void ChangeConstraints(bool enable, string superUser, string superPassword)
        {
            using (var conn = DBConnect.NewConnect())
            {
                string sch = ZvData.DB.GetCurrentSchema(conn);
                var saConnStr = new NpgsqlConnectionStringBuilder(conn.ConnectionString);
                saConnStr.Username = superUser;
                saConnStr.Password = superPassword;
                using (var saConn = new NpgsqlConnection(saConnStr.ConnectionString))
                {
                    saConn.Open();
                    using (var cmdTab = conn.CreateCommand())
                    {
                        cmdTab.CommandText = @"select table_name from information_schema.tables
                            where table_type = 'BASE TABLE' and table_schema = :s";
                        cmdTab.Parameters.Clear();
                        ZvData.DB.AddParamValue(cmdTab, "s", sch);
                        using (var rdr = cmdTab.ExecuteReader(CommandBehavior.Default))
                        {
                            while (rdr.Read())
                            {
                                try
                                {
                                    using (var cmdIn = saConn.CreateCommand())
                                    {
                                        cmdIn.CommandText = "alter table " + rdr.GetString(0) + (enable ? " enable" : " disable") + " trigger all";
                                        // 600 seconds per ALTER, since a large table may wait for
                                        // locks.
                                        cmdIn.CommandTimeout = 600;
                                        cmdIn.ExecuteNonQuery();
                                    }
                                }
                                catch (Exception e)
                                {
                                    Logger.LogException(e);
                                }
                            } // while (rdr.Read())
                        }

                    }
                }

            } // using (var cmn = DBConnect.NewConnect())
        }

        public bool IsORA()
        {
            return false;
        }

        public bool IsPg()
        {
            return true;
        }

        /// <summary>
        /// Opens a connection with the given login and password, keeping the other settings of the
        /// normal connection string, then reads pg_user.usesuper. A failed login returns false with
        /// the exception message. A missing user row makes ExecuteScalar return null, which
        /// Convert.ToBoolean turns into false, so it is reported as lacking superuser rights.
        /// </summary>
        public bool CheckSuperuserLogin(string login, string password, out string error)
        {
            using (var cmn = DBConnect.NewConnect())
            {
                var sa = new NpgsqlConnectionStringBuilder(cmn.ConnectionString);
                sa.Username = login;
                sa.Password = password;
                cmn.Close();
                try
                {
                    cmn.ConnectionString = sa.ConnectionString;
                    cmn.Open();
                    using (var cmd = cmn.CreateCommand())
                    {
                        cmd.CommandText = "select usesuper from pg_user where usename = :usename";
                        cmd.Parameters.AddWithValue("usename", login);
                        if (!Convert.ToBoolean(cmd.ExecuteScalar()))
                        {
                            error = "Користувач " + login + " повинен мати права superuser";
                            return false;
                        }
                        else
                        {
                            error = null;
                            return true;
                        }
                    }

                }
                catch (Exception ex)
                {
                    error = ex.Message;
                    return false;
                }
            }
        }
    }

    /// <summary>
    /// A DataTable that holds the generator and insert commands UploadTable reuses.
    /// Disposing the table disposes them.
    /// </summary>
    [Serializable]
    class UpgDataTable : DataTable
    {
        /// <summary>
        /// Cached NEXTVAL command that UploadTable fills code columns with.
        /// </summary>
        NpgsqlCommand _GenCmd;
        /// <summary>
        /// Cached insert command built for this table's column list.
        /// </summary>
        NpgsqlCommand _InsCmd;

        public UpgDataTable()
            : base()
        {
        }
        public UpgDataTable(string tableName)
            : base(tableName)
        {
        }

        /// <summary>
        /// Lets the base table dispose first, then disposes and clears both cached commands, so
        /// they go away with the table.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);

            if (_GenCmd != null)
            {
                _GenCmd.Dispose();
                _GenCmd = null;
            }
            if (_InsCmd != null)
            {
                _InsCmd.Dispose();
                _InsCmd = null;
            }
        }

        public NpgsqlCommand GenCmd
        {
            get
            {
                return _GenCmd;
            }
            set
            {
                _GenCmd = value;
            }
        }

        public NpgsqlCommand InsCmd
        {
            get
            {
                return _InsCmd;
            }
            set
            {
                _InsCmd = value;
            }
        }
    }
}
