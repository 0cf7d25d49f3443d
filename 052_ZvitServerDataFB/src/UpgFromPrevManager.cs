/*
 * Drives an upgrade from a previous database file, or a restore, into the current database. Init
 * opens the source as an embedded Firebird database (except in restore mode), opens the target
 * through DBConnect and builds an ordered list of IUpgOperation objects, each given both
 * connections and the mode. The public table helpers here work on the target connection and take
 * session ids from BeginUpdate. CloseConnection releases the source and deletes the temporary
 * source file or restore folder, and Term releases the target.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.IO;
using FirebirdSql.Data.FirebirdClient;
using ZvitInterface;
using ZvitServerData;

namespace ZvitServerDataFB
{
    /// <summary>
    /// Value kept per session id in _Trans; it holds no data, and Dispose does nothing.
    /// </summary>
    internal class UpgPoolItem : IDisposable
    {
        public void Dispose()
        {
        }
    }

    internal class UpgFromPrevManager : IUpgFromPrev, IDisposable
    {
        /// <summary>
        /// Static, so session ids from BeginUpdate are shared by every instance of the manager.
        /// </summary>
        private static Dictionary<Guid, UpgPoolItem> _Trans = new Dictionary<Guid, UpgPoolItem>();

        private FbConnection _FromConn;
        private FbConnection _ToConn;
        private List<IUpgOperation> _Operations;
        private string _SrcFileName;
        /// <summary>
        /// Compared with _SrcFileName in CloseConnection to decide between deleting one file and
        /// deleting a whole folder.
        /// </summary>
        private string _InitFileName; // the file Init wrote straight into the temp folder

        /// <summary>
        /// Set by Init to the caller's stream and shared by all instances, so the last Init decides
        /// where logging goes.
        /// </summary>
        private static Stream _LogStream;
        /// <summary>
        /// Yields the log stream only while it is writable and null otherwise, so a closed or
        /// read-only stream is never handed out.
        /// </summary>
        internal static Stream LogStream
        {
            get { return CheckWriteLog ? _LogStream : null; }
        }
        private static Boolean CheckWriteLog
        {
            get
            {
                if (_LogStream == null)
                    return false;
                else return _LogStream.CanWrite;
            }
        }

        /// <summary>
        /// Opens only the target connection; Operations stays null after this form.
        /// </summary>
        public Boolean Init()
        {
            _ToConn = DBConnect.NewConnect();
            return true;
        }

        /// <summary>
        /// In restore mode there is no source connection, and ResoreData goes first in the list
        /// with scrDB and this manager. In other modes scrDB is opened as an embedded database with
        /// the WIN1251 charset. If that fails, false is returned before the target connection or
        /// log stream is set.
        /// </summary>
        public Boolean Init(string scrDB, Stream logStream, UpgMode upgMode)
        {
            if (upgMode == UpgMode.restore)
                _FromConn = null;
            else
            {
                var connStr = "Charset=WIN1251;Dialect=3;Database=" + scrDB + ";Server Type=Embedded;User=SYSDBA;Password=masterkey;";
                _FromConn = new FbConnection(connStr);
                try { _FromConn.Open(); } catch (FbException) { return false; }
            }
            _ToConn = DBConnect.NewConnect();
            _Operations = new List<IUpgOperation>();

            if (upgMode == UpgMode.restore)
                _Operations.Add(new ResoreData(scrDB, this, upgMode));
            // Operations are added in a fixed order, each with the same source and target
            // connections; in restore mode the source passed is null.
            _Operations.Add(new ClearData(_FromConn, _ToConn, upgMode));
            _Operations.Add(new AddOrg(_FromConn, _ToConn, upgMode));
            _Operations.Add(new AddCards(_FromConn, _ToConn, upgMode));
            _Operations.Add(new AddMailSettings(_FromConn, _ToConn, upgMode));
            _Operations.Add(new AddSpr(_FromConn, _ToConn, upgMode));
            _Operations.Add(new MergeBudgetOrgConfiguration(_FromConn, _ToConn, upgMode));
            _Operations.Add(new ChangeDicDataBinding(_FromConn, _ToConn, upgMode));
            _LogStream = logStream;
            return true;
        }

        /// <summary>
        /// Writes srcBuff to a new file in the temp folder, named by a fresh Guid plus
        /// fileExtension, then proceeds like the path-based Init with that file. The folder is
        /// TEMP, then TMP, then the application data folder when both are empty.
        /// </summary>
        public Boolean Init(byte[] srcBuff, string fileExtension, Stream logStream, UpgMode upgMode)
        {
            var tempDir = System.Environment.GetEnvironmentVariable("TEMP");
            if (string.IsNullOrEmpty(tempDir))
                tempDir = System.Environment.GetEnvironmentVariable("TMP");
            if (string.IsNullOrEmpty(tempDir))
                tempDir =
                    System.Environment.GetFolderPath(
                        System.Environment.SpecialFolder.ApplicationData);

            _SrcFileName = Path.Combine(tempDir, Guid.NewGuid().ToString() + fileExtension);
            File.WriteAllBytes(_SrcFileName, srcBuff);
            _InitFileName = _SrcFileName;

            if (upgMode == UpgMode.restore)
                _FromConn = null;
            else
            {
                var connStr = "Charset=WIN1251;Dialect=3;Database=" + _SrcFileName + ";Server Type=Embedded;User=SYSDBA;Password=masterkey;";
                _FromConn = new FbConnection(connStr);
                // When opening fails, the written file stays on disk; CloseConnection still
                // deletes it, since _SrcFileName is already set.
                try { _FromConn.Open(); } catch (FbException) { return false; }
            }
            _ToConn = DBConnect.NewConnect();
            _Operations = new List<IUpgOperation>();
            if (upgMode == UpgMode.restore)
                _Operations.Add(new ResoreData(_SrcFileName, this, upgMode));

            _Operations.Add(new ClearData(_FromConn, _ToConn, upgMode));
            _Operations.Add(new AddOrg(_FromConn, _ToConn, upgMode));
            _Operations.Add(new AddCards(_FromConn, _ToConn, upgMode));
            _Operations.Add(new AddMailSettings(_FromConn, _ToConn, upgMode));
            _Operations.Add(new AddSpr(_FromConn, _ToConn, upgMode));
            _Operations.Add(new MergeBudgetOrgConfiguration(_FromConn, _ToConn, upgMode));
            _Operations.Add(new ChangeDicDataBinding(_FromConn, _ToConn, upgMode));
            _LogStream = logStream;
            return true;

        }

        /// <summary>
        /// Disposes only the target connection; the source is released by CloseConnection. If a
        /// helper is called afterwards, CreateCmd makes a new target connection.
        /// </summary>
        public void Term()
        {
            if (_ToConn != null)
            {
                _ToConn.Dispose();
                _ToConn = null;
            }
        }

        public List<IUpgOperation> Operations
        {
            get
            {
                return _Operations;
            }
        }

        public FbConnection FromConn
        {
            get
            {
                return _FromConn;
            }
            internal set
            {
                 _FromConn = value;
            }
        }

        public string SrcFileName
        {
            get
            {
                return _SrcFileName;
            }
            internal set
            {
                _SrcFileName = value;
            }
        }

        public void ClearTable(Guid session, string table, string orgCol, long orgId)
        {
            using (var cmd = CreateCmd(session, null))
            {
                string sql = "delete from " + table;
                if (!string.IsNullOrEmpty(orgCol))
                {
                    sql = sql + " where " + orgCol + " = @" + orgCol;
                }
                cmd.Connection = _ToConn;
                cmd.CommandText = sql;
                if (!string.IsNullOrEmpty(orgCol))
                {
                    cmd.Parameters.AddWithValue(orgCol, orgId);
                }
                ExecNonQuery(session, cmd);
            }
        }

        /// <summary>
        /// The condition where 1 = 0 returns no rows, so Fill creates only the columns, giving an
        /// empty DataTable named after the table.
        /// </summary>
        public DataTable BuildTable(Guid session, string name)
        {
            using (var cmd = CreateCmd(session, "select * from " + name + " where 1 = 0"))
            {
                SetTrans(session, cmd);
                using (var adapter = new FbDataAdapter(cmd))
                {
                    var result = new DataTable(name);
                    adapter.Fill(result);
                    return result;
                }
            }
        }

        /// <summary>
        /// Inserts every row of table into the target table named by table.TableName. When codeCol
        /// matches a column, ignoring case, and genName is given, each row first gets a new value
        /// from that generator, so the table comes back with its codes filled in. Example: three
        /// rows with codeCol "ID" take three gen_id calls, each stepping the generator by 1.
        /// </summary>
        public DataTable UploadTable(Guid session, ref DataTable table, string codeCol, string genName)
        {
            int codeIdx = -1;
            if (!string.IsNullOrEmpty(codeCol))
            {
                var idx = 0;
                foreach (DataColumn col in table.Columns)
                {
                    if (string.Compare(col.ColumnName, codeCol, true) == 0)
                    {
                        codeIdx = idx;
                        break;
                    }
                    idx++;
                }
            }
            if (codeIdx >= 0 && !string.IsNullOrEmpty(genName))
            {
                FbCommand cmdCode;
                // An UpgDataTable keeps its generator and insert commands between calls, so later
                // batches of the same table reuse them; for a plain DataTable they are built here
                // and disposed.
                var tmp = table as UpgDataTable;
                if (tmp != null)
                    cmdCode = tmp.GenCmd;
                else
                    cmdCode = null;
                if (cmdCode == null)
                {
                    cmdCode = CreateCmd(session, "select gen_id( " + genName + ", 1 ) from rdb$database");
                }
                try
                {
                    foreach (DataRow row in table.Rows)
                    {
                        row[codeIdx] = Convert.ToInt64(ExecScalar(session, cmdCode));
                    }
                }
                finally
                {
                    if (tmp != null)
                        tmp.GenCmd = cmdCode;
                    else
                        cmdCode.Dispose();
                }
            }
            FbCommand cmdIns;
            var tmp2 = table as UpgDataTable;
            if (tmp2 != null)
                cmdIns = tmp2.InsCmd;
            else
                cmdIns = null;
            if (cmdIns == null)
            {
                var first = false;
                var strCols = "insert into " + table.TableName + " ( ";
                var strVals = " ) values ( ";
                for (int i = 0; i < table.Columns.Count; i++)
                {
                    if (first)
                    {
                        strCols = strCols + ", ";
                        strVals = strVals + ", ";
                    }
                    else
                    {
                        first = true;
                    }

                    var col = table.Columns[i];
                    strCols = strCols + "\"" + col.ColumnName + "\"";
                    strVals = strVals + "@" + col.ColumnName;
                }
                // Example: columns ID and NAME give insert into T ( "ID", "NAME" ) values ( @ID,
                // @NAME ). Parameters are added in column order, so parameter i matches column i
                // when rows are bound.
                cmdIns = CreateCmd(session, strCols + strVals + " )");
                for (int i = 0; i < table.Columns.Count; i++)
                {
                    var col = table.Columns[i];
                    cmdIns.Parameters.Add(col.ColumnName, col.DataType);
                }
                cmdIns.CheckForRightNameParams = false;
            }

            foreach (DataRow row in table.Rows)
            {
                var idx = 0;
                for (int i = 0; i < table.Columns.Count; i++)
                {
                    cmdIns.Parameters[idx++].Value = row[i];
                }
                ExecNonQuery(session, cmdIns);
            }
            // A cached InsCmd keeps the columns of the call that built it, and rows are bound by
            // position. Later tables under the same UpgDataTable therefore need that same column
            // order.
            if (tmp2 != null)
                tmp2.InsCmd = cmdIns;
            else
                cmdIns.Dispose();
            Commit(session);
            return table;
        }

        public void UploadTableAndCommit(Guid session, ref DataTable table, string codeCol, string genName)
        {
            UploadTable(session, ref table, codeCol, genName);
            CommitImmediate(session);
        }

        public void UpdateTable(Guid session, DataTable table, string codeCol)
        {
            // The command is built on each call; the table caches only its insert (InsCmd).
            var first = false;
            var strCols = "update " + table.TableName + " set ";
            for (int i = 0; i < table.Columns.Count; i++)
            {
                var col = table.Columns[i];
                if (col.ColumnName == codeCol)
                    continue;
                if (first)
                {
                    strCols = strCols + ", ";
                }
                else
                {
                    first = true;
                }

                strCols = strCols + "\"" + col.ColumnName + "\"=@" + col.ColumnName;
            }
            if (!string.IsNullOrEmpty(codeCol))
            {
                strCols = strCols + " where " + codeCol + " = @" + codeCol;
            }
            var cmdUpd = CreateCmd(session, strCols);
            for (int i = 0; i < table.Columns.Count; i++)
            {
                var col = table.Columns[i];
                cmdUpd.Parameters.Add(col.ColumnName, col.DataType);
            }

            foreach (DataRow row in table.Rows)
            {
                var idx = 0;
                for (int i = 0; i < table.Columns.Count; i++)
                {
                    cmdUpd.Parameters[idx++].Value = row[i];
                }
                ExecNonQuery(session, cmdUpd);
            }
            cmdUpd.Dispose();
            Commit(session);
        }

        /// <summary>
        /// Takes the next value of the named generator on the target connection and returns it as a
        /// long.
        /// </summary>
        public long GenId(string genNm)
        {
            return Convert.ToInt64( DBConnect.Gen_Id(_ToConn, genNm) );
        }

        /// <summary>
        /// Returns a new session id after registering it in the shared _Trans map.
        /// </summary>
        public Guid BeginUpdate()
        {

            var result = Guid.NewGuid();
            _Trans.Add(result, new UpgPoolItem());
            return result;
        }

        /// <summary>
        /// Unregisters the session; an unknown id is ignored.
        /// </summary>
        public void EndUpdate(Guid session)
        {
            UpgPoolItem tobj;
            if (_Trans.TryGetValue(session, out tobj))
            {
                _Trans.Remove(session);
            }
        }

        /// <summary>
        /// Rebuilds formprtusr for one organization. Its rows are deleted first. Then each formprt
        /// row is inserted with idOrg when its part is also the part of a form the organization has
        /// a card for.
        /// </summary>
        public void FillFormPrtByPart(Guid session, long idOrg)
        {
            using (var cmdDel = CreateCmd(session, "delete from formprtusr where idorg = @p"))
            {
                cmdDel.Parameters.AddWithValue("@p", idOrg);
                cmdDel.ExecuteNonQuery();
            }
            // The same id is bound twice under separate names, and the cast gives the select-list
            // parameter a type.
            using (var cmd = CreateCmd(session, "insert into formprtusr (form, part, grp, idorg ) " +
                                                "select p.form, p.part, p.grp, cast( @idorg1 as int ) " +
                                                "from formprt p where exists  " +
                                                " ( " +
                                                "  select null " +
                                                "  from card c " +
                                                "  inner join formprt p2 on c.form = p2.form" +
                                                "  where p.part = p2.part and c.idorg = @idorg2" +
                                                " )"))
            {
                cmd.Parameters.AddWithValue("@idorg1", idOrg);
                cmd.Parameters.AddWithValue("@idorg2", idOrg);
                cmd.ExecuteNonQuery();
            }
            CommitImmediate(session);
        }

        /// <summary>
        /// Creates the target connection on demand, for example after Term; a null or empty sql
        /// leaves CommandText unset.
        /// </summary>
        private FbCommand CreateCmd(Guid session, string sql)
        {
            if (_ToConn == null)
                _ToConn = DBConnect.NewConnect();
            var result = _ToConn.CreateCommand();
            if (! string.IsNullOrEmpty(sql))
                result.CommandText = sql;
            return result;
        }

        private void SetTrans(Guid session, FbCommand cmd)
        {
        }

        private void ExecNonQuery(Guid session, FbCommand cmd)
        {
            cmd.ExecuteNonQuery();
        }

        private object ExecScalar(Guid session, FbCommand cmd)
        {
            return cmd.ExecuteScalar();
        }

        private void Commit(Guid session)
        {
        }

        private void CommitImmediate(Guid session)
        {
        }

        /// <summary>
        /// Deletes the source file written by Init, or the folder a restore unpacked its backup
        /// into (SrcFileName set by the restore) with its files. Errors are ignored.
        /// </summary>
        public void CloseConnection()
        {
            // The source connection is closed before it is disposed; the operation list is dropped
            // too.
            if (_FromConn != null && _FromConn.State != ConnectionState.Closed)
                _FromConn.Close();
            _Operations = null;
            if (_FromConn != null)
                _FromConn.Dispose();
            _FromConn = null;
            if (!String.IsNullOrEmpty(_SrcFileName))
            {
                try
                {
                    // A SrcFileName that differs from the file Init wrote is treated as a restore
                    // folder. Every file in that folder is deleted and then the folder itself;
                    // otherwise only the Init file is deleted. Each failed file delete is skipped,
                    // and _SrcFileName stays set if the outer block fails.
                    bool ownDir = _SrcFileName != _InitFileName;
                    var fileslist = ownDir ? Directory.GetFiles(Path.GetDirectoryName(_SrcFileName)) : new[] { _SrcFileName };
                    foreach (var s in fileslist)
                    {
                        try
                        {
                            File.Delete(s);
                        }
                        catch
                        {
                        }
                    }
                    if (ownDir)
                        Directory.Delete(System.IO.Path.GetDirectoryName(_SrcFileName), true);
                    _SrcFileName = null;
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Always false in this Firebird implementation.
        /// </summary>
        public bool IsORA()
        {
            return false;
        }

        /// <summary>
        /// Always false in this Firebird implementation.
        /// </summary>
        public bool IsPg()
        {
            return false;
        }

        /// <summary>
        /// Connects to the database with the given credentials in place of the configured ones;
        /// a failed connection returns false with the driver's message.
        /// </summary>
        public bool CheckSuperuserLogin(string login, string password, out string sError)
        {
            using (FbConnection cn = DBConnect.NewConnect())
            {
                // The configured connection string is copied with only the user and password
                // replaced, so the server and database stay as configured. Exceptions other than
                // FbException propagate.
                FbConnectionStringBuilder sb = new FbConnectionStringBuilder(cn.ConnectionString);
                sb.UserID = login;
                sb.Password = password;
                sError = null;
                try
                {
                    using (FbConnection su = new FbConnection(sb.ConnectionString))
                        su.Open();
                    return true;
                }
                catch (FbException ex)
                {
                    sError = ex.Message;
                    return false;
                }
            }
        }

        public int LoadBulk(string DestTblName, DbConnection con, DbDataReader rdr, Dictionary<string, int> blobSizes)
        {
            // Not supported on this backend; every call throws.
            throw new NotSupportedException();
        }
        public void Dispose()
        {
        }

        /// <summary>
        /// Runs the stored procedure RD_MIGRATION_PROC_1 for one organization on a fresh connection
        /// of its own, separate from _ToConn.
        /// </summary>
        public void UpdateRDINPROC(long IDOrg)
        {
            using (var conn = DBConnect.NewConnect())
            {
                using (var cmd = new FbCommand("RD_MIGRATION_PROC_1", conn))
                {
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add("IDORG", IDOrg);
                    cmd.ExecuteNonQuery();
                }
            }
        }

        public void RebuildIndexes()
        {
            // Not supported on this backend; every call throws.
            throw new NotSupportedException();
        }
    }
}
