/*
 * Copies table data between an Oracle database and backup files: it describes a table's columns as
 * XML, builds commands and readers that stream rows out, and builds check, generator and insert
 * commands that load rows back, then repairs keys and references. Download goes through
 * BuildDownloadConnection and BuildDownloadTransaction, then BuildDataTable and BuildDataReader
 * per table, with FreeDownloadCmd and FreeTransaction releasing what those created. Restore starts
 * with BuildTransactions, which stores the backup version in a static field that the DataRow
 * InsertRecord reads later. Rows are then checked with ChkNew or ChkNewRow and written with
 * InsertRecord, using commands from BuildChkNewCmd, BuildInsCmd and BuildGenCmd. The DataTable
 * overloads of ChkNew and InsertRecord share one lazily created connection that lives until
 * Dispose, while each method that deletes, updates or alters whole tables creates and disposes a
 * connection of its own.
 */
using System;
using System.Collections.Generic;
using System.Text;
using MELVILIA.Config;
using Devart.Data.Oracle;
using ZvitServerData;
using System.Data;
using System.Data.Common;
using System.IO;

using System.Xml;
using ZvitInterface.Zvb;
using ZvitInterface;


namespace ZvitServerDataOra
{
    // Клас для роботи з даними об'єктів перенесення
    internal class BackupDataMgr : IBackupData, IDisposable
    {
        // Попередньо прочитана версія резервної копії
        private static int _BackupVersion;

        /// <summary>
        /// Buffer size for UpdateLargeBlob, 32 MiB per read from the source stream and per write
        /// into the BLOB.
        /// </summary>
        private const int CHUNK_SIZE = 33554432;

        /// <summary>
        /// Connection shared by ChkNew and the DataTable InsertRecord; it is created on first use
        /// through NewConnection and closed by Dispose.
        /// </summary>
        private OracleConnection _NewConnection = null;
        /// <summary>
        /// Connections that BuildDataReader opened itself because the caller passed none;
        /// FreeDownloadCmd disposes a command's connection only if it is found and removed here, so
        /// caller-owned connections are left alone.
        /// </summary>
        private List<OracleConnection> _OwnDownloadConnections = new List<OracleConnection>();
        // З'єднання для вивантаження
        private OracleConnection NewConnection
        {
            // Creates the connection once and returns the same instance afterwards; it does not
            // open it, so ChkNew and InsertRecord check State and call Open themselves.
            get
            {
                if (_NewConnection != null)
                {
                    return _NewConnection;
                }
                else
                {
                    _NewConnection = DBConnect.NewConnect();
                    return _NewConnection;
                }
            }
        }

        #region Construct Table's
        /// <summary>
        /// Reads only the column schema of tableName and returns it as UTF-8 XML, filling
        /// columnTypes with the same name and type pairs. For columns ID (long), AMOUNT (decimal)
        /// and NAME (string) the XML holds column elements with datatype Int64, Double and String,
        /// and columnTypes gets long, double and string; any other column type, such as bool or
        /// Guid, throws before a result is returned.
        /// </summary>
        public string GetTableSchemaXML(string tableName, string tableSName, out ZvitInterface.Backup.TableSchema columnTypes)
        {
            string result = string.Empty;
            using (OracleConnection cn = DBConnect.NewConnect())
            {
                OracleCommand cmd = cn.CreateCommand();
                // The always-false condition makes FillSchema fetch column metadata without
                // transferring any rows.
                cmd.CommandText = "select * from " + tableName + " where 1 = 2";
                OracleDataAdapter adapter = new OracleDataAdapter(cmd);
                DataTable table = new DataTable();
                try
                {
                    adapter.FillSchema(table, SchemaType.Source);
                }
                finally
                {
                    adapter.Dispose();
                    cmd.Dispose();
                }

                MemoryStream memStream = new MemoryStream();
                XmlWriter xtw = new XmlTextWriter(memStream, System.Text.Encoding.UTF8);
                columnTypes = new ZvitInterface.Backup.TableSchema();
                try
                {
                    xtw.WriteStartDocument();
                    xtw.WriteStartElement("table");
                    xtw.WriteAttributeString("name", table.TableName);
                    // The sname attribute is written only when the second name differs, so a
                    // reader of the XML sees it only for renamed tables.
                    if (tableName != tableSName)
                    {
                        xtw.WriteAttributeString("sname", tableSName);
                    }
                    for (int i = 0; i < table.Columns.Count; i++)
                    {
                        xtw.WriteStartElement("column");
                        xtw.WriteAttributeString("name", table.Columns[i].ColumnName);
                        Type colType = table.Columns[i].DataType;
                        // порівнюємо оскільки switch дозволяе лише ціле число чи рядок
                        if (colType == typeof(String) || colType == typeof(byte) ||
                            colType == typeof(short) || colType == typeof(int) ||
                            colType == typeof(long) || colType == typeof(DateTime) ||
                            colType == typeof(byte[]) || colType == typeof(TimeSpan))
                        {
                            columnTypes.Add(new ZvitInterface.Backup.TableSchemaColumn(table.Columns[i].ColumnName, table.Columns[i].DataType));
                            xtw.WriteAttributeString("datatype", table.Columns[i].DataType.Name);
                        }
                        else if (colType == typeof(double) || colType == typeof(Single) || colType == typeof(Decimal))
                        {
                            // Float, single and decimal columns are all recorded as double, so a
                            // restore of this schema treats every non-integer number as double.
                            columnTypes.Add(new ZvitInterface.Backup.TableSchemaColumn(table.Columns[i].ColumnName, typeof(double)));
                            xtw.WriteAttributeString("datatype", typeof(double).Name);
                        }
                        else
                            throw new Exception("Unknown column type:" + table.Columns[i].DataType.Name);
                        xtw.WriteEndElement();
                    }
                    xtw.WriteEndElement();
                    xtw.WriteEndDocument();
                    xtw.Flush();

                    memStream.Flush();
                    memStream.Position = 0;
                    // The stream is decoded only after Flush, because XmlTextWriter buffers its
                    // output and the bytes would otherwise be incomplete.
                    result = System.Text.Encoding.UTF8.GetString(memStream.ToArray());
                }
                finally
                {
                    xtw.Close();
                    memStream.Close();
                    memStream.Dispose();
                }
            }
            return result;
        }
        #endregion Construct Table

