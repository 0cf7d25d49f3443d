/*
 * Keeps process-wide Oracle connection settings in a lazily created singleton and opens
 * connections from them, plus static helpers for adapters, parameters and sequence keys. DoConnect
 * first calls DoSetConnectionString, which stores one default string and a case-insensitive map of
 * named strings once per process. It then opens and closes a test connection. NewConnect and
 * NewConnectByName read that stored state, so DoSetConnectionString must have run before they are
 * called without an explicit string. The adapter helpers build insert, update and delete commands
 * from a one-row select. AddParameters and UpdatePrepare fill parameters and sequence keys before
 * an adapter update.
 */
using MELVILIA.Config;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using Devart.Data.Oracle;
using ZvitInterface;

namespace ZvitServerDataOra
{
    [ToolboxItem(false), DesignTimeVisible(false)]
    public class DBConnect : ZvitServerData.IDBConnect
    {
        private static ConnectionPool _Pool = new ConnectionPool(500);
        /// <summary>
        /// Default connection string, filled once by DoSetConnectionString with a pool-size clause
        /// ensured; NewConnect falls back to it when given no string.
        /// </summary>
        private string _ConenctionString;
        private static DBConnect _Instance = null;
        /// <summary>
        /// Non-default connection strings keyed by item name, compared case-insensitively; built in
        /// the same pass that sets the default.
        /// </summary>
        private Dictionary<string, string> _AddConnectionStrings;

        /// <summary>
        /// Replaces all existing parameters with one per descriptor, in array order; a descriptor
        /// with a non-empty Column also binds its parameter to that source column so an adapter can
        /// fill it from each row.
        /// </summary>
        public static void CreateCmdParams(OracleCommand cmd, OraParamDesc[] pd)
        {
            cmd.Parameters.Clear();
            foreach (OraParamDesc op in pd)
            {
                OracleParameter para = cmd.Parameters.Add(op.Name, op.DbType);
                if (!string.IsNullOrEmpty(op.Column))
                {
                    para.SourceColumn = op.Column;
                }
            }
        }

        public static DBConnect Instance
        {
            get
            {
                if (_Instance == null)
                {
                    // Runs only on first access, before the instance exists: the session numeric
                    // characters become a dot decimal separator and a space group separator, so
                    // connections opened afterwards format numbers that way.
                    OracleGlobalization cai = OracleGlobalization.GetApplicationInfo();
                    cai.NumericCharacters = ". ";
                    OracleGlobalization.SetApplicationInfo(cai);

                    _Instance = new DBConnect();
                }
                return _Instance;
            }
        }

        public static OracleCommand CreateCommand(DbConnection con)
        {
            // Because of the as cast, a connection that does not yield an OracleCommand gives null
            // instead of throwing.
            return con.CreateCommand() as OracleCommand;
        }

        /// <summary>
        /// The select returns at most one row, enough for the command builder to derive the table's
        /// columns; the generated insert, update and delete commands are fixed on the adapter
        /// before it is returned.
        /// </summary>
        public static OracleDataAdapter GetOraDataAdpter(OracleConnection con, string TableName)
        {
            OracleDataAdapter da = new OracleDataAdapter("select * from " + TableName + " WHERE ROWNUM < 2", con);
            OracleCommandBuilder cb = new OracleCommandBuilder(da);
            da.InsertCommand = cb.GetInsertCommand();
            da.UpdateCommand = cb.GetUpdateCommand();
            da.DeleteCommand = cb.GetDeleteCommand();
            return da;
        }

        /// <summary>
        /// Uses the same one-row select, but through the quoting overload and bound to the given
        /// transaction.
        /// </summary>
        public static OracleDataAdapter GetOraDataAdpter(OracleConnection con, string TableName,
            OracleTransaction trans)
        {
            return
                GetOraDataAdpter(
                    "SELECT * FROM " + TableName + " WHERE ROWNUM < 2",
                    con, trans);
        }

