/*
 * Implements the PostgreSQL side of backup and restore through Npgsql. It describes tables as XML
 * schemas, reads rows for download with optional filters, and on restore clears tables, checks
 * whether rows already exist, takes new keys from sequences, inserts rows and remaps keys. Most
 * SQL is built by joining table and column names into the text, with values passed as
 * colon-prefixed named parameters. ChkNew and the DataTable overload of InsertRecord share one
 * lazily created connection held in a field, which Dispose closes; most other methods take a fresh
 * connection from DBConnect.NewConnect for each call. The backup version stored by
 * BuildTransactions, in a static field shared by all instances, decides a per-column correction in
 * the DataRow overload of InsertRecord.
 */
#region using
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.Common;
using System.Xml;
using System.IO;
using System.Linq;
using ZvitInterface.Backup;
using ZvitInterface.Zvb;
using Npgsql;
using MELVILIA.Config;
using ZvitServerData;
#endregion

namespace ZvitServerDataPg
{
    public class BackupDataMgr : IBackupData, IDisposable
    {
        #region Fields
        /// <summary>
        /// Set only by BuildTransactions. Being static, the last value set applies to every
        /// instance. The default 0 turns off the FJ1201002_MAIN correction in
        /// InsertRecord(DataRow...), which needs a value above zero.
        /// </summary>
        private static int _BackupVersion;

        /// <summary>
        /// 1024 * 1024 * 32 = 33,554,432 bytes.
        /// </summary>
        private const int CHUNK_SIZE = 1024 * 1024 * 32;
        /// <summary>
        /// Backing field for NewConnection. It is null until first use and again after Dispose.
        /// </summary>
        private NpgsqlConnection _NewConnection;
        private NpgsqlConnection NewConnection
        {
            // Created on first access and reused after that, so ChkNew and
            // InsertRecord(DataTable...) run on the same connection until Dispose clears the field
            // and the next access creates a new one.
            get { return _NewConnection ?? (_NewConnection = DBConnect.NewConnect()); }
        }
        #endregion

        /// <summary>
        /// Builds an XML description of a table's columns and fills columnTypes with the same
        /// column names and types, in table order. Example: a numeric column read as Decimal is
        /// written as datatype "Double" and recorded as typeof(Double). An Int32 column keeps
        /// "Int32". An "sname" attribute appears only when tableSName differs from tableName. Any
        /// column type outside the two accepted groups throws, and columnTypes then holds only the
        /// columns before it.
        /// </summary>
        public string GetTableSchemaXML(string tableName, string tableSName, out TableSchema columnTypes)
        {
            string tableSchemaXML = String.Empty;
            using (NpgsqlConnection connection = DBConnect.NewConnect())
            {
                using (NpgsqlCommand cmd = connection.CreateCommand())
                {
                    // The condition 1 = 2 is never true, so no rows are transferred, but the
                    // result still carries the column metadata that FillSchema needs.
                    cmd.CommandText = "select * from " + tableName + " where 1 = 2";
                    using (NpgsqlDataAdapter da = new NpgsqlDataAdapter(cmd))
                    {
                        DataTable table = new DataTable();
                        // SchemaType.Source keeps the column names and types exactly as the
                        // server's result reports them.
                        da.FillSchema(table, SchemaType.Source);

                        MemoryStream schemaStream = new MemoryStream();
                        XmlWriter xw = new XmlTextWriter(schemaStream, Encoding.UTF8);
                        columnTypes = new TableSchema();
                        try
                        {
                            xw.WriteStartDocument();
                            xw.WriteStartElement("table");
                            // The name attribute comes from the filled DataTable's TableName,
                            // upper-cased, and not from the tableName argument.
                            xw.WriteAttributeString("name", table.TableName.ToUpper());
                            if (tableName != tableSName)
                                xw.WriteAttributeString("sname", tableSName);

                            int i = 0;
                            foreach (DataColumn c in table.Columns)
                            {
                                xw.WriteStartElement("column");
                                xw.WriteAttributeString("name", c.ColumnName);
                                // Text, integer, date, binary and interval types are written under
                                // their own .NET type name.
                                if (c.DataType == typeof(String) || c.DataType == typeof(Byte) || c.DataType == typeof(Int16) || c.DataType == typeof(Int32)
                                    || c.DataType == typeof(Int64) || c.DataType == typeof(DateTime) || c.DataType == typeof(byte[]) || c.DataType == typeof(TimeSpan))
                                {
                                    columnTypes.Add(new TableSchemaColumn(c.ColumnName, c.DataType));
                                    xw.WriteAttributeString("datatype", c.DataType.Name);
                                }
                                else if (c.DataType == typeof(Single) || c.DataType == typeof(Double) || c.DataType == typeof(Decimal))
                                {
                                    columnTypes.Add(new TableSchemaColumn(c.ColumnName, typeof(Double)));
                                    xw.WriteAttributeString("datatype", typeof(Double).Name);
                                }
                                else
                                    throw new Exception("Unknown column type:" + c.DataType.Name);
                                xw.WriteEndElement();
                                i++;
                            }
                            xw.WriteEndElement();
                            xw.WriteEndDocument();

                            xw.Flush();
                            schemaStream.Flush();
                            schemaStream.Position = 0;
                            // WriteStartDocument declares UTF-8, which matches the encoding used
                            // here to turn the buffered bytes back into text.
                            tableSchemaXML = System.Text.Encoding.UTF8.GetString(schemaStream.ToArray());
                        }
                        finally
                        {
                            // This runs on both success and failure, so the writer and memory
                            // stream never outlive the call.
                            xw.Close();
                            schemaStream.Close();
                            schemaStream.Dispose();
                        }
                    }
                }
            }
            return tableSchemaXML;
        }