        #region Download tables

        /// <summary>
        /// Очистка после вивантаження таблиць в SOLLAFEN-файл
        /// </summary>
        /// <param name="cmd"></param>
        public DbCommand FreeDownloadCmd(ref DbCommand cmd)
        {
            // Sets the ref argument to null and returns null, so the caller's stored command is
            // cleared either way; the command is disposed, and its connection too when
            // BuildDataReader created that connection.
            OracleCommand oc = cmd as OracleCommand;
            cmd = null;

            if (oc != null)
            {
                OracleConnection ownCn = oc.Connection;
                oc.Dispose();
                if (ownCn != null && _OwnDownloadConnections.Remove(ownCn))
                {
                    ownCn.Dispose();
                }
            }
            return cmd;
        }

        /// <summary>
        /// Очистка після побудови транзакції вивантаження таблиць у SOLLAFEN-файл
        /// </summary>
        /// <param name="trans"></param>
        public object FreeTransaction(ref object trans)
        {
            // Disposes the transaction if it is an OracleTransaction and clears the caller's
            // reference; it does not commit or roll back first.
            OracleTransaction oc = trans as OracleTransaction;
            trans = null;

            if (oc != null)
            {
                oc.Dispose();
            }
            return trans;
        }

        /// <summary>
        /// Column names are read as they are written, as BuildDataReader reads them.
        /// </summary>
        public string Quote(string name)
        {
            // Since names pass through unchanged, Oracle folds unquoted names to upper case in the
            // download query, unlike BuildInsCmd, which wraps column names in double quotes.
            return name;
        }

        /// <summary>
        /// Побудова з'єднання для вивантаження
        /// </summary>
        /// <returns></returns>
        public DbConnection BuildDownloadConnection()
        {
            // The caller owns this connection and must dispose it; BuildDataTable and
            // BuildDataReader use it when it is passed to them.
            return DBConnect.NewConnect();
        }

        /// <summary>
        /// Побудова транзакції вивантаження таблиць у SOLLAFEN-файл
        /// </summary>
        /// <param name="connection"></param>
        /// <returns></returns>
        public DbTransaction BuildDownloadTransaction(DbConnection connection)
        {
            if (connection == null)
            {
                return null;
            }

            // The cast assumes the connection came from BuildDownloadConnection or is otherwise an
            // OracleConnection.
            return (connection as OracleConnection).BeginTransaction(); ;
        }

        // Побудова схеми таблиці
        public DataTable BuildDataTable(DbConnection connection, DbTransaction transaction, string tableName, string columns)
        {
            // Returns an empty DataTable carrying only the column schema of the selected columns;
            // the where 1 = 2 query reads no rows.
            DataTable table = new DataTable();

            bool clConn = false;

            // With no connection given, a temporary one is made and disposed in finally, so the
            // returned table never holds a live connection.
            if (connection == null)
            {
                connection = DBConnect.NewConnect();
                clConn = true;
            }

            try
            {
                using (OracleCommand cmd = connection.CreateCommand() as OracleCommand)
                {
                    if (transaction != null)
                    {
                        cmd.Transaction = transaction as OracleTransaction;
                    }

                    cmd.CommandText = "select " + columns + " from " + tableName + " where 1 = 2";
                    using (OracleDataAdapter adapter = new OracleDataAdapter(cmd))
                    {
                        adapter.FillSchema(table, SchemaType.Source);
                    }
                }
            }
            finally
            {
                if (clConn)
                {
                    connection.Dispose();
                    connection = null;
                }
            }

            return table;
        }

