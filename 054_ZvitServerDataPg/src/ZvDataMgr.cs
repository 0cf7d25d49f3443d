using System;
using System.Data;
using System.Data.Common;
using System.Linq;
using Npgsql;
using ZvitServerData;

namespace ZvitServerDataPg
{
    /// <summary>
    /// Виртуальное представление Базу Данных
    /// </summary>
    class ZvDataMgr:IZvData
    {
        #region IZvitDataMgr Members

        /// <summary>
        /// Вид базы данных
        /// </summary>
        public RDBMS DbKind
        {
            get { return RDBMS.PgSQL; }
        }

        /// <summary>
        /// Добавляет параметр к SQL запросу
        /// </summary>
        public System.Data.Common.DbParameter AddParam(System.Data.Common.DbCommand cmd, String paramName, DbType dbType, System.Data.ParameterDirection direction)
        {
            return ZvDataHelper.AddParam(cmd, paramName, dbType, direction);
        }

        /// <summary>
        /// Добавляет параметр к SQL запросу
        /// </summary>
        public System.Data.Common.DbParameter AddParam(System.Data.Common.DbCommand cmd, String paramName, DbType dbType)
        {
            return AddParam(cmd, paramName, dbType, ParameterDirection.Input);
        }

        /// <summary>
        /// Добавление параметра со значением.
        /// </summary>
        public System.Data.Common.DbParameter AddParamValue(System.Data.Common.DbCommand cmd, string paramName, object value)
        {
            // The cast fails with InvalidCastException for a command that is not an NpgsqlCommand.
            return ((NpgsqlCommand)cmd).Parameters.AddWithValue(paramName, value);
        }

        /// <summary>
        /// Начать транзакцию
        /// </summary>
        public System.Data.Common.DbTransaction BeginTrans(System.Data.Common.DbConnection con)
        {
            // The connection must already be open; this method does not open it.
            return con.BeginTransaction();
        }
        /// <summary>
        /// Завершить транзакцию с фиксацией изменений
        /// </summary>
        public void CommitTrans(DbTransaction tr, Boolean closeOnCommit)
        {
            if (tr == null) return;
            // The connection is read before Dispose because a disposed transaction no longer gives
            // its connection.
            tr.Commit();
            if (closeOnCommit)
            {
                NpgsqlConnection con = tr.Connection as NpgsqlConnection;
                tr.Dispose();
                if (con != null) con.Dispose();
            }
        }