        /// <summary>
        /// Clears the caller's variable before disposing, and always returns null. A command that
        /// is not an NpgsqlCommand is dropped from the variable without being disposed.
        /// </summary>
        public DbCommand FreeDownloadCmd(ref DbCommand cmd)
        {
            NpgsqlCommand npgsqlCommand = cmd as NpgsqlCommand;
            cmd = null;
            if (npgsqlCommand != null)
                npgsqlCommand.Dispose();
            return cmd;
        }

        /// <summary>
        /// Works like FreeDownloadCmd for transactions. Both branches return null, and only an
        /// NpgsqlTransaction is disposed.
        /// </summary>
        public object FreeTransaction(ref object trans)
        {
            NpgsqlTransaction npgsqlTransaction = trans as NpgsqlTransaction;
            trans = null;
            if (npgsqlTransaction == null)
                return null;

            npgsqlTransaction.Dispose();
            return trans;
        }

        /// <summary>
        /// The caller owns the returned connection. BuildDataTable and BuildDataReader use it
        /// instead of opening their own.
        /// </summary>
        public DbConnection BuildDownloadConnection()
        {
            return DBConnect.NewConnect();
        }

        /// <summary>
        /// A null connection gives a null transaction, which BuildDataTable and BuildDataReader
        /// treat as running without one. A non-null connection must be an NpgsqlConnection for the
        /// cast to succeed.
        /// </summary>
        public DbTransaction BuildDownloadTransaction(DbConnection connection)
        {
            if (connection == null)
                return null;

            return (connection as NpgsqlConnection).BeginTransaction();
        }

        /// <summary>
        /// Normalises a comma-separated column list. It drops empty entries, keeps any table prefix
        /// up to and including the first dot, strips surrounding double quotes, re-quotes names
        /// that DBConnect.IsReservedWord accepts in upper case, and joins the results with ", ".
        /// Example: "t.\"order\",code" gives "t." plus "order", and then "t.\"ORDER\", code" if
        /// "order" is reserved. A list with no non-empty entries makes Aggregate throw
        /// InvalidOperationException.
        /// </summary>
        private static string QuoteColumns(string columns)
        {
            return columns.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(x =>
            {
                string tableName, columnName;
                int idx = x.IndexOf('.');
                if (idx < 0)
                {
                    tableName = String.Empty;
                    columnName = x;
                }
                else
                {
                    // Only the first dot splits, so "s.t.c" gives the prefix "s." and the name
                    // "t.c".
                    tableName = x.Substring(0, idx + 1);
                    columnName = x.Substring(idx + 1);
                }
                // A quoted name loses its first and last characters. IsReservedWord then checks
                // the bare name, and a quoted name that is not reserved comes out unquoted.
                if (columnName[0] == '\"')
                    columnName = columnName.Substring(1, columnName.Length - 2);
                if (DBConnect.IsReservedWord(columnName))
                    columnName = "\"" + columnName.ToUpper() + "\"";
                return tableName + columnName;
            }).Aggregate((x, y) => x + ", " + y);
        }

        /// <summary>
        /// Applies the same quoting rule as QuoteColumns to a single name. BuildInsCmd uses it for
        /// the insert column list.
        /// </summary>
        public string Quote(string name)
        {
            string tableName, columnName;
            int idx = name.IndexOf('.');
            if (idx < 0)
            {
                tableName = String.Empty;
                columnName = name;
            }
            else
            {
                tableName = name.Substring(0, idx + 1);
                columnName = name.Substring(idx + 1);
            }
            if (columnName[0] == '\"')
                columnName = columnName.Substring(1, columnName.Length - 2);
            if (DBConnect.IsReservedWord(columnName))
                columnName = "\"" + columnName.ToUpper() + "\"";
            return tableName + columnName;
        }

        /// <summary>
        /// Returns an empty DataTable shaped by the chosen columns of tableName. When no connection
        /// is given it opens one and disposes it in the finally block. A connection passed in is
        /// left open for the caller.
        /// </summary>
        public DataTable BuildDataTable(DbConnection connection, DbTransaction transaction, string tableName, string columns)
        {
            DataTable table = new DataTable();
            bool createConnection;
            if (connection == null)
            {
                connection = DBConnect.NewConnect();
                createConnection = true;
            }
            else
                createConnection = false;
            try
            {
                using (NpgsqlCommand cmd = connection.CreateCommand() as NpgsqlCommand)
                {
                    if (transaction != null)
                        cmd.Transaction = transaction as NpgsqlTransaction;
                    // Columns are quoted before being placed into the query, so reserved-word
                    // columns do not break the select.
                    columns = QuoteColumns(columns);

                    cmd.CommandText = "select " + columns + " from " + tableName + " where 1 = 2";

                    using (NpgsqlDataAdapter da = new NpgsqlDataAdapter(cmd))
                        da.FillSchema(table, SchemaType.Source);
                }
            }
            finally
            {
                if (createConnection)
                {
                    connection.Dispose();
                    connection = null;
                }
            }
            return table;
        }