        // Побудова рідера для вивантаження таблиці
        public DbCommand BuildDataReader(DbConnection connection, DbTransaction transaction, string tableName, string columns, LoadFilter fltr, ref DbCommand ocmd, out DbDataReader rdr)
        {
            // The first call for a table (ocmd null) builds, prepares and returns a new command,
            // storing it in ocmd; later calls with that ocmd only rebind filter values, so the
            // filter must keep the same columns, order and IS NOT NULL items as on the first call.
            OracleCommand cmd = ocmd as OracleCommand;
            if (cmd == null)
            {
                StringBuilder sSQL = new StringBuilder();
                if (connection == null)
                {
                    // A connection made here is recorded in _OwnDownloadConnections so that
                    // FreeDownloadCmd can later dispose it along with the command.
                    connection = DBConnect.NewConnect();
                    _OwnDownloadConnections.Add(connection as OracleConnection);
                }
                cmd = connection.CreateCommand() as OracleCommand;
                if (transaction != null)
                {
                    cmd.Transaction = transaction as OracleTransaction;
                }
                sSQL.Append("select ");
                sSQL.Append(columns);
                sSQL.Append(" from ");
                sSQL.Append(tableName);
                // Example: an AND filter with IDORG = 5L and NAME flagged IsNotNull gives "select
                // cols from T where IDORG=TO_NUMBER(:IDORG) and NAME IS NOT NULL", with one
                // parameter IDORG = 5; an empty filter gives no where clause at all.
                if (fltr.Count > 0)
                {
                    bool notFirst = false;
                    sSQL.Append(" where ");
                    foreach (LoadFilterItem item in fltr)
                    {
                        if (notFirst)
                        {
                            // One FilterType applies to the whole filter, so conditions cannot mix
                            // and and or.
                            sSQL.Append((fltr.FilterType == ZvitInterface.Backup.TableRefList.ERefType.AND) ? " and " : " or ");
                        }
                        else
                        {
                            notFirst = true;
                        }
                        sSQL.Append(item.ColumnName);
                        if (item.IsNotNull)
                        {
                            sSQL.Append(" IS NOT NULL");
                        }
                        else
                        {
                            sSQL.Append("=");
                            if (item.Value != null)
                            {
                                // Numeric values are compared through TO_NUMBER of the bound
                                // parameter; all other types, and null values, are bound and
                                // compared as they are.
                                switch (Type.GetTypeCode(item.Value.GetType()))
                                {
                                    case TypeCode.Int16:
                                    case TypeCode.Int32:
                                    case TypeCode.Int64:
                                    case TypeCode.Double:
                                    case TypeCode.Decimal: 
                                        sSQL.Append("TO_NUMBER(:");
                                        sSQL.Append(item.ColumnName);
                                        sSQL.Append(")");
                                        break;
                                    default: sSQL.Append(":");
                                        sSQL.Append(item.ColumnName);
                                        break;
                                }
                            }
                            else
                            {
                                sSQL.Append(":");
                                sSQL.Append(item.ColumnName);
                            }
                            // The parameter takes the column's own name, so the same column cannot
                            // appear twice as a value condition in one filter.
                            cmd.Parameters.AddWithValue(item.ColumnName, item.Value);
                        }
                    }
                }
                cmd.CommandText = sSQL.ToString();
                cmd.Prepare();
                ocmd = cmd;
            }
            else
            {
                // On reuse, values are added in the filter's order, and IS NOT NULL items are
                // skipped because they never had a parameter.
                cmd.Parameters.Clear();
                foreach (LoadFilterItem item in fltr)
                {
                    if (item.IsNotNull == false)
                    {
                        cmd.Parameters.AddWithValue(item.ColumnName, item.Value);
                    }
                }
            }
            rdr = cmd.ExecuteReader();
            cmd.Dispose();
            return ocmd;
        }

        // Очистка таблиці, якщо документ не увійшов в звітній період
        public void TruncTableByFirm(string tableName, string codeGen, string key, long firm)
        {
            // Deletes the rows of one firm when key is given (key = firm); with no key, every row
            // is deleted and, if codeGen is set, that sequence is dropped and recreated to start
            // at 1 again.
            using (OracleConnection cn = DBConnect.NewConnect())
            {
                using (OracleCommand cmd = cn.CreateCommand())
                {
                    // For the ORG table only, the session is switched to cursor_sharing=force,
                    // under which Oracle replaces literals in later statements with bind variables
                    // for this connection.
                    if (tableName == "ORG")
                    {
                        cmd.CommandText = "alter session set cursor_sharing=force";
                        cmd.ExecuteNonQuery();
                    }

                    StringBuilder sSQL = new StringBuilder("delete from ");
                    sSQL.Append(tableName);
                    if (!string.IsNullOrEmpty(key))
                    {
                        sSQL.Append(" where ");
                        sSQL.Append(key);
                        sSQL.Append(" = :p1");
                        cmd.Parameters.AddWithValue("p1", firm);
                    }
                    cmd.CommandText = sSQL.ToString();
                    cmd.ExecuteNonQuery();

                    // The sequence is reset only after a full delete, because a delete for one
                    // firm leaves other firms' keys still in the table.
                    if (string.IsNullOrEmpty(key) && !string.IsNullOrEmpty(codeGen))
                    {
                        cmd.CommandText = "DROP SEQUENCE " + codeGen;
                        cmd.ExecuteNonQuery();
                        cmd.CommandText = "CREATE SEQUENCE " + codeGen + " START WITH 1";
                        cmd.ExecuteNonQuery();

                    }
                }
            }
        }
        #endregion Download

        #region Update tables

        /// <summary>
        /// Підготовка транзакцій для обновлення таблиць
        /// </summary>
        /// <param name="readTrans"></param>
        public void BuildTransactions(int BackupVersion, out object readTrans)
        {
            // Stored in a static field, so every instance sees the version last set by any
            // instance; InsertRecord(DataRow) uses it for the FJ1201002_MAIN adjustment.
            _BackupVersion = BackupVersion;

            readTrans = null;
        }

        // Побудова Generator'а для формування первинних ключів
        public DbCommand BuildGenCmd(string genName)
        {
            // Builds "SELECT genName.NEXTVAL FROM DUAL" with no connection; InsertRecord assigns
            // the connection in the DataTable overload, while the DataRow overload relies on the
            // caller having set it.
            StringBuilder sSQL = new StringBuilder("SELECT ");
            sSQL.Append(genName);
            sSQL.Append(".NEXTVAL FROM DUAL");
            return new OracleCommand(sSQL.ToString());
        }

