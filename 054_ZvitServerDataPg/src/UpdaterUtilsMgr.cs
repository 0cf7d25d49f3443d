/*
 * Runs update work against PostgreSQL: SQL scripts, SQL with embedded binary parameters, bulk row
 * inserts from a DataTable, and small reads of version and planner state. RunSQL, RunSQLBlob and
 * LoadData work inside the transaction last returned by PrepareTransaction when one exists, and
 * otherwise on a connection of their own. The read helpers always open their own connection and
 * return an empty string, zero or false when the query fails. The caller commits or rolls back the
 * transaction from PrepareTransaction; this class only replaces it on the next call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Transactions;
using ZvData;
using ZvitServerData;
using System.Data;
using System.IO;
using System.Data.Common;
using Npgsql;
using NpgsqlTypes;
using System.Text.RegularExpressions;

namespace ZvitServerDataPg
{
    public class UpdaterUtilsMgr : IUpdaterUtils
    {
        /// <summary>
        /// The shared transaction set by PrepareTransaction. While it is non-null, RunSQL,
        /// RunSQLBlob and LoadData run their commands on its connection, so their work commits or
        /// rolls back together with it.
        /// </summary>
        private NpgsqlTransaction _Tx;

        /// <summary>
        /// Treats the argument as a file path, reads the whole file and passes its text to RunSQL
        /// as one command, so the script's statements succeed or fail together. RunSQL's empty
        /// return value is dropped.
        /// </summary>
        public void RunScript(string text)
        {
            var t = string.Empty;
            using (var s = File.OpenText(text))
            {
                t = s.ReadToEnd();
            }
            RunSQL(t);
        }

        /// <summary>
        /// Executes the text as one non-query command and returns an empty string on success. A
        /// database error is thrown, not returned, and carries the failing script line when the
        /// server message names one.
        /// </summary>
        public string RunSQL(string sql_text)
        {
            var cmd = new NpgsqlCommand();
            if (_Tx != null)
            {
                cmd.Connection = _Tx.Connection;
                cmd.Transaction = _Tx;
            }
            else
            {
                // Without a transaction each call gets a new connection, which the finally block
                // disposes.
                cmd.Connection = DBConnect.NewConnect();
            }

            // Any text containing "set_sequence", anywhere, is sent with
            // CommandType.StoredProcedure, so Npgsql treats CommandText as the name of a routine
            // rather than as SQL text.
            if (sql_text.Contains("set_sequence"))
            {
                cmd.CommandType = CommandType.StoredProcedure;
            }
            else
            {
                cmd.CommandType = CommandType.Text;
            }
            cmd.CommandText = sql_text;
            try
            {
                cmd.ExecuteNonQuery();
            }
            catch (NpgsqlException ex)
            {
                // Takes the text between "line " and the last comma after it, so "line 40,
                // column 23" yields "40". Text that is not a number rethrows the original error.
                Regex ReLineNo = new Regex(@"(?<=line )(.*)(?=,)", RegexOptions.IgnoreCase);
                var msgLineNo = ReLineNo.Matches(ex.Message);
                int line_no;
                if (msgLineNo.Count > 0 && int.TryParse(msgLineNo[0].Value.Trim(), out line_no))
                {
                //  повідомлення формату         "DOMAIN "UKDKU" NOT DEFINED LINE: 40, CHAR: 23"
                //                                                        по регулярному виразу визначемо номер линіі
                    var lines = sql_text.Replace("\r\n", "\n").Split(new char[] { '\r', '\n' });
                    // Blank lines are kept, and the one-based number is shifted to a zero-based
                    // index. A number outside the text falls through to rethrow the original error.
                    if (line_no >= 1 && line_no <= lines.Length)
                        throw new Exception(ex.Message + Environment.NewLine
                               + "Error line: " + lines[line_no - 1]);
                }

                throw ex;

            } // catch (NpgsqlException ex)
            finally
            {
                // The connection of an open transaction is left to the transaction.
                if (_Tx == null)
                    cmd.Connection.Dispose();
                cmd.Dispose();
            }

            return string.Empty;
        }

        private const string PARAM_PATTERN = @":h[0-9a-f]{8}_[0-9a-f]{8}";

        /// <summary>
        /// Runs SQL whose binary parameters are written as ":hSSSSSSSS_LLLLLLLL", hex offset and
        /// length into arr_blob. Unlike RunSQL, a failure while executing is returned as the error
        /// message instead of thrown, and an empty string means success.
        /// </summary>
        public string RunSQLBlob(string sql_text, byte[] arr_blob)
        {
            // conn is created on every call but is used only when no transaction is set.
            using (var conn = DBConnect.NewConnect())
            {
                using (var cmd = new NpgsqlCommand())
                {
                    if (_Tx != null)
                    {
                        cmd.Connection = _Tx.Connection;
                        cmd.Transaction = _Tx;
                    }
                    else
                    {
                        cmd.Connection = conn;
                    }

                    MemoryStream strm = new MemoryStream(arr_blob);

                    string ResultPattern = sql_text;
                    string p = ResultPattern;
                    // The pattern matches only ':h', eight hex digits, '_' and eight hex digits,
                    // the fixed 18-character name read after the colon.
                    foreach (Match m in Regex.Matches(p, PARAM_PATTERN, RegexOptions.IgnoreCase))
                    {
                        // Example: ":h00000010_00000004" gives the name "h00000010_00000004",
                        // start 0x10 = 16 and length 4, so bytes 16 to 19 of arr_blob become that
                        // parameter's value. A range past the end of the blob makes ReadByte
                        // return -1, which Convert.ToByte rejects with an OverflowException before
                        // the command runs.
                        string paramName = p.Substring(m.Index + 1, 18);
                        int blobStart = int.Parse(paramName.Substring(1, 8), System.Globalization.NumberStyles.AllowHexSpecifier);
                        int blobLength = int.Parse(paramName.Substring(10, 8), System.Globalization.NumberStyles.AllowHexSpecifier);
                        byte[] tmpArr = new byte[blobLength];
                        int i = 0;
                        strm.Seek((long)blobStart, System.IO.SeekOrigin.Begin);
                        while (i < blobLength)
                            tmpArr[i++] = Convert.ToByte(strm.ReadByte());

                        cmd.Parameters.AddWithValue(paramName.Substring(0, 18), tmpArr);
                    }

                    //                  виправлення параметра
                    cmd.CommandText = ResultPattern.Replace(":h", "@h");
                    try
                    {
                        cmd.ExecuteNonQuery();
                    }
                    catch (Exception ex)
                    {
                        return ex.Message;
                    }

                }
            }
            return string.Empty;
        }

        public void ClearShemaCash()
        {
        }

        /// <summary>
        /// Inserts every row of the table into the database table of the same name, using only the
        /// columns that exist on both sides, found case-insensitively. Columns are listed in the
        /// order the schema query returns them.
        /// </summary>
        public void LoadData(DataTable table, Dictionary<string, int> blobSizes)
        {
            using (var sConn = DBConnect.NewConnect())
            {

                using (NpgsqlCommand cmdIns = new NpgsqlCommand())
                using (NpgsqlCommand cmdCol = new NpgsqlCommand("SELECT column_name FROM information_schema.columns WHERE upper(table_name) =  :tn AND table_schema = current_schema()", sConn))
                {
                    List<int> lstColNoIn = new List<int>();
                    String sqlIns = "insert into " + table.TableName + " ( ";
                    String sqlPrm = " values ( ";

                    if (_Tx != null)
                    {
                        cmdIns.Connection = _Tx.Connection;
                        cmdIns.Transaction = _Tx;
                    }
                    else
                    {
                        cmdIns.Connection = sConn;
                    }

                    // Column names are compared upper-cased on both sides, because unquoted
                    // PostgreSQL names are stored lower-case. Only the current schema's table is read.
                    cmdCol.Parameters.AddWithValue("tn", table.TableName.ToUpper());
                    using (NpgsqlDataReader drCol = cmdCol.ExecuteReader(CommandBehavior.Default))
                    {
                        int lvl = 0;
                        cmdIns.Parameters.Clear();
                        while (drCol.Read())
                        {
                            string schemaColName = drCol.GetString(0).Trim().ToUpper();

                            for (int ix = 0; ix < table.Columns.Count; ix++)
                            {
                                if (table.Columns[ix].ColumnName.ToUpper() == schemaColName)
                                {
                                    // Parameter names use the DataTable column index, and
                                    // lstColNoIn records that index so each row's values are later
                                    // assigned by position. Example: table columns [ID, NAME,
                                    // NOTE] with only id and name in the schema give "insert into
                                    // T ( ID, NAME )  values ( :PRM0, :PRM1 )" and lstColNoIn [0,
                                    // 1].
                                    string paramName = "PRM" + ix.ToString();
                                    Type columnType = table.Columns[ix].DataType;
                                    object value;
                                    // The placeholder value only gives the parameter a type.
                                    // string and byte[] are special-cased because
                                    // Activator.CreateInstance needs a parameterless constructor,
                                    // which neither has.
                                    if (columnType == typeof(string))
                                    {
                                        value = string.Empty;
                                    }
                                    else if (columnType == typeof(byte[]))
                                    {
                                        value = new byte[0];
                                    }
                                    else
                                    {
                                        value = Activator.CreateInstance(table.Columns[ix].DataType);
                                    }
                                    NpgsqlParameter param = new NpgsqlParameter(paramName, value);
                                    cmdIns.Parameters.Add(param);
                                    if (lvl > 0)
                                    {
                                        sqlIns += ", ";
                                        sqlPrm += ", ";
                                    }
                                    lvl++;
                                    sqlIns += schemaColName;
                                    sqlPrm += ":" + paramName;
                                    lstColNoIn.Add(ix);
                                    break;
                                }
                            }
                        }//while (drCol.Read())
                    } // drCol

                    cmdIns.CommandText = sqlIns + " ) " + sqlPrm + " )";
                    foreach (DataRow dr in table.Rows)
                    {
                        int prmNo = 0;
                        object[] arrItems = dr.ItemArray;
                        foreach (int pnIx in lstColNoIn)
                        {
                            // Parameters were added in the same order as lstColNoIn, so position
                            // prmNo matches column pnIx.
                            cmdIns.Parameters[prmNo].Value = arrItems[pnIx];
                            prmNo++;
                        }

                        cmdIns.ExecuteNonQuery();

                    }

                } // cmdIns
            } // using (var dConn = DBConnect.NewConnect())
        }

        /// <summary>
        /// Returns every ORG row with the five listed columns as a DataTable, read on a fresh
        /// connection.
        /// </summary>
        public DataTable LoadOrgKeyList()
        {
            DataTable dt = null;
            using (var dConn = DBConnect.NewConnect())
            {
                using (var cmd = new NpgsqlCommand(" SELECT EDRPOU, NAME, SHORTNAME, KEY, DEPT FROM ORG ", dConn))
                {
                    var dr = cmd.ExecuteReader(CommandBehavior.Default);
                    dt = new DataTable();
                    dt.Load(dr);
                    if (!dr.IsClosed)
                    {
                        dr.Close();
                    }
                }
            } // using (var dConn = DBConnect.NewConnect())
            return dt;
        }

        /// <summary>
        /// Starts a new transaction on a newly opened connection and stores it for RunSQL,
        /// RunSQLBlob and LoadData. A previous transaction's connection is closed and disposed
        /// first, so any of its work not yet committed is lost.
        /// </summary>
        public System.Data.IDbTransaction PrepareTransaction()
        {
            if (null != _Tx)
            {
                if (null != _Tx.Connection)
                {
                    if (_Tx.Connection.State != ConnectionState.Closed)
                    {
                        _Tx.Connection.Close();
                    }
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
        /// Writes the version to FORMPART of every FIRM row; any error is swallowed.
        /// </summary>
        public void LogNewPrgVerToDB(Int64 version)
        {

            try
            {
                using (var dConn = DBConnect.NewConnect())
                {
                    using (var cmd = new NpgsqlCommand(@"UPDATE FIRM SET FORMPART = @FORMPART ", dConn))
                    {
                        cmd.Parameters.AddWithValue("FORMPART", version);
                        cmd.ExecuteNonQuery();
                    }
                }

            }
            catch { }
        }

        /// <summary>
        /// Returns FORMPART from the first FIRM row as text. A database NULL comes back as DBNull,
        /// whose ToString is an empty string, so a NULL and a failure both yield "".
        /// </summary>
        public string GetPrgVersion()
        {
            #region                     проитання версій
            try
            {
                using (NpgsqlConnection sConn = DBConnect.NewConnect())
                {
                    using (var dCmd = new NpgsqlCommand("SELECT FORMPART FROM FIRM ", sConn))
                    {
                        var result = dCmd.ExecuteScalar();
                        return (null != result) ? result.ToString() : string.Empty;
                    }
                }
            }
            catch { }
            #endregion

            return string.Empty;

        }

        /// <summary>
        /// Returns the PostgreSQL server's version() text, or an empty string on any error.
        /// </summary>
        public string GetVersionDB()
        {
            #region                     проитання версій
            try
            {
                using (NpgsqlConnection sConn = DBConnect.NewConnect())
                {
                    using (var dCmd = new NpgsqlCommand("SELECT version()", sConn))
                    {
                        var result = dCmd.ExecuteScalar();
                        return (null != result) ? result.ToString() : string.Empty;
                    }
                }
            }
            catch { }
            #endregion

            return string.Empty;
        }

        /// <summary>
        /// Counts PLANNER rows whose id_oper differs from 4. Rows with a NULL id_oper are not
        /// counted, because "&lt;&gt;" on NULL is not true in SQL. Errors yield 0.
        /// </summary>
        public Int64 PlannerHasUncommonTasks()
        {
            try
            {
                using (NpgsqlConnection sConn = DBConnect.NewConnect())
                {
                    using (var dCmd = new NpgsqlCommand(
                           @"SELECT count(*) FROM PLANNER p
                            WHERE p.id_oper <> 4", sConn))
                    {
                        var result = dCmd.ExecuteScalar();
                        return (null != result) ? Convert.ToInt64(result) : 0;
                    }
                }
            }
            catch { }

            return 0;
        }

        /// <summary>
        /// Reads ISACTIVE from the first PLANNERSETT row. No row gives null, and a NULL value gives
        /// DBNull, which Convert.ToBoolean rejects; the catch turns that into false.
        /// </summary>
        public bool IsPlannerActive()
        {
            try
            {
                using (NpgsqlConnection sConn = DBConnect.NewConnect())
                {
                    using (var dCmd = new NpgsqlCommand(
                            @"SELECT ISACTIVE FROM PLANNERSETT", sConn))
                    {
                        var result = dCmd.ExecuteScalar();
                        if (result != null)
                        {
                            return Convert.ToBoolean(result);
                        }
                    }
                }
            }
            catch { }

            return false;
        }

        public void PurgeRecycleBin()
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Empties every Npgsql connection pool, so later connections are opened anew.
        /// </summary>
        public void ClearAllPools()
        {
            NpgsqlConnection.ClearAllPools();
        }
    }
}