        public static OracleDataAdapter GetOraDataAdpter(string sql, OracleConnection connect,
            OracleTransaction trans)
        {
            OracleDataAdapter da = new OracleDataAdapter();
            OracleCommand select = new OracleCommand(sql, connect, trans);

            da.SelectCommand = select;
            OracleCommandBuilder cb = new OracleCommandBuilder(da);
            // Quoted makes the builder wrap identifiers in double quotes, so mixed-case or
            // reserved column names keep working.
            cb.Quoted = true;

            // The true argument makes parameter names come from column names, which the rewrite
            // below relies on.
            da.InsertCommand = cb.GetInsertCommand(true);
            // Rewrites each ':name' placeholder to ':"name"' so the text matches the quoted
            // parameter names set in the loop below; for example ':ID' becomes ':"ID"' and
            // parameter ID becomes "ID".
            da.InsertCommand.CommandText = Regex.Replace(da.InsertCommand.CommandText,
                @":(\w+)", @":""$1""");
            foreach (IDbDataParameter d in da.InsertCommand.Parameters)
            {
                // IndexOf not equal to 0 means the name does not start with a quote, so names
                // already quoted are not wrapped twice.
                if (d.ParameterName.IndexOf('"') != 0)
                {
                    d.ParameterName = "\"" + d.ParameterName + "\"";
                }
            }

            // Same generation, placeholder rewrite and name quoting as for the insert command.
            da.UpdateCommand = cb.GetUpdateCommand(true);
            da.UpdateCommand.CommandText = Regex.Replace(da.UpdateCommand.CommandText,
                @":(\w+)", @":""$1""");
            foreach (IDbDataParameter d in da.UpdateCommand.Parameters)
            {
                if (d.ParameterName.IndexOf('"') != 0)
                {
                    d.ParameterName = "\"" + d.ParameterName + "\"";
                }
            }

            // Same steps again for the delete command.
            da.DeleteCommand = cb.GetDeleteCommand(true);
            da.DeleteCommand.CommandText = Regex.Replace(da.DeleteCommand.CommandText,
                @":(\w+)", @":""$1""");
            foreach (IDbDataParameter d in da.DeleteCommand.Parameters)
            {
                if (d.ParameterName.IndexOf('"') != 0)
                {
                    d.ParameterName = "\"" + d.ParameterName + "\"";
                }
            }

            return da;
        }

        public static void AddParameters(OracleCommand cmd, DataTable t, ParameterDirection dir,
            string[] clobs)
        {
            // Lookup below is by exact Type equality, so a column type missing here, such as Guid,
            // ends in the ArgumentException.
            TypesCorr[] Types = new TypesCorr[]{
				new TypesCorr(typeof(bool), OracleDbType.Boolean),
				new TypesCorr(typeof(byte), OracleDbType.Integer),
				new TypesCorr(typeof(char), OracleDbType.Char),
				new TypesCorr(typeof(DateTime), OracleDbType.Date),
				new TypesCorr(typeof(decimal), OracleDbType.Number),
				new TypesCorr(typeof(double), OracleDbType.Number),
				new TypesCorr(typeof(Int16), OracleDbType.Integer),
				new TypesCorr(typeof(Int32), OracleDbType.Integer),
				new TypesCorr(typeof(Int64), OracleDbType.Integer),
				new TypesCorr(typeof(SByte), OracleDbType.Integer),
				new TypesCorr(typeof(Single), OracleDbType.Number),
				new TypesCorr(typeof(String), OracleDbType.VarChar),
				new TypesCorr(typeof(UInt16), OracleDbType.Integer),
				new TypesCorr(typeof(UInt32), OracleDbType.Integer),
				new TypesCorr(typeof(UInt64), OracleDbType.Integer),
				new TypesCorr(typeof(byte[]), OracleDbType.Blob)};

            string sql = cmd.CommandText;

            // A column gets a parameter only when '@' plus its name occurs in the command text;
            // only the first occurrence is checked.
            foreach (DataColumn c in t.Columns)
            {
                string p = "@" + c.ColumnName;
                int i = sql.IndexOf(p);
                if (i >= 0)
                {
                    // The match counts only at the end of the text or before a listed delimiter.
                    // With text '... = @IDX', IndexOf finds '@ID' for column ID, but the next char
                    // 'X' is no delimiter, so no ID parameter is added.
                    if (i + p.Length >= sql.Length || " \t\r\n.,:;()[]<>\\/^|&*+-@\"'".IndexOf(sql[i + p.Length]) >= 0)
                    {
                        OracleDbType? oraType = null;
                        foreach (TypesCorr tc in Types)
                        {
                            if (tc.TpC == c.DataType)
                            {
                                oraType = tc.TpF; break;
                            }
                        }

                        if (oraType == null)
                        {
                            throw new ArgumentException(
                                "Unsupported column '" + c.ColumnName + "' type '" + c.DataType.ToString() + "'.");
                        }

                        // String columns listed in clobs are sent as Clob instead of VarChar;
                        // clobs may be null.
                        if (oraType == OracleDbType.VarChar && clobs != null &&
                        Array.IndexOf(clobs, c.ColumnName) >= 0)
                        {
                            oraType = OracleDbType.Clob;
                        }

                        // The parameter is named after the column without the '@', reads the
                        // current row version of that column, takes nullability from AllowDBNull
                        // and has zero size, precision and scale.
                        OracleParameter para = new OracleParameter(c.ColumnName,
                          (OracleDbType)oraType, 0, dir, c.AllowDBNull, 0, 0, c.ColumnName,
                          DataRowVersion.Current, null);
                        cmd.Parameters.Add(para);
                    }
                }
            }
        }