        // Побудова команди перевірки наявності запису з заданими значеннями полів
        public DbCommand BuildChkNewCmd(string tableName, List<String> onlyNewKeys)
        {
            // Builds "select 1 from T where A = :pA and B = :pB" for keys A and B, with one
            // unnamed-value parameter pA, pB per key; ChkNew and ChkNewRow later rewrite the
            // leading " 1 " to fetch the existing key.
            StringBuilder sSQL = new StringBuilder("select 1 from ");
            OracleCommand cmdChkNew = new OracleCommand();
            sSQL.Append(tableName);
            sSQL.Append(" where ");
            bool notFirst = false;
            foreach (string col in onlyNewKeys)
            {
                OracleParameter prm1 = cmdChkNew.CreateParameter();
                prm1.ParameterName = "p" + col;
                cmdChkNew.Parameters.Add(prm1);

                if (notFirst)
                {
                    sSQL.Append(" and ");
                }
                else
                {
                    notFirst = true;
                }
                sSQL.Append(col);
                sSQL.Append(" = :p");
                sSQL.Append(col);
            }
            cmdChkNew.CommandText = sSQL.ToString();
            return cmdChkNew;
        }

        // Побудова команди вставки даних
        public DbCommand BuildInsCmd(DataTable table)
        {
            // For columns ID and NAME of table T the text is: insert into T ( "ID", "NAME" )
            // values( :pID, :pNAME ); column names are quoted so their case is kept, and each
            // parameter is typed from the column's DataType.
            StringBuilder sSQL = new StringBuilder("insert into ");
            StringBuilder sPrm = new StringBuilder(" values( ");
            OracleCommand insCmd = new OracleCommand();
            sSQL.Append(table.TableName);
            sSQL.Append(" ( ");
            bool notFirst = false;
            foreach (DataColumn column in table.Columns)
            {
                insCmd.Parameters.Add("p" + column.ColumnName, column.DataType);
                if (notFirst)
                {
                    sSQL.Append(", ");
                    sPrm.Append(", ");
                }
                else
                {
                    notFirst = true;
                }
                sSQL.Append("\"");
                sSQL.Append(column.ColumnName);
                sSQL.Append("\"");
                sPrm.Append(":p");
                sPrm.Append(column.ColumnName);
            }
            sSQL.Append(" ) ");
            sSQL.Append(sPrm.ToString());
            sSQL.Append(" )");
            insCmd.CommandText = sSQL.ToString();
            return insCmd;
        }

        // Перевірка наявності імпортованого запису
        public bool ChkNew(DataTable table, string keyField, List<string> onlyNewKeys, object cmd)
        {
            // Returns true when no row with the same onlyNewKeys values exists, i.e. the first row
            // of table is new; when a match exists it returns false and first writes the existing
            // row's keyField into that row so the caller can reuse it.
            OracleConnection conn = NewConnection;
            if (conn.State != ConnectionState.Open)
            {
                conn.Open();
            }

            OracleCommand chkcmd = cmd as OracleCommand;
            chkcmd.Connection = conn;
            chkcmd.Parameters.Clear();
            foreach (string col in onlyNewKeys)
            {
                // Only the first row of table is checked; the parameters are rebuilt on each call
                // from that row.
                chkcmd.Parameters.AddWithValue(":p" + col, table.Rows[0][col]);
            }
            bool result = chkcmd.ExecuteScalar() != null;
            if (result)
            {
                DataRow row = table.Rows[0];
                if (!string.IsNullOrEmpty(keyField))
                {
                    // The check text starts "select 1 from", so replacing " 1 " with the key name
                    // turns it into a key lookup: "select ID from T where A = :pA and  rownum < 2"
                    // for keyField ID and key A, which returns one existing key even if several
                    // rows match.
                    string cond = " 1 ";
                    using (OracleCommand qcmd = new OracleCommand())
                    {
                        foreach (OracleParameter prm in chkcmd.Parameters)
                        {
                            qcmd.Parameters.AddWithValue(prm.ParameterName, prm.Value);
                        }

                        qcmd.Connection = chkcmd.Connection;
                        StringBuilder sql = new StringBuilder(chkcmd.CommandText);
                        sql.Replace(cond, " " + keyField + " ");
                        if (qcmd.Parameters.Count > 0)
                        {
                            sql.Append(" and ");
                        }
                        else
                        {
                            sql.Append(" where ");
                        }
                        sql.Append(" rownum < 2 ");
                        qcmd.CommandText = sql.ToString();
                        row[keyField] = Convert.ToInt64(qcmd.ExecuteScalar());
                    }
                }
            }

            return !result;
        }