        /// <summary>
        /// Works in two modes. On the first call (ocmd null) it builds a select with a WHERE clause
        /// from fltr and stores the command in ocmd. Later calls with that ocmd only rebind the
        /// values, so fltr must list the same non-IsNotNull columns. Items are joined with " and "
        /// for a Hard filter type and " or " otherwise. Example, Hard: {IDORG = 5, PARENT not null}
        /// gives "select ... from T where IDORG=:IDORG and PARENT IS NOT NULL" with one parameter,
        /// IDORG = 5.
        /// </summary>
        public DbCommand BuildDataReader(DbConnection connection, DbTransaction transaction, string tableName, string columns,
            LoadFilter fltr, ref DbCommand ocmd, out DbDataReader rdr)
        {
            NpgsqlCommand cmd = ocmd as NpgsqlCommand;
            // A connection opened here (none given, or the reused command lost its own) is held by
            // no caller, so the reader closes it.
            bool ownConnection = cmd == null ? connection == null : cmd.Connection == null;
            if (cmd == null)
            {
                StringBuilder sb = new StringBuilder();
                if (connection == null)
                    connection = DBConnect.NewConnect();
                cmd = connection.CreateCommand() as NpgsqlCommand;
                if (transaction != null)
                    cmd.Transaction = transaction as NpgsqlTransaction;
                columns = QuoteColumns(columns);
                sb.Append("select ");
                sb.Append(columns);
                sb.Append(" from ");
                sb.Append(tableName);
                if (fltr.Count > 0)
                {
                    // Despite its name, this flag means "an item has already been written", so the
                    // join word goes before every item except the first.
                    bool first = false;
                    sb.Append(" where ");
                    foreach (LoadFilterItem i in fltr)
                    {
                        if (first)
                            sb.Append(fltr.FilterType == TableRefList.ERefType.Hard ? " and " : " or ");
                        else
                            first = true;
                        // Filter column names go into the text as given, without the quoting
                        // applied to the select list.
                        sb.Append(i.ColumnName);
                        if (i.IsNotNull)
                            sb.Append(" IS NOT NULL");
                        else
                        {
                            sb.Append("=");
                            sb.Append(":");
                            sb.Append(i.ColumnName);
                            cmd.Parameters.AddWithValue(i.ColumnName, i.Value);
                        }
                    }
                }
                cmd.CommandText = sb.ToString();
                ocmd = cmd;
            }
            else
            {
                // Parameters are rebuilt by name, skipping IsNotNull items just as the first build
                // did, so the names still match the placeholders in the stored text.
                cmd.Parameters.Clear();
                foreach (LoadFilterItem i in fltr)
                    if (!i.IsNotNull)
                        cmd.Parameters.AddWithValue(i.ColumnName, i.Value);
            }

            // A reused command that lost its connection gets a new one. ownConnection, computed
            // above, is then true, so the reader will close that connection.
            if (cmd.Connection == null)
                cmd.Connection = DBConnect.NewConnect();
            // With CloseConnection, closing the reader also closes the connection. It is used only
            // when no caller holds that connection.
            rdr = cmd.ExecuteReader(ownConnection ? CommandBehavior.CloseConnection : CommandBehavior.Default);
            cmd.Dispose();
            return ocmd;
        }

        /// <summary>
        /// Deletes the rows of one firm when key is given, or all rows when key is empty. Example:
        /// key "IDORG" and firm 7 give "delete from T where IDORG = :p1" with p1 = 7, and the
        /// sequence is left alone. The sequence codeGen is restarted only after a full clear.
        /// </summary>
        public void TruncTableByFirm(string tableName, string codeGen, string key, long firm)
        {
            using (NpgsqlConnection connection = DBConnect.NewConnect())
            {
                using (NpgsqlCommand cmd = connection.CreateCommand())
                {
                    var sb = new StringBuilder("delete from ");
                    sb.Append(tableName);
                    if (!String.IsNullOrEmpty(key))
                    {
                        sb.Append(" where ");
                        sb.Append(key);
                        sb.Append(" = :p1");
                        cmd.Parameters.AddWithValue("p1", firm);
                    }
                    cmd.CommandText = sb.ToString();
                    cmd.ExecuteNonQuery();
                    if (String.IsNullOrEmpty(key) && !String.IsNullOrEmpty(codeGen))
                    {
                        // Numbering restarts after a full clear: the next value is 1, as after Firebird's generator
                        // set to 0 (a code 0 stands for no organisation).
                        cmd.CommandText = "ALTER SEQUENCE " + codeGen + " RESTART WITH 1";
                        cmd.ExecuteNonQuery();
                    }
                }
            }
        }

        /// <summary>
        /// This side uses no separate read transaction, so readTrans is always null. The call only
        /// records the backup version for InsertRecord(DataRow...).
        /// </summary>
        public void BuildTransactions(int BackupVersion, out object readTrans)
        {
            _BackupVersion = BackupVersion;
            readTrans = null;
        }

        /// <summary>
        /// The command has no connection. The DataTable overload of InsertRecord attaches one, and
        /// the DataRow overload runs it as given. Each execution advances the sequence, and
        /// PostgreSQL does not return the value if the insert later fails.
        /// </summary>
        public System.Data.Common.DbCommand BuildGenCmd(string genName)
        {
            StringBuilder sb = new StringBuilder("SELECT nextval('");
            sb.Append(genName);
            sb.Append("')");
            return new NpgsqlCommand(sb.ToString());
        }

