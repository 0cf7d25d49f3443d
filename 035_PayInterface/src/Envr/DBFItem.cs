/*
 * Wraps one .dbf table in a folder, reached through the Visual FoxPro OLE DB provider. It reads
 * the table into a reader or a DataTable, creates tables, inserts rows through cached
 * parameterized commands, and on close rewrites the file in FoxPro format. InitTable, InsertRow,
 * execute and Close all use the shared connection field, so Open (called directly or through
 * GetRdr) must come first. Close closes open tables, copies the table to a free temporary zrpN.dbf
 * name with the set codepage, disposes the cached commands and the connection, then copies the
 * temporary file over the target and deletes it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using ZvitOleDb;

namespace PayInterface.Envr
{
    [Serializable]
    public class DBFItem
    {
        /// <summary>
        /// Insert commands cached by table name, built once by CheckCreateCommand and reused by
        /// every InsertRow on that table. Keys compare case-sensitively, so names that differ only
        /// in case get separate commands. Close disposes them all.
        /// </summary>
        private Dictionary<String, ZOleDbCommand> _Commands = new Dictionary<string, ZOleDbCommand>();

        public  String _Codepage;
        public  String _Folder;
        public  String _File;
        public  String _DbName;
        public  String _Ext;
        /// <summary>
        /// Path queried by GetRdr.
        /// </summary>
        public  String _FullPath;
        
        private String connectionString;
        private ZOleDbConnection connection;

        /// <summary>
        /// Maps a column's .NET field type to the DbType of its insert parameter; both constructors
        /// fill it through initType.
        /// </summary>
        private Hashtable TYPE_MAP;
       
        public DBFItem(String folder, String file)
        {
            _Codepage = "1251";
            _Ext = "dbf";

            // Plain concatenation, so folder must end in a separator: "C:\data\" + "pay" gives
            // "C:\data\pay".
            _FullPath = folder + file;
            _Folder = folder;
            _File = file;
            // First zrpN.dbf name not yet present in the folder; Close uses it as the temporary
            // copy target.
            _DbName = getDbName(folder);

            // The data source is the folder, so statements address tables in it by file name.
            connectionString = "Provider=VFPOLEDB.1;Data Source=" + folder;

            initType();
        }

        public DBFItem(String file)
        {
            _Codepage = "1251";
            _Ext = "dbf";

            _FullPath = file;
            // Splits at the last backslash: "C:\data\pay.dbf" gives folder "C:\data\" (separator
            // kept) and file "pay.dbf". With no backslash, LastIndexOf returns -1, so the folder
            // is empty and the file is the whole string.
            _Folder = file.Substring(0, file.LastIndexOf('\\') + 1);
            _File = file.Substring(file.LastIndexOf('\\') + 1, file.Length - (file.LastIndexOf('\\') + 1));
            _DbName = getDbName(_Folder);
            
            connectionString = "Provider=VFPOLEDB.1;Data Source=" + _Folder;

            initType();
        }

        public bool Open()
        {
            // Each call creates and opens a new connection and stores it in the field that the
            // other methods use.
            connection = new ZOleDbConnection(connectionString);

            if (connection == null) { return false; }

            connection.Open();

            return true;
        }

        public System.Data.Common.DbDataReader GetRdr()
        {
            System.Data.Common.DbDataReader result = null;

            // The returned reader stays tied to the open connection, so the caller must close that
            // connection when done, as GetTable does in its finally block. Returns null when Open
            // reports failure.
            if (Open())
            {
                using (ZOleDbCommand cmd = connection.CreateCommand())
                {
                    cmd.CommandText = "select * from " + _FullPath;

                    result = cmd.ExecuteReader();
                }
            }

            return result;
        }
        public System.Data.DataTable GetTable()
        {
            System.Data.DataTable table = new System.Data.DataTable();

            try
            {
                using(System.Data.Common.DbDataReader rdr = GetRdr())
                {
                    table.Load(rdr);
                }
            }
            finally
            {
                // Closes the connection that GetRdr opened, even if loading fails.
                connection.Close();
            }

            return table;
        }
        public void Close()
        {
            try
            {
            // With no script this runs CLOSE TABLES ALL, so the copy script below starts with no
            // tables open.
            execute();

            System.Text.StringBuilder sql = new System.Text.StringBuilder();
            
            sql.Length = 0;
            // For file "pay", temporary name "zrp0.dbf" and codepage 1251, the script is USE pay,
            // COPY TO zrp0.dbf TYPE FOXPLUS AS 1251, CLOSE TABLES ALL, run as one ExecScript call.
            sql.Append("USE ");
            sql.Append(_File);
            sql.Append(Environment.NewLine);
            sql.Append("COPY TO ");
            sql.Append(_DbName);
            sql.Append(" TYPE FOXPLUS AS ");
            sql.Append(_Codepage);
            sql.Append(Environment.NewLine);
            sql.Append("CLOSE TABLES ALL");

            execute(sql.ToString());
            }
            finally
            {
            // Runs even if the script fails. An error from one command is ignored so that the
            // other commands and the connection are still disposed.
            foreach (var item in _Commands)
            {
                try
                {
                    item.Value.Dispose();
                }
                catch { }
            }

            connection.Dispose();
            }

            // The temporary copy exists only if COPY TO produced it; when it is absent the target
            // file is left as is.
            String tmpDbName = Path.Combine(_Folder, _DbName);

            if (System.IO.File.Exists(tmpDbName))
            {
                try
                {
                    // Folder "C:\data\", file "pay" and extension "dbf" give "C:\data\pay.dbf".
                    String destFileName = Path.Combine(_Folder, _File) + "." + _Ext;

                    // Overwrites the target file; any IO failure here is passed on to the
                    // caller and the temporary file may remain.
                    System.IO.File.Copy(tmpDbName, destFileName, true);

                    if (System.IO.File.Exists(tmpDbName))
                    {
                        System.IO.File.Delete(tmpDbName);
                    }
               }
                catch { throw; }
            }
        }

        /// <summary>
        /// Double is sent as Decimal, bool as Byte and DateTime as Date; any other column type has
        /// no entry.
        /// </summary>
        private void initType()
        {
            TYPE_MAP = new System.Collections.Hashtable();
            TYPE_MAP.Add(typeof(String), System.Data.DbType.String);
            TYPE_MAP.Add(typeof(DateTime), System.Data.DbType.Date);
            TYPE_MAP.Add(typeof(Decimal), System.Data.DbType.Decimal);
            TYPE_MAP.Add(typeof(Int32), System.Data.DbType.Int32);
            TYPE_MAP.Add(typeof(Double), System.Data.DbType.Decimal);
            TYPE_MAP.Add(typeof(byte[]), System.Data.DbType.Binary);
            TYPE_MAP.Add(typeof(bool), System.Data.DbType.Byte);
        }
        /// <summary>
        /// Joins each field's ToDbfTypeS text with ", " in dictionary order and runs CREATE TABLE
        /// name CODEPAGE=1251 (definitions) through execute. An empty field set runs nothing.
        /// </summary>
        public void InitTable(String table, Dictionary<int, FldExpItem> fields)
        {
            String _str = String.Empty;
            foreach (var item in fields)
            {
                if (String.IsNullOrEmpty(_str))
                {
                    _str = item.Value.ToDbfTypeS();
                }
                else
                {
                    _str = _str + ", " + item.Value.ToDbfTypeS();
                }
            }

            if (!String.IsNullOrEmpty(_str))
            {
                execute("CREATE TABLE " + table + " CODEPAGE=" + _Codepage + " ("+ _str + ")");
            }
        }

        /// <summary>
        /// Returns the cached insert command for a table, or builds one. It reads the columns with
        /// select * and adds one nullable parameter per column, named by the upper-cased column
        /// name, plus one positional ? per column, so parameter order follows column order. Three
        /// columns give "insert into T values (?,?,?)". The command is cached only after the build
        /// succeeds.
        /// </summary>
        private ZOleDbCommand CheckCreateCommand(String tableName)
        {
            ZOleDbCommand cmd;

            if(_Commands.TryGetValue(tableName, out cmd))
            {
                return cmd;
            }

            cmd = connection.CreateCommand();

            using (ZOleDbCommand cmd2 = connection.CreateCommand())
            {
                System.Text.StringBuilder sql = new System.Text.StringBuilder();
                
                sql.Length = 0;
                sql.Append("insert into ");
                sql.Append(tableName);
                sql.Append(" values (");

                cmd2.CommandText = "select * from " + tableName;
                try
                {
                    using (System.Data.Common.DbDataReader rdr = cmd2.ExecuteReader())
                    {
                        for (int i = 0; i < rdr.FieldCount; i++)
                        {
                            // A column type missing from TYPE_MAP makes the cast fail; the catch
                            // then disposes the partial command and passes the error on.
                            cmd.AddParameter(rdr.GetName(i).ToUpper(), (System.Data.DbType)TYPE_MAP[rdr.GetFieldType(i)]).IsNullable = true;
                            
                            // Comma before every placeholder but the first.
                            if (i > 0)
                            {
                                sql.Append(",");
                            }
                            sql.Append("?");
                        }
                    }
                }
                catch { cmd.Dispose(); throw; }
                sql.Append(")");
                cmd.CommandText = sql.ToString();

                _Commands.Add(tableName, cmd);
            }

            return cmd;
        }

        /// <summary>
        /// Each parameter is first reset to DBNull, because the command is reused and the previous
        /// row's values would otherwise carry over. It is then set from every field whose Exp_src
        /// matches its name, ignoring case and trailing spaces. When several fields match, the last
        /// one wins; a column with no match is inserted as null.
        /// </summary>
        public void InsertRow(String table, Dictionary<int, FldExpItem> fields)
        {
            ZOleDbCommand cmd = CheckCreateCommand(table);

            foreach (System.Data.Common.DbParameter param in cmd.Parameters)
            {
                param.Value = DBNull.Value;

                foreach (var item in fields)
                {
                    if (item.Value.Exp_src.ToUpper().TrimEnd() == param.ParameterName.ToUpper().TrimEnd())
                    {
                        param.Value = item.Value.Val;
                    }
                }
            }

            cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// Runs a FoxPro script through the provider's ExecScript stored procedure, passing the
        /// script as its one string parameter; a null or empty script becomes CLOSE TABLES ALL.
        /// </summary>
        public void execute(String val)
        {
            String script = String.IsNullOrEmpty(val) ? "CLOSE TABLES ALL" : val;
            using (ZOleDbCommand command = connection.CreateCommand())
            {
                command.CommandType = System.Data.CommandType.StoredProcedure;
                command.CommandText = "ExecScript";

                command.AddParameter("myScript", System.Data.DbType.String).Value = script;
                command.ExecuteNonQuery();
            }
        }
        public void execute()
        {
            execute(String.Empty);
        }

        /// <summary>
        /// Tries zrp0.dbf, zrp1.dbf and so on up to zrp65535.dbf and returns the first name with no
        /// existing file in the folder. If all 65536 are taken, it returns an empty string.
        /// </summary>
        private String getDbName(String folder)
        {
            String res;

            for (int i = 0; i < 0x10000; i++)
            {
                res = "zrp" + i.ToString() + ".dbf";
                if (!File.Exists(System.IO.Path.Combine(folder, res)))
                {
                    return res;
                }
            }

            return String.Empty;
        }
    }
}
