/*
 * Implements IZvData for Firebird. Connections and base commands come from DBConnect, and each
 * command handed out is wrapped in FbColonCommand. SQL with arguments goes through
 * ZvDataHelper.PrepareCommand, which receives this object. Execute, ExecuteScalar and FillTable
 * each prepare, run and dispose one command. Saving a table first prepares keys with a CODE key
 * and a GEN_<table>_ID sequence, then applies rows through an FbDataAdapter whose insert, update
 * and delete commands come from FbCommandBuilder. Transactions run on the caller's connection and
 * can close it when they end.
 */
using System.Data;
using FirebirdSql.Data.FirebirdClient;
using System.Data.Common;
using System;
using ZvitServerData;

namespace ZvitServerDataFB
{
    class ZvDataMgr : IZvData
    {
        #region IZvData Members

        public RDBMS DbKind
        {
            get { return RDBMS.Firebird; }
        }

        public DbConnection NewConnect()
        {
            return DBConnect.NewConnect();
        }

        public DbConnection NewConnect(string connectionString)
        {
            return DBConnect.NewConnect(connectionString);
        }

        public DbConnection NewReadConnect()
        {
            return DBConnect.NewReadConnect();
        }

        public DbConnection NewConnectByName(string connectionName)
        {
            return DBConnect.NewConnectByName(connectionName);
        }

        public DbCommand GetCommand(DbConnection con)
        {
            // The command from DBConnect.CreateCommand is wrapped, so callers get an
            // FbColonCommand rather than a bare FbCommand.
            return new FbColonCommand(DBConnect.CreateCommand(con));
        }

        public DbCommand GetCommand(DbTransaction tr)
        {
            // With a transaction, the command is created on that transaction's connection and
            // enlisted in it; the cast needs that connection to be Firebird. Without one, the
            // command has neither connection nor transaction, and these must be set before it
            // runs.
            if (tr != null)
            {
                DbCommand cmd = tr.Connection.CreateCommand();
                cmd.Transaction = tr;
                return new FbColonCommand((FbCommand)cmd);
            }
            return new FbColonCommand(new FbCommand());
        }

        public DbCommand PrepareCommand(DbConnection con, string SQL, params object[] p)
        {
            return ZvDataHelper.PrepareCommand(con, this, SQL, p);
        }

        public DbParameter AddParam(DbCommand cmd, string paramName, DbType dbType, ParameterDirection direction)
        {
            return ZvDataHelper.AddParam(cmd, paramName, dbType, direction);
        }

        public DbParameter AddParam(DbCommand cmd, string paramName, DbType dbType)
        {
            // Parameters added without a direction are input parameters.
            return AddParam(cmd, paramName, dbType, ParameterDirection.Input);
        }

        public DbParameter AddParamValue(DbCommand cmd, string paramName, object value)
        {
            // The command must be an FbCommand or the layer's FbColonCommand. Any other DbCommand fails the cast.
            return ((FbParameterCollection)cmd.Parameters).AddWithValue(paramName, value);
        }

        public int Execute(DbConnection con, string SQL, params object[] p)
        {
            // The command is disposed whether ExecuteNonQuery returns its affected-row count or
            // throws.
            using (DbCommand cmd = PrepareCommand(con, SQL, p))
                return cmd.ExecuteNonQuery();
        }

        public object ExecuteScalar(DbConnection con, string SQL, params object[] p)
        {
            using (DbCommand cmd = PrepareCommand(con, SQL, p))
                return cmd.ExecuteScalar();
        }

        public void FillTable(DbConnection con, DataTable table, string SQL, params object[] p)
        {
            // Load merges the reader's rows into the table the caller passes, which may already
            // hold columns or rows; the reader is disposed before the command.
            using (DbCommand cmd = PrepareCommand(con, SQL, p))
                using (DbDataReader r = cmd.ExecuteReader())
                    table.Load(r);
        }

        public DataTable FillTable(DbConnection con, string SQL, params object[] p)
        {
            return FillTable<System.Data.DataTable>(con, SQL, p);
        }