        /// <summary>
        /// Builds "select 1 from T where k1 = :pk1 and k2 = :pk2" with one parameter per key and no
        /// values. ChkNewRow fills the values by the same "p" + key names before each check.
        /// </summary>
        public System.Data.Common.DbCommand BuildChkNewCmd(string tableName, List<string> onlyNewKeys)
        {
            StringBuilder sb = new StringBuilder("select 1 from ");
            NpgsqlCommand chkNewCmd = new NpgsqlCommand();
            sb.Append(tableName);
            sb.Append(" where ");

            bool first = false;
            foreach (string k in onlyNewKeys)
            {
                NpgsqlParameter p = chkNewCmd.CreateParameter();
                p.ParameterName = "p" + k;
                chkNewCmd.Parameters.Add(p);
                if (first)
                    sb.Append(" and ");
                else
                    first = true;
                sb.Append(k);
                sb.Append(" = :p");
                sb.Append(k);
            }

            chkNewCmd.CommandText = sb.ToString();
            return chkNewCmd;
        }

        /// <summary>
        /// Builds an insert with one placeholder per column, named "p" + column without quoting,
        /// while the column list uses Quote. Example: columns CODE and NAME give "insert into T (
        /// CODE, NAME )  values( :pCODE, :pNAME )". The parameters start without values.
        /// </summary>
        public System.Data.Common.DbCommand BuildInsCmd(System.Data.DataTable table)
        {
            StringBuilder sbQry = new StringBuilder("insert into ");
            StringBuilder sbVal = new StringBuilder(" values( ");
            NpgsqlCommand insCmd = new NpgsqlCommand();
            sbQry.Append(table.TableName);
            sbQry.Append(" ( ");

            bool first = false;
            foreach (DataColumn c in table.Columns)
            {
                insCmd.Parameters.Add(new NpgsqlParameter() { ParameterName = "p" + c.ColumnName });
                if (first)
                {
                    sbQry.Append(", ");
                    sbVal.Append(", ");
                }
                else
                    first = true;
                sbQry.Append(Quote(c.ColumnName));
                sbVal.Append(":p");
                sbVal.Append(c.ColumnName);
            }

            sbQry.Append(" ) ");
            sbQry.Append(sbVal.ToString());
            sbQry.Append(" )");
            insCmd.CommandText = sbQry.ToString();
            return insCmd;
        }

        /// <summary>
        /// Checks whether the first row of table already exists, on the shared connection, opening
        /// it if needed. It returns true when no match is found. When a match exists and keyField
        /// is set, it copies the existing row's key into the first row, so later references resolve
        /// to the row already in the database. The table must hold at least one row.
        /// </summary>
        public bool ChkNew(DataTable table, string keyField, List<string> onlyNewKeys, object cmd)
        {
            NpgsqlConnection connection = NewConnection;
            if (connection.State != ConnectionState.Open)
                connection.Open();

            NpgsqlCommand chkNewCmd = cmd as NpgsqlCommand;
            chkNewCmd.Connection = connection;
            chkNewCmd.Parameters.Clear();
            foreach (string k in onlyNewKeys)
                chkNewCmd.Parameters.AddWithValue(":p" + k, table.Rows[0][k]);
            // ExecuteScalar returns null when the select yields no row. Any found row returns 1,
            // which is non-null.
            bool idExist = chkNewCmd.ExecuteScalar() != null;    

            if (idExist)
            {//Замінювати CODE не потрібно2019-02-14 (Дані попереднього бекапу можуть не відповідати нової структури і значень бази даних.)
                DataRow dtRow = table.Rows[0];
                if (!String.IsNullOrEmpty(keyField))
                {
                    string where = " 1 ";
                    using (NpgsqlCommand cmdSel = new NpgsqlCommand())
                    {
                        foreach (NpgsqlParameter par in chkNewCmd.Parameters)
                            cmdSel.Parameters.AddWithValue(par.ParameterName, par.Value);
                        cmdSel.Connection = chkNewCmd.Connection;
                        StringBuilder queryString = new StringBuilder(chkNewCmd.CommandText);
                        // The check query becomes a key lookup by replacing " 1 " after "select".
                        // Example: "select 1 from T where A = :pA" becomes "select CODE from T
                        // where A = :pA limit 1".
                        queryString.Replace(where, " " + keyField + " ");
                        if (cmdSel.Parameters.Count == 0)
                            queryString.Append(" where ");
                        queryString.Append(" limit 1 ");
                        cmdSel.CommandText = queryString.ToString();
                        // The stored key must convert to Int64. A lookup that finds nothing gives
                        // null, which Convert.ToInt64 turns into 0.
                        dtRow[keyField] = Convert.ToInt64(cmdSel.ExecuteScalar());
                    }
                }
            }
            return !idExist;
        }