        // справочная информация
        private static void GetServerAndDB(string con, out string server, out string scheme)
        {
            // The string is split on ';'. A part is kept when, upper-cased and trimmed, it starts
            // with SERVER or USER ID; its value is the text after the first '=', with the original
            // case and spaces. Example: 'User Id=u1; Server=db1' gives scheme 'u1' and server
            // 'db1'. A later matching part overwrites an earlier one.
            server = null;
            scheme = null;
            // приблизительный поиск
            if (string.IsNullOrEmpty(con))
                return;
            string[] arr = con.Split(';');
            if (arr != null)
            {
                foreach (string s in arr)
                {
                    string sp = s.ToUpper().Trim();
                    if (sp.StartsWith("SERVER"))
                    {
                        string[] arr1 = s.Split('=');
                        if (arr1 != null && arr1.Length > 1)
                        {
                            server = arr1[1];
                        }
                    }
                    else if (sp.StartsWith("USER ID"))
                    {
                        string[] arr1 = s.Split('=');
                        if (arr1 != null && arr1.Length > 1)
                        {
                            scheme = arr1[1];
                        }
                    }
                }
            }
        }
        /// <summary>
        /// The caller receives an open connection and owns its disposal. Any failure, including an
        /// empty stored default, is rethrown as OpenDBConnectionException. Its message names the
        /// server and user parsed from the string that was tried and ends with the original error
        /// text.
        /// </summary>
        public static OracleConnection NewConnect(string connectionString = null)
        {
            OracleConnection oracConnect = null;

            try
            {
                // Reading Instance here also runs the one-time globalization setup.
                if (string.IsNullOrEmpty(connectionString))
                    connectionString = Instance._ConenctionString;

                oracConnect = new OracleConnection(connectionString);
                oracConnect.Open();
            }
            catch (Exception ex)
            {
                // The failed connection is disposed before the new exception is thrown, so no
                // half-open object is left behind.
                if (oracConnect != null)
                    oracConnect.Dispose();
                string svr, uname;
                StringBuilder sb = new StringBuilder();
                // The server and user are taken from the connection string that failed to open.
                GetServerAndDB(connectionString, out svr, out uname);
                sb.AppendLine("Помилка з'єднання з базою даних!");
                if (!string.IsNullOrEmpty(svr))
                {
                    sb.Append("Сервер: ");
                    sb.AppendLine(svr);
                }

                if (!string.IsNullOrEmpty(uname))
                {
                    sb.Append("Користувач: ");
                    sb.AppendLine(uname);
                }

                sb.Append("Помилка: ");
                sb.AppendLine(ex.Message);

                throw new OpenDBConnectionException(sb.ToString());
            }

            return oracConnect;
        }

