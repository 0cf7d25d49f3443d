/*
 * A static facade that lazily obtains one shared IZvData implementation and forwards most
 * connection, command, adapter, transaction and save calls to it. Methods ending in NC open their
 * own connection, run one operation and dispose it: ExecuteScalarNC and FillTableNC use the read
 * connection, while ExecuteNC and the table saves use the main one. Saving a table first calls
 * UpdatePrepare with key column CODE and sequence name GEN_<table>_ID, then writes through an
 * adapter whose SELECT supplies only the column shape. The rest builds SQL text: filter
 * placeholder substitution, identifier quoting, schema-based trimming of strings and a SELECT
 * limited to columns that exist in the database.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Collections.Generic;
using System.Linq;
using ZvData.Properties;
using ZvitServerData;


namespace ZvData {
    public static class DB {

        /// <summary>
        /// Guards the first creation of _Instance so that concurrent first callers cannot each call
        /// the factory.
        /// </summary>
        private static object memoryLock = new object();

        /// <summary>
        /// Double-checked lazy initialization: the outer null test skips the lock once the instance
        /// exists, and the inner test under the lock lets only the first thread call the factory.
        /// Every member below that uses Instance shares this one object.
        /// </summary>
        public static IZvData Instance {
            get {
                if (_Instance == null) {
                    lock (memoryLock) {
                        if (_Instance == null) {
                            _Instance = ZvitServerData.DataFactory.GetZInterface<ZvitServerData.IZvData>();
                        }
                    }
                }
                return _Instance;
            }
        }

        /// <summary>
        /// Stays null until Instance is first read, then holds the implementation for the life of
        /// the process.
        /// </summary>
        private static IZvData _Instance = null;

        /// <summary>
        /// The dialect value that drives the branches in Quote, CheckLengthStringFields and
        /// GetSelectWithExistingColumns.
        /// </summary>
        public static RDBMS DbKind {
            get {
                return Instance.DbKind;
            }
        }

        public static DbConnection NewConnect() {
            return Instance.NewConnect();
        }

        public static DbConnection NewConnect(string connectionString) {
            return Instance.NewConnect(connectionString);
        }

        /// <summary>
        /// Установка соединения для читающих запросов. В случаи отделенного слейва работаем через него.
        /// </summary>
        /// <returns></returns>
        public static DbConnection NewReadConnect() {
            return Instance.NewReadConnect();
        }

        /// <summary>
        /// Установка соединения с БД
        /// </summary>
        /// <param name="connectionName"></param>
        /// <returns></returns>
        public static DbConnection NewConnectByName(string connectionName) {
            // A null or empty name falls back to the default connection instead of being passed to
            // the implementation.
            if (string.IsNullOrEmpty(connectionName)) { return NewConnect(); }
            return Instance.NewConnectByName(connectionName);
        }

        public static System.Data.Common.DbCommand GetCommand(System.Data.Common.DbConnection con) {
            return Instance.GetCommand(con);
        }

        public static System.Data.Common.DbCommand GetCommand(System.Data.Common.DbTransaction tr) {
            return Instance.GetCommand(tr);
        }

        /// <summary>
        /// Создает команду и устанавливает свойства SQL и Params.
        /// </summary>
        /// <param name="cn">Соединение</param>
        /// <param name="SQL">Текст команды</param>
        /// <param name="p">Список значений параметров в порядке следования '?' в SQL</param>
        /// <returns>Возвращается с созданный объект DbCommand.</returns>
        public static System.Data.Common.DbCommand PrepareCommand(System.Data.Common.DbConnection con, string SQL, params object[] p) {
            return Instance.PrepareCommand(con, SQL, p);
        }

        public static DbParameter AddParam(System.Data.Common.DbCommand cmd, string paramName, DbType dbType, ParameterDirection direction) {
            return Instance.AddParam(cmd, paramName, dbType, direction);
        }

        public static DbParameter AddParam(System.Data.Common.DbCommand cmd, string paramName, DbType dbType) {
            return Instance.AddParam(cmd, paramName, dbType);
        }

        public static DbParameter AddParamValue(System.Data.Common.DbCommand cmd, string paramName, object value) {
            return Instance.AddParamValue(cmd, paramName, value);
        }

        public static int Execute(System.Data.Common.DbConnection con, string SQL, params object[] p) {
            return Instance.Execute(con, SQL, p);
        }

        /// <summary>
        /// Uses the main connection rather than the read one. The using block disposes it after
        /// Execute has returned its row count.
        /// </summary>
        public static int ExecuteNC(string SQL, params object[] p) {
            var cn = NewConnect();
            using (cn) {
                return Instance.Execute(cn, SQL, p);
            }

        }

        /// <summary>
        /// Выполнение команды возвращающей одно значение.
        /// </summary>
        /// <param name="con"></param>
        /// <param name="SQL"></param>
        /// <param name="p"></param>
        /// <returns></returns>
        public static object ExecuteScalar(System.Data.Common.DbConnection con, string SQL, params object[] p) {
            return Instance.ExecuteScalar(con, SQL, p);
        }

        /// <summary>
        /// Выполнение команды возвращающей одно значение с созданием нового соединения.
        /// </summary>
        /// <param name="SQL"></param>
        /// <param name="p"></param>
        /// <returns></returns>
        public static object ExecuteScalarNC(string SQL, params object[] p) {
            // The result is captured inside the using block, so the read connection is disposed
            // before the value is returned.
            object result;
            using (var cn = NewReadConnect()) {
                result = Instance.ExecuteScalar(cn, SQL, p);
            }
            return result;

        }

        public static void FillTable(System.Data.Common.DbConnection con, System.Data.DataTable table, string SQL, params object[] p) {
            Instance.FillTable(con, table, SQL, p);
        }

        /// <summary>
        /// The caller owns the table. The read connection exists only for the duration of the fill.
        /// </summary>
        public static void FillTableNC(System.Data.DataTable table, string SQL, params object[] p) {
            using (var cn = NewReadConnect()) {
                Instance.FillTable(cn, table, SQL, p);
            }
        }

        public static bool Update(System.Data.Common.DbConnection cn, System.Data.DataTable table, string sql) {
            return Instance.Update(cn, table, sql);
        }

        /// <summary>
        /// Обновление таблицы по ее имени с новым соединением
        /// </summary>
        /// <param name="table"></param>
        /// <returns></returns>
        public static bool Update(System.Data.DataTable table) {
            // An empty TableName returns false without opening a connection. For a table named
            // ORG, the sequence is GEN_ORG_ID and the select is SELECT * FROM ORG WHERE 2 = 1.
            var tblName = table.TableName;
            if (string.IsNullOrEmpty(tblName)) { return false; }

            using (var cn = DB.NewConnect()) {
                //сгенерируем коды для добавленных записей
                Instance.UpdatePrepare(cn, table, "CODE", "GEN_" + tblName + "_ID");
                // The condition 2 = 1 matches no rows, so the SELECT only gives the implementation
                // the column layout for building its commands.
                return Instance.Update(cn, table, "SELECT * FROM " + tblName + " WHERE 2 = 1");
            }
        }

        /// <summary>
        /// Two passes over the tables: every changed table gets UpdatePrepare before any table is
        /// written. Tables whose GetChanges returns null are skipped in both passes. One connection
        /// serves all tables and is disposed in finally even when a pass throws.
        /// </summary>
        public static void UpdateDataSet(DataSet dataSet) {
            string tabName;
            var cn = DB.NewConnect();
            try {
                //Сгенерим КОДы у добавленных записей.
                for (int i = 0; i < dataSet.Tables.Count; i++) {
                    if (dataSet.Tables[i].GetChanges() != null) {
                        tabName = GetCorrectTableName(dataSet, i);
                        Instance.UpdatePrepare(cn, dataSet.Tables[i], "CODE", "GEN_" + tabName + "_ID");
                    }
                }

                for (int i = 0; i < dataSet.Tables.Count; i++) {
                    if (dataSet.Tables[i].GetChanges() != null) {
                        tabName = GetCorrectTableName(dataSet, i);
                        // A DBConcurrencyException from one table is caught so that the remaining
                        // tables are still written. Any other exception leaves the loop and
                        // reaches the caller after the connection is disposed.
                        try {
                            Instance.Update(cn, dataSet.Tables[i], "SELECT * FROM " + tabName + " WHERE 2 = 1");
                        } catch (DBConcurrencyException) {
                        }
                    }
                }
            } finally {
                if (cn != null) cn.Dispose();
            }
        }

        /// <summary>
        /// Maps two in-memory table names to the database tables they are saved into; every other
        /// name passes through unchanged. For example, ORGADRFND yields sequence GEN_ORGADR_ID and
        /// SELECT * FROM ORGADR.
        /// </summary>
        private static string GetCorrectTableName(DataSet dataSet, int i) {
            string tabName;
            tabName = dataSet.Tables[i].TableName;
            if (tabName == "ORGADRFND") tabName = "ORGADR";//Только для обновления данных с пакетом фондов
            if (tabName == "ORGADRTELFND") tabName = "ORGADRTEL";//Только для обновления данных с пакетом фондов
            return tabName;
        }

        public static DbDataAdapter GetAdapter(DbConnection con) {
            return Instance.GetAdapter(con);
        }

        public static DbDataAdapter GetAdapter(DbConnection con, string selectSQL) {
            return Instance.GetAdapter(con, selectSQL);
        }

        public static DbDataAdapter GetAdapter(DbConnection con, DbCommand selectCmd) {
            return Instance.GetAdapter(con, selectCmd);
        }

        /// <summary>
        /// Disposes each command the adapter holds and clears its property, skipping nulls. The
        /// adapter then has no commands until SetAdapterCommands or GetAdapter supplies new ones.
        /// </summary>
        public static void FreeAdapterCommands(DbDataAdapter da) {
            if (da.InsertCommand != null) { ((IDisposable)da.InsertCommand).Dispose(); }
            da.InsertCommand = null;
            if (da.UpdateCommand != null) { ((IDisposable)da.UpdateCommand).Dispose(); }
            da.UpdateCommand = null;
            if (da.DeleteCommand != null) { ((IDisposable)da.DeleteCommand).Dispose(); }
            da.DeleteCommand = null;
            if (da.SelectCommand != null) { ((IDisposable)da.SelectCommand).Dispose(); }
            da.SelectCommand = null;
        }

        public static long Gen_Id(System.Data.Common.DbConnection con, string seqName) {
            return Instance.Gen_Id(con, seqName);
        }

        public static void UpdatePrepare(System.Data.Common.DbConnection con, System.Data.DataTable dataTable, string KeyName, string SeqName) {
            Instance.UpdatePrepare(con, dataTable, KeyName, SeqName);
        }

        public static DbTransaction BeginTrans(System.Data.Common.DbConnection con) {
            return Instance.BeginTrans(con);
        }

        /// <summary>
        /// The one-argument overloads of CommitTrans and RollbackTrans pass true for closeOnCommit.
        /// </summary>
        public static void CommitTrans(System.Data.Common.DbTransaction tr) {
            CommitTrans(tr, true);
        }

        public static void CommitTrans(System.Data.Common.DbTransaction tr, bool closeOnCommit) {
            Instance.CommitTrans(tr, closeOnCommit);
        }

        public static void RollbackTrans(System.Data.Common.DbTransaction tr) {
            RollbackTrans(tr, true);
        }

        public static void RollbackTrans(System.Data.Common.DbTransaction tr, bool closeOnCommit) {
            Instance.RollbackTrans(tr, closeOnCommit);
        }

        public static string InsertFilters(string sql, string filter) {
            var filter_par = filter == "" ? "" : String.Format("({0})", filter);
            var filter_and = filter == "" ? "" : String.Format(" and ({0})", filter);
            var filter_or = filter == "" ? "" : String.Format(" or ({0})", filter);

            return sql.Replace("/*FILTER*/", filter_par).Replace("/*AND_FILTER*/", filter_and).Replace("/*OR_FILTER*/", filter_or);
        }

        public static string InsertFilters2(string sql, string filter1, string filter2) {
            var filter1_par = filter1 == "" ? "" : String.Format("({0})", filter1);
            var filter1_and = filter1 == "" ? "" : String.Format(" and ({0})", filter1);
            var filter1_or = filter1 == "" ? "" : String.Format(" or ({0})", filter1);

            var filter2_par = filter2 == "" ? "" : String.Format("({0})", filter2);
            var filter2_and = filter2 == "" ? "" : String.Format(" and ({0})", filter2);
            var filter2_or = filter2 == "" ? "" : String.Format(" or ({0})", filter2);

            sql = sql.Replace("/*FILTER*/", filter1_par);
            return sql.Replace("/*FILTER2*/", filter2_par).Replace("/*AND_FILTER*/", filter1_and).Replace("/*AND_FILTER2*/", filter2_and).Replace("/*OR_FILTER*/", filter1_or).Replace("/*OR_FILTER2*/", filter2_or);
        }

        /// <summary>
        /// Rewrites the command text in place, so the command must still contain the markers when
        /// this is called.
        /// </summary>
        public static void InsertFilters(System.Data.Common.DbCommand cmd, string filter) {
            cmd.CommandText = InsertFilters(cmd.CommandText, filter);
        }

        public static void InsertFilters2(DbCommand cmd, string filter1, string filter2) {
            cmd.CommandText = InsertFilters2(cmd.CommandText, filter1, filter2);
        }

        public static bool Update(DbConnection con, DataTable table) {
            return Instance.Update(con, table);
        }

        public static void SetAdapterCommands(DbConnection con, DbDataAdapter dbda) {
            Instance.SetAdapterCommands(con, dbda);
        }

        /// <summary>
        /// Rebinds every command the adapter already has to con and leaves null commands as they
        /// are, so one adapter can be reused on another connection.
        /// </summary>
        public static void SetAdapterConnection(DbConnection con, DbDataAdapter dbda) {
            if (dbda.SelectCommand != null) { dbda.SelectCommand.Connection = con; }
            if (dbda.InsertCommand != null) { dbda.InsertCommand.Connection = con; }
            if (dbda.UpdateCommand != null) { dbda.UpdateCommand.Connection = con; }
            if (dbda.DeleteCommand != null) { dbda.DeleteCommand.Connection = con; }
        }

        /// <summary>
        /// Внимание! Опасный метод. Изменение состояния таблиц. Без проверок!
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="tableName"></param>
        /// <param name="needGenerateID"></param>
        /// <param name="progressParam"></param>
        public static void UpdateTableWithProgress(DataTable dt, string tableName, bool needGenerateID, ZvitInterface.IProgressParam progressParam) {
            // Writes rows one by one through the adapter's commands instead of through the
            // adapter's own Update. The progress range is the row count plus 2, starting at 1 and
            // advancing once per row. With 10 rows, ProgressMax is 12 and ProgressCur ends at 11.
            using (var cn = DB.NewConnect()) {
                if (progressParam != null) {
                    progressParam.ProgressMax = dt.Rows.Count + 2;
                    progressParam.ProgressCur = 1;
                }
                // Key preparation happens before the adapter and its parameter maps are built, so
                // inserted rows carry their CODE values when they are read below.
                if (needGenerateID) {
                    DB.UpdatePrepare(cn, dt, "CODE", "GEN_" + tableName + "_ID");
                }
                using (var da = DB.GetAdapter(cn, "SELECT * FROM " + tableName)) {
                    // SetAdapterCommands fills the Insert, Update and Delete commands. The three
                    // lines below read their Parameters and rely on all three being set.
                    DB.SetAdapterCommands(cn, da);
                    // Поля кот. присутствуют в адаптере, устанавливаем в параметры команд автоматом
                    var dictInsertParams = GetExistsParameters(da.InsertCommand.Parameters, dt.Columns);
                    var dictUpdateParams = GetExistsParameters(da.UpdateCommand.Parameters, dt.Columns);
                    var dictDeleteParams = GetExistsParameters(da.DeleteCommand.Parameters, dt.Columns);
                    // Rows that are Unchanged or Detached match no branch and send nothing to the
                    // database.
                    foreach (DataRow dr in dt.Rows) {
                        if (progressParam != null) {
                            progressParam.ProgressCur++;
                        }
                        if (dr.RowState == DataRowState.Added) { // Если строка была добавлена
                            foreach (var tParam in dictInsertParams) {
                                da.InsertCommand.Parameters[tParam.Key].Value = dr[tParam.Value]; // устанавливаем новое значение
                            }
                            da.InsertCommand.ExecuteNonQuery(); // вставляем новую строку
                        } else if (dr.RowState == DataRowState.Modified) { // Если строка была изменена
                            foreach (var tParam in dictUpdateParams) {
                                da.UpdateCommand.Parameters[tParam.Key].Value = dr[tParam.Value]; // устанавливаем новое значение
                            }
                            da.UpdateCommand.ExecuteNonQuery(); // сохраняем изменённую строку
                        } else if (dr.RowState == DataRowState.Deleted) { // Если строка была удалена
                            foreach (var tParam in dictDeleteParams) {
                                // Deleted rows expose only their Original version; reading the
                                // current version of a deleted row throws in ADO.NET.
                                da.DeleteCommand.Parameters[tParam.Key].Value = dr[tParam.Value, DataRowVersion.Original]; // устанавливаем старое значение
                            }
                            da.DeleteCommand.ExecuteNonQuery(); // удаляем строку
                        }
                    }
                    // Commands are disposed before the adapter itself. AcceptChanges runs only if
                    // every statement succeeded: it drops Deleted rows and marks the others
                    // Unchanged. If a statement throws, the row states are left as they were.
                    DB.FreeAdapterCommands(da);
                }
                dt.AcceptChanges();
            }
        }

        /// <summary>
        /// Возвращает коллекцию существующих в таблице параметров
        /// </summary>
        /// <param name="parameters"></param>
        /// <param name="columns"></param>
        /// <returns></returns>
        private static Dictionary<int, int> GetExistsParameters(DbParameterCollection parameters, DataColumnCollection columns) {
            // Keys are parameter positions and values are column positions. For parameters with
            // SourceColumn NAME, CODE and X, and a table with CODE at 0 and NAME at 3, the result
            // is {0:3, 1:0}. X is left out, so its parameter keeps whatever value it already had.
            var dict = new Dictionary<int, int>(); // коллекция существующих параметров

            // Просматриваем все параметры адаптера и проверяем их на существование в таблице
            for (int i = 0; i < parameters.Count; i++) {
                // Если параметр есть во входной таблице, то добавляем его и его индекс в коллекцию
                if (columns.Contains(parameters[i].SourceColumn)) {
                    dict.Add(i, columns.IndexOf(parameters[i].SourceColumn));
                }
            }
            return dict;
        }

        /// <summary>
        /// Проверка длины строковых полей перед сохранением
        /// </summary>
        /// <param name="con"></param>
        /// <param name="tableName"></param>
        /// <param name="dicFldVals"></param>
        public static void CheckLengthStringFields(DbConnection con, string tableName, Dictionary<string, string> dicFldVals) {
            // Without a connection, the values are returned untouched.
            if (con == null) return;
            DataTable dtShema = null;
            string nameColumn = null
                , sizeColumn = null;
            Func<DataRow, bool> checkColumn = null;
            try {
                // Only FireBird and MS SQL Server load a schema. For any other DbKind, or if
                // GetSchema throws, dtShema stays null and the method returns without changes.
                switch (DB.DbKind) {
                    case RDBMS.FireBird:
                        // The third restriction element limits the Columns schema to the given
                        // table name.
                        dtShema = con.GetSchema("Columns", new string[] { null, null, tableName });
                        nameColumn = "COLUMN_NAME";
                        checkColumn = (r) => r["COLUMN_DATA_TYPE"].ToString().ToUpperInvariant().Contains("CHAR");
                        sizeColumn = "COLUMN_SIZE";
                        break;
                    case RDBMS.MS_SQLServer:
                        dtShema = con.GetSchema("Columns", new string[] { null, null, tableName });
                        nameColumn = "COLUMN_NAME";
                        checkColumn = (r) => r["DATA_TYPE"].ToString().ToUpperInvariant().Contains("CHAR")
                            && Convert.ToInt32(r["CHARACTER_MAXIMUM_LENGTH"]) > 0;
                        sizeColumn = "CHARACTER_MAXIMUM_LENGTH";
                        break;
                }
            } catch {
                // no more work
            }
            if (dtShema == null) return;
            var dicNewVals = new Dictionary<string, string>();

            // A field is skipped if it has no schema row, is not a character column, or has an
            // empty value. A longer value is cut to the column size. For example, a 14-character
            // value in a column of size 10 keeps its first 10 characters.
            foreach (var pair in dicFldVals) {
                var rows = dtShema.Select(nameColumn + " = '" + pair.Key + "'");
                if (rows.Length == 0 || !checkColumn(rows[0])
                    || string.IsNullOrEmpty(pair.Value)) continue;
                int length = Convert.ToInt32(rows[0][sizeColumn]);
                if (pair.Value.Length <= length) continue;
                dicNewVals[pair.Key] = pair.Value.Substring(0, length);
            }
            // Changes are collected first and applied afterwards, because the caller's dictionary
            // cannot be modified while it is being enumerated.
            foreach (var pair in dicNewVals) {
                dicFldVals[pair.Key] = pair.Value;
            }
        }

        public static string Quote(string name) {
            // PostgreSQL gets the name lowercased without quotes. Every other kind gets it wrapped
            // in double quotes with its case preserved.
            return DbKind == RDBMS.PostgreSQL ? name.ToLower() : "\"" + name + "\"";
        }

        /// <summary>
        /// Upper-cases the column names of the table in place. A null table or a null column name
        /// is left alone.
        /// </summary>
        public static void TabColsToUpper(DataTable tab) {
            if (tab != null && tab.Columns != null) {
                foreach (DataColumn col in tab.Columns) {
                    if (col.ColumnName != null) {
                        col.ColumnName = col.ColumnName.ToUpper();
                    }
                }
            }
        }

        /// <summary>
        /// Текущая схема (пользователь, который подключился к базе)
        /// </summary>
        /// <param name="con"></param>
        /// <returns></returns>
        public static string GetCurrentSchema(DbConnection con) {
            return Instance.GetCurrentSchema(con);
        }

        public static string QuoteItent(string name) {
            return Instance.QuoteItent(name);
        }

        /// <summary>
        /// Reads only the result schema of the table, using WHERE 1=0 and SchemaOnly. It then keeps
        /// the DataTable's columns, in their order and spelling, whose names exist there when
        /// compared case-insensitively.
        /// </summary>
        public static string GetSelectWithExistingColumns(DbConnection con, DataTable table, string tableName) {
            var existingColumns = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

            using (var cmd = con.CreateCommand()) {
                cmd.CommandText = $"SELECT * FROM {tableName} WHERE 1=0";
                using (var reader = cmd.ExecuteReader(CommandBehavior.SchemaOnly)) {
                    foreach (DataRow row in reader.GetSchemaTable().Rows) {
                        existingColumns.Add(row["ColumnName"].ToString());
                    }
                }
            }

            var selectColumns = new List<string>();
            foreach (DataColumn column in table.Columns) {
                if (existingColumns.Contains(column.ColumnName)) {
                    // On FireBird, the ADMIN column is emitted as a quoted identifier. All other
                    // names are used as they stand.
                    if (DbKind == RDBMS.FireBird && column.ColumnName.Equals("ADMIN", StringComparison.OrdinalIgnoreCase)) {
                        selectColumns.Add("\"ADMIN\"");
                    } else {
                        selectColumns.Add(column.ColumnName);
                    }
                }
            }

            // If no column of the DataTable exists in the database table, an exception is thrown
            // instead of returning a SELECT with an empty column list.
            if (selectColumns.Count == 0) {
                throw new InvalidOperationException($"No matching columns found in table {tableName}.");
            }

            return $"SELECT {string.Join(", ", selectColumns)} FROM {tableName}";
        }
    }
}
