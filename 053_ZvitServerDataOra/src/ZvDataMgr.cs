/*
 * Implements IZvData for Oracle through Devart's provider: hands out connections, commands,
 * parameters, adapters and transactions, and runs statements, scalar queries, table fills and
 * DataTable updates. Much of the work is passed on to DBConnect and ZvDataHelper. The class keeps
 * no state, so each call works only on the connection, transaction or table it is given. The
 * one-argument-table Update path first passes key column CODE and the sequence name GEN_<TABLE>_ID
 * to UpdatePrepare, then builds insert, update and delete commands from a schema-only select and
 * sends the table's changes.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Linq;

using Devart.Data.Oracle;
using ZvitServerData;
using Devart.Common;

namespace ZvitServerDataOra
{
    internal class ZvDataMgr : IZvData
    {
        #region Implement IZvData

        /// <summary>
        /// Lets callers that work through IZvData branch on the database kind.
        /// </summary>
        public RDBMS DbKind
        {
            get { return RDBMS.Oracle; }
        }

        public DbCommand GetCommand(DbConnection con)
        {
            return DBConnect.CreateCommand(con);
        }

        public DbCommand GetCommand(DbTransaction tr)
        {
            // The command comes from the transaction's own connection and is enlisted in it, so
            // the caller needs to pass only the transaction.
            DbCommand cmd = tr.Connection.CreateCommand();
            cmd.Transaction = tr;

            return cmd;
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
            return AddParam(cmd, paramName, dbType, ParameterDirection.Input);
        }

        public DbParameter AddParamValue(DbCommand cmd, string paramName, object value)
        {
            return ((OracleCommand)cmd).Parameters.AddWithValue(paramName, value);
        }

        /// <summary>
        /// Execute, ExecuteScalar and FillTable each dispose the prepared command once the result
        /// is read.
        /// </summary>
        public int Execute(DbConnection con, string SQL, params object[] p)
        {
            using (DbCommand cmd = PrepareCommand(con, SQL, p))
            {
                return cmd.ExecuteNonQuery();
            }
        }

        public object ExecuteScalar(DbConnection con, string SQL, params object[] p)
        {
            using (DbCommand cmd = PrepareCommand(con, SQL, p))
            {
                return cmd.ExecuteScalar();
            }
        }

        public void FillTable(DbConnection con, DataTable table, string SQL, params object[] p)
        {
            using (DbCommand cmd = PrepareCommand(con, SQL, p))
            {
                using (DbDataReader dr = cmd.ExecuteReader())
                {
                    // Load adds to rows already in the table; when the table has a primary key,
                    // incoming rows with a matching key are merged instead of appended.
                    table.Load(dr);
                }
            }
        }

        public DataTable FillTable(DbConnection con, string SQL, params object[] p)
        {
            return FillTable<DataTable>(con, SQL, p);
        }

        /// <summary>
        /// The type parameter lets typed DataTable subclasses be created and filled in one call.
        /// </summary>
        public T FillTable<T>(DbConnection con, string SQL, params object[] p)
            where T : DataTable, new()
        {
            T table = new T();
            FillTable(con, table, SQL, p);
            return table;
        }

        /// <summary>
        /// SQL is a select from which the command builder derives the update, insert and delete
        /// commands. OverwriteChanges makes updates and deletes match on the key alone, so the last
        /// writer wins. With UpdatedRowSource None, rows are not refreshed from the database after
        /// each command. A failure in da.Update propagates, so false is never returned.
        /// </summary>
        public bool Update(DbConnection con, DataTable table, string SQL)
        {
            bool ret = false;
            OracleCommand upd = DBConnect.CreateCommand(con);
            upd.CommandText = SQL;
            using (OracleDataAdapter da = new OracleDataAdapter(upd))
            {
                da.SelectCommand = upd;

                using (OracleCommandBuilder cb = new OracleCommandBuilder(da))
                {
                    cb.ConflictOption = ConflictOption.OverwriteChanges;
                    da.UpdateCommand = cb.GetUpdateCommand();
                    da.UpdateCommand.UpdatedRowSource = UpdateRowSource.None;

                    da.InsertCommand = cb.GetInsertCommand();
                    da.InsertCommand.UpdatedRowSource = UpdateRowSource.None;

                    da.DeleteCommand = cb.GetDeleteCommand();
                    da.DeleteCommand.UpdatedRowSource = UpdateRowSource.None;

                    try
                    {
                        da.Update(table);
                        ret = true;
                    }
                    finally
                    {
                        // All four commands are disposed and cleared here, whether or not the
                        // update succeeded.
                        if (da.InsertCommand != null)
                            da.InsertCommand.Dispose();
                        da.InsertCommand = null;
                        if (da.UpdateCommand != null)
                            da.UpdateCommand.Dispose();
                        da.UpdateCommand = null;
                        if (da.DeleteCommand != null)
                            da.DeleteCommand.Dispose();
                        da.DeleteCommand = null;

                        if (da.SelectCommand != null)
                            da.SelectCommand.Dispose();
                        da.SelectCommand = null;
                    }
                }
            }
            return ret;
        }

        public DbDataAdapter GetAdapter(DbConnection con)
        {
            // The connection is not used; the adapter is returned with no commands set.
            return new OracleDataAdapter();
        }

        public DbDataAdapter GetAdapter(DbConnection con, string selectSQL)
        {
            return new OracleDataAdapter(selectSQL, con as OracleConnection);
        }

        public DbDataAdapter GetAdapter(DbConnection con, DbCommand selectCmd)
        {
            return new OracleDataAdapter(selectCmd as OracleCommand);
        }

        public long Gen_Id(DbConnection con, string seqName)
        {
            return Convert.ToInt64(DBConnect.Gen_Id(con as OracleConnection, seqName));
        }

        public void UpdatePrepare(DbConnection con, DataTable dataTable, string KeyName, string SeqName)
        {
            DBConnect.UpdatePrepare(con as OracleConnection, dataTable, KeyName, SeqName);
        }

        public DbTransaction BeginTrans(DbConnection con)
        {
            return con.BeginTransaction();
        }

        /// <summary>
        /// A null transaction is ignored. The transaction is disposed only when closeOnCommit is
        /// set; otherwise the caller still owns it.
        /// </summary>
        public void CommitTrans(DbTransaction tr, bool closeOnCommit)
        {
            if (tr == null)
                return;

            tr.Commit();
            if (closeOnCommit)
                tr.Dispose();
        }

        /// <summary>
        /// Same pattern as CommitTrans: a null transaction does nothing and disposal depends on the
        /// flag.
        /// </summary>
        public void RollbackTrans(DbTransaction tr, bool closeOnCommit)
        {
            if (tr == null)
                return;

            tr.Rollback();
            if (closeOnCommit)
                tr.Dispose();
        }

        public DataTable FillShema(DbConnection con, string tableName)
        {
            DataTable table = new DataTable();
            FillShema(con, ref table, tableName);
            return table;
        }

        /// <summary>
        /// A null table is replaced with a new one through the ref parameter. FillSchema with
        /// SchemaType.Source loads columns and key information but no rows.
        /// </summary>
        public void FillShema(DbConnection con, ref DataTable tableShema, string tableName)
        {
            if (tableShema == null)
            {
                tableShema = new DataTable();
            }

            using (OracleDataAdapter da = new OracleDataAdapter(string.Format("select * from {0}", tableName), con as OracleConnection))
            {
                da.FillSchema(tableShema, SchemaType.Source);
            }
        }

        /// <summary>
        /// Example: a table named Orders uses sequence GEN_ORDERS_ID, key CODE and select "SELECT *
        /// FROM ORDERS WHERE 1 = 2", which returns no rows but still describes the columns. A table
        /// with an empty name returns false before any database work.
        /// </summary>
        public bool Update(DbConnection con, DataTable table)
        {
            string tabName = table.TableName.ToUpper();
            if (string.IsNullOrEmpty(tabName))
                return false;

            string keyFieldName = "CODE";
            string generatorName = string.Format("GEN_{0}_ID", tabName);
            string selectSqlForShema = string.Format("SELECT * FROM {0} WHERE 1 = 2 ", tabName);

            UpdatePrepare(con, table, keyFieldName, generatorName);

            return Update(con, table, selectSqlForShema);
        }

        /// <summary>
        /// The adapter needs a SelectCommand already set, since the builder derives the other three
        /// commands from it. Names are quoted. In each derived command, a parameter bound to column
        /// CODE with DbType Double has its Oracle type switched to VarChar.
        /// </summary>
        public void SetAdapterCommands(DbConnection con, DbDataAdapter dbda)
        {
            OracleDataAdapter da = (OracleDataAdapter)dbda;

            OracleCommandBuilder cb = new OracleCommandBuilder(da);
            cb.Quoted = true;
            cb.ConflictOption = ConflictOption.OverwriteChanges;
            da.UpdateCommand = cb.GetUpdateCommand();
            da.UpdateCommand.UpdatedRowSource = UpdateRowSource.None;

            foreach (OracleParameter par in da.UpdateCommand.Parameters)
            {
                if (par.DbType == DbType.Double && par.SourceColumn == "CODE")
                    par.OracleDbType = OracleDbType.VarChar;
            }

            da.InsertCommand = cb.GetInsertCommand();
            da.InsertCommand.UpdatedRowSource = UpdateRowSource.None;

            foreach (OracleParameter par in da.InsertCommand.Parameters)
            {
                if (par.DbType == DbType.Double && par.SourceColumn == "CODE")
                    par.OracleDbType = OracleDbType.VarChar;
            }

            da.DeleteCommand = cb.GetDeleteCommand();
            da.DeleteCommand.UpdatedRowSource = UpdateRowSource.None;

            foreach (OracleParameter par in da.DeleteCommand.Parameters)
            {
                if (par.DbType == DbType.Double && par.SourceColumn == "CODE")
                    par.OracleDbType = OracleDbType.VarChar;
            }
        }

        public DbConnection NewConnect()
        {
            return DBConnect.NewConnect();
        }

        public DbConnection NewConnect(string connectionString)
        {
            return DBConnect.NewConnect(connectionString);
        }

        /// <summary>
        /// Hands out the same kind of connection as NewConnect.
        /// </summary>
        public DbConnection NewReadConnect()
        {
            return DBConnect.NewConnect();
        }

        public DbConnection NewConnectByName(string connectionName)
        {
            return DBConnect.NewConnectByName(connectionName);
        }

        /// <summary>
        /// The schema the session works in.
        /// </summary>
        public string GetCurrentSchema(DbConnection con)
        {
            using (DbCommand cmd = con.CreateCommand())
            {
                // SYS_CONTEXT reports the session's current schema, which differs from the login
                // user after ALTER SESSION SET CURRENT_SCHEMA.
                cmd.CommandText = "SELECT SYS_CONTEXT('USERENV', 'CURRENT_SCHEMA') FROM DUAL";
                return Convert.ToString(cmd.ExecuteScalar());
            }
        }

        /// <summary>
        /// The name in double quotes, upper-cased as Oracle keeps unquoted names, so that a
        /// reserved word may stand as a field or table name.
        /// </summary>
        public string QuoteItent(string name)
        {
            // Example: order becomes "ORDER".
            return "\"" + name.ToUpper() + "\"";
        }

        #endregion
    }
}