        /// <summary>
        /// Выполняет не возвращающий данные запрос и возвращает число обработанных записей
        /// </summary>
        public int Execute(DbConnection con, string SQL, params object[] p)
        {
            using (DbCommand cmd = PrepareCommand(con, SQL, p))
            {
                // The command is disposed after execution; the connection stays open and is still
                // owned by the caller.
                return cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Выполняет запрос и возвращает первое поле первой записи.
        /// </summary>
        public Object ExecuteScalar(DbConnection con, string SQL, params object[] p)
        {
            using (DbCommand cmd = PrepareCommand(con, SQL, p))
            {
                return cmd.ExecuteScalar();
            }
        }

        /// <summary>
        /// Получает информацию о структуре таблицы
        /// </summary>
        public DataTable FillShema(DbConnection con, string tableName)
        {
            DataTable dataTable = new DataTable();
            FillShema(con, ref dataTable, tableName);
            return dataTable;
        }

        /// <summary>
        /// Получает информацию о структуре таблицы
        /// </summary>
        public void FillShema(DbConnection con, ref DataTable tableShema, string tableName)
        {
            if (tableShema == null) tableShema = new DataTable();
            // The table name is placed into the SQL text unchanged, so it must be a valid
            // identifier. Reserved words must be quoted, as QuoteItent does.
            using (NpgsqlDataAdapter dbAdapter = new NpgsqlDataAdapter(string.Format("select * from {0}", tableName), con as NpgsqlConnection))
            {
                // SchemaType.Source takes the column names, types and keys as the database reports
                // them, without applying table mappings.
                dbAdapter.FillSchema(tableShema, SchemaType.Source);
            }
        }

        /// <summary>
        /// Выполняет SELECT запрос и заполняет таблицу
        /// </summary>
        public void FillTable(DbConnection con, DataTable table, string SQL, params object[] p)
        {
            using (DbCommand cmd = PrepareCommand(con, SQL, p))
            using (DbDataReader rd = cmd.ExecuteReader())
                table.Load(rd);
        }

        /// <summary>
        /// Выполняет SELECT запрос и возвращает заполненную таблицу
        /// </summary>
        public DataTable FillTable(DbConnection con, string SQL, params object[] p)
        {
            return FillTable<DataTable>(con, SQL, p);
        }

        /// <summary>
        /// Выполняет SELECT запрос и возвращает заполненную таблицу
        /// </summary>
        public T FillTable<T>(DbConnection con, string SQL, params object[] p) where T : DataTable, new()
        {
            T table = new T();
            FillTable(con, table, SQL, p);
            return table;
        }

        /// <summary>
        /// Возвращает следующее значение генератора
        /// </summary>
        public Int64 Gen_Id(DbConnection con, String seqName)
        {
            return Convert.ToInt64(DBConnect.Gen_Id(con as NpgsqlConnection, seqName));
        }

        /// <summary>
        /// Возвращает объект для работы с данными (DataSet/DataTable)
        /// </summary>
        public DbDataAdapter GetAdapter(DbConnection con)
        {
            // The connection argument is not used; the adapter has no commands until they are set.
            return new NpgsqlDataAdapter();
        }

        /// <summary>
        /// Возвращает объект для работы с данными (DataSet/DataTable)
        /// </summary>
        public DbDataAdapter GetAdapter(DbConnection con, String selectSQL)
        {
            return new NpgsqlDataAdapter(selectSQL, con as NpgsqlConnection);
        }

        /// <summary>
        /// Возвращает объект для работы с данными (DataSet/DataTable)
        /// </summary>
        public DbDataAdapter GetAdapter(DbConnection con, DbCommand selectCmd)
        {
            return new NpgsqlDataAdapter(selectCmd as NpgsqlCommand);
        }

        /// <summary>
        /// Возвращает команду для указанного соединения
        /// </summary>
        public DbCommand GetCommand(DbConnection con)
        {
            return DBConnect.CreateCommand(con);
        }

        /// <summary>
        /// Возвращает команду для транзакции
        /// </summary>
        public DbCommand GetCommand(DbTransaction tr)
        {
            DbCommand cmd;
            // Without a transaction the command has no connection yet; the caller sets it.
            if (tr == null)
                cmd = new NpgsqlCommand();
            else
            {
                cmd = tr.Connection.CreateCommand();
                cmd.Transaction = tr;
            }
            return cmd;
        }

        /// <summary>
        /// Возвращает новое соединение с БД
        /// </summary>
        public DbConnection NewConnect()
        {
            return DBConnect.NewConnect();
        }

        /// <summary>
        /// Возвращает новое соединение с БД указанным connectionString
        /// </summary>
        public DbConnection NewConnect(string connectionString)
        {
            return DBConnect.NewConnect(connectionString);
        }

        /// <summary>
        /// Возвращает новое соединение с БД по имени подключения
        /// </summary>
        public DbConnection NewConnectByName(string connectionName)
        {
            return DBConnect.NewConnectByName(connectionName);
        }

        /// <summary>
        /// Возвращает новое соединение с БД
        /// </summary>
        public DbConnection NewReadConnect()
        {
            return DBConnect.NewReadConnect();
        }

        /// <summary>
        /// Возвращает подготовленное к выполнению DbCommand (с параметрами)
        /// </summary>
        public DbCommand PrepareCommand(DbConnection con, string SQL, params object[] p)
        {
            return ZvDataHelper.PrepareCommand(con, this, SQL, p);
        }

        /// <summary>
        /// Завершить транзакцию с откатом изменений
        /// </summary>
        public void RollbackTrans(DbTransaction tr, Boolean closeOnCommit)
        {
            if (tr == null) return;
            tr.Rollback();
            // Same disposal order as CommitTrans; the flag name refers to closing after the
            // rollback as well.
            if (closeOnCommit)
            {
                NpgsqlConnection con = tr.Connection as NpgsqlConnection;
                tr.Dispose();
                if (con != null) con.Dispose();
            }
        }

        /// <summary>
        /// Устанавливает команды для адаптера
        /// </summary>
        public void SetAdapterCommands(DbConnection con, DbDataAdapter dbda)
        {
            NpgsqlDataAdapter da = (NpgsqlDataAdapter)dbda;
            // Generated commands need the adapter's SelectCommand to be set and to return a key
            // column, otherwise the Get*Command calls throw.
            NpgsqlCommandBuilder cmdBilder = new NpgsqlCommandBuilder(da);

            // OverwriteChanges uses only the key in WHERE, so the last writer wins and concurrent
            // edits are not detected.
            cmdBilder.ConflictOption = ConflictOption.OverwriteChanges;
            // Passing true names the parameters after the columns.
            da.UpdateCommand = cmdBilder.GetUpdateCommand(true);
            // UpdatedRowSource None means no values are read back into the DataTable after each
            // row is written.
            da.UpdateCommand.UpdatedRowSource = UpdateRowSource.None;
            da.InsertCommand = cmdBilder.GetInsertCommand(true);
            da.InsertCommand.UpdatedRowSource = UpdateRowSource.None;
            da.DeleteCommand = cmdBilder.GetDeleteCommand(true);
            da.DeleteCommand.UpdatedRowSource = UpdateRowSource.None;
        }

        /// <summary>
        /// Выполняет обновление слоя данных для таблицы по указанному SELECT запросу
        /// </summary>
        public bool Update(DbConnection con, DataTable table, string sql)
        {
            bool ret = false;

            NpgsqlCommand cmd = DBConnect.CreateCommand(con);
            cmd.CommandText = sql;

            // da.SelectCommand is assigned again even though the constructor already sets it; the
            // command builder reads it from there.
            using (NpgsqlDataAdapter da = new NpgsqlDataAdapter(cmd))
            {
                da.SelectCommand = cmd;
                using (NpgsqlCommandBuilder cmdBilder = new NpgsqlCommandBuilder(da))
                {

                    cmdBilder.ConflictOption = ConflictOption.OverwriteChanges;
                    da.UpdateCommand = cmdBilder.GetUpdateCommand();
                    da.UpdateCommand.UpdatedRowSource = UpdateRowSource.None;
                    da.InsertCommand = cmdBilder.GetInsertCommand();
                    da.InsertCommand.UpdatedRowSource = UpdateRowSource.None;
                    da.DeleteCommand = cmdBilder.GetDeleteCommand();
                    da.DeleteCommand.UpdatedRowSource = UpdateRowSource.None;

                    try
                    {
                        // Update throws DBConcurrencyException when a command affects zero rows;
                        // then ret stays false and the exception goes to the caller.
                        da.Update(table);
                        ret = true;
                    }
                    finally
                    {
                        // The generated commands are disposed and detached in finally so they do
                        // not stay attached to the adapter after an error.
                        if (da.InsertCommand != null) da.InsertCommand.Dispose();
                        da.InsertCommand = null;
                        if (da.UpdateCommand != null) da.UpdateCommand.Dispose();
                        da.UpdateCommand = null;
                        if (da.DeleteCommand != null) da.DeleteCommand.Dispose();
                        da.DeleteCommand = null;
                        if (da.SelectCommand != null) da.SelectCommand.Dispose();
                        da.SelectCommand = null;
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// Выполняет обновление слоя данных для таблицы
        /// </summary>
        public bool Update(DbConnection con, DataTable table)
        {

            // The name is upper-cased before it is put into the sequence name and the SQL.
            // Example: table "orders" gives sequence GEN_ORDERS_ID and the select SELECT * FROM
            // ORDERS WHERE 1 = 2.
            String tableName = table.TableName.ToUpper();

            // A table without a name is not saved; false is returned.
            if (string.IsNullOrEmpty(tableName)) return false;

            // This overload assumes a key column named CODE and a sequence named GEN_<TABLE>_ID.
            String KeyName = "CODE";
            String SeqName = string.Format("GEN_{0}_ID", tableName);
            // WHERE 1 = 2 returns no rows; the select only gives the command builder the column
            // layout.
            String selSQL = string.Format("SELECT * FROM {0} WHERE 1 = 2 ", tableName);

            // Preparation runs before Update, so rows are handed to DBConnect.UpdatePrepare with
            // the key name and sequence name before they are written.
            UpdatePrepare(con, table, KeyName, SeqName);

            return Update(con, table, selSQL);

        }

        /// <summary>
        /// Обновляет слой данных для DataTable
        /// </summary>
        public void UpdatePrepare(DbConnection con, DataTable dataTable, String KeyName, String SeqName)
        {
            DBConnect.UpdatePrepare(con as NpgsqlConnection, dataTable, KeyName, SeqName);
        }

        /// <summary>
        /// Возвращает имя текущей схемы
        /// </summary>
        public string GetCurrentSchema(DbConnection con)
        {
            using (DbCommand cmd = con.CreateCommand())
            {
                cmd.CommandText = "select current_schema";
                Object objSchema = cmd.ExecuteScalar();
                // A null or DBNull result, which happens when no schema on the search path exists,
                // is reported as "public".
                return (objSchema == DBNull.Value || objSchema == null) ? "public" : objSchema.ToString();
            }
        }

        /// <summary>
        /// Возвращает имя поля/таблица зарезервированное или недопустимое Имя
        /// </summary>
        public string QuoteItent(string name)
        {
            // Only reserved words get double quotes; embedded quote characters in the name are not
            // escaped.
            return (DBConnect.IsReservedWord(name)) ? ("\"" + name + "\"") : name;
        }

        #endregion
    }
}