        // Вставка запису
        public void InsertRecord(DataTable table, string keyField, object readTrans,
            object insOCmd, object genOCmd)
        {
            // Each call runs in its own transaction on the shared connection, commits after the
            // single row insert, and on any exception logs it and rolls back without rethrowing,
            // so the caller is not told about a failed row.
            OracleConnection conn = NewConnection;
            OracleTransaction tran = null;
            try
            {
                if (conn.State != ConnectionState.Open)
                {
                    conn.Open();
                }
                tran = conn.BeginTransaction();

                DataRow row = table.Rows[0];

                // When a generator is given, the row's key is overwritten with the next sequence
                // value before binding, so the inserted key always comes from the sequence.
                if (!string.IsNullOrEmpty(keyField) && genOCmd != null)
                {
                    OracleCommand fcmd = genOCmd as OracleCommand;
                    fcmd.Connection = conn;
                    fcmd.Transaction = tran;
                    row[keyField] = Convert.ToInt64(fcmd.ExecuteScalar());
                }
                OracleCommand irscmd = insOCmd as OracleCommand;
                irscmd.Connection = conn;
                // A command with no parameters gets them added and prepared on first use; the
                // command from BuildInsCmd already has them, so this branch is skipped for it.
                if (irscmd.Parameters.Count == 0)
                {
                    foreach (DataColumn column in table.Columns)
                    {
                        irscmd.Parameters.Add(":p" + column.ColumnName, column.DataType);
                    }
                    irscmd.Prepare();
                }
                // Every column of the row is bound by its parameter name, so the table's columns
                // must match the parameters the insert command was built with.
                foreach (DataColumn column in table.Columns)
                {
                    irscmd.Parameters["p" + column.ColumnName].Value = row[column.ColumnName];
                }
                irscmd.ExecuteNonQuery();

                tran.Commit();
            }
            catch (Exception ex)
            {
                Logger.LogException("BackupDataMgrOra.RestoreBackup", ex);
                if (tran != null)
                {
                    tran.Rollback();
                }
            }
            finally
            {
                if (tran != null)
                {
                    tran.Dispose();
                }
            }
        }

        /// <summary>
        /// Обновление таблицы
        /// </summary>
        /// <param name="tableName"> Имя таблицы для обновления </param>
        /// <param name="tableGen"> Имя ГЕНЕРАТОРА для первичного ключа </param>
        /// <param name="selStatement">Сама команда обновления таблицы</param>
        public void TruncTableByRefTables(string tableName, string tableGen, string tableKey, string selStatement, long orgCode)
        {
            using (OracleConnection cn = DBConnect.NewConnect())
            {
                using (OracleCommand cmd = cn.CreateCommand())
                {

                    // Example: tableName DOC, tableKey ID and selStatement "select ID from X where
                    // ORG = :p1" give "DELETE FROM DOC WHERE DOC.ID IN (select ID from X where ORG
                    // = :p1) "; orgCode is bound as p1, the only parameter, and tableGen is not
                    // used.
                    string updStr =
                        string.Format(
                        "DELETE FROM {0} WHERE {0}.{1} IN ({2}) ",
                        tableName, tableKey, selStatement);
                    cmd.Parameters.AddWithValue(":p1", orgCode);

                    cmd.CommandText = updStr;
                    cmd.ExecuteNonQuery();
                }
            }
        }

