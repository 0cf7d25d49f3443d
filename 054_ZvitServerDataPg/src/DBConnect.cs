using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Reflection;
using System.Text;
using Npgsql;
using ZvitInterface;
using ZvitServerData;

namespace ZvitServerDataPg
{
    /// <summary>
    /// The PostgreSQL connections of the data layer: the connection strings of global.xml (the
    /// default one and the named ones), new connections, keys from sequences and the adapters'
    /// commands. DataFactory creates it by name and hands it the connection strings.
    /// </summary>
    public class DBConnect : IDBConnect
    {
        /// <summary>
        /// The key words that PostgreSQL does not take as a plain column or table name.
        /// </summary>
        private static readonly HashSet<string> _ReservedWords = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "ALL", "ANALYSE", "ANALYZE", "AND", "ANY", "ARRAY", "AS", "ASC", "ASYMMETRIC", "AUTHORIZATION", "BINARY",
            "BOTH", "CASE", "CAST", "CHECK", "COLLATE", "COLLATION", "COLUMN", "CONCURRENTLY", "CONSTRAINT", "CREATE",
            "CROSS", "CURRENT_CATALOG", "CURRENT_DATE", "CURRENT_ROLE", "CURRENT_SCHEMA", "CURRENT_TIME",
            "CURRENT_TIMESTAMP", "CURRENT_USER", "DEFAULT", "DEFERRABLE", "DESC", "DISTINCT", "DO", "ELSE", "END",
            "EXCEPT", "FALSE", "FETCH", "FOR", "FOREIGN", "FREEZE", "FROM", "FULL", "GRANT", "GROUP", "HAVING",
            "ILIKE", "IN", "INITIALLY", "INNER", "INTERSECT", "INTO", "IS", "ISNULL", "JOIN", "LATERAL", "LEADING",
            "LEFT", "LIKE", "LIMIT", "LOCALTIME", "LOCALTIMESTAMP", "NATURAL", "NOT", "NOTNULL", "NULL", "OFFSET",
            "ON", "ONLY", "OR", "ORDER", "OUTER", "OVERLAPS", "PLACING", "PRIMARY", "REFERENCES", "RETURNING",
            "RIGHT", "SELECT", "SESSION_USER", "SIMILAR", "SOME", "SYMMETRIC", "TABLE", "TABLESAMPLE", "THEN", "TO",
            "TRAILING", "TRUE", "UNION", "UNIQUE", "USER", "USING", "VARIADIC", "VERBOSE", "WHEN", "WHERE", "WINDOW",
            "WITH"
        };

        private static DBConnect _Instance;

        private string _ConnectionString;
        private Dictionary<string, string> _AddConnectionStrings = new Dictionary<string, string>();

        public static DBConnect Instance
        {
            get
            {
                if (_Instance == null)
                {
                    _Instance = new DBConnect();
                }
                return _Instance;
            }
        }

        void IDBConnect.Connect(List<ConnectionStringItem> connectionStrings)
        {
            DoConnect(connectionStrings);
        }

        void IDBConnect.SetControlConnection(DbConnection con, object parent)
        {
            DoSetControlConnection(con, parent);
        }

        void IDBConnect.SetConnectionString(List<ConnectionStringItem> connectionStrings)
        {
            DoSetConnectionString(connectionStrings);
        }

        /// <summary>
        /// PostgreSQL keeps no separate read connections: every connection reads and writes.
        /// </summary>
        public void SetAvoidReadConnections()
        {
        }

        /// <summary>
        /// Keeps the default string and the named ones (by their lower-cased names); the first
        /// list with a default string stays, later calls change nothing.
        /// </summary>
        public static void DoSetConnectionString(List<ConnectionStringItem> connectionStrings)
        {
            if (!String.IsNullOrEmpty(Instance._ConnectionString))
            {
                return;
            }
            lock (typeof(DBConnect))
            {
                if (!String.IsNullOrEmpty(Instance._ConnectionString))
                {
                    return;
                }
                var named = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                string connectionString = null;
                foreach (ConnectionStringItem item in connectionStrings)
                {
                    // The builder checks the string's keys at once, so a wrong setting fails here.
                    string value = new NpgsqlConnectionStringBuilder(item.Value).ConnectionString;
                    if (item.IsDefault)
                    {
                        connectionString = value;
                    }
                    else
                    {
                        named[item.Name] = value;
                    }
                }
                Instance._AddConnectionStrings = named;
                Instance._ConnectionString = connectionString;
            }
        }

        /// <summary>
        /// Sets the strings and opens one connection, so that a wrong setting fails at connect time.
        /// </summary>
        public static void DoConnect(List<ConnectionStringItem> connectionStrings)
        {
            DoSetConnectionString(connectionStrings);
            using (NpgsqlConnection conn = NewConnect())
            {
            }
        }