        /// <summary>
        /// The name is lowercased before lookup and keys are matched without regard to case; an
        /// unknown name throws KeyNotFoundException.
        /// </summary>
        public static DbConnection NewConnectByName(string connectionName)
        {
            return NewConnect(
                Instance._AddConnectionStrings[(connectionName ?? string.Empty).ToLower()]
            );
        }

        private void OpenConnect(string str)
        {
            // Opens and at once disposes a connection on the stored default string, so bad
            // settings surface as OpenDBConnectionException during connect.
            using (OracleConnection initCon = NewConnect(null))
            {
            }
        }

        void ZvitServerData.IDBConnect.Connect(
            System.Collections.Generic.List<ZvitServerData.ConnectionStringItem> connectionStrings)
        {
            DoConnect(connectionStrings);
        }

        public void SetControlConnection(DbConnection con, System.Object parent)
        {
            DoSetControlConnection(con, parent);
        }

        void ZvitServerData.IDBConnect.SetConnectionString(
            System.Collections.Generic.List<ZvitServerData.ConnectionStringItem> connectionStrings)
        {
            DoSetConnectionString(connectionStrings);
        }

        public static void DoSetConnectionString(System.Collections.Generic.List<ZvitServerData.ConnectionStringItem> connectionStrings)
        {
            // Double-checked under a lock on the type: once a default string is stored, later
            // calls change nothing. If the list holds no default item, the check stays open and
            // every call rebuilds the named map.
            if (string.IsNullOrEmpty(Instance._ConenctionString))
            {
                lock (typeof(DBConnect))
                {
                    if (string.IsNullOrEmpty(Instance._ConenctionString))
                    {
                        Instance._AddConnectionStrings = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                        foreach (var c in connectionStrings)
                        {
                            string connectionString = c.Value;
                            // Appends 'MAX POOL SIZE=100;' unless the string already mentions MAX
                            // POOL SIZE in any case. A ';' goes before it when the string is
                            // non-empty and does not end with one. Example: 'User Id=u;Server=s'
                            // becomes 'User Id=u;Server=s;MAX POOL SIZE=100;'.
                            if (!connectionString.ToUpper().Contains("MAX POOL SIZE"))
                            {
                                if (connectionString.Length > 0 && !connectionString.TrimEnd().EndsWith(";"))
                                    connectionString += ";";
                                connectionString += "MAX POOL SIZE=100;";
                            }

                            // The default item goes only into the default field, not the map; with
                            // several default items the last one wins, as does the last of
                            // duplicate names.
                            if (c.IsDefault)
                            {
                                Instance._ConenctionString = connectionString;
                                continue;
                            }

                            Instance._AddConnectionStrings[c.Name] =
                                connectionString;
                        }
                    }
                }
            }
        }

        public void SetAvoidReadConnections()
        {
            //Нічого не робимо
        }

        public static void DoConnect(System.Collections.Generic.List<ZvitServerData.ConnectionStringItem> connectionStrings)
        {
            // Settings must be stored first, because OpenConnect reads the stored default string.
            DoSetConnectionString(connectionStrings);
            Instance.OpenConnect(Instance._ConenctionString);
        }

        public static void DoSetControlConnection(DbConnection con, System.Object parent)
        {
            // Sets con on every field of the parent's runtime type whose value is an IDbCommand,
            // public or not. Private fields declared in base classes are not returned by this
            // reflection call, and null fields and properties are skipped.
            foreach (System.Reflection.FieldInfo fi in parent.GetType().GetFields(
                System.Reflection.BindingFlags.NonPublic |
                System.Reflection.BindingFlags.Instance |
                System.Reflection.BindingFlags.Public)
            )
            {
                IDbCommand cmd = fi.GetValue(parent) as IDbCommand;
                if (cmd != null)
                {
                    cmd.Connection = con;
                }
            }
        }