        /// <summary>
        /// Inserts the first row of table in its own transaction on the shared connection. When
        /// keyField and genOCmd are both given, it first takes a new key from the sequence inside
        /// that transaction. On any exception the error is logged and the transaction rolled back,
        /// and the exception does not reach the caller.
        /// </summary>
        public void InsertRecord(DataTable table, string keyField, object readTrans, object insOCmd, object genOCmd)
        {
            NpgsqlConnection connection = NewConnection;
            NpgsqlTransaction transaction = null;
            try
            {
                if (connection.State != ConnectionState.Open)
                    connection.Open();
                transaction = connection.BeginTransaction();

                DataRow dtRow = table.Rows[0];

                if (!String.IsNullOrEmpty(keyField) && genOCmd != null)
                {
                    NpgsqlCommand genCmd = genOCmd as NpgsqlCommand;
                    genCmd.Connection = connection;
                    genCmd.Transaction = transaction;
                    // The generated key overwrites keyField in the row before binding, so the
                    // inserted row carries the new key and the caller sees it in table.
                    dtRow[keyField] = Convert.ToInt64(genCmd.ExecuteScalar());
                }

                NpgsqlCommand insCmd = insOCmd as NpgsqlCommand;
                insCmd.Connection = connection;

                if (insCmd.Parameters.Count == 0)
                    foreach (DataColumn c in table.Columns)
                        insCmd.Parameters.Add(new NpgsqlParameter() { ParameterName = ":p" + c.ColumnName });


                foreach (DataColumn c in table.Columns)
                    insCmd.Parameters["p" + c.ColumnName].Value = dtRow[c.ColumnName];

                insCmd.ExecuteNonQuery();

                transaction.Commit();
            }
            catch (Exception e)
            {
                Logger.LogException("BackupDataMgrOra.RestoreBackup", e);
                if (transaction != null)
                    transaction.Rollback();
            }
            finally
            {
                if (transaction != null)
                    transaction.Dispose();
            }
        }

