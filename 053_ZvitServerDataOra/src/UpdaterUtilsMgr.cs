/*
 * Runs Oracle SQL scripts, bulk-loads DataTables into tables and reads or writes version data for
 * an updater. RunScript reads a file and passes its text to RunSQL, which splits it into
 * statements and runs each one. RunSQLBlob does the same but binds byte slices of one buffer to
 * tags found in the SQL. Both use the transaction in _Tx when PrepareTransaction was called first,
 * and a fresh connection otherwise. LoadData disables the table's enabled triggers, inserts all
 * rows in one array execution, then re-enables those triggers and rebuilds indexes in a finally
 * block.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;
using Devart.Data.Oracle;
using ZvitServerData;

namespace ZvitServerDataOra
{
    /// <summary>
    /// Holds at most one shared transaction; only RunSQL and RunSQLBlob use it, while every other
    /// method opens its own connection through DBConnect.
    /// </summary>
    public class UpdaterUtilsMgr : IUpdaterUtils
    {
        /// <summary>
        /// Set only by PrepareTransaction, and no method of this class commits or rolls it back, so
        /// the caller that receives it ends the work.
        /// </summary>
        private OracleTransaction _Tx;
        /// <summary>
        /// Column names that ConstructInsertQueryWithParams wraps in double quotes; lookup
        /// upper-cases the name first, so a column "Date" is written as "Date" in quotes in the
        /// field list.
        /// </summary>
        private static List<string> ReseverdWords = new List<string>() { "COMMENT", "WHERE", "ADD", "USER", "ROWS", "DESC", "SB4", "ROWNUM", "SESSION", "DEFAULT", "ACCESS", "DATE", "GROUP" };

        /// <summary>
        /// The argument is a file path, not SQL; the file's whole text goes to RunSQL and its
        /// return value is dropped.
        /// </summary>
        public void RunScript(string text)
        {
            string script = string.Empty;

            using (StreamReader sr = File.OpenText(text))
                script = sr.ReadToEnd();

            RunSQL(script);
        }


        /// <summary>
        /// выполнить sql
        /// </summary>
        public string RunSQL(string sql_text)
        {
            // OracleScript splits the script into statements, and one command object is reused for
            // all of them.
            var os = new OracleScript(sql_text);
            OracleCommand command = new OracleCommand();

            if (_Tx != null)
            {
                command.Connection = _Tx.Connection;
                command.Transaction = _Tx;
            }
            else
                command.Connection = DBConnect.NewConnect();
            
            foreach (var stmt in os.Statements)
            {
                // The command type is set again for every statement because the command is reused;
                // any statement whose text contains "set_sequence" anywhere runs as a stored
                // procedure call.
                if (stmt.Text.Contains("set_sequence"))
                {
                    command.CommandType = CommandType.StoredProcedure;
                }
                else
                {
                    command.CommandType = System.Data.CommandType.Text;
                }
                command.CommandText = stmt.Text;
                try
                {
                    // Statements run in order, so earlier statements have already executed when a
                    // later one throws.
                    command.ExecuteNonQuery();
                }
                catch (Devart.Data.Oracle.OracleException exOra)
                {
                    // A connection made here is disposed before throwing, while a shared
                    // transaction's connection stays open for the caller.
                    if (_Tx == null)
                        command.Connection.Dispose();
                    command.Dispose();
                    // Takes the text between "line " and the last comma after it in the Oracle
                    // message as the failing line number inside the statement. Text that is not a
                    // number rethrows the Oracle exception.
                    Regex reg = new Regex(@"(?<=line )(.*)(?=,)", RegexOptions.IgnoreCase);
                    var test = reg.Matches(exOra.Message);

                    int errorLine;
                    if (test.Count > 0 && int.TryParse(test[0].Value.Trim(), out errorLine))
                    {
                        // Blank lines are kept, and the one-based number is shifted to a
                        // zero-based index.
                        var Liness = stmt.Text.Replace("\r\n", "\n").Split(new char[] { '\r', '\n' });

                        // A line number outside the statement's range falls through and the Oracle
                        // exception is rethrown without the extra line.
                        if (errorLine >= 1 && errorLine <= Liness.Length)
                            throw new Exception(exOra.Message + Environment.NewLine + "Error line: " + Liness[errorLine - 1]);
                    }

                    throw exOra;
                }
            }

            // The connection of a shared transaction is kept open when _Tx is set. This is
            // reached only when every statement succeeds.
            if (_Tx == null)
                command.Connection.Dispose();
            command.Dispose();

            // Always empty; failures surface as exceptions here, unlike RunSQLBlob, which returns
            // the message.
            return string.Empty;
        }


        /// <summary>
        /// выполнить sql с файлом в параметрах
        /// </summary>
        /// <param name="sql_text">текст sql</param>
        /// <param name="arr_blob">массив в котором хранится файл</param>
        public string RunSQLBlob(string sql_text, byte[] arr_blob)
        {
            var os = new OracleScript(sql_text);
            OracleCommand command = new OracleCommand();
            if (_Tx != null)
            {
                command.Connection = _Tx.Connection;
                command.Transaction = _Tx;
            }
            else
                command.Connection = DBConnect.NewConnect();

            // All tags in the script address slices of this one buffer by offset and length.
            MemoryStream ms = new MemoryStream(arr_blob);
            foreach (var stmt in os.Statements)
            {
                command.CommandText = stmt.Text;
                // Clearing is needed because the reused command would otherwise keep the previous
                // statement's parameters.
                command.Parameters.Clear();

                // Example: ":h00000010_00000004" binds the 4 bytes starting at offset 16 as
                // parameter "h00000010_00000004".
                string searchTags = @":h[0-9a-f]{8}_[0-9a-f]{8}";
                string txt = stmt.Text;
                var test = Regex.Matches(txt, searchTags, RegexOptions.IgnoreCase);

                foreach (Match match in test)
                {
                    // Each match is ':h', 8 hex digits of offset, '_', then 8 hex digits of
                    // length, so the parameter name after the colon is always 18 characters.
                    string paramName = txt.Substring(match.Index + 1, 18);
                    // Offset comes from characters 1 to 8 after the 'h', and length from
                    // characters 10 to 17 after the '_', both parsed as hex.
                    int a = int.Parse(paramName.Substring(1, 8), NumberStyles.AllowHexSpecifier);
                    int b = int.Parse(paramName.Substring(10, 8), NumberStyles.AllowHexSpecifier);

                    byte[] arr = new byte[b];
                    int ind = 0;

                    // A slice running past the buffer's end makes ReadByte return -1, and
                    // Convert.ToByte then throws OverflowException; a length of zero binds an
                    // empty array.
                    ms.Seek(a, SeekOrigin.Begin);
                    while (ind < b)
                    {
                        arr[ind++] = Convert.ToByte(ms.ReadByte());
                    }

                    // Parameters are cleared for each statement, and a repeated tag is bound once.
                    if (!command.Parameters.Contains(paramName))
                        command.Parameters.Add(paramName, arr);
                }

                try
                {
                    command.ExecuteNonQuery();
                }
                catch (Exception ee)
                {
                    // Any failure ends the run and returns the message instead of throwing.
                    // Statements before it stay executed. An empty string means every statement ran.
                    if (_Tx == null)
                        command.Connection.Dispose();
                    command.Dispose();
                    return ee.Message;
                }
            }

            if (_Tx == null)
                command.Connection.Dispose();
            command.Dispose();

            return string.Empty;
        }

        /// <summary>
        /// Загрузка данных в таблицу базы
        /// </summary>
        public void LoadData(DataTable table, Dictionary<string, int> blobSizes)
        {

            // AutoCommit makes the array insert commit on its own, independent of any transaction
            // in _Tx.
            using (OracleConnection con = DBConnect.NewConnect())
            {
                con.AutoCommit = true;

                OracleCommand command = new OracleCommand(" select COLUMN_NAME AS FIELD_NAME from user_tab_columns  where TABLE_NAME=:tn", con);
                OracleDataReader dr;

                List<int> index_col_IdMatch = new List<int>();
                List<int> index_col_short = new List<int>();
                List<string> triggers = new List<string>();


                // Collects the ordinals of columns whose type is Int16.
                foreach (DataColumn dc in table.Columns)
                {
                    if (dc.DataType == typeof(short))
                        index_col_short.Add(dc.Ordinal);
                }

                // Only triggers enabled now are listed, so the finally block re-enables exactly
                // these and leaves already disabled triggers disabled.
                triggers = GetEnabledTriggers(table.TableName);
                foreach (string name in triggers)
                {
                    TriggerEnable(name, false);
                }

                try
                {
                    command.Parameters.Add("tn", table.TableName);
                    dr = command.ExecuteReader();
                    while (dr.Read())
                    {
                        // Names are compared upper-cased on both sides, and each database column
                        // adds at most one index, the first DataTable column that matches.
                        string col = dr.GetString(0).Trim().ToUpper();

                        for (int i = 0; i < table.Columns.Count; i++)
                        {
                            if (table.Columns[i].ColumnName.ToUpper() == col)
                            {
                                index_col_IdMatch.Add(i);
                                break;
                            }
                        }
                    }
                    dr.Close();

                    int rowscount = table.Rows.Count;
                    int Colscount = table.Columns.Count;

                    // With no rows or no columns nothing is inserted, but the finally block still
                    // re-enables triggers and rebuilds indexes.
                    if ((rowscount > 0) && (Colscount > 0))
                    {
                        using (var cmd = con.CreateCommand())
                        {
                            // Binding by name lets the ":p_" placeholders match parameters
                            // whatever order they were added in.
                            cmd.PassParametersByName = true;

                            for (int j = 0; j < Colscount; j++)
                            {

                                Type t = table.Columns[j].DataType;

                                string parameterName = string.Empty;
                                // Example: column KOD becomes parameter p_KOD, matching the
                                // placeholder ":p_KOD" built by ConstructInsertQueryWithParams.
                                parameterName = "p_" + table.Columns[j].ColumnName;

                                // Strings with MaxLength over 4000 bind as Clob; an unset
                                // MaxLength is -1 and binds through GetOracleDbType as VarChar.
                                if (t == typeof(string) && table.Columns[j].MaxLength > 4000)
                                {
                                    cmd.Parameters.Add(parameterName, OracleDbType.Clob);
                                }
                                else
                                {
                                    cmd.Parameters.Add(parameterName, GetOracleDbType(t));
                                }
                                
                                ArrayBind(cmd, table.Columns[j].ColumnName, parameterName, rowscount, table);
                            }
                            cmd.CommandText = ConstructInsertQueryWithParams(table.Columns, table.TableName);
                            // ExecuteArray runs the INSERT once per row index in a single call,
                            // taking the i-th element of every parameter's array.
                            cmd.ExecuteArray(rowscount);
                        }
                    }
                }
                finally
                {
                    foreach (string name in triggers)
                    {
                        TriggerEnable(name, true);
                    }
                    // Runs after the triggers are re-enabled, on its own connection.
                    RebuildIndexes(table.TableName);
                }
            }
        }

        /// <summary>
        /// Builds one array of rowscount values for a column; DBNull or null cells stay as the
        /// array's default null, so those rows bind null.
        /// </summary>
        private void ArrayBind(OracleCommand cmd, string name, string paramname, int rowscount, DataTable dt)
        {
            object[] cd = new object[rowscount];
            for (int k = 0; k < rowscount; k++)
            {
                if (dt.Rows[k][name] != DBNull.Value && dt.Rows[k][name] != null)
                {
                    cd[k] = dt.Rows[k][name];
                }
            }

            cmd.Parameters[paramname].Value = cd;
        }

        /// <summary>
        /// Maps a column type to an Oracle parameter type; Int64 and the unsigned types use Number,
        /// small integers use Integer, and any unlisted type falls back to VarChar.
        /// </summary>
        private static OracleDbType GetOracleDbType(Type t)
        {
            if (t == typeof(string)) return OracleDbType.VarChar;
            if (t == typeof(Int32)) return OracleDbType.Integer;
            if (t == typeof(Double)) return OracleDbType.Double;
            if (t == typeof(DateTime)) return OracleDbType.Date;
            if (t == typeof(Int64)) return OracleDbType.Number;
            if (t == typeof(Single)) return OracleDbType.Float;
            if (t == typeof(Int16)) return OracleDbType.Integer;
            if (t == typeof(byte[])) return OracleDbType.Blob;
            if (t == typeof(UInt32)) return OracleDbType.Number;
            if (t == typeof(UInt64)) return OracleDbType.Number;
            if (t == typeof(Boolean)) return OracleDbType.Boolean;
            if (t == typeof(UInt16)) return OracleDbType.Integer;
            if (t == typeof(Char)) return OracleDbType.VarChar;
            if (t == typeof(Byte)) return OracleDbType.Integer;
            if (t == typeof(SByte)) return OracleDbType.Integer;
            if (t == typeof(TimeSpan)) return OracleDbType.IntervalDS;
            if (t == typeof(Guid)) return OracleDbType.Raw;
            return OracleDbType.VarChar;
        }

        /// <summary>
        /// Example: columns ID and DATE on table T give INSERT INTO T (ID, "DATE") VALUES (:p_ID,
        /// :p_DATE); the table name is inserted unquoted.
        /// </summary>
        private string ConstructInsertQueryWithParams(DataColumnCollection dc, string tablename)
        {
            string retval = string.Empty;
            System.Text.StringBuilder filedprt = new System.Text.StringBuilder();
            System.Text.StringBuilder valuesprt = new System.Text.StringBuilder();

            foreach (DataColumn col in dc)
            {
                if (!CheckReservedNames(col.ColumnName))
                {
                    filedprt.Append(string.Format("{0}, ", col.ColumnName));
                }
                else
                {
                    filedprt.Append(string.Format("\"{0}\", ", col.ColumnName));
                }
                valuesprt.Append(string.Format(":p_{0}, ", col.ColumnName));
            }
            // Drops the trailing ", "; an empty column collection would make Remove throw, and
            // LoadData calls this only when there is at least one column.
            filedprt.Remove(filedprt.Length - 2, 2);
            valuesprt.Remove(valuesprt.Length - 2, 2);
            return "INSERT INTO " + tablename + " (" + filedprt.ToString() + ") VALUES (" + valuesprt.ToString() + ")";
        }

        private bool CheckReservedNames(string name)
        {
            return ReseverdWords.Contains(name.ToUpper());
        }

        /// <summary>
        /// Each row of the query is a ready statement, e.g. index IX_T_ID gives "alter index
        /// IX_T_ID rebuild online nologging"; LOB indexes are left out.
        /// </summary>
        private void RebuildIndexes(string TableName)
        {
            using (OracleConnection con = DBConnect.NewConnect())
            {
                using (var cmd = con.CreateCommand())
                {
                    using (var cmd2 = con.CreateCommand())
                    {
                        cmd.CommandText = @"select 'alter index '||index_name ||' rebuild online nologging' as val
                                    from user_indexes where table_name = :tn and index_type!='LOB'";
                        cmd.Parameters.Add("tn", TableName);
                        using (var reader = cmd.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                try
                                {
                                    cmd2.CommandText = reader.GetString(0);
                                    // The second command runs while the reader is still open on
                                    // the same connection, and a failure on one index is ignored
                                    // so the rest are still rebuilt.
                                    cmd2.ExecuteNonQuery();
                                }
                                catch { }
                            }
                        }
                    }
                }
            }
        }

        private void TriggerEnable(string triggerName, bool enable)
        {
            using (OracleConnection con = DBConnect.NewConnect())
            {
                // The trigger name is placed in the DDL text because an identifier cannot be a
                // bind variable; e.g. ("TRG_A", false) runs "ALTER TRIGGER TRG_A DISABLE".
                using (OracleCommand command = new OracleCommand($"ALTER TRIGGER {triggerName} {(enable ? "ENABLE" : "DISABLE")}", con))
                    command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Returns the names of the table's triggers whose status is ENABLED, in reader order; the
        /// list is empty when none match.
        /// </summary>
        private List<string> GetEnabledTriggers(string TableName)
        {
            List<string> retval = new List<string>();
            using (OracleConnection con = DBConnect.NewConnect())
            {
                using (OracleCommand cmd = new OracleCommand(
                    @"select TRIGGER_NAME
                                                    from USER_TRIGGERS
                                                    where TABLE_NAME = :tn AND STATUS = 'ENABLED'", con))
                {
                    cmd.Parameters.Add("tn", TableName);
                    using (var reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            retval.Add(reader.GetString(0));
                        }
                    }
                }
            }
            return retval;
        }

        public System.Data.DataTable LoadOrgKeyList()
        {
            DataTable retval = null;
            using (OracleConnection con = DBConnect.NewConnect())
            {
                using (OracleCommand sel_cmd =
                      new OracleCommand(" SELECT EDRPOU, NAME, SHORTNAME, \"KEY\", DEPT FROM ORG ", con))
                {
                    OracleDataReader order_query_dr = sel_cmd.ExecuteReader();
                    retval = new System.Data.DataTable();
                    retval.Load(order_query_dr);

                    // The reader is closed here only if Load left it open.
                    if (!order_query_dr.IsClosed)
                        order_query_dr.Close();
                }
            }
            return retval;
        }

        /// <summary>
        /// Очистка кэша структуры БД
        /// </summary>
        public void ClearShemaCash()
        {
        }

        /// <summary>
        /// Any earlier transaction and its connection are disposed without a commit in this method,
        /// so work not yet committed on it is not kept by this class.
        /// </summary>
        public System.Data.IDbTransaction PrepareTransaction()
        {
            if (_Tx != null)
            {
                var oldCon = _Tx.Connection;
                _Tx.Dispose();
                if (oldCon != null)
                    oldCon.Dispose();
            }

            // The returned object is the same one RunSQL and RunSQLBlob use, so the caller's
            // Commit covers their statements.
            _Tx = DBConnect.NewConnect().BeginTransaction();

            return _Tx;
        }

        public void LogNewPrgVerToDB(long version)
        {
            try
            {
                using (OracleConnection con = DBConnect.NewConnect())
                {
                    // There is no WHERE clause, so every FIRM row gets the version; any error is
                    // ignored.
                    using (OracleCommand cmd = new OracleCommand("UPDATE FIRM SET FORMPART = :FORMPART ", con))
                    {
                        cmd.Parameters.AddWithValue("FORMPART", version);
                        cmd.ExecuteNonQuery();
                    }
                }
            }
            catch { }
        }
        public string GetPrgVersion()
        {
            try
            {
                using (OracleConnection con = DBConnect.NewConnect())
                {
                    using (OracleCommand cmd = new OracleCommand("SELECT FORMPART FROM FIRM ", con))
                    {
                        // Returns FORMPART of the first row; an empty table gives null and an
                        // empty string, and a NULL value comes back as DBNull, whose text is also
                        // empty.
                        object o = cmd.ExecuteScalar();
                        if (o != null)
                            return o.ToString();
                    }
                }
            }
            catch
            {
                return string.Empty;
            }
            return string.Empty;
        }

        public string GetVersionDB()
        {
            try
            {
                using (OracleConnection con = DBConnect.NewConnect())
                {
                    // ROWNUM = 1 keeps only the first row of the component list.
                    using (OracleCommand cmd = new OracleCommand(@"select VERSION
from product_component_version
WHERE ROWNUM = 1", con))
                    {
                        object o = cmd.ExecuteScalar();
                        if (o != null)
                            return o.ToString();
                    }
                }
            }
            catch { }
            return string.Empty;
        }

        public void PurgeRecycleBin()
        {
            try
            {
                using (OracleConnection con = DBConnect.NewConnect())
                {
                    // A failed purge skips the ALTER below, and all errors are ignored.
                    using (OracleCommand cmd = new OracleCommand("purge recyclebin", con))
                    {
                        cmd.ExecuteNonQuery();
                    }

                    //отключаем корзину
                    using (OracleCommand cmd = new OracleCommand("ALTER SESSION SET recyclebin = OFF", con))
                        cmd.ExecuteNonQuery();
                }
            }
            catch { }
        }


        public void ClearAllPools()
        {
        }

        /// <summary>
        /// Finds a value in a "key=value;..." string after removing all spaces, so "Data Source" is
        /// stored as DATASOURCE; keys are upper-cased but the param is not, so it must be passed
        /// upper-case to match.
        /// </summary>
        string GetConnectionStringParam(string connectionString, string param)
        {
            var words = connectionString.Replace(" ", "").Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
            var connCollec = new Dictionary<string, string>();

            foreach (var word in words)
            {
                var items = word.Split(new char[] { '=' });
                // Only the text between the first and second '=' is kept as the value; an entry
                // without '=' throws IndexOutOfRangeException and a repeated key throws
                // ArgumentException.
                connCollec.Add(items[0].ToUpper(), items[1]);
            }
            if (connCollec.ContainsKey(param))
                return connCollec[param];

            return String.Empty;
        }
    }
}