        // Обновление таблицы REPCODE
        public void TruncREPCODE()
        {
            // Keeps the rows with CODE 1 and 2, deletes all others, and recreates GEN_REPCODE_ID
            // starting at 3 so new codes do not collide with those kept; any exception, including
            // a missing sequence, is ignored.
            try
            {
                using (OracleConnection cn = DBConnect.NewConnect())
                {
                    using (OracleCommand cmd = cn.CreateCommand())
                    {
                        cmd.CommandText = "delete from REPCODE where CODE <> 1 AND CODE <> 2";
                        cmd.ExecuteNonQuery();
                        cmd.CommandText = "DROP SEQUENCE GEN_REPCODE_ID";
                        cmd.ExecuteNonQuery();
                        cmd.CommandText = "CREATE SEQUENCE GEN_REPCODE_ID START WITH 3 MINVALUE 3";
                        cmd.ExecuteNonQuery();
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Обновление таблицы ключей
        /// </summary>
        /// <param name="tableName"> Имя таблицы для обновления </param>
        public void UpdateOldNewKeys(string tableName, string fldName, string keyFld,
            Dictionary<long, long> updateIdParentList)
        {
            using (OracleConnection cn = DBConnect.NewConnect())
            {
                using (OracleCommand cmd = cn.CreateCommand())
                {
                    // For each pair, sets fldName to the dictionary value on rows whose keyFld
                    // equals the dictionary key: an entry 10 → 20 runs UPDATE T SET F=20 WHERE
                    // K=10; both parameters are Number and are rebound for every entry.
                    string updStr =
                        string.Format("UPDATE {0} SET {1}=:p1 WHERE {2} =:p2",
                          tableName, fldName, keyFld);
                    cmd.CommandText = updStr;
                    cmd.Parameters.Add("p1", OracleDbType.Number);
                    cmd.Parameters.Add("p2", OracleDbType.Number);
                    foreach (long newParid in updateIdParentList.Keys)
                    {
                        cmd.Parameters["p1"].Value = updateIdParentList[newParid];
                        cmd.Parameters["p2"].Value = newParid;
                        cmd.ExecuteNonQuery();
                    }
                }
            }
        }

        public void Dispose()
        {
            // Only the shared connection is closed here, and the field is cleared so the next
            // access through NewConnection creates a new one.
            if (_NewConnection != null)
            {
                if (_NewConnection.State != ConnectionState.Closed)
                {
                    _NewConnection.Close();
                }
            }
            _NewConnection = null;
        }
        #endregion Update tables
        /// <summary>
        /// Deletes the CARDUREAD2 rows for this document; any exception is caught and discarded, so
        /// a failed delete leaves the rows and the call still returns normally.
        /// </summary>
        public void DeleteCARDUREADInsertedByTrigger(object docId)
        {
            using (OracleConnection cn = DBConnect.NewConnect())
            {
                using (OracleCommand cmd = cn.CreateCommand())
                {
                    string updStr =
                        "DELETE FROM CARDUREAD2 WHERE DOCID=:DocId" ;
                    cmd.CommandText = updStr;
                    cmd.Parameters.AddWithValue("DocId", docId);
                    try
                    {
                        cmd.ExecuteNonQuery();
                    }
                    catch (OracleException)
                    {
                    }
                    catch (System.Exception)
                    {
                    }
                }
            }
        }

        //в кодовыв таблицы блиндинга изменить коды на соответствующие из бэкапа
        public void UpdateSourceBindTable(string sourceBindTable, string sourceBindField, string BindKeyField,
            Dictionary<long, long> bindCompatibleVals, List<string> sessionWhereCondList)
        {
            // For each where condition, reads the key and bind columns of the rows it selects,
            // then maps each row's bind value through bindCompatibleVals and writes the new value
            // back by key.
            using (OracleConnection cn = DBConnect.NewConnect())
            {
                using (OracleCommand cmd = cn.CreateCommand())
                {
                    foreach (string sessionWhereCond in sessionWhereCondList)
                    {
                        DataTable sourceBindLines = new DataTable();
                        sourceBindLines.Columns.Add(BindKeyField);
                        sourceBindLines.Columns.Add(sourceBindField);
                        // Parameters are cleared before each select because the update below adds
                        // its two parameters only while the collection is empty.
                        cmd.Parameters.Clear();
                        cmd.CommandText = string.Format("SELECT \"{0}\",\"{1}\" FROM \"{2}\" where {3}", BindKeyField, sourceBindField, sourceBindTable, sessionWhereCond);
                        using (OracleDataReader rdr = cmd.ExecuteReader())
                        {
                            sourceBindLines.Load(rdr);
                        }

                        cmd.CommandText = string.Format("UPDATE {0} SET \"{1}\"=:NEW{1} where \"{2}\" = :{2}",
                                 sourceBindTable, sourceBindField, BindKeyField);

                        foreach (DataRow sourceBind in sourceBindLines.Rows)
                        {
                            foreach (long bindVal in bindCompatibleVals.Keys)
                            {
                                long val = bindCompatibleVals[bindVal];
                                // An entry counts only when key and value differ and both are
                                // positive; the match is made by text, so a row value 5 matches
                                // key 5, and with entry 5 → 7 the row (K=100, F=5) becomes F=7.
                                if (bindVal != val && bindVal > 0 && val > 0 &&
                                    sourceBind[sourceBindField].ToString() == bindVal.ToString())
                                {
                                    if (cmd.Parameters.Count == 0)
                                    {
                                        cmd.Parameters.AddWithValue("NEW" + sourceBindField, val);
                                        cmd.Parameters.AddWithValue(BindKeyField, sourceBind[BindKeyField]);
                                    }
                                    else
                                    {
                                        cmd.Parameters[0].Value = val;
                                        cmd.Parameters[1].Value = sourceBind[BindKeyField];
                                    }
                                    cmd.ExecuteNonQuery();
                                    // Only the first matching entry is applied per row, so one row
                                    // is updated at most once per condition.
                                    break;
                                }
                            }
                        }
                    }
                }
            }
        }

        public void ConvertNotCalssIfCard(Int64? idOrg)
        {
            // Deletes first, then updates; cmdUpdate holds the DELETE and cmdDelete holds the
            // UPDATE. Cards not in FORMCLS that have repcode 1 and a repcode 2 twin with the same
            // PERDATE, PERTYPE, FORM and IDORG are deleted, then repcode 2 cards left with no
            // repcode 1 twin become repcode 1. With card A (repcode 1) and B (repcode 2) for the
            // same period and form, A is deleted and B becomes repcode 1; run the other way round,
            // B would still see A and stay at 2. A null idOrg applies this to all organizations.
            using (OracleConnection cn = DBConnect.NewConnect())
            {
                using (OracleCommand cmdDelete = new OracleCommand())
                using (OracleCommand cmdUpdate = new OracleCommand())
                {
                    cmdDelete.Connection = cn;
                    cmdUpdate.Connection = cn;

                    if (idOrg.HasValue)
                    {
                        cmdUpdate.CommandText =
"DELETE FROM CARD cd WHERE cd.IDORG=:IDORG AND cd.IDREPCODE = 1 " +
"AND EXISTS (SELECT 1 FROM CARD cd1 WHERE cd1.PERDATE = cd.PERDATE AND cd1.PERTYPE=cd.PERTYPE and cd1.\"FORM\" = cd.\"FORM\" and cd1.IDORG=cd.IDORG and cd1.IDREPCODE = 2) " +
"AND NOT EXISTS (SELECT 1 FROM FORMCLS WHERE FORMCLS.IDFORM=cd.FORM) ";
                        cmdDelete.CommandText =
"UPDATE CARD cd SET cd.IDREPCODE = 1 WHERE cd.IDORG=:IDORG AND cd.IDREPCODE = 2 AND NOT EXISTS " +
"(SELECT 1 FROM CARD cd1 " +
"WHERE cd1.PERDATE=cd.PERDATE AND cd1.PERTYPE=cd.PERTYPE AND cd1.\"FORM\"=cd.\"FORM\" and cd1.IDORG=cd.IDORG and cd1.IDREPCODE=1) " +
"AND NOT EXISTS (SELECT 1 FROM FORMCLS WHERE FORMCLS.IDFORM=cd.FORM)";
                        
                        cmdUpdate.Parameters.AddWithValue("IDORG", idOrg.Value);
                        cmdDelete.Parameters.AddWithValue("IDORG", idOrg.Value);

                    }
                    else
                    {
                        cmdUpdate.CommandText =
"DELETE FROM CARD cd WHERE cd.IDREPCODE = 1 " +
"AND EXISTS (SELECT 1 FROM CARD cd1 WHERE cd1.PERDATE = cd.PERDATE AND cd1.PERTYPE=cd.PERTYPE and cd1.\"FORM\" = cd.\"FORM\" and cd1.IDORG=cd.IDORG and cd1.IDREPCODE = 2) " +
"AND NOT EXISTS (SELECT 1 FROM FORMCLS WHERE FORMCLS.IDFORM=cd.FORM) ";
                        
                        cmdDelete.CommandText =
"UPDATE CARD cd SET cd.IDREPCODE = 1 WHERE cd.IDREPCODE = 2 AND NOT EXISTS " +
"(SELECT 1 FROM CARD cd1 " +
"WHERE cd1.PERDATE=cd.PERDATE AND cd1.PERTYPE=cd.PERTYPE AND cd1.\"FORM\"=cd.\"FORM\" and cd1.IDORG=cd.IDORG and cd1.IDREPCODE=1) " +
"AND NOT EXISTS (SELECT 1 FROM FORMCLS WHERE FORMCLS.IDFORM=cd.FORM)";
                    }

                    cmdUpdate.ExecuteNonQuery();
                    cmdDelete.ExecuteNonQuery();
                }
            }
        }

        public void UpdateClassifIDParent(List<DocClassifItem> updateList)
        {
            using (OracleConnection cn = DBConnect.NewConnect())
            {
                using (OracleCommand cmdParent = cn.CreateCommand())
                using (OracleCommand cmdUpdate = cn.CreateCommand())
                {
                 
                    // Both branches use the same UPDATE, setting IDPARENT of the card with the
                    // given CODE.
                    cmdUpdate.CommandText = "UPDATE CARD SET IDPARENT = :IDPARENT WHERE CODE = :CODE";
                    if (updateList == null)
                    {

                        // Pairs each card with repcode above 1 whose IDPARENT is empty or points
                        // to a card that no longer exists with the repcode 1 card of the same
                        // form, organization, period type, period date and move type; column 0 is
                        // the child code, column 1 the parent code.
                        cmdParent.CommandText = @"select cd.code as childcode,
                                        cd1.code as parentcode
                                        from card cd1, card cd
                                        where
                                        cd1.form = cd.form and
                                        cd1.idorg = cd.idorg  and
                                        cd1.pertype = cd.pertype and
                                        cd1.perdate = cd.perdate and
                                        cd1.movetype = cd.movetype and
                                        cd1.idrepcode  = 1 and
                                        cd.idrepcode  > 1
                                        and (cd.idparent is null or (not exists (select 1 from card cd2 where cd2.code = cd.idparent) ) ) ";


                        // The updates run on the same connection while this reader is open; if a
                        // child has several matching parents, each pair is written in turn and the
                        // last one read stays.
                        using (OracleDataReader rdr = cmdParent.ExecuteReader())
                        {
                            while (rdr.Read())
                            {
                                cmdUpdate.Parameters.Clear();
                                cmdUpdate.Parameters.AddWithValue("IDPARENT", rdr.GetInt64(1));
                                cmdUpdate.Parameters.AddWithValue("CODE", rdr.GetInt64(0));
                                cmdUpdate.ExecuteNonQuery();
                            };
                        };
                    }
                    else
                    {
                        // With a list given, the query is skipped and each item's NewIDParent is
                        // written to the card with its CardCode.
                        foreach (DocClassifItem item in updateList)
                        {
                            cmdUpdate.Parameters.Clear();
                            cmdUpdate.Parameters.AddWithValue("IDPARENT", item.NewIDParent);
                            cmdUpdate.Parameters.AddWithValue("CODE", item.CardCode);
                            cmdUpdate.ExecuteNonQuery();
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Same check as ChkNew, but for one DataRow and a prepared command that already carries
        /// its connection, transaction and parameters "p" + column from BuildChkNewCmd; returns
        /// true when no match exists, and on a match stores the existing key in dtRow[keyField].
        /// </summary>
        public bool ChkNewRow(DataRow dtRow, string keyField, object cmd, List<String> onlyNewKeys)
        {
            OracleCommand oc = cmd as OracleCommand;

            foreach (string onlyKfld in onlyNewKeys)
            {
                oc.Parameters["p" + onlyKfld].Value = dtRow[onlyKfld];
            }

            bool result = oc.ExecuteScalar() != null;
            if (result)
            {
                if (!string.IsNullOrEmpty(keyField))
                {
                    string cond = " 1 ";
                    using (OracleCommand qcmd = new OracleCommand())
                    {
                        foreach (OracleParameter prm in oc.Parameters)
                        {
                            qcmd.Parameters.AddWithValue(prm.ParameterName, prm.Value);
                        }

                        qcmd.Connection = oc.Connection;
                        // The key lookup copies the check command's transaction, so it sees rows
                        // inserted earlier in that same transaction.
                        qcmd.Transaction = oc.Transaction;
                        StringBuilder sql = new StringBuilder(oc.CommandText);
                        sql.Replace(cond, " " + keyField + " ");
                        if (qcmd.Parameters.Count > 0)
                        {
                            sql.Append(" and ");
                        }
                        else
                        {
                            sql.Append(" where ");
                        }
                        sql.Append(" rownum < 2 ");
                        qcmd.CommandText = sql.ToString();
                        dtRow[keyField] = Convert.ToInt64(qcmd.ExecuteScalar());

                    }
                }
            }
            return !result;
        }
        // Вставка записи
        public void InsertRecord(DataRow dtRow, string keyField,
                                     DbTransaction transaction, object insOCmd, object genOCmd)
        {
            OracleCommand irscmd = insOCmd as OracleCommand;
            foreach (DataColumn column in dtRow.Table.Columns)
            {
                // For backups with version from 1 to 1000222, columns A6_8 and A6_9 of
                // FJ1201002_MAIN are rewritten before binding: a value below 0.0001 in magnitude
                // becomes 0, and every other value, including text that does not parse as a
                // number, becomes null.
                if (_BackupVersion > 0 && _BackupVersion <= 1000222)
                {
                    if (dtRow.Table.TableName == "FJ1201002_MAIN")
                    {
                        if (column.ColumnName == "A6_8" || column.ColumnName == "A6_9")
                        {
                            double doubleVal;
                            if (dtRow[column.ColumnName] != null && double.TryParse(dtRow[column.ColumnName].ToString(), out doubleVal) && Math.Abs(doubleVal) < 0.0001)
                                dtRow[column.ColumnName] = 0;
                            else
                                dtRow[column.ColumnName] = System.DBNull.Value;
                        }
                    }
                }

                irscmd.Parameters["p" + column.ColumnName].Value = dtRow[column.ColumnName];
            }
            // Each column, the key included, was bound from the row above; when a generator is
            // given, the next sequence value replaces the key in both the row and its parameter,
            // so any key the row arrived with is not inserted.
            if (!string.IsNullOrEmpty(keyField) && genOCmd != null)
            {

                OracleCommand fcmd = genOCmd as OracleCommand;
                dtRow[keyField] = Convert.ToInt64(fcmd.ExecuteScalar());
                irscmd.Parameters["p" + keyField].Value = dtRow[keyField];
            }

            irscmd.ExecuteNonQuery();

        }

        /// <summary>
        /// Looks the constraint up in USER_CONSTRAINTS by exact table and constraint name, and only
        /// if it exists enables or disables it. Returns true whenever no exception occurs,
        /// including when the constraint is absent, and false when any step throws.
        /// </summary>
        public bool EnableForeignKey(string tableName, string constraintName, bool enable)
        {
            bool err = false;
            try
            {
                using (OracleConnection cn = DBConnect.NewConnect())
                {
                    using (OracleCommand cmd = cn.CreateCommand())
                    {
                        cmd.CommandText =
                            "SELECT count(1) \r\nFROM USER_CONSTRAINTS\r\nWHERE TABLE_NAME = :tableName\r\nAND CONSTRAINT_NAME = :constraintName";
                        cmd.Parameters.AddWithValue("tableName", tableName);
                        cmd.Parameters.AddWithValue("constraintName", constraintName);
                        object scalar = cmd.ExecuteScalar();
                        cmd.Parameters.Clear();

                        if (scalar != null && scalar != System.DBNull.Value && Convert.ToInt32(scalar)>0 )
                        {
                            // Example: table CARD, constraint FK_CARD_ORG and enable false give
                            // "ALTER TABLE CARD" followed by "DISABLE CONSTRAINT FK_CARD_ORG" on
                            // the next line.
                            cmd.CommandText = String.Format("ALTER TABLE {0}\r\n{1} CONSTRAINT {2}", tableName, (enable ? "ENABLE" : "DISABLE"), constraintName);
                            cmd.ExecuteNonQuery();
                        }
                        err = true;
                    }
                }
            }
            catch
            {
            }
            return err;
        }


        /// <summary>
        /// Replaces the BLOB in colName for the rows matched by whereStr with the stream's
        /// contents: the UPDATE sets an empty BLOB and returns its locator, the stream is written
        /// into that locator, and the transaction is committed, or rolled back and the exception
        /// rethrown.
        /// </summary>
        public void UpdateLargeBlob(string tableName, string whereStr, string colName, Stream blobFile)
        {
            using (OracleConnection cn = DBConnect.NewConnect())
            {
                OracleTransaction txn = null;

                using (OracleCommand cmd = new OracleCommand(
                    String.Format(@"UPDATE {0} SET {1} = EMPTY_BLOB() 
                                                                            WHERE {2}  RETURNING {1} INTO :tempblob", tableName, colName, whereStr), cn))
                {
                    try
                    {
                        // The update and the writes share one transaction, because the returned
                        // locator is written to while that row change is still uncommitted.
                        txn = cn.BeginTransaction();

                        OracleParameter blobParam =
                                cmd.Parameters.Add(new OracleParameter("tempblob", OracleDbType.Blob));
                        blobParam.Direction = ParameterDirection.Output;

                        cmd.ExecuteNonQuery();

                        OracleLob lob = (OracleLob)cmd.Parameters[0].OracleValue;
                        lob.Cached = false;
                        byte[] buffer = new byte[CHUNK_SIZE];

                        int bytesRead = blobFile.Read(buffer, 0, CHUNK_SIZE);

                        lob.BeginBatch(OracleLobOpenMode.ReadWrite);
                        // Write to the blob in CHUNK_SIZE chunks
                        while (bytesRead == CHUNK_SIZE)
                        {
                            lob.Write(buffer, 0, bytesRead);
                            bytesRead = blobFile.Read(buffer, 0, CHUNK_SIZE);
                        }

                        // Writes the last partial chunk; for an empty stream this writes 0 bytes
                        // and the column keeps the empty BLOB.
                        lob.Write(buffer, 0, bytesRead);
                        lob.EndBatch();

                        txn.Commit();
                    }
                    catch
                    {
                        if (txn != null) txn.Rollback();
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// The body is empty, so calling it leaves all connections as they are.
        /// </summary>
        public void ClearAllPools() { }
    }
}
