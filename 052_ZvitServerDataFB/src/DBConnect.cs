/*
 * Opens and hands out Firebird connections through a lazily created singleton. Connection strings
 * are configured once, plain connections are opened on demand, and read connections come from a
 * fixed pool of thirty slots, each holding an open connection and a long-lived read-only
 * transaction. DoSetConnectionString must run, directly or through DoConnect, before any
 * connection is opened, because every open path reads the stored strings. A caller claims a pooled
 * connection by atomically flipping its slot from free to busy, and returns it by closing or
 * disposing it, which leaves the physical connection open for reuse. Static helpers build
 * parameterised commands and adapters, map DataTable column types to Firebird parameter types, and
 * fill keys of new rows from a generator in one batch.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Text;
using System.Reflection;

using System.Data;

using ZvitServerData;

using FirebirdSql.Data.FirebirdClient;
using System.Windows.Forms;
using System.IO;
using ZvitInterface;

using ZvitConfigEnvPath = MELVILIA.Config.ZvitPathEnv;

namespace ZvitServerDataFB
{
    /// <summary>
    /// Implements IDBConnect by forwarding each interface call to a static Do* method, so
    /// configuration is stored on the shared Instance whichever object is called.
    /// </summary>
    public class DBConnect : IDBConnect
    {

        #region - Static Members -
        /// <summary>
        /// Slot states are stored as int in PoolItem.State so that Interlocked.Exchange can swap
        /// them atomically.
        /// </summary>
        private enum ConState
        {
            Free = 0,
            Busy = 1,
        }
        /// <summary>
        /// One slot of the read pool; the slot and its connection refer to each other, so closing
        /// the connection can free the slot.
        /// </summary>
        private class PoolItem
        {
            /// <summary>
            /// Starts free; GetPoolItem sets it to Busy and ZFbReadConnection.Close sets it back to
            /// Free.
            /// </summary>
            public int State = (int)ConState.Free;
            public ZFbReadConnection Connection;
            /// <summary>
            /// Started once when the slot's connection is first opened and kept for the slot's
            /// lifetime; every command created through the pooled connection is enlisted in it.
            /// </summary>
            public FbTransaction Transaction;
        }

        /// <summary>
        /// A pooled read connection. FbConnection is sealed in the served client, so the pooled
        /// connection holds its FbConnection (Inner) and passes the work on to it.
        /// </summary>
        private class ZFbReadConnection : DbConnection
        {
            private PoolItem _PoolItem;
            public readonly FbConnection Inner;
            /// <summary>
            /// The inner FbConnection is created but not opened here; OpenReadConnect opens it
            /// before it starts the slot transaction.
            /// </summary>
            public ZFbReadConnection(string connectionString, PoolItem poolItem)
            {
                Inner = new FbConnection(connectionString);
                _PoolItem = poolItem;
            }

            public override string ConnectionString { get { return Inner.ConnectionString; } set { Inner.ConnectionString = value; } }
            public override string Database { get { return Inner.Database; } }
            public override string DataSource { get { return Inner.DataSource; } }
            public override string ServerVersion { get { return Inner.ServerVersion; } }
            public override ConnectionState State { get { return Inner.State; } }
            public override void ChangeDatabase(string databaseName) { Inner.ChangeDatabase(databaseName); }
            public override void Open() { Inner.Open(); }

            /// <summary>
            /// Typed overload used by OpenReadConnect so the slot transaction can be given
            /// Firebird-specific options rather than just an isolation level.
            /// </summary>
            public FbTransaction BeginTransaction(FbTransactionOptions options)
            {
                return Inner.BeginTransaction(options);
            }

            protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
            {
                return Inner.BeginTransaction(isolationLevel);
            }

            /// <summary>
            /// The connection still answers the server.
            /// </summary>
            public bool Verify()
            {
                return Inner.State == ConnectionState.Open;
            }

            /// <summary>
            /// Does not close Inner: it only marks the slot free, so the open connection and its
            /// transaction are reused by the next caller of GetPoolItem.
            /// </summary>
            public override void Close()
            {
                System.Threading.Interlocked.Exchange(ref _PoolItem.State, (int)ConState.Free);
            }

            /// <summary>
            /// Disposing, as a using block does, goes through Close too, so a pooled connection is
            /// never physically closed by its caller.
            /// </summary>
            protected override void Dispose(bool disposing)
            {
                Close();
            }

            /// <summary>
            /// Commands must be created through this method, not through Inner directly, to be
            /// attached to the slot's read transaction.
            /// </summary>
            protected override DbCommand CreateDbCommand()
            {
                DbCommand result = Inner.CreateCommand();
                result.Transaction = _PoolItem.Transaction;
                return result;
            }
        }

        /// <summary>
        /// Describes one command parameter; Column, when set, binds the parameter to a DataTable
        /// column so a data adapter can fill it from each row.
        /// </summary>
        public class FbParamDesc
        {
            public FbDbType DbType;
            public string Name;
            public string Column;

            /// <summary>
            /// Defaults to a VarChar parameter with no name and no source column.
            /// </summary>
            public FbParamDesc()
                : this(FbDbType.VarChar, null, null)
            {
            }

            public FbParamDesc(FbDbType dbType, string name)
                : this(dbType, name, null)
            {
            }

            public FbParamDesc(FbDbType dbType, string name, string column)
            {
                DbType = dbType;
                Name = name;
                Column = column;
            }
        }

        /// <summary>
        /// Pairs a CLR column type with the Firebird parameter type that AddParameters uses for it.
        /// </summary>
        private struct TypesCorr
        {
            public Type TpC;
            public FbDbType TpF;

            public TypesCorr(Type tpc, FbDbType tpf)
            {
                TpC = tpc;
                TpF = tpf;
            }
        }

        /// <summary>
        /// Replaces any existing parameters of cmd with one parameter per descriptor, in array
        /// order; an empty array leaves the command with none.
        /// </summary>
        public static void CreateCmdParams(FbCommand cmd, FbParamDesc[] pd)
        {
            cmd.Parameters.Clear();

            foreach (FbParamDesc p in pd)
            {
                FbParameter param = cmd.Parameters.Add(p.Name, p.DbType);

                // A parameter without a column keeps no SourceColumn, so an adapter leaves its
                // value to the caller.
                if (!string.IsNullOrEmpty(p.Column))
                {
                    param.SourceColumn = p.Column;
                }
            }
        }

        /// <summary>
        /// Same parameter building as CreateCmdParams, but on a new command from con; for a pooled
        /// read connection that command is already enlisted in the slot transaction.
        /// </summary>
        public static FbCommand CreateCommandWithParams(DbConnection con, string cmdText, FbParamDesc[] pd)
        {
            // The connection must produce an FbCommand; for any other command type the cast yields
            // null and setting CommandText throws.
            FbCommand result = DBConnect.CreateCommand(con);

            result.CommandText = cmdText;

            result.Parameters.Clear();

            foreach (FbParamDesc p in pd)
            {
                FbParameter param = result.Parameters.Add(p.Name, p.DbType);

                if (!string.IsNullOrEmpty(p.Column))
                {
                    param.SourceColumn = p.Column;
                }
            }
            return result;
        }

        /// <summary>
        /// Disposes each of the four adapter commands that is set and clears the property, so a
        /// second call does nothing.
        /// </summary>
        public static void DisposeAdapterCommands(FbDataAdapter da)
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

        private static FbTransaction BeginUpdatePrepare(FbConnection newConnect)
        {
            FbTransactionOptions transOpt = new FirebirdSql.Data.FirebirdClient.FbTransactionOptions();
            transOpt.TransactionBehavior = FbTransactionBehavior.Wait | FbTransactionBehavior.Read | FbTransactionBehavior.ReadCommitted | FbTransactionBehavior.Autocommit | FbTransactionBehavior.RecVersion;

            return newConnect.BeginTransaction(transOpt);
        }

        /// <summary>
        /// Read-only, read-committed, autocommit transaction that waits on lock conflicts, used
        /// only to run the generator call in UpdatePrepare.
        /// </summary>
        private static FbTransaction BeginUpdatePrepareForNewConn(FbConnection newConnect)
        {
            FbTransactionOptions transOpt = new FirebirdSql.Data.FirebirdClient.FbTransactionOptions();
            transOpt.TransactionBehavior = FbTransactionBehavior.Wait | FbTransactionBehavior.Read | FbTransactionBehavior.ReadCommitted | FbTransactionBehavior.Autocommit | FbTransactionBehavior.RecVersion;

            return newConnect.BeginTransaction(transOpt);
        }

        /// <summary>
        /// Takes the transaction by ref so that it is committed, disposed and cleared in one step;
        /// a null transaction is ignored, so the call is harmless in a finally block.
        /// </summary>
        private static void EndUpdatePrepare(ref FbTransaction trans)
        {
            if (trans != null)
            {
                trans.Commit();
                trans.Dispose();
                trans = null;
            }
        }

        /// <summary>
        /// Advances the named generator by one and returns its new value, as the provider returns
        /// it, in the connection's current context.
        /// </summary>
        public static object Gen_Id(FbConnection conn, string SeqName)
        {
            using (FbCommand cmd = conn.CreateCommand())
            {
                cmd.CommandText = "SELECT GEN_ID(" + SeqName + ", 1) FROM RDB$DATABASE";
                return cmd.ExecuteScalar();
            }
        }

        /// <summary>
        /// Builds, without running it, a command that advances the generator by step in the given
        /// transaction; GEN_ID returns the value after the increment.
        /// </summary>
        private static FbCommand BuildGenCmd(FbConnection conn, FbTransaction trans, string SeqName, int step)
        {
            FbCommand result = conn.CreateCommand();
            result.Transaction = trans;
            result.CommandText = "SELECT GEN_ID(" + SeqName + ", " + step.ToString() + ") FROM RDB$DATABASE";
            return result;
        }

        /// <summary>
        /// A row needs a key only if it is newly added and its key is null, DBNull or not positive;
        /// for example an added row with key -1 gets one, while a modified row with key 0 keeps it.
        /// A non-numeric key makes Convert.ToInt64 throw.
        /// </summary>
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
        /// Gives every added row without a positive key a fresh value from SeqName, reserving the
        /// whole range with one generator call. KeyName must be a column of the first row's table,
        /// and all rows are indexed with that column position.
        /// </summary>
        public static void UpdatePrepare(FbConnection curConnect, DataRow[] rows, string KeyName, string SeqName)
        {
            if (rows == null || rows.Length == 0)
            {
                return;
            }

            // The generator runs on a separate connection opened from the default connection
            // string, not on curConnect, and that connection is closed when the method ends.
            using (FbConnection newConnect = DBConnect.Instance.OpenConnect(null))
            {
                FbTransaction trans = BeginUpdatePrepareForNewConn(newConnect);
                try
                {
                    int fcount = 0;
                    // First pass counts the rows that need keys so the generator can be advanced
                    // once by that count.
                    int iIdx = rows[0].Table.Columns.IndexOf(KeyName);
                    foreach (DataRow row in rows)
                    {
                        if (IsRowForUpdate(row, iIdx))
                            fcount++;
                    }
                    if (fcount > 0)
                    {
                        using (FbCommand cmd = BuildGenCmd(trans.Connection, trans, SeqName, fcount))
                        {
                            // GEN_ID returns the last value of the reserved range, so the first
                            // one is found by stepping back: generator at 100 with 3 rows returns
                            // 103, Id starts at 101, and the rows get 101, 102 and 103 in order.
                            long Id = Convert.ToInt64(cmd.ExecuteScalar()) - fcount + 1;
                            foreach (DataRow row in rows)
                            {
                                if (IsRowForUpdate(row, iIdx))
                                {
                                    row[iIdx] = Id++;
                                }
                            }
                        }
                    }
                }
                finally
                {
                    // Commits even when key assignment throws, so the generator step taken so far
                    // is not left in an open transaction.
                    EndUpdatePrepare(ref trans);
                }
            }
        }

        /// <summary>
        /// Same two-pass key assignment as the array overload, over a row collection.
        /// </summary>
        public static void UpdatePrepare(FbConnection curConnect, DataRowCollection rows, string KeyName, string SeqName)
        {
            if (rows == null || rows.Count == 0)
            {
                return;
            }

            using (FbConnection newConnect = DBConnect.Instance.OpenConnect(null))
            {
                FbTransaction trans = BeginUpdatePrepareForNewConn(newConnect);
                try
                {
                    int fcount = 0;
                    int iIdx = rows[0].Table.Columns.IndexOf(KeyName);
                    foreach (DataRow row in rows)
                    {
                        if (IsRowForUpdate(row, iIdx))
                            fcount++;
                    }
                    if (fcount > 0)
                    {
                        using (FbCommand cmd = BuildGenCmd(trans.Connection, trans, SeqName, fcount))
                        {
                            long Id = Convert.ToInt64(cmd.ExecuteScalar()) - fcount + 1;
                            foreach (DataRow row in rows)
                            {
                                if (IsRowForUpdate(row, iIdx))
                                {
                                    row[iIdx] = Id++;
                                }
                            }
                        }
                    }
                }
                finally
                {
                    EndUpdatePrepare(ref trans);
                }
            }
        }

        /// <summary>
        /// Assigns keys to every qualifying row of the table.
        /// </summary>
        public static void UpdatePrepare(FbConnection con, DataTable dataTable, string KeyName, string SeqName)
        {
            UpdatePrepare(con, dataTable.Rows, KeyName, SeqName);
        }

        /// <summary>
        /// Write transaction that waits on lock conflicts; with NoRecVersion, reading a row that
        /// has an uncommitted change waits instead of returning the last committed version. The
        /// caller owns its commit or rollback.
        /// </summary>
        public static FbTransaction CreateWriteTrans(FbConnection conn)
        {
            FbTransactionOptions transOpt = new FirebirdSql.Data.FirebirdClient.FbTransactionOptions();
            transOpt.TransactionBehavior = FbTransactionBehavior.Wait | FbTransactionBehavior.Write | FbTransactionBehavior.ReadCommitted | FbTransactionBehavior.NoRecVersion;
            return conn.BeginTransaction(transOpt);
        }

        public static FbDataAdapter GetFBDataAdpter(FbConnection con, string TableName)
        {
            // The "first 1" select only gives the command builder the table's columns; it is not
            // meant to fetch data.
            FbDataAdapter oda = new FbDataAdapter("select first 1 * from " + TableName, con);
            FbCommandBuilder cb = new FbCommandBuilder(oda);

            oda.InsertCommand = cb.GetInsertCommand();
            oda.UpdateCommand = cb.GetUpdateCommand();
            oda.DeleteCommand = cb.GetDeleteCommand();
            return oda;
        }

        /// <summary>
        /// Adds one parameter for each column of t whose name appears in the command text as "@"
        /// plus the column name, typed from the column's CLR type. Columns not in the text get no
        /// parameter, and any string column listed in clobs becomes a Text parameter.
        /// </summary>
        public static void AddParameters(FbCommand cmd, DataTable t, ParameterDirection dir, string[] clobs)
        {
            // Searched in order, first match wins; unsigned and small integer types widen to the
            // nearest signed Firebird type, and DateTime maps to Date.
            TypesCorr[] tc = 
		    { 
			    new TypesCorr(typeof(bool), FbDbType.Boolean),
                new TypesCorr(typeof(byte), FbDbType.SmallInt),
                new TypesCorr(typeof(char), FbDbType.Char),
			    new TypesCorr(typeof(DateTime), FbDbType.Date),
			    new TypesCorr(typeof(decimal), FbDbType.Decimal),    
			    new TypesCorr(typeof(double), FbDbType.Double),
                new TypesCorr(typeof(short), FbDbType.SmallInt),
                new TypesCorr(typeof(int), FbDbType.Integer),
                new TypesCorr(typeof(long), FbDbType.BigInt),
                new TypesCorr(typeof(sbyte), FbDbType.SmallInt),
                new TypesCorr(typeof(float), FbDbType.Float),
                new TypesCorr(typeof(string), FbDbType.VarChar),
                new TypesCorr(typeof(ushort), FbDbType.SmallInt),
                new TypesCorr(typeof(uint), FbDbType.Integer),
                new TypesCorr(typeof(ulong), FbDbType.BigInt),                
                new TypesCorr(typeof(byte[]), FbDbType.Binary)                 
		    };
            string cmdText = cmd.CommandText;
            foreach (DataColumn v in t.Columns)
            {
                string prName = "@" + v.ColumnName;
                // The match is case-sensitive, as string.IndexOf with a string argument compares
                // by culture but keeps case.
                int pos = cmdText.IndexOf(prName);
                if (pos >= 0)
                {
                    // Accepts the match only if it ends the text or is followed by a delimiter, so
                    // column ID matches "@ID," or "@ID)" but not "@IDX".
                    if ((pos + prName.Length) >= cmdText.Length || " \t\r\n.,:;()[]<>\\/^|&*+-@\"'".IndexOf(cmdText[pos + prName.Length]) >= 0)
                    {
                        FbDbType? fbType = null;
                        foreach (TypesCorr tcorr in tc)
                        {
                            if (tcorr.TpC == v.DataType)
                            {
                                fbType = tcorr.TpF;
                                break;
                            }
                        }
                        // A used column with a CLR type missing from the table stops the whole
                        // call; parameters already added stay on the command.
                        if (fbType == null)
                        {
                            throw new ArgumentException("Unsupported column '" + v.ColumnName + "' type '" + v.DataType.ToString() + "'.");
                        }

                        if (fbType == FbDbType.VarChar && clobs != null && Array.IndexOf(clobs, v.ColumnName) >= 0)
                        {
                            fbType = FbDbType.Text;
                        }

                        // Size, precision and scale are left at 0, nullability follows the column,
                        // and SourceColumn lets an adapter fill the value from each row's current
                        // version.
                        FbParameter parm = new FbParameter(v.ColumnName, (FbDbType)fbType, 0, dir, v.AllowDBNull, 0, 0, v.ColumnName, DataRowVersion.Current, null);
                        cmd.Parameters.Add(parm);
                    }
                }
            }
        }

        #endregion - Static Members -

        #region - Public Members -       

        /// <summary>
        /// Creates all thirty slots up front, empty; a slot's connection is opened only when
        /// GetPoolItem first hands it out.
        /// </summary>
        public DBConnect()
        {
            _ReadPool = new PoolItem[30];
            for (int i = 0; i < _ReadPool.Length; i++)
            {
                _ReadPool[i] = new PoolItem();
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
        /// Runs its body only while no default connection string is stored, with a lock around a
        /// second check so concurrent first calls build the strings once. If no item is marked
        /// default, the stored string stays empty and a later call rebuilds everything.
        /// </summary>
        public static void DoSetConnectionString(List<ConnectionStringItem> connectionStrings)
        {
            if (String.IsNullOrEmpty(Instance._ConnectionString))
            {
                lock (typeof(DBConnect))
                {
                    if (String.IsNullOrEmpty(Instance._ConnectionString))
                    {
                        Instance._AddConnectionStrings = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                        foreach (ConnectionStringItem item in connectionStrings)
                        {
                            // Each item's string is rewritten before it is stored: server type,
                            // database path, pooling flag and client library may all be changed.
                            FbConnectionStringBuilder conBuilder = new FbConnectionStringBuilder(item.Value);

                            bool isDBSetting = !String.IsNullOrEmpty(conBuilder.Database);

                            bool isPooling = false;

                            // No data source means there is no server to reach, so the embedded
                            // engine is used.
                            if (String.IsNullOrEmpty(conBuilder.DataSource))
                            {
                                conBuilder.ServerType = FbServerType.Embedded;
                            }

                            // Without a database the default file under the application data
                            // folder is used, always with the embedded engine.
                            if (!isDBSetting)
                            {
                                conBuilder.Database = Path.Combine(DataFolders.AppData, @"db\zvit.fdb");
                                conBuilder.ServerType = FbServerType.Embedded;
                            }
                            else if (conBuilder.ServerType != FbServerType.Embedded)
                            {
                                isPooling = conBuilder.Pooling; // If pooling is turned on via the configuration file, use it for all DB connections.
                            }

                            // Unless the configuration turned pooling on for a server database,
                            // provider pooling is the inverse of the avoid-read-connections flag,
                            // so that flag must be set before this method runs to have any effect.
                            if (!isPooling)
                            {
                                if (Instance._AvoidReadConnections)
                                {
                                    conBuilder.Pooling = false;
                                }
                                else
                                {
                                    conBuilder.Pooling = true;
                                }
                            }

                            string fbclientPath;
                            // The client library path depends on whether the engine is embedded
                            // and on the database path.
                            ZvitConfigEnvPath.CfgFBClient(conBuilder.ServerType == FbServerType.Embedded, conBuilder.Database, out fbclientPath);
                            conBuilder.ClientLibrary = fbclientPath;

                            // The default item becomes the string used by OpenConnect and the read
                            // pool; others are kept by name, and a later item with the same name
                            // replaces an earlier one.
                            if (item.IsDefault)
                            {
                                Instance._ConnectionString = conBuilder.ConnectionString;
                            }
                            else
                            {
                                Instance._AddConnectionStrings[item.Name] = conBuilder.ConnectionString;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Also makes NewReadConnect return plain connections instead of pooled ones; it must come
        /// before DoSetConnectionString for the pooling choice there to follow it.
        /// </summary>
        public void SetAvoidReadConnections()
        {
            DBConnect.Instance._AvoidReadConnections = true;
        }

        /// <summary>
        /// Stores the strings and then opens and closes one connection, so a bad configuration
        /// fails here with OpenDBConnectionException rather than at first use.
        /// </summary>
        public static void DoConnect(List<ConnectionStringItem> connectionStrings)
        {
            DBConnect.DoSetConnectionString(connectionStrings);

            using (FbConnection conn = DBConnect.Instance.OpenConnect()) // Test connection
            {
            }
        }

        /// <summary>
        /// Points every IDbCommand held in an instance field of parent at con; a null parent does
        /// nothing.
        /// </summary>
        public static void DoSetControlConnection(DbConnection con, object parent)
        {
            if (parent == null)
            {
                return;
            }

            Type parentType = parent.GetType();
            // Only fields declared on the runtime type and public or protected ones it inherits
            // are returned; private fields of base classes are not visited.
            FieldInfo[] arrParentFields = parentType.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            foreach (FieldInfo fi in arrParentFields)
            {
                // Fields that hold null or something other than a command are skipped by the cast.
                IDbCommand cmd = fi.GetValue(parent) as IDbCommand;
                if (cmd != null)
                {
                    cmd.Connection = con;
                }
            }
        }

        #endregion - Public Members -

        #region - Protected Members -

        /// <summary>
        /// Created on first access and shared by every static helper; all connection strings and
        /// the read pool live on this one object.
        /// </summary>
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

        /// <summary>
        /// Returns null when the connection does not create an FbCommand.
        /// </summary>
        public static FbCommand CreateCommand(DbConnection con)
        {
            return con.CreateCommand() as FbCommand;
        }

        public static FbConnection NewConnect()
        {
            return DBConnect.Instance.OpenConnect();
        }

        public static FbConnection NewConnect(string connectionString)
        {
            return DBConnect.Instance.OpenConnect(connectionString);
        }

        /// <summary>
        /// Both results should be disposed by the caller: a plain connection is then closed, while
        /// a pooled one only returns its slot.
        /// </summary>
        public static DbConnection NewReadConnect()
        {
            if (DBConnect.Instance._AvoidReadConnections)
            {
                return DBConnect.Instance.OpenConnect();
            }

           return DBConnect.Instance.OpenReadConnect();
        }

        public static DbConnection NewConnectByName(string connectionName)
        {
            // Lookup uses the lowercased name, and names are matched without regard to case. Null
            // is looked up as an empty name.
            return DBConnect.Instance.OpenConnect(DBConnect.Instance._AddConnectionStrings[(connectionName ?? String.Empty).ToLower()]);
        }

        /// <summary>
        /// Pulls the server and database values out of a raw connection string for the error
        /// message. Keys are matched by prefix after trimming and upper-casing, and the value is
        /// whatever follows the first "="; for example "Server=localhost;Database=db.fdb" gives
        /// "localhost" and "db.fdb".
        /// </summary>
        private static void GetServerAndDB(string con, out string server, out string db)
        {
            server = null;
            db = null;

            if (string.IsNullOrEmpty(con))
            {
                return;
            }

            string[] arrConStrings = con.Split(';');
            if (arrConStrings != null)
            {
                string[] arrConStr;
                foreach (string conStr in arrConStrings)
                {
                    string tconStr = conStr.ToUpper().Trim();
                    if (tconStr.StartsWith("SERVER"))
                    {
                        arrConStr = conStr.Split('=');
                        if (arrConStr != null && arrConStr.Length > 1)
                        {
                            server = arrConStr[1];
                        }
                    }
                    else if (tconStr.StartsWith("DATABASE"))
                    {
                        arrConStr = conStr.Split('=');
                        if (arrConStr != null && arrConStr.Length > 1)
                        {
                            db = arrConStr[1];
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Collects the messages of the whole inner-exception chain, one level after another, for
        /// the connection error text.
        /// </summary>
        private static string GetExceptionMessage(Exception e)
        {
            StringBuilder sb = new StringBuilder();
            for (; e != null; e = e.InnerException)
            {
                // For type-load failures the individual loader messages are listed instead of the
                // exception's own text.
                ReflectionTypeLoadException tle = e as ReflectionTypeLoadException;
                if (tle != null && tle.LoaderExceptions != null)
                {
                    foreach (Exception loaderException in tle.LoaderExceptions)
                    {
                        sb.AppendLine(loaderException.Message);
                    }
                }
                else
                {
                    sb.AppendLine(e.ToString());
                }
            }

            return sb.ToString();
        }

        /// <summary>
        /// Opens a new, unpooled-by-this-class FbConnection; an empty string means the stored
        /// default, while any other string is rebuilt with the matching client library before use.
        /// </summary>
        private FbConnection OpenConnect(string connectionString = null)
        {
            FbConnection result = null;
            try
            {
                if (string.IsNullOrEmpty(connectionString))
                {
                    connectionString = _ConnectionString;
                }
                else
                {
                    FbConnectionStringBuilder conBuilder = new FbConnectionStringBuilder(connectionString);
                    string fbclientPath;
                    ZvitConfigEnvPath.CfgFBClient(conBuilder.ServerType == FbServerType.Embedded, conBuilder.Database, out fbclientPath);
                    conBuilder.ClientLibrary = fbclientPath;
                    connectionString = conBuilder.ConnectionString;
                }
                result = new FbConnection(connectionString);
                result.Open();
            }
            catch (Exception e)
            {
                // The half-built connection is disposed before the error is rethrown, so a failed
                // open leaves nothing open.
                if (result != null)
                    result.Dispose();
                string strServer, strDB;
                StringBuilder sb = new StringBuilder();

                GetServerAndDB(connectionString, out strServer, out strDB);

                // The message is built in Ukrainian and names the server and database when the
                // string contains them, followed by the full exception chain.
                sb.AppendLine("Помилка з'єднання з базою даних!");
                if (!string.IsNullOrEmpty(strServer))
                {
                    sb.Append("Сервер: ");
                    sb.AppendLine(strServer);
                }
                if (!string.IsNullOrEmpty(strDB))
                {
                    sb.Append("База даних: ");
                    sb.AppendLine(strDB);
                }
                sb.Append("Помилка: ");
                sb.AppendLine(GetExceptionMessage(e));

                throw new OpenDBConnectionException(sb.ToString());
            }

            return result;
        }

        /// <summary>
        /// Hands out a pooled read connection; its slot stays busy until the caller closes or
        /// disposes it.
        /// </summary>
        private DbConnection OpenReadConnect()
        {
            DbConnection result;
            try
            {
                PoolItem pitem = GetPoolItem();
                // A null connection means the slot is new or GetPoolItem dropped a connection that
                // was no longer open, so a fresh one is opened with its own transaction.
                if (pitem.Connection == null)
                {
                    FbTransactionOptions transOpt = new FirebirdSql.Data.FirebirdClient.FbTransactionOptions();
                    // Unlike the update helper, this read transaction uses NoWait, so a lock
                    // conflict raises an error at once instead of blocking.
                    transOpt.TransactionBehavior = FbTransactionBehavior.NoWait | FbTransactionBehavior.Read | FbTransactionBehavior.ReadCommitted | FbTransactionBehavior.Autocommit | FbTransactionBehavior.RecVersion;
                    pitem.Connection = new ZFbReadConnection(_ConnectionString, pitem);
                    pitem.Connection.Open();
                    pitem.Transaction = pitem.Connection.BeginTransaction(transOpt);
                }
                result = pitem.Connection;
            }
            catch (Exception e)
            {
                string strServer, strDB;
                StringBuilder sb = new StringBuilder();

                GetServerAndDB(_ConnectionString, out strServer, out strDB);

                sb.AppendLine("Помилка з'єднання з базою даних!");
                if (!string.IsNullOrEmpty(strServer))
                {
                    sb.Append("Сервер: ");
                    sb.AppendLine(strServer);
                }
                if (!string.IsNullOrEmpty(strDB))
                {
                    sb.Append("База даних: ");
                    sb.AppendLine(strDB);
                }
                sb.Append("Помилка: ");
                sb.AppendLine(GetExceptionMessage(e));

                throw new OpenDBConnectionException(sb.ToString());
            }

            return result;
        }

        /// <summary>
        /// Scans the slots, claiming the first one whose previous state was free, and retries every
        /// 10 ms. A busy slot is only written Busy again, so the exchange does not disturb it.
        /// </summary>
        private PoolItem GetPoolItem()
        {
            PoolItem result = null;
            // DateTime ticks are 100 ns, so 6,000,000,000 ticks is 600 seconds, ten minutes of
            // waiting before giving up.
            long delta = 6000000000;

            long epoch = DateTime.Now.Ticks;

            do
            {
                foreach (PoolItem p in _ReadPool)
                {
                    if (System.Threading.Interlocked.Exchange(ref p.State, (int)ConState.Busy) == (int)ConState.Free)
                    {
                        // A claimed slot whose connection is not open is cleared so
                        // OpenReadConnect reopens it; errors while disposing it are ignored.
                        if (p.Connection != null && !p.Connection.Verify())
                        {
                            try
                            {
                                p.Connection.Dispose();
                                p.Connection = null;
                            }
                            catch (Exception) { }
                        }
                        result = p;
                        break;
                    }
                }
                if (result != null)
                {
                    break;
                }

                // Throws only after a full pass found no free slot and the time limit has passed.
                if (DateTime.Now.Ticks - epoch > delta)
                {
                    throw new SystemException("Timeout exceeded.");
                }

                System.Threading.Thread.Sleep(10);
            } while (true);

            return result;
        }

        /// <summary>
        /// Points each command the adapter has at con, so one adapter can be reused across
        /// connections; unset commands are left alone.
        /// </summary>
        public static void SetAdapterConnection(DbConnection con, DbDataAdapter dbda)
        {
            if (dbda.SelectCommand != null)
            {
                dbda.SelectCommand.Connection = con;
            }
            if (dbda.InsertCommand != null)
            {
                dbda.InsertCommand.Connection = con;
            }
            if (dbda.UpdateCommand != null)
            {
                dbda.UpdateCommand.Connection = con;
            }
            if (dbda.DeleteCommand != null)
            {
                dbda.DeleteCommand.Connection = con;
            }
        }


        #endregion - Protected Members -

        #region - Private Members -

        /// <summary>
        /// Thirty slots, created in the constructor and never resized.
        /// </summary>
        private PoolItem[] _ReadPool;

        /// <summary>
        /// Default connection string; empty until DoSetConnectionString stores a default item, and
        /// its emptiness is what lets configuration run again.
        /// </summary>
        private string _ConnectionString;
        /// <summary>
        /// Named extra connection strings, compared without regard to case.
        /// </summary>
        private Dictionary<string, string> _AddConnectionStrings;
        /// <summary>
        /// When set, read requests get plain connections instead of pool slots.
        /// </summary>
        private bool _AvoidReadConnections;

        /// <summary>
        /// Backing field for Instance, set on first access.
        /// </summary>
        private static DBConnect _Instance;

        #endregion - Private Members -
    }
}