        /// <summary>
        /// T may be a typed DataTable subclass with a parameterless constructor, so its predefined
        /// columns exist before Load fills it.
        /// </summary>
        public T FillTable<T>(DbConnection con, string SQL, params object[] p)
            where T : System.Data.DataTable, new()
        {
            T t = new T();
            FillTable(con, t, SQL, p);
            return t;
        }

        public bool Update(DbConnection con, DataTable table, string SQL)
        {
            bool bRetVal = false;
            // The builder derives the insert, update and delete statements from this select text,
            // so it must name a single table whose key the schema reveals.
            var cmd = DBConnect.CreateCommand(con);
            cmd.CommandText = SQL;
            using (var adapter = new FbDataAdapter(cmd))
            {
                adapter.SelectCommand = cmd;
                // A column of the table that the DataTable lacks (ORGADR's ORGFND, WWW, ... for a new organisation's
                // address) is added to it, empty, with its type: FbDataAdapter's Update wants each column the builder writes.
                var shape = new DataTable();
                adapter.FillSchema(shape, SchemaType.Source);
                foreach (DataColumn column in shape.Columns)
                    if (!table.Columns.Contains(column.ColumnName))
                        table.Columns.Add(column.ColumnName, column.DataType);
                using (var cmdBuilder = new FbCommandBuilder(adapter))
                {
                    adapter.UpdateCommand = cmdBuilder.GetUpdateCommand();
                    // With UpdatedRowSource None, nothing is copied back into the DataRow after
                    // each statement, so values the database sets itself do not reach the table.
                    adapter.UpdateCommand.UpdatedRowSource = UpdateRowSource.None;

                    adapter.InsertCommand = cmdBuilder.GetInsertCommand();
                    adapter.InsertCommand.UpdatedRowSource = UpdateRowSource.None;

                    adapter.DeleteCommand = cmdBuilder.GetDeleteCommand();
                    adapter.DeleteCommand.UpdatedRowSource = UpdateRowSource.None;

                    try
                    {
                        // Update applies every Added, Modified and Deleted row. A database error
                        // throws out of this method after the finally block runs, so the method
                        // either returns true or throws.
                        adapter.Update(table);
                        bRetVal = true;
                    }
                    finally
                    {
                        // Each command, including the select built above, is disposed and its
                        // adapter property cleared before the builder and adapter are disposed.
                        if(adapter.InsertCommand != null)
                        	adapter.InsertCommand.Dispose();
                        adapter.InsertCommand = null;
                        if(adapter.UpdateCommand != null)
                            adapter.UpdateCommand.Dispose();
                        adapter.UpdateCommand = null;
                        if(adapter.DeleteCommand != null)
                            adapter.DeleteCommand.Dispose();
                        adapter.DeleteCommand = null;
                        if (adapter.SelectCommand != null)
                            adapter.SelectCommand.Dispose();
                        adapter.SelectCommand = null;
                    }
                }
            }
            return bRetVal;
        }

        public DbDataAdapter GetAdapter(DbConnection con)
        {
            // This adapter has no commands; the caller must set SelectCommand and the others.
            return new FbDataAdapter();
        }

        public DbDataAdapter GetAdapter(DbConnection con, string selectSQL)
        {
            // For a non-Firebird connection, the as-cast gives null and the adapter has no
            // connection.
            return new FbDataAdapter(selectSQL, con as FbConnection);
        }

        public DbDataAdapter GetAdapter(DbConnection con, DbCommand selectCmd)
        {
            return new FbDataAdapter(selectCmd as FbCommand);
        }

        public long Gen_Id(DbConnection con, string seqName)
        {
            // Whatever DBConnect.Gen_Id returns is converted with Convert.ToInt64.
            return Convert.ToInt64(DBConnect.Gen_Id(con as FbConnection, seqName));
        }

        public void UpdatePrepare(DbConnection con, DataTable dataTable, string KeyName, string SeqName)
        {
            DBConnect.UpdatePrepare(con as FbConnection, dataTable, KeyName, SeqName);
        }