        /// <summary>
        /// Every command that the parent object holds in a field is pointed at con.
        /// </summary>
        public static void DoSetControlConnection(DbConnection con, object parent)
        {
            if (parent == null)
            {
                return;
            }
            foreach (FieldInfo fi in parent.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
            {
                IDbCommand cmd = fi.GetValue(parent) as IDbCommand;
                if (cmd != null)
                {
                    cmd.Connection = con;
                }
            }
        }

        public static NpgsqlConnection NewConnect()
        {
            return Instance.OpenConnect(null);
        }

        public static NpgsqlConnection NewConnect(string connectionString)
        {
            return Instance.OpenConnect(connectionString);
        }

        public static NpgsqlConnection NewReadConnect()
        {
            return Instance.OpenConnect(null);
        }

        /// <summary>
        /// A connection by the name it has in global.xml; an unknown name throws KeyNotFoundException.
        /// </summary>
        public static NpgsqlConnection NewConnectByName(string connectionName)
        {
            return Instance.OpenConnect(Instance._AddConnectionStrings[(connectionName ?? String.Empty).ToLower()]);
        }

        /// <summary>
        /// The "raw" connection that DataFactory.GetPgConnection hands out: open, on the given string.
        /// </summary>
        public static DbConnection GetPgConnection(string connectionString)
        {
            return NewConnect(connectionString);
        }

        public static NpgsqlCommand CreateCommand(DbConnection con)
        {
            return con.CreateCommand() as NpgsqlCommand;
        }

        public static bool IsReservedWord(string name)
        {
            return !string.IsNullOrEmpty(name) && _ReservedWords.Contains(name);
        }

        /// <summary>
        /// The next value of the sequence.
        /// </summary>
        public static object Gen_Id(NpgsqlConnection conn, string SeqName)
        {
            using (NpgsqlCommand cmd = conn.CreateCommand())
            {
                cmd.CommandText = "SELECT nextval(CAST(@seq AS regclass))";
                cmd.Parameters.AddWithValue("seq", SeqName);
                return cmd.ExecuteScalar();
            }
        }

        /// <summary>
        /// New rows whose key is empty or not positive get keys from the sequence; rows with a key
        /// keep it. The keys are drawn on a connection of their own, so a rollback of the caller's
        /// work does not give them back.
        /// </summary>
        public static void UpdatePrepare(NpgsqlConnection curConnect, DataRow[] rows, string KeyName, string SeqName)
        {
            if (rows == null || rows.Length == 0)
            {
                return;
            }
            int iIdx = rows[0].Table.Columns.IndexOf(KeyName);
            var forKey = new List<DataRow>();
            foreach (DataRow row in rows)
            {
                if (IsRowForUpdate(row, iIdx))
                {
                    forKey.Add(row);
                }
            }
            if (forKey.Count == 0)
            {
                return;
            }
            using (NpgsqlConnection newConnect = NewConnect())
            using (NpgsqlCommand cmd = newConnect.CreateCommand())
            {
                cmd.CommandText = "SELECT nextval(CAST(@seq AS regclass)) FROM generate_series(1, @count)";
                cmd.Parameters.AddWithValue("seq", SeqName);
                cmd.Parameters.AddWithValue("count", forKey.Count);
                using (NpgsqlDataReader rdr = cmd.ExecuteReader())
                {
                    foreach (DataRow row in forKey)
                    {
                        rdr.Read();
                        row[iIdx] = rdr.GetInt64(0);
                    }
                }
            }
        }

        public static void UpdatePrepare(NpgsqlConnection curConnect, DataRowCollection rows, string KeyName, string SeqName)
        {
            var arr = new DataRow[rows.Count];
            rows.CopyTo(arr, 0);
            UpdatePrepare(curConnect, arr, KeyName, SeqName);
        }

        public static void UpdatePrepare(NpgsqlConnection con, DataTable dataTable, string KeyName, string SeqName)
        {
            UpdatePrepare(con, dataTable.Rows, KeyName, SeqName);
        }

        private static bool IsRowForUpdate(DataRow row, int colIdx)
        {
            if (row.RowState == DataRowState.Added)
            {
                object v = row[colIdx];
                if (v == null || v == DBNull.Value || Convert.ToInt64(v) <= 0)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// An adapter with the insert, update and delete commands of the table built from its columns.
        /// </summary>
        public static NpgsqlDataAdapter GetDataAdpter(NpgsqlConnection con, string TableName)
        {
            NpgsqlDataAdapter da = new NpgsqlDataAdapter("select * from " + TableName + " limit 1", con);
            NpgsqlCommandBuilder cb = new NpgsqlCommandBuilder(da);
            da.InsertCommand = cb.GetInsertCommand();
            da.UpdateCommand = cb.GetUpdateCommand();
            da.DeleteCommand = cb.GetDeleteCommand();
            return da;
        }

        public static void DisposeAdapterCommands(NpgsqlDataAdapter da)
        {
            if (da.SelectCommand != null)
            {
                da.SelectCommand.Dispose();
                da.SelectCommand = null;
            }
            if (da.InsertCommand != null)
            {
                da.InsertCommand.Dispose();
                da.InsertCommand = null;
            }
            if (da.UpdateCommand != null)
            {
                da.UpdateCommand.Dispose();
                da.UpdateCommand = null;
            }
            if (da.DeleteCommand != null)
            {
                da.DeleteCommand.Dispose();
                da.DeleteCommand = null;
            }
        }

        private NpgsqlConnection OpenConnect(string connectionString)
        {
            if (string.IsNullOrEmpty(connectionString))
            {
                connectionString = _ConnectionString;
            }
            NpgsqlConnection result = null;
            try
            {
                result = new NpgsqlConnection(connectionString);
                result.Open();
                return result;
            }
            catch (Exception e)
            {
                if (result != null)
                    result.Dispose();
                StringBuilder sb = new StringBuilder();
                sb.AppendLine("Помилка з'єднання з базою даних!");
                if (!string.IsNullOrEmpty(connectionString))
                {
                    var builder = new NpgsqlConnectionStringBuilder(connectionString);
                    sb.Append("Сервер: ");
                    sb.AppendLine(builder.Host);
                    sb.Append("База даних: ");
                    sb.AppendLine(builder.Database);
                }
                sb.Append("Помилка: ");
                sb.AppendLine(e.Message);
                throw new OpenDBConnectionException(sb.ToString());
            }
        }
    }
}