        internal static object Gen_Id(OracleConnection con, string p)
        {
            using (OracleCommand cmd = con.CreateCommand())
            {
                // One round trip per call; the result is whatever the provider returns for the
                // sequence's next value.
                cmd.CommandText = "SELECT " + p + ".NEXTVAL FROM DUAL";
                return cmd.ExecuteScalar();
            }
        }

        /// <summary>
        /// Each command that is set is disposed and detached, so the adapter cannot run a disposed
        /// command later; the adapter itself stays usable.
        /// </summary>
        public static void DisposeAdapterCommands(OracleDataAdapter da)
        {
            if (da.SelectCommand != null)
            {
                da.SelectCommand.Dispose(); da.SelectCommand = null;
            }
            if (da.InsertCommand != null)
            {
                da.InsertCommand.Dispose(); da.InsertCommand = null;
            }
            if (da.UpdateCommand != null)
            {
                da.UpdateCommand.Dispose(); da.UpdateCommand = null;
            }
            if (da.DeleteCommand != null)
            {
                da.DeleteCommand.Dispose(); da.DeleteCommand = null;
            }
        }

        /// <summary>
        /// Pairs a CLR column type (TpC) with the Oracle parameter type (TpF) for the lookup in
        /// AddParameters.
        /// </summary>
        private struct TypesCorr
        {
            public Type TpC;
            public OracleDbType TpF;
            public TypesCorr(Type tpc, OracleDbType tpf)
            {
                TpC = tpc; TpF = tpf;
            }
        }

        private void oracConnect_StateChange(object sender, StateChangeEventArgs e)
        {
        }

        /// <summary>
        /// Parameter descriptor read by CreateCmdParams; the parameterless constructor gives
        /// VarChar with no name or column.
        /// </summary>
        public class OraParamDesc
        {
            public OracleDbType DbType;
            public string Name;
            public string Column;
            public OraParamDesc() : this(OracleDbType.VarChar, null, null) { }
            public OraParamDesc(OracleDbType dbType, string name) : this(dbType, name, null) { }
            public OraParamDesc(OracleDbType dbType, string name, string column)
            {
                DbType = dbType;
                Name = name;
                Column = column;
            }
        }

        /// <summary>
        /// Only Added rows whose key is null, DBNull or at most zero get the sequence's next value;
        /// other rows are left as they are. Example: added rows with keys 0, 5 and DBNull get new
        /// keys for the first and third. If KeyName is not a column, the index is -1 and the first
        /// added row throws.
        /// </summary>
        public static void UpdatePrepare(OracleConnection con, DataTable dataTable, string KeyName, string SeqName)
        {
            OracleCommand cmd = null;
            int i = dataTable.Columns.IndexOf(KeyName);
            try
            {
                foreach (DataRow r in dataTable.Rows)
                {
                    if (r.RowState == DataRowState.Added)
                    {
                        object response = r[i];

                        // The null and DBNull checks come first, so Convert.ToInt64 never sees an
                        // empty key.
                        if ((response == null || response == DBNull.Value) || (
                            Convert.ToInt64(response) <= 0))
                        {
                            // One command is created lazily on the first key needed and reused for
                            // the rest; finally disposes it even when a fetch fails, and rows
                            // filled before the failure keep their new keys.
                            if (cmd == null)
                            {
                                cmd = CreateCommand(con);
                                cmd.CommandText = "SELECT " + SeqName + ".NEXTVAL FROM DUAL";
                            }
                            r[i] = cmd.ExecuteScalar();
                        }
                    }
                }
            }
            finally
            {
                if (cmd != null)
                    cmd.Dispose();
            }
        }

        /// <summary>
        /// Points each command the adapter already has at con; missing commands stay null and their
        /// transactions are not changed.
        /// </summary>
        public static void SetAdapterConnection(DbConnection con, DbDataAdapter dbda)
        {
            if (dbda.SelectCommand != null)
                dbda.SelectCommand.Connection = con;
            if (dbda.InsertCommand != null)
                dbda.InsertCommand.Connection = con;
            if (dbda.UpdateCommand != null)
                dbda.UpdateCommand.Connection = con;
            if (dbda.DeleteCommand != null)
                dbda.DeleteCommand.Connection = con;
        }
    }
}