        public DbTransaction BeginTrans(DbConnection con)
        {
            return con.BeginTransaction();
        }

        /// <summary>
        /// A null transaction is ignored. When closeOnCommit is set, the connection is read from
        /// the transaction before the transaction is disposed, and is then disposed as well, which
        /// closes it.
        /// </summary>
        public void CommitTrans(DbTransaction tr, bool closeOnCommit)
        {
            if (tr == null)
                return;
            tr.Commit();
            if (closeOnCommit)
            {
                FbConnection con = tr.Connection as FbConnection;
                tr.Dispose();
                if (con != null)
                    con.Dispose();
            }
        }

        /// <summary>
        /// Same steps as CommitTrans, but rolling back; the closeOnCommit flag closes the
        /// connection here too.
        /// </summary>
        public void RollbackTrans(DbTransaction tr, bool closeOnCommit)
        {
            if (tr == null)
                return;
            tr.Rollback();
            if (closeOnCommit)
            {
                FbConnection con = tr.Connection as FbConnection;
                tr.Dispose();
                if (con != null)
                    con.Dispose();
            }
        }

        public DataTable FillShema(DbConnection con, string tableName)
        {
            DataTable table = new DataTable();
            FillShema(con, ref table, tableName);
            return table;
        }

        public void FillShema(DbConnection con, ref DataTable tableShema, string tableName)
        {
            // Passing the table by ref lets a null argument be replaced by a new table that the
            // caller then sees.
            if (tableShema == null)
                tableShema = new DataTable();
            // With SchemaType.Source, FillSchema adds the table's columns, types and key without
            // loading rows.
            using (var adapter = new FbDataAdapter(String.Format("select * from {0}", tableName), con as FbConnection))
                adapter.FillSchema(tableShema, SchemaType.Source);
        }

        public bool Update(DbConnection con, DataTable table)
        {
            // For a TableName of orgadr this gives ORGADR, the sequence GEN_ORGADR_ID and "SELECT
            // * FROM ORGADR WHERE 1 = 2 ". An empty name returns false without touching the
            // database.
            string tableName = table.TableName.ToUpper();
            if (String.IsNullOrEmpty(tableName))
                return false;
            const string keyName = "CODE";
            string seqName = String.Format("GEN_{0}_ID", tableName);
            // WHERE 1 = 2 matches no row, so the select only carries the table's shape.
            string sqlSelectFiled = String.Format("SELECT * FROM {0} WHERE 1 = 2 ", tableName);
            // Keys are prepared against the CODE column and the derived sequence before any row is
            // written.
            UpdatePrepare(con, table, keyName, seqName);
            return Update(con, table, sqlSelectFiled);
        }

        public void SetAdapterCommands(DbConnection con, DbDataAdapter dbda)
        {
            FbDataAdapter adapter = (FbDataAdapter)dbda;
            // Passing true names the parameters after the columns. The builder is not disposed
            // here, and the commands stay on the caller's adapter.
            var cmdBuilder = new FbCommandBuilder(adapter);
            adapter.UpdateCommand = cmdBuilder.GetUpdateCommand(true);
            adapter.UpdateCommand.UpdatedRowSource = UpdateRowSource.None;

            adapter.InsertCommand = cmdBuilder.GetInsertCommand(true);
            adapter.InsertCommand.UpdatedRowSource = UpdateRowSource.None;

            adapter.DeleteCommand = cmdBuilder.GetDeleteCommand(true);
            adapter.DeleteCommand.UpdatedRowSource = UpdateRowSource.None;
        }

        /// <summary>
        /// Firebird has no schemas: the name is empty.
        /// </summary>
        public string GetCurrentSchema(DbConnection con)
        {
            return string.Empty;
        }

        /// <summary>
        /// The name in double quotes, upper-cased as Firebird keeps unquoted names, so that a
        /// reserved word may stand as a field or table name.
        /// </summary>
        public string QuoteItent(string name)
        {
            // For example, order becomes ORDER wrapped in double quotes.
            return "\"" + name.ToUpper() + "\"";
        }

        #endregion IZvData Members
    }
}