        /// <summary>
        /// Deletes rows whose tableKey value is returned by the subquery selStatement, which is
        /// inserted as raw SQL. Example: tableName DOC and tableKey IDCARD give "DELETE FROM DOC
        /// WHERE DOC.IDCARD IN (&lt;selStatement&gt;)". orgCode is supplied as the only parameter,
        /// for the placeholder inside selStatement.
        /// </summary>
        public void TruncTableByRefTables(string tableName, string tableGen, string tableKey, string selStatement, long orgCode)
        {
            using (NpgsqlConnection connection = DBConnect.NewConnect())
            {
                using (NpgsqlCommand cmd = connection.CreateCommand())
                {
                    string sQuery = string.Format("DELETE FROM {0} WHERE {0}.{1} IN ({2}) ",
                        tableName, tableKey, selStatement);
                    cmd.Parameters.AddWithValue(":p1",orgCode);
                    cmd.CommandText = sQuery;
                    cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Keeps only the REPCODE rows with codes 1 and 2, then restarts the id sequence at 3 so
        /// the next code follows them. MINVALUE 3 keeps the restart value inside the sequence's
        /// range. Any error from either statement is ignored.
        /// </summary>
        public void TruncREPCODE()
        {
            try
            {
                using (NpgsqlConnection connection = DBConnect.NewConnect())
                {
                    using (var cmd = connection.CreateCommand())
                    {
                        cmd.CommandText = "delete from REPCODE where CODE <> 1 AND CODE <> 2";
                        cmd.ExecuteNonQuery();
                        cmd.CommandText = "ALTER SEQUENCE GEN_REPCODE_ID RESTART WITH 3 START WITH 3 MINVALUE 3";
                        cmd.ExecuteNonQuery();
                    }
                }
            }
            catch
            {
                return;
            }
        }

        /// <summary>
        /// For each old → new pair, sets fldName to the new value in rows whose keyFld equals the
        /// old value. Example: {10: 25} gives UPDATE T SET F=25 WHERE K=10. Each pair runs as its
        /// own statement, with no enclosing transaction.
        /// </summary>
        public void UpdateOldNewKeys(string tableName, string fldName, string keyFld, Dictionary<long, long> updateIdParentList)
        {
            using (NpgsqlConnection connection = DBConnect.NewConnect())
            {
                using (NpgsqlCommand cmd = connection.CreateCommand())
                {
                    string sQuery = string.Format("UPDATE {0} SET {1}=:p1 WHERE {2} =:p2",
                        tableName, fldName, keyFld);
                    cmd.CommandText = sQuery;
                    // Both parameters are typed Bigint once and reused. Only their values change
                    // per pair.
                    cmd.Parameters.Add("p1",NpgsqlTypes.NpgsqlDbType.Bigint);
                    cmd.Parameters.Add("p2", NpgsqlTypes.NpgsqlDbType.Bigint);
                    foreach(long lOld in updateIdParentList.Keys)
                    {
                        cmd.Parameters["p1"].Value = updateIdParentList[lOld];
                        cmd.Parameters["p2"].Value = lOld;
                        cmd.ExecuteNonQuery();
                    }
                }
            }
        }

        #region IDisposable Members

        /// <summary>
        /// Closes the shared connection when it is not already closed, then drops the reference so
        /// a later NewConnection access creates a fresh one.
        /// </summary>
        public void Dispose()
        {
            if (_NewConnection != null && _NewConnection.State != ConnectionState.Closed)
                _NewConnection.Close();
            _NewConnection = null;
        }

        #endregion

        /// <summary>
        /// Deletes the CARDUREAD2 rows of document docId. Any error from the delete is ignored.
        /// </summary>
        public void DeleteCARDUREADInsertedByTrigger(object docId)
        {
            using (NpgsqlConnection connection = DBConnect.NewConnect())
            {
                using (NpgsqlCommand cmd = connection.CreateCommand())
                {
                    string sQuery = "DELETE FROM CARDUREAD2 WHERE DOCID=:DocId";
                    cmd.CommandText = sQuery;
                    cmd.Parameters.AddWithValue("DocId", docId);
                    try
                    {
                        cmd.ExecuteNonQuery();
                    }
                    catch (Exception)
                    {
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// For each where clause it loads the key and bind columns of the matching rows. For each
        /// row it then finds the first mapping whose old value equals the row's bind value, with
        /// old and new both positive and different, and sets that row's bind field to the new value
        /// by key. Example: row {KEY=4, BIND=10} and mapping {10: 15} run "UPDATE T SET
        /// BIND=:NEWBIND where KEY = :KEY" with 15 and 4.
        /// </summary>
        public void UpdateSourceBindTable(string sourceBindTable, string sourceBindField, string BindKeyField, 
                                          Dictionary<long, long> bindCompatibleVals, List<string> sessionWhereCondList)
        {
            using (NpgsqlConnection connection = DBConnect.NewConnect())
            {
                using (NpgsqlCommand cmd = connection.CreateCommand())
                {
                    foreach (string whereClause in sessionWhereCondList)
                    {
                        DataTable dtSessionRowList = new DataTable();
                        cmd.Parameters.Clear();
                        // The where clause goes into the text unchanged. Clearing the parameters
                        // first lets the select run with none left from the previous clause.
                        cmd.CommandText = String.Format("SELECT {0},{1} FROM {2} where {3}", BindKeyField, sourceBindField, sourceBindTable, whereClause);
                        using (NpgsqlDataReader reader = cmd.ExecuteReader())
                        {
                            // Loading the rows fully consumes and closes the reader before the
                            // same command is reused for the UPDATE statements.
                            dtSessionRowList.Load(reader);
                        }

                        string sSQLUpdateFunction = string.Format("UPDATE {0} SET {1}=:NEW{1} where {2} = :{2}", sourceBindTable, sourceBindField, BindKeyField);
                        cmd.CommandText = sSQLUpdateFunction;
                        foreach (DataRow dtSessionRow in dtSessionRowList.Rows)
                        {
                            foreach (long lOldValue in bindCompatibleVals.Keys)
                            {
                                long lNewValue = bindCompatibleVals[lOldValue];
                                // Values are compared as strings, for example "10" against
                                // 10.ToString(). A DBNull bind value becomes "" and so never
                                // matches a positive old value.
                                if (lOldValue != lNewValue && lOldValue > 0 && lNewValue > 0 && dtSessionRow[sourceBindField].ToString() == lOldValue.ToString())
                                {
                                    // Parameters are created on the first match for each clause
                                    // and then reused by position: 0 holds the new value and 1
                                    // holds the key.
                                    if (cmd.Parameters.Count == 0)
                                    {
                                        cmd.Parameters.AddWithValue("NEW" + sourceBindField, lNewValue);
                                        cmd.Parameters.AddWithValue(BindKeyField, dtSessionRow[BindKeyField]);
                                    }
                                    else
                                    {
                                        cmd.Parameters[0].Value = lNewValue; 
                                        cmd.Parameters[1].Value = dtSessionRow[BindKeyField];
                                    }
                                    cmd.ExecuteNonQuery();
                                    // At most one update per row. After a row is changed, later
                                    // mappings are not tested against it.
                                    break;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Works on one organisation when idOrg has a value, otherwise on all of them, and only for
        /// forms with no FORMCLS entry. It first deletes repcode-1 cards that have a repcode-2 twin
        /// with the same PERDATE, PERTYPE, FORM and IDORG. It then turns repcode-2 cards with no
        /// repcode-1 twin into repcode 1.
        /// </summary>
        public void ConvertNotCalssIfCard(long? idOrg)
        {
            using (NpgsqlConnection connection = DBConnect.NewConnect())
            {
                using (NpgsqlCommand cmd = new NpgsqlCommand())
                {
                    using (NpgsqlCommand cmdUpd = new NpgsqlCommand())
                    {
                        cmd.Connection = connection;
                        cmdUpd.Connection = connection;
                        if (idOrg.HasValue)
                        {
                            cmdUpd.CommandText = "DELETE FROM CARD cd WHERE cd.IDORG=:IDORG AND cd.IDREPCODE = 1 AND EXISTS (SELECT 1 FROM CARD cd1 WHERE cd1.PERDATE = cd.PERDATE AND cd1.PERTYPE=cd.PERTYPE and cd1.FORM = cd.FORM and cd1.IDORG=cd.IDORG and cd1.IDREPCODE = 2) AND NOT EXISTS (SELECT 1 FROM FORMCLS WHERE FORMCLS.IDFORM=cd.FORM) ";
                            cmd.CommandText = "UPDATE CARD cd SET IDREPCODE = 1 WHERE cd.IDORG=:IDORG AND cd.IDREPCODE = 2 AND NOT EXISTS (SELECT 1 FROM CARD cd1 WHERE cd1.PERDATE=cd.PERDATE AND cd1.PERTYPE=cd.PERTYPE AND cd1.FORM=cd.FORM and cd1.IDORG=cd.IDORG and cd1.IDREPCODE=1) AND NOT EXISTS (SELECT 1 FROM FORMCLS WHERE FORMCLS.IDFORM=cd.FORM)";
                            cmdUpd.Parameters.AddWithValue("IDORG", idOrg.Value);
                            cmd.Parameters.AddWithValue("IDORG", idOrg.Value);
                        }
                        else
                        {
                            cmdUpd.CommandText = "DELETE FROM CARD cd WHERE cd.IDREPCODE = 1 AND EXISTS (SELECT 1 FROM CARD cd1 WHERE cd1.PERDATE = cd.PERDATE AND cd1.PERTYPE=cd.PERTYPE and cd1.FORM = cd.FORM and cd1.IDORG=cd.IDORG and cd1.IDREPCODE = 2) AND NOT EXISTS (SELECT 1 FROM FORMCLS WHERE FORMCLS.IDFORM=cd.FORM) ";
                            cmd.CommandText = "UPDATE CARD cd SET IDREPCODE = 1 WHERE cd.IDREPCODE = 2 AND NOT EXISTS (SELECT 1 FROM CARD cd1 WHERE cd1.PERDATE=cd.PERDATE AND cd1.PERTYPE=cd.PERTYPE AND cd1.FORM=cd.FORM and cd1.IDORG=cd.IDORG and cd1.IDREPCODE=1) AND NOT EXISTS (SELECT 1 FROM FORMCLS WHERE FORMCLS.IDFORM=cd.FORM)";
                        }
                        // The order matters. Example: card A (repcode 1) and card B (repcode 2)
                        // share a form and period. The delete removes A, and the update then finds
                        // B without a twin and sets it to 1. If the update ran first, A would
                        // still exist and B would keep 2.
                        cmdUpd.ExecuteNonQuery();
                        cmd.ExecuteNonQuery();
                    }
                }
            }
        }

        /// <summary>
        /// Sets CARD.IDPARENT. With a list, it applies the given code/parent pairs. With null, it
        /// finds every card with idrepcode &gt; 1 whose idparent is null or points to a missing
        /// card. It pairs each such card with a repcode-1 card of the same form, org, period type,
        /// date and movetype. If several repcode-1 cards match one child, each pair is applied and
        /// the one updated last wins.
        /// </summary>
        public void UpdateClassifIDParent(System.Collections.Generic.List<ZvitInterface.Zvb.DocClassifItem> updateList)
        {
            using (NpgsqlConnection connection = DBConnect.NewConnect())
            {
                using (NpgsqlCommand cmd = connection.CreateCommand())
                {
                    using (NpgsqlCommand cmdUpdate = connection.CreateCommand())
                    {
                        cmdUpdate.CommandText = "UPDATE CARD SET IDPARENT = :IDPARENT WHERE CODE = :CODE";

                        if (updateList == null)
                        {
                            cmd.CommandText = @"select cd.code as childcode,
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

                            // The pairs are buffered in a DataTable so the select's reader is
                            // closed before the updates run on the same connection.
                            DataTable pairs = new DataTable();
                            using (NpgsqlDataReader dbReader = cmd.ExecuteReader())
                                pairs.Load(dbReader);
                            using (DataTableReader reader = pairs.CreateDataReader())
                            {
                                while (reader.Read())
                                {
                                    cmdUpdate.Parameters.Clear();
                                    // Column 1 is parentcode and column 0 is childcode, following
                                    // the select list order.
                                    cmdUpdate.Parameters.AddWithValue("IDPARENT", reader.GetInt64(1));
                                    cmdUpdate.Parameters.AddWithValue("CODE", reader.GetInt64(0));
                                    cmdUpdate.ExecuteNonQuery();
                                }
                            }
                        }
                        else
                        {
                            foreach(var clsItem in updateList)
                            {
                                cmdUpdate.Parameters.Clear();
                                cmdUpdate.Parameters.AddWithValue("IDPARENT",clsItem.NewIDParent);
                                cmdUpdate.Parameters.AddWithValue("CODE",clsItem.CardCode);
                                cmdUpdate.ExecuteNonQuery();
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Works like ChkNew for a single row, but uses the command from BuildChkNewCmd as given.
        /// Its parameters already exist and are set by the name "p" + key, and its connection must
        /// be assigned by the caller. The lookup copies the command's transaction, so it sees rows
        /// inserted earlier in the same transaction.
        /// </summary>
        public bool ChkNewRow(System.Data.DataRow dtRow, string keyField, object cmd, List<string> onlyNewKeys)
        {
            NpgsqlCommand ocmd = cmd as NpgsqlCommand;
            foreach (string k in onlyNewKeys)
                ocmd.Parameters["p" + k].Value = dtRow[k];
            bool idExist = ocmd.ExecuteScalar() != null;

            if (idExist)
            {//Замінювати CODE не потрібно2019-02-14 (Дані попереднього бекапу можуть не відповідати нової структури і значень бази даних.)
                if (!String.IsNullOrEmpty(keyField))
                {
                    string where = " 1 ";
                    using (NpgsqlCommand cmdSel = new NpgsqlCommand())
                    {
                        foreach (NpgsqlParameter par in ocmd.Parameters)
                            cmdSel.Parameters.AddWithValue(par.ParameterName, par.Value);
                        cmdSel.Connection = ocmd.Connection;
                        cmdSel.Transaction = ocmd.Transaction;
                        StringBuilder queryString = new StringBuilder(ocmd.CommandText);
                        queryString.Replace(where, " " + keyField + " ");
                        if (cmdSel.Parameters.Count == 0)
                            queryString.Append(" where ");
                        queryString.Append(" limit 1 ");
                        cmdSel.CommandText = queryString.ToString();
                        dtRow[keyField] = Convert.ToInt64(cmdSel.ExecuteScalar());
                    }
                }
            }
            return !idExist;
        }

        /// <summary>
        /// Inserts one row with the caller's commands. Connection and transaction are whatever
        /// those commands carry, and exceptions pass to the caller. For backup versions 1 to
        /// 1000222 of table FJ1201002_MAIN, columns A6_8 and A6_9 become 0 when they parse (in the
        /// current culture) to within 0.0001 of zero, and become null otherwise. Example: "0" gives
        /// 0, "5" gives DBNull, and an empty value gives DBNull.
        /// </summary>
        public void InsertRecord(System.Data.DataRow dtRow, string keyField, DbTransaction transaction, object insOCmd, object genOCmd)
        {
            NpgsqlCommand cmd = insOCmd as NpgsqlCommand;

            foreach (DataColumn c in dtRow.Table.Columns)
            {
                // Solve бага , пов'язаного  готовністю до розрахункових дат
                if (_BackupVersion > 0 && _BackupVersion <= 1000222 && dtRow.Table.TableName == "FJ1201002_MAIN")
                {
                    // The correction writes into the row itself, so the parameter bound on the
                    // next line carries the corrected value.
                    if (c.ColumnName == "A6_8" || c.ColumnName == "A6_9")
                    {
                        double dVal; // якщо значення - числове чи 0
                        if (dtRow[c.ColumnName] != null && double.TryParse(dtRow[c.ColumnName].ToString(), out dVal) && Math.Abs(dVal) < 0.0001)
                            dtRow[c.ColumnName] = 0;
                        else // не число або не 0
                            dtRow[c.ColumnName] = DBNull.Value;
                    }
                }
                cmd.Parameters["p" + c.ColumnName].Value = dtRow[c.ColumnName];
            }

            if (!String.IsNullOrEmpty(keyField) && genOCmd != null)
            {
                NpgsqlCommand genCmd = genOCmd as NpgsqlCommand;
                // This runs after the binding loop, so the sequence value replaces the key value
                // bound from the backup. The sequence advances even if the insert then fails.
                dtRow[keyField] = Convert.ToInt64(genCmd.ExecuteScalar());
                cmd.Parameters["p" + keyField].Value = dtRow[keyField];
            }

            cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// Checks that constraintName is a referential constraint on tableName, comparing
        /// lower-cased names as PostgreSQL folds unquoted identifiers. If it is, the method issues
        /// the ALTER TABLE statement. It returns true when the check (and any ALTER) completes,
        /// including when no constraint is found. It returns false when any step throws.
        /// </summary>
        public bool EnableForeignKey(string tableName, string constraintName, bool enable)
        {
            bool bRes = false;
            try
            {
                using (NpgsqlConnection connection = DBConnect.NewConnect())
                {
                    using (NpgsqlCommand cmd = connection.CreateCommand())
                    {
                        string query = @"SELECT count(1) 
from information_schema.table_constraints tc
join information_schema.referential_constraints rc using (constraint_name)
WHERE tc.table_name = :tableName
AND tc.constraint_name = :constraintName";

                        cmd.CommandText = query;
                        cmd.Parameters.AddWithValue("tableName", tableName.ToLower());
                        cmd.Parameters.AddWithValue("constraintName", constraintName.ToLower());
                        object oRes = cmd.ExecuteScalar();
                        // count(1) always returns a row, so the null and DBNull checks only guard
                        // the conversion.
                        if (oRes != null && oRes != System.DBNull.Value && Convert.ToInt32(oRes) > 0)
                        {
                            cmd.Parameters.Clear();
                            cmd.CommandText = string.Format(@"ALTER TABLE {0}
{1} CONSTRAINT {2}", tableName, enable ? "ENABLE" : "DISABLE", constraintName);
                            cmd.ExecuteNonQuery();
                        }
                        bRes = true;
                    }
                }
            }
            catch
            {
            }
            return bRes;
        }

        /// <summary>
        /// Writes blobFile into colName as bytea for every row that matches whereStr, which is
        /// inserted as raw SQL. The stream is passed as the parameter value of a single UPDATE
        /// statement.
        /// </summary>
        public void UpdateLargeBlob(string tableName, string whereStr, string colName, Stream blobFile)
        {
            using (NpgsqlConnection connection = DBConnect.NewConnect())
            {
                using (NpgsqlCommand cmd = new NpgsqlCommand(
                    string.Format(@"UPDATE {0} SET {1} = :DATA 
                                                WHERE {2}", tableName, colName, whereStr), connection))
                {
                    NpgsqlParameter fp = new NpgsqlParameter("DATA", NpgsqlTypes.NpgsqlDbType.Bytea);
                    fp.Direction = System.Data.ParameterDirection.Input;
                    fp.Value = blobFile;
                    cmd.Parameters.Add(fp);

                    cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Empties every Npgsql connection pool, so later connections, including the next
        /// NewConnection after Dispose, open new physical sessions.
        /// </summary>
        public void ClearAllPools()
        {
            NpgsqlConnection.ClearAllPools();
        }
    }
}
