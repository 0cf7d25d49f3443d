/*
 * Runs SQL scripts, single statements and statements that carry binary parameters against the
 * Firebird database, bulk-inserts a DataTable, and reads or records version values. Each call
 * takes its own connection from DBConnect.NewConnect. Once PrepareTransaction has run, RunSQL,
 * RunSQLBlob and LoadData send their commands through the shared _Tx instead, and commit is left
 * to whoever holds the returned transaction. The version getters swallow errors and return an
 * empty string, and LogNewPrgVerToDB ignores failures.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Text.RegularExpressions;
using FirebirdSql.Data.FirebirdClient;
using FirebirdSql.Data.Isql;
using ZvitServerData;

namespace ZvitServerDataFB
{
    public class UpdaterUtilsMgr : IUpdaterUtils
    {
        /// <summary>
        /// Treats text as the path of a script file; the loaded script runs like RunSQL, and its
        /// result string is discarded.
        /// </summary>
        public void RunScript(string text)
        {
            FbScript fs = FbScript.LoadFromFile(text);
            this.RunSQL(fs);
        }

        /// <summary>
        /// Wraps the text in an FbScript so it may hold several statements; an empty string comes
        /// back when none of them throws.
        /// </summary>
        public string RunSQL(string sql_text)
        {
            FbScript fs = new FbScript(sql_text);

            return this.RunSQL(fs);
        }

        /// <summary>
        /// Parse splits the script into statements, and each runs separately on one command. A
        /// failing statement throws out of the loop, and the statements before it have already been
        /// executed.
        /// </summary>
        private string RunSQL(FbScript fs)
        {
            using (var iConnection = DBConnect.NewConnect())
            {
                using (var iCommand = new FbCommand())
                {
                    fs.Parse();

                    // With a shared transaction the command uses that transaction's connection, so
                    // the locally created iConnection is not used by the command.
                    if (_Tx != null)
                    {
                        iCommand.Connection = _Tx.Connection;
                        iCommand.Transaction = _Tx;
                    }
                    else 
                        iCommand.Connection = iConnection;

                    iCommand.ParamPrefixOnlyAt = true;

                    foreach (FbStatement statement in fs.Results)
                    {
                        // Run query
                        iCommand.CommandText = statement.Text;
                        iCommand.ExecuteNonQuery();
                    }

                }
            }
            // After the script runs, all pooled Firebird connections are cleared, so later
            // connections are opened anew.
            FbConnection.ClearAllPools();
            return "";
        }

        /// <summary>
        /// Runs statements whose blob values come from arr_blob, with each tag in the statement
        /// text naming a byte range of that array. Returns the first failing statement's error
        /// message, or an empty string.
        /// </summary>
        public string RunSQLBlob(string sql_text, byte[] arr_blob)
        {
            FbScript fs = new FbScript(sql_text);
            return this.RunSQLBlob(fs, arr_blob);
        }

        private string RunSQLBlob(FbScript fs, byte[] arr_blob)
        {
            using (var iConnection = DBConnect.NewConnect())
            {
                
                using (var iCommand = new FbCommand())
                {

                    fs.Parse();
                    if (_Tx != null)
                    {
                        iCommand.Connection = _Tx.Connection;
                        iCommand.Transaction = _Tx;
                    }
                    else
                        iCommand.Connection = iConnection;
                    // RunSQL uses the same setting; here the ':h' tags are rewritten to '@h'
                    // before each statement runs.
                    iCommand.ParamPrefixOnlyAt = true;
                    // One stream over arr_blob serves every tag of every statement. Each read
                    // seeks to an absolute offset, so tags may overlap or come in any order.
                    MemoryStream ms = new MemoryStream(arr_blob);

                    foreach (FbStatement statement in fs.Results)
                    {
                        iCommand.Parameters.Clear();
                        // As a regex this matches ':h', eight hex digits of offset, '_' and eight
                        // hex digits of length, which is the layout the parsing below expects.
                        string pattern = ":h[0-9a-f]{8}_[0-9a-f]{8}";

                        string str = statement.Text;
                        foreach (Match m in Regex.Matches(str, pattern, RegexOptions.IgnoreCase))
                        {
                            // Example: for the tag ":h00000010_00000003", sss is
                            // "h00000010_00000003", the offset is hex 10 = 16 and the length is 3.
                            // The buffer receives bytes 16, 17 and 18 of arr_blob and is bound as
                            // parameter "h00000010_00000003".
                            string sss = str.Substring(m.Index + 1, 18);
                            int i = Int32.Parse(sss.Substring(1, 8), System.Globalization.NumberStyles.AllowHexSpecifier);
                            int len = Int32.Parse(sss.Substring(10, 8), System.Globalization.NumberStyles.AllowHexSpecifier);
                            byte[] buffer = new byte[len];
                            int ind = 0;
                            ms.Seek(i, SeekOrigin.Begin);
                            // If the range runs past the end of arr_blob, ReadByte returns -1 and
                            // Convert.ToByte throws, outside the try below.
                            while (ind < len)
                                buffer[ind++] = Convert.ToByte(ms.ReadByte());

                            // Parameters are cleared for each statement, and a repeated tag is bound once.
                            if (!iCommand.Parameters.Contains(sss.Substring(0, 18)))
                                iCommand.Parameters.Add(sss.Substring(0, 18), buffer);
                        }

                        // Run query
                        iCommand.CommandText = statement.Text.Replace(":h", "@h");
                        // An execution error ends the method at once, so later statements do not
                        // run and the message is returned instead of thrown.
                        try
                        {
                            iCommand.ExecuteNonQuery();
                        }
                        catch (Exception ex)
                        {
                            return ex.Message;
                        }
                    }

                }
            }
            return "";
        }

        public void ClearShemaCash()
        {
            // Delegates to the Firebird provider's schema cache clearing.
            FbDataReader.ClearSchemaCache();
        }

        /// <summary>
        /// Inserts every row of table into the database table of the same name, binding only
        /// columns that exist in both. Database fields whose names have no matching DataTable
        /// column are left out of the insert, and DataTable columns without a matching field are
        /// skipped.
        /// </summary>
        public void LoadData(DataTable table, Dictionary<string, int> blobSizes)
        {
            using (var iConnection = DBConnect.NewConnect())
            {
                using (var iCommand = new FbCommand())
                {
                    // Lists the user fields of the target table from the Firebird system tables;
                    // this query runs on iConnection even when _Tx is set.
                    using (var cmdRel = new FbCommand("select R.RDB$FIELD_NAME AS FIELD_NAME " +
                                                 " from RDB$FIELDS F, RDB$RELATION_FIELDS R " +
                                                 " where F.RDB$FIELD_NAME = R.RDB$FIELD_SOURCE " +
                                                 " and R.RDB$SYSTEM_FLAG = 0 " +
                                                 " and R.RDB$relation_name = @tn", iConnection))
                    {
                        // Example: with database fields ID then NAME and table columns name, id,
                        // extra, the text becomes insert into T ( "ID", "NAME" ) values ( ?, ? )
                        // and tableCols is [1, 0]; extra is not inserted.
                        var tableCols = new List<int>();
                        string sql, prms;
                        sql = "insert into " + table.TableName + " ( ";
                        prms = " values ( ";

                        if (_Tx != null)
                        {
                            iCommand.Connection = _Tx.Connection;
                            iCommand.Transaction = _Tx;
                        }
                        else
                            iCommand.Connection = iConnection;
                        cmdRel.Parameters.Add("tn", table.TableName);
                        using (var rr = cmdRel.ExecuteReader())
                        {
                            var i = 0;
                            while (rr.Read())
                            {
                                // Names are compared upper-cased on both sides, so a DataTable
                                // column matches a field regardless of case.
                                var fieldName = rr.GetString(0).Trim().ToUpper();
                                for (int j = 0; j < table.Columns.Count; j++)
                                    if (table.Columns[j].ColumnName.ToUpper() == fieldName)
                                    {
                                        if (i > 0)
                                        {
                                            sql += ", ";
                                            prms += ", ";
                                        }
                                        i++;
                                        sql += "\"" + fieldName + "\"";
                                        prms += "?";

                                        // Each parameter gets a typed starting value so that
                                        // Prepare can run before any row is bound. For types other
                                        // than string and byte[], Activator.CreateInstance needs a
                                        // parameterless constructor.
                                        var p = new FbParameter();
                                        var tp = table.Columns[j].DataType;
                                        if (tp == typeof(string))
                                            p.Value = string.Empty;
                                        else
                                            if (tp == typeof(byte[]))
                                                p.Value = new byte[0];
                                            else
                                                p.Value = Activator.CreateInstance(table.Columns[j].DataType);
                                        iCommand.Parameters.Add(p);
                                        // tableCols[k] is the DataTable column index bound to the
                                        // k-th '?', which lets the row loop below fill parameters
                                        // by position.
                                        tableCols.Add(j);
                                        break;
                                    }
                            }
                        }
                        iCommand.CommandText = sql + " ) " + prms + " )";
                        // Read committed without record versions, with write access and no wait,
                        // so a lock conflict raises an error at once instead of waiting.
                        var tso = new FbTransactionOptions
                                      {
                                          TransactionBehavior = FbTransactionBehavior.NoRecVersion |
                                                                FbTransactionBehavior.ReadCommitted |
                                                                FbTransactionBehavior.Write |
                                                                FbTransactionBehavior.NoWait
                                      };
                        // Without a shared _Tx the insert runs in its own transaction on
                        // iConnection. With a shared _Tx it joins that transaction and commits
                        // nothing here.
                        using (var trans = _Tx != null ? null : iConnection.BeginTransaction(tso))
                        {
                            if (trans != null)
                                iCommand.Transaction = trans;
                            iCommand.Prepare();
                            var i = 0;
                            foreach (DataRow r in table.Rows)
                            {
                                var j = 0;
                                var items = r.ItemArray;
                                foreach (var l in tableCols)
                                {
                                    ((FbParameter)iCommand.Parameters[j]).Value = items[l];
                                    j++;
                                }
                                i++;
                                iCommand.ExecuteNonQuery();
                                // Every 1000 rows the method's own transaction is committed with
                                // CommitRetaining, which keeps the transaction context open for
                                // the next rows. The rest is committed after the loop, and under
                                // _Tx nothing is committed here.
                                if (i == 1000 && trans != null)
                                {
                                    trans.CommitRetaining();
                                    i = 0;
                                }
                            }
                            if (trans != null)
                                trans.Commit();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reads EDRPOU, NAME, SHORTNAME, KEY and DEPT of every ORG row into a new DataTable. The
        /// reader is not in a using block, so it is closed explicitly.
        /// </summary>
        public DataTable LoadOrgKeyList()
        {
            DataTable dt = null;
            using (var conn = DBConnect.NewConnect())
            {
                using (var c = new FbCommand(" SELECT EDRPOU, NAME, SHORTNAME, \"KEY\", DEPT FROM ORG ", conn))
                {
                    FbDataReader r = c.ExecuteReader();
                    dt = new DataTable();
                    dt.Load(r);
                    if (!(r.IsClosed))
                        r.Close();
                }
            }
            return dt;
        }

        /// <summary>
        /// Transaction shared by RunSQL, RunSQLBlob and LoadData once PrepareTransaction sets it;
        /// it has a connection of its own.
        /// </summary>
        private FbTransaction _Tx;
        /// <summary>
        /// Ends any previous shared transaction by closing and disposing its connection and then
        /// the transaction, without committing it. It then opens a new connection and begins a
        /// transaction there, which the caller commits or rolls back through the returned object.
        /// </summary>
        public IDbTransaction PrepareTransaction()
        {
            if (_Tx != null)
            {
                if (_Tx.Connection != null)
                {
                    if (_Tx.Connection.State != ConnectionState.Closed)
                        _Tx.Connection.Close();
                    _Tx.Connection.Dispose();
                }
                _Tx.Dispose();
            }
            var conn = DBConnect.NewConnect();
            conn.Open();
            _Tx = conn.BeginTransaction();
            return _Tx;
        }

        /// <summary>
        /// Sets FORMPART on every FIRM row to version, as the update has no where clause; any error
        /// is swallowed.
        /// </summary>
        public void LogNewPrgVerToDB(long version)
        {
            try
            {
                using (var iConnection = DBConnect.NewConnect())
                {
                    using (var iCommand = new FbCommand("UPDATE FIRM SET FORMPART = @FORMPART "
                                                      , iConnection))
                    {
                        iCommand.Parameters.AddWithValue("FORMPART", version);
                        iCommand.ExecuteNonQuery();
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Returns FORMPART of the first FIRM row as text. No row, a null value or any error gives
        /// an empty string.
        /// </summary>
        public string GetPrgVersion()
        {
            try
            {
                using (var iConnection = DBConnect.NewConnect())
                {
                    using (var iCommand = new FbCommand("SELECT FORMPART FROM FIRM "
                                                      , iConnection))
                    {
                        var obj = iCommand.ExecuteScalar();
                        if (obj != null)
                            return obj.ToString();
                    }
                }
            }
            catch
            {
            }
            return string.Empty;
        }

        /// <summary>
        /// Asks the engine for its version through rdb$get_context on the one-row rdb$database
        /// table; an error gives an empty string.
        /// </summary>
        public string GetVersionDB()
        {
            try
            {
                using (var iConnection = DBConnect.NewConnect())
                {
                    using (var iCommand = new FbCommand("SELECT rdb$get_context('SYSTEM', 'ENGINE_VERSION') \r\nfrom rdb$database"
                                                      , iConnection))
                    {
                        var obj = iCommand.ExecuteScalar();
                        if (obj != null)
                            return obj.ToString();
                    }
                }
            }
            catch
            {
            }
            return string.Empty;
        }

        public void PurgeRecycleBin()
        {
            // Not supported on this backend; every call throws.
            throw new NotSupportedException();
        }
        public void ClearAllPools()
        {
            // Clears all pooled Firebird connections, as RunSQL does after each script.
            FbConnection.ClearAllPools();
        }
    }
}
