/*
 * Implements the Firebird side of a backup and restore interface. On export it reads table schemas
 * and rows; on import it truncates tables, checks whether a record already exists, inserts records
 * with generator-assigned keys and then rewrites old keys to new ones. Many methods open a
 * short-lived connection from DBConnect and dispose it, while ChkNew and the DataTable overload of
 * InsertRecord share one lazily created connection that Dispose closes. Download readers work in
 * pairs: BuildDataReader creates or reuses a command and any connection it makes, and
 * FreeDownloadCmd disposes both. BuildTransactions must run before the DataRow overload of
 * InsertRecord, since it stores the backup version that overload checks.
 */
using System;
using System.Collections.Generic;
using System.Text;
using ZvitServerData;
using FirebirdSql.Data.FirebirdClient;
using ZvitInterface.Backup;
using MELVILIA.Config;
using System.Data.Common;
using ZvitInterface.Zvb;

namespace ZvitServerDataFB
{
    internal class BackupDataMgr : IBackupData, IDisposable 
    {
        /// <summary>
        /// Static, so the value set by BuildTransactions on any instance is seen by the DataRow
        /// InsertRecord of every instance. Zero means it was never set and turns off the
        /// version-dependent conversion there.
        /// </summary>
        private static int _BackupVersion; 

        /// <summary>
        /// Shared by ChkNew and the DataTable InsertRecord. Dispose closes it and clears it, so the
        /// next use creates a new one.
        /// </summary>
        private FbConnection _NewConnection; // З'єднання для перевірки наявності нового запису
        /// <summary>
        /// Connections that BuildDataReader created itself because the caller passed none.
        /// FreeDownloadCmd disposes a command's connection only when that connection is found and
        /// removed here, so connections owned by the caller are left alone.
        /// </summary>
        private List<FbConnection> _OwnDownloadConnections = new List<FbConnection>();
        /// <summary>
        /// Creates the shared connection on first use and returns the same object afterwards;
        /// callers check its State and open it themselves when needed.
        /// </summary>
        private FbConnection NewConnection
        {
            get 
            {
                if (_NewConnection != null)
                    return _NewConnection;
                return _NewConnection = DBConnect.NewConnect();
            }
        }
        #region IBackupData Members

        /// <summary>
        /// Returns the column metadata of tableName as a UTF-8 XML string, a table element with one
        /// column element per column, and fills columnTypes with the same names in the same order.
        /// String, Byte, the three integer widths, DateTime, byte arrays and TimeSpan keep their
        /// type; float, double and decimal are all reported as Double. Any other type throws, and
        /// no string is returned.
        /// </summary>
        public string GetTableSchemaXML(string tableName, string tableSName, out ZvitInterface.Backup.TableSchema columnTypes)
        {
            System.Data.DataTable dtTemp = new System.Data.DataTable();
            using (FbConnection cn = DBConnect.NewConnect())
            using (FbCommand cmd = cn.CreateCommand())
            {
                // The condition 1 = 2 matches no row, so FillSchema fetches only the column
                // description and no data.
                cmd.CommandText = "select * from " + tableName + " where 1 = 2";
                using (FbDataAdapter da = new FbDataAdapter(cmd))
                    da.FillSchema(dtTemp, System.Data.SchemaType.Source);
            }
            System.IO.MemoryStream stm = new System.IO.MemoryStream();
            System.Xml.XmlWriter writer = new System.Xml.XmlTextWriter(stm, System.Text.Encoding.UTF8);
            string retVal = string.Empty;
            columnTypes = new TableSchema();
            try
            {
                // Wrt the XML document to the MemoryStream
                writer.WriteStartDocument();

                // We will create a subtree for each DataTable
                writer.WriteStartElement("table");

                // Write the DataTable name as attribute
                writer.WriteAttributeString("name", dtTemp.TableName);
                // Write the DataTable name as attribute
                if (tableName != tableSName)
                    writer.WriteAttributeString("sname", tableSName);

                int i = 0; 
                foreach (System.Data.DataColumn dCol in dtTemp.Columns)
                {
                    // For each DataColumn we need to create a subtree of the column name,
                    // we also need to store the DataTypes name as an attribute.
                    writer.WriteStartElement("column");
                    writer.WriteAttributeString("name", dCol.ColumnName);

                    // Only these types are reported unchanged, both as the XML datatype attribute
                    // and in columnTypes.
                    if (dCol.DataType == typeof(System.String) || dCol.DataType == typeof(System.Byte) ||
                        dCol.DataType == typeof(System.Int16) || dCol.DataType == typeof(System.Int32) ||
                        dCol.DataType == typeof(System.Int64) || dCol.DataType == typeof(System.DateTime) ||
                        dCol.DataType == typeof(System.Byte[]) || dCol.DataType == typeof(System.TimeSpan))
                    {
                        // Types passed as they are 
                        columnTypes.Add(new TableSchemaColumn(dCol.ColumnName, dCol.DataType));
                        writer.WriteAttributeString("datatype", dCol.DataType.Name);
                    }
                    else if (dCol.DataType == typeof(float) || dCol.DataType == typeof(double) ||
                        dCol.DataType == typeof(decimal))
                    {
                        // Fload and double converted to double
                        columnTypes.Add(new TableSchemaColumn(dCol.ColumnName, typeof(double)));
                        // Decimal columns are declared Double here as well, so neither the XML nor
                        // columnTypes keeps their exact type.
                        writer.WriteAttributeString("datatype", typeof(double).Name);
                    }
                    else
                        throw(new Exception("Unknown column type:" + dCol.DataType.Name));
                    writer.WriteEndElement();
                    i++;
                }

                // End the XmlElement "Table"
                writer.WriteEndElement();

                // End the XmlDocument
                writer.WriteEndDocument();
                writer.Flush();
                stm.Flush();

                // Reset the stream position to the beginning so that the contents can be easily 
                // exported or processed
                stm.Position = 0;

                // ToArray copies the whole buffer regardless of Position, so the reset just above
                // does not change this result.
                retVal = System.Text.Encoding.UTF8.GetString(stm.ToArray());
            }
            finally
            {
                // Close the XmlWriter
                writer.Close();
                // Close the memory stream
                stm.Close();
                stm.Dispose();
            }
            return retVal;
        }

        /// <summary>
        /// Disposes a command returned by BuildDataReader, and also its connection when
        /// BuildDataReader created that connection. The caller's variable is set to null, and null
        /// is returned too. A command that is not an FbCommand is only dropped, not disposed.
        /// </summary>
        public DbCommand FreeDownloadCmd(ref System.Data.Common.DbCommand cmd)
        {
            FbCommand downCmd = cmd as FbCommand;
            cmd = null;
            if (downCmd != null)
            {
                // The connection is read before Dispose, so it can still be matched against the
                // owned list afterwards.
                FbConnection ownCn = downCmd.Connection;
                downCmd.Dispose();
                if (ownCn != null && _OwnDownloadConnections.Remove(ownCn))
                    ownCn.Dispose();
            }
            return cmd;
        }

        /// <summary>
        /// Same pattern for a transaction: the reference is cleared, an FbTransaction is disposed,
        /// and null is returned.
        /// </summary>
        public object FreeTransaction(ref object trans)
        {
            FbTransaction downCmd = trans as FbTransaction;
            trans = null;
            if (downCmd != null)
                downCmd.Dispose();
            return trans;
        }

        /// <summary>
        /// A column's name quoted, as BuildInsCmd writes them (the stored names are upper-case): the schema's
        /// ORG."ADMIN" is a word Firebird reserves.
        /// </summary>
        public string Quote(string name)
        {
            return "\"" + name + "\"";
        }

        /// <summary>
        /// Returns a new connection on each call. It is not added to the owned list, so the caller
        /// must dispose it.
        /// </summary>
        public DbConnection BuildDownloadConnection()
        {
            return DBConnect.NewConnect();
        }

        /// <summary>
        /// Returns null for a null connection instead of throwing. The options ask for a read-only,
        /// read-committed transaction that reads the latest committed record version and fails at
        /// once on a lock conflict instead of waiting.
        /// </summary>
        public DbTransaction BuildDownloadTransaction(DbConnection connection)
        {
            if (connection == null)
                return null;

            FbConnection cn = connection as FbConnection;

            FbTransactionOptions options = new FbTransactionOptions();
            options.TransactionBehavior = FbTransactionBehavior.ReadCommitted | FbTransactionBehavior.RecVersion | FbTransactionBehavior.Read | FbTransactionBehavior.NoWait;

            return cn.BeginTransaction(options);
            
        }

        /// <summary>
        /// Returns an empty DataTable shaped like the chosen columns of the table, where columns is
        /// a select list such as A, B. When no connection is passed, one is created for this call
        /// and disposed in the finally block. A passed connection and transaction are used and left
        /// open.
        /// </summary>
        public System.Data.DataTable BuildDataTable(DbConnection connection, DbTransaction transaction, string tableName, string columns)
        {
            System.Data.DataTable dtRet = new System.Data.DataTable();

            bool ourConnection = false;
            if (connection == null)
            {
                connection = DBConnect.NewConnect();
                ourConnection = true;
            }
            try
            {
                using (FbCommand cmd = connection.CreateCommand() as FbCommand)
                {
                    if (transaction != null)
                        cmd.Transaction = transaction as FbTransaction;
                    cmd.CommandText = "select " + columns + " from " + tableName + " where 1 = 2";
                    using (FbDataAdapter da = new FbDataAdapter(cmd))
                        da.FillSchema(dtRet, System.Data.SchemaType.Source);
                }
            }
            finally
            {
                if (ourConnection)
                {
                    connection.Dispose();
                    connection = null;
                }
            }
            return dtRet;
        }

        /// <summary>
        /// Starts reading rows for export. On the first call ocmd is null: the select text and its
        /// parameters are built, the command is stored in ocmd and returned, and a connection is
        /// created and recorded for FreeDownloadCmd when none was given. When ocmd is passed back,
        /// the text is kept and only the parameter values are replaced from fltr before the reader
        /// runs again, so fltr must list the same columns in both calls; connection and transaction
        /// are then ignored.
        /// </summary>
        public DbCommand BuildDataReader(DbConnection connection, DbTransaction transaction, string tableName, string columns, LoadFilter fltr, ref System.Data.Common.DbCommand ocmd, out System.Data.Common.DbDataReader rdr)
        {
            FbCommand cmd = ocmd as FbCommand;
            if (cmd == null)
            {
                StringBuilder sb = new StringBuilder();

                if (connection == null)
                {
                    connection = DBConnect.NewConnect();
                    _OwnDownloadConnections.Add(connection as FbConnection);
                }
                cmd = connection.CreateCommand() as FbCommand;
                if (transaction != null)
                    cmd.Transaction = transaction as FbTransaction;

                sb.Append("select ");
                sb.Append(columns);
                sb.Append(" from ");
                sb.Append(tableName);
                // An empty filter leaves the statement without a where clause, so every row is
                // read.
                if (fltr.Count > 0)
                {
                    // Формуємо фільтр
                    bool bFirstElement = false;
                    sb.Append(" where ");
                    // bFirstElement turns true after the first condition, so the joining word goes
                    // only between conditions. With items A = 5 and B marked IsNotNull,
                    // rtAndIglnor gives where A=@A and B IS NOT NULL; any other filter type joins
                    // them with or.
                    foreach (LoadFilterItem li in fltr)
                    {
                        if (bFirstElement)
                            sb.Append(fltr.FilterType == TableRefList.ERefType.rtAndIglnor ? " and " : " or ");
                        else
                            bFirstElement = true;
                        sb.Append(li.ColumnName);
                        if (li.IsNotNull)
                            sb.Append(" IS NOT NULL");
                        else
                        {
                            sb.Append("=@");
                            sb.Append(li.ColumnName);
                            // The parameter name repeats the column name, and the reuse branch
                            // below looks it up by that name.
                            cmd.Parameters.AddWithValue("@" + li.ColumnName, li.Value);
                        }
                    }
                }

                cmd.CommandText = sb.ToString();
                ocmd = cmd;
            }
            else
            {
                // Повторний вибір, коли сама відправна таблиця теж є барієром
                foreach (LoadFilterItem li in fltr)
                {
                    // IsNotNull items have no parameter, so they are skipped here just as when the
                    // command was built.
                    if (!li.IsNotNull)
                        cmd.Parameters["@" + li.ColumnName].Value = li.Value;
                }
            }

            // The reader is handed back open on the command's connection. The command, and any
            // connection it owns, are released later through FreeDownloadCmd.
            rdr = cmd.ExecuteReader();
            return cmd;
        }

        /// <summary>
        /// With a key column, deletes only the rows whose key equals firm and leaves the generator
        /// alone. With an empty key, deletes every row of the table and, if codeGen is given,
        /// resets that generator to 0, so the next gen_id(codeGen, 1) returns 1.
        /// </summary>
        public void TruncTableByFirm(string tableName, string codeGen, string key, long firm)
        {
            using (FbConnection cn = DBConnect.NewConnect())
            using (FbCommand cmd = cn.CreateCommand())
            {
                StringBuilder sb = new StringBuilder("delete from ");
                sb.Append(tableName);
                if (!string.IsNullOrEmpty(key))
                {
                    // Очищуємо всі записи фірми, або таблицю для фірми
                    sb.Append(" where ");
                    sb.Append(key);
                    sb.Append(" = @p1");
                    cmd.Parameters.AddWithValue("@p1", firm);
                }

                cmd.CommandText = sb.ToString();
                cmd.ExecuteNonQuery();

                if (string.IsNullOrEmpty(key) && !string.IsNullOrEmpty(codeGen))
                {
                    cmd.CommandText = "SET GENERATOR " + codeGen + " TO 0";
                    cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Must be called before the DataRow overload of InsertRecord, whose handling of
        /// FJ1201002_MAIN depends on the version stored here. Because the field is static, the
        /// latest call wins for every instance.
        /// </summary>
        public void BuildTransactions(int BackupVersion, out object readTrans)
        {
            _BackupVersion = BackupVersion;
            readTrans = null; // FB особливостей щодо транзацій не має
        }

        /// <summary>
        /// Builds, without a connection, a command that steps generator genName by one and returns
        /// the new value. RDB$DATABASE has exactly one row, so ExecuteScalar yields a single
        /// number. The caller must attach a connection first, as the DataTable InsertRecord does.
        /// </summary>
        public System.Data.Common.DbCommand BuildGenCmd(string genName)
        {
            StringBuilder sql = new StringBuilder("select gen_id( ");
            sql.Append(genName);
            sql.Append(", 1) from RDB$DATABASE");
            return new FbCommand(sql.ToString());
        }

        public System.Data.Common.DbCommand BuildChkNewCmd(string tableName, List<string> onlyNewKeys)
        {
            // The space-padded 1 after select is what ChkNew and ChkNewRow search for when they
            // rewrite this text to fetch an existing key.
            StringBuilder sql = new StringBuilder("select 1 from ");
            FbCommand chkCmd = new FbCommand();
            sql.Append(tableName);
            sql.Append(" where ");
            bool firstElement = false;
            foreach (string keyField in onlyNewKeys)
            {
                FbParameter prm = chkCmd.CreateParameter();
                prm.ParameterName = "p" + keyField;
                chkCmd.Parameters.Add(prm);
                if (firstElement)
                    sql.Append(" and ");
                else
                    firstElement = true;
                sql.Append(keyField);
                sql.Append(" = @p");
                sql.Append(keyField);
            }
            chkCmd.CommandText = sql.ToString();
            return chkCmd;
        }

        public System.Data.Common.DbCommand BuildInsCmd(System.Data.DataTable table)
        {
            StringBuilder sql = new StringBuilder("insert into ");
            StringBuilder sqlValues = new StringBuilder(" values( ");
            // The text passed here is only the opening words; CommandText is replaced with the
            // finished statement below.
            FbCommand psCmd = new FbCommand(sql.ToString());
            sql.Append(table.TableName);
            sql.Append(" ( ");
            bool firstElement = false;
            foreach (System.Data.DataColumn dCol in table.Columns)
            {
                // There is one "@p" parameter per column, in column order; the served client takes
                // no column type here (a Type would be its value), each row's value gives the type.
                psCmd.Parameters.Add("@p" + dCol.ColumnName, DBNull.Value);
                if (firstElement)
                {
                    sql.Append(", ");
                    sqlValues.Append(", ");
                }
                else
                    firstElement = true;
                // Quoting makes Firebird match the name exactly as written, including case,
                // instead of folding it to upper case.
                sql.Append("\"");
                sql.Append(dCol.ColumnName);
                sql.Append("\""); // Мені не вдалося зробити так, щоб назва колонки була з підкресленням, без лапок
                sqlValues.Append("@p");
                sqlValues.Append(dCol.ColumnName);
            }
            sql.Append(" ) ");
            sql.Append(sqlValues.ToString());
            sql.Append(" )");
            psCmd.CommandText = sql.ToString();
            psCmd.CheckForRightNameParams = false; // Додав поля підкреслими, намагаючись не додавати лапок. Заборонимо тут (!) перетворювати назви полей та порядок
            return psCmd;
        }

        /// <summary>
        /// Returns true when no row with the key values of the table's first row exists, meaning
        /// the record is new. It runs on the shared connection, opening it if needed, and rebuilds
        /// the parameters from table.Rows[0] on each call. When the row exists and keyField is
        /// given, the existing row's key is written into Rows[0][keyField], so the caller sees the
        /// existing key.
        /// </summary>
        public bool ChkNew(System.Data.DataTable table, string keyField, List<string> onlyNewKeys, object cmd)
        {
            FbConnection cn = NewConnection;
            if (cn.State != System.Data.ConnectionState.Open)
                cn.Open();

            FbCommand command = cmd as FbCommand;
            command.Connection = cn;
            command.Parameters.Clear();

            foreach (string keyField1 in onlyNewKeys)
                command.Parameters.AddWithValue("@p" + keyField1, table.Rows[0][keyField1]);
            bool bRetVal = command.ExecuteScalar() != null;

            if(bRetVal)
            {
                System.Data.DataRow dtRow = table.Rows[0];
                if(!string.IsNullOrEmpty(keyField))
                {
                    const string strTopOf = " 1 ";
                    // For the text from BuildChkNewCmd, select 1 from T where ..., topPos is 6.
                    int topPos = command.CommandText.IndexOf(strTopOf);
                    if(topPos != -1)
                    {
                        // Має хоча б одне поле - "1"
                        using (FbCommand cmdSel = new FbCommand())
                        {
                            foreach (FbParameter prm in command.Parameters)
                                cmdSel.Parameters.Add(prm.ParameterName, prm.FbDbType).Value = prm.Value;
                            cmdSel.Connection = command.Connection;
                            StringBuilder sb = new StringBuilder(command.CommandText);
                            // The key column is inserted after the 1 before first is inserted in
                            // front of it, so topPos still points at the right place. The text
                            // becomes select first  1 KEY from T where ..., which returns the key
                            // of one matching row.
                            sb.Insert(topPos + strTopOf.Length, keyField + " ");
                            sb.Insert(topPos, " first ");
                            cmdSel.CommandText = sb.ToString();  
                            dtRow[keyField] = Convert.ToInt64(cmdSel.ExecuteScalar());
                        }
                    }
                }
            }

            return !bRetVal;
        }

        /// <summary>
        /// Inserts the first row of table in its own transaction on the shared connection. If
        /// keyField is set and a generator command is given, the generator runs first in the same
        /// transaction and its value is written into the row, so the insert carries the new key.
        /// Any error is logged and the transaction is rolled back; the exception is not passed to
        /// the caller.
        /// </summary>
        public void InsertRecord(System.Data.DataTable table, string keyField, object readTrans, object insOCmd, object genOCmd)
        {
            FbConnection cn = NewConnection;
            FbTransaction insTrans = null;
            try
            {
                if (cn.State != System.Data.ConnectionState.Open)
                    cn.Open();

                insTrans = cn.BeginTransaction();
                System.Data.DataRow                dtRow  = table.Rows[0];
                if(!string.IsNullOrEmpty(keyField) && genOCmd != null)
                {
                    FbCommand chkCmd = genOCmd as FbCommand;
                    chkCmd.Connection  = cn;
                    chkCmd.Transaction = insTrans;
                    dtRow[keyField] = Convert.ToInt64(chkCmd.ExecuteScalar());
                }
                FbCommand command = insOCmd as FbCommand;
                command.Connection = cn;
                // The parameters are cleared and added again from the row on each call, replacing
                // the placeholders from BuildInsCmd with current values under the same names.
                command.Parameters.Clear();

                foreach (System.Data.DataColumn dCol in table.Columns)
                    command.Parameters.AddWithValue("@p" + dCol.ColumnName, dtRow[dCol.ColumnName]);

                command.Transaction = insTrans;
                command.ExecuteNonQuery();
                insTrans.Commit();
            }
            catch (Exception e)
            {               
                MELVILIA.Config.Logger.LogException("BackupDataMgr.InsertRecord", e);
                if (insTrans != null) 
                    insTrans.Rollback();
            }
            finally
            {
                if (insTrans != null)
                    insTrans.Dispose();
            }
        }

        /// <summary>
        /// Deletes the rows of tableName whose key column is in the result of selStatement; for
        /// table DOC and key ID the text is DELETE FROM DOC WHERE DOC.ID IN (selStatement).
        /// </summary>
        public void TruncTableByRefTables(string tableName, string tableGen, string tableKey, string selStatement, long orgCode)
        {
            // Чистимо відправні таблиці як вказівні, у випадку неможливості імпорту повного об'єму
            using (FbConnection cn = DBConnect.NewConnect())
            using (FbCommand cmd = cn.CreateCommand())
            {
                // The sub-select is expected to use @p1, which is always bound to orgCode.
                string strCmd = string.Format("DELETE FROM {0} WHERE {0}.{1} IN ({2}) ", 
                    tableName, tableKey, selStatement);
                cmd.Parameters.AddWithValue("@p1", orgCode);
                cmd.CommandText = strCmd;
                cmd.ExecuteNonQuery();
            }
        }
        /// <summary>
        /// Deletes every REPCODE row except codes 1 and 2 and sets GEN_REPCODE_ID to 3, so the next
        /// gen_id step returns 4. Any error from either statement is swallowed, so the caller
        /// cannot tell whether they ran. If the delete fails, the generator is left unchanged.
        /// </summary>
        public void TruncREPCODE()
        {
            // Репкоди YA і FA автоматично заводяться програмою. Тому вставляємо ті, що є на іншому рівні, ще й з можливими версіями
            try
            {
                using (FbConnection cn = DBConnect.NewConnect())
                using (FbCommand cmd = DBConnect.CreateCommand(cn))
                {
                    cmd.CommandText = "delete from REPCODE where CODE <> 1 AND CODE <> 2"; // видаляємо всі записи, новий без сум
                    cmd.ExecuteNonQuery();
                    cmd.CommandText = "SET GENERATOR GEN_REPCODE_ID TO 3";
                    cmd.ExecuteNonQuery();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// For each entry, sets fldName to the new id in the rows whose keyFld equals the old id;
        /// entry 5 to 12 runs as UPDATE T SET F=12 WHERE K=5. The two BigInt parameters are created
        /// once, and only their values change for each entry.
        /// </summary>
        public void UpdateOldNewKeys(string tableName, string fldName, string keyFld, Dictionary<long, long> updateIdParentList)
        {
            using (FbConnection cn = DBConnect.NewConnect())
            using (FbCommand cmd = cn.CreateCommand())
            {
                string strCmd =
                    string.Format("UPDATE {0} SET {1}=@p1 WHERE {2} =@p2", tableName, fldName, keyFld);
                cmd.CommandText = strCmd;

                cmd.Parameters.Add("@p1", FbDbType.BigInt);
                cmd.Parameters.Add("@p2", FbDbType.BigInt);
                // Each old id is rewritten to its new id one at a time. The loop stops at the
                // first error, which is passed on to the caller.
                foreach (long oldId in updateIdParentList.Keys)
                {
                    cmd.Parameters["@p1"].Value = updateIdParentList[oldId];
                    cmd.Parameters["@p2"].Value = oldId;

                    cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Closes the shared connection if it is open and clears the field, so a later ChkNew or
        /// InsertRecord gets a new one through NewConnection.
        /// </summary>
        public void Dispose()
        {
            if (_NewConnection != null && _NewConnection.State != System.Data.ConnectionState.Closed)
                _NewConnection.Close();
            _NewConnection = null;
        }

        /// <summary>
        /// Deletes the CARDUREAD2 rows of one document. Every exception is caught and ignored, so a
        /// failure leaves the rows in place without notice.
        /// </summary>
        public void DeleteCARDUREADInsertedByTrigger(object docId)
        {
            using (FbConnection cn = DBConnect.NewConnect())
            using (FbCommand cmd = cn.CreateCommand())
            {
                string strCmd = "DELETE FROM CARDUREAD2 WHERE DOCID=@DocId";
                cmd.CommandText = strCmd;

                cmd.Parameters.AddWithValue("@DocId", docId);
                try
                {
                    cmd.ExecuteNonQuery();
                }
                catch (FbException)
                {
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// For each where condition, loads the key and bind column pairs of the selected rows, then
        /// rewrites each row's bind value through bindCompatibleVals. A mapping applies only when
        /// the old and new ids differ, both are positive, and the row's value matches the old id in
        /// string form. With mapping 7 to 20 and a row with key 3 and bind value 7, the bind column
        /// becomes 20 where the key is 3.
        /// </summary>
        public void UpdateSourceBindTable(string sourceBindTable, string sourceBindField,
            string BindKeyField, Dictionary<long, long> bindCompatibleVals,
            List<string> sessionWhereCondList)
        {
            using (FbConnection cn = DBConnect.NewConnect())
            using (FbCommand cmd = cn.CreateCommand())
            {
                foreach (string whereCondStr in sessionWhereCondList)
                {
                    System.Data.DataTable dtCurrVals = new System.Data.DataTable();
                    #region Побудова таблиці для встановлення відповідностей у вибірці
                    // The columns are added without a type, so DataTable.Load stores the values it
                    // reads as strings; that is why the comparison below uses ToString.
                    dtCurrVals.Columns.Add(BindKeyField);
                    dtCurrVals.Columns.Add(sourceBindField);
                    // Names are quoted here, so they must match the stored case exactly;
                    // whereCondStr is placed into the statement as written.
                    cmd.CommandText = string.Format("SELECT \"{0}\",\"{1}\" FROM \"{2}\" where {3}", BindKeyField, sourceBindField, sourceBindTable, whereCondStr);
                    using (System.Data.Common.DbDataReader rdr = cmd.ExecuteReader())
                        dtCurrVals.Load(rdr);
                    #endregion побудова таблиці для встановлення відповідностей у вибірці

                    #region Формування і апдейту команди
                    // The parameters are cleared for each condition, so the first match below
                    // creates them again for this update text.
                    cmd.Parameters.Clear();
                    cmd.CommandText = string.Format("UPDATE {0} SET \"{1}\"=@NEW{1} where \"{2}\" = @{2}",
                        sourceBindTable, sourceBindField, BindKeyField);
                    foreach (System.Data.DataRow dtRow in dtCurrVals.Rows)
                    {
                        foreach (long idOld in bindCompatibleVals.Keys)
                        {
                            long idNew = bindCompatibleVals[idOld];
                            if (idOld != idNew && idOld > 0 && idNew > 0 &&
                                dtRow[sourceBindField].ToString() == idOld.ToString())
                            {
                                // Parameters are created on the first match, and after that only
                                // their values change. Their order matters, because later updates
                                // set them by index 0 and 1.
                                if (cmd.Parameters.Count == 0)
                                {
                                    cmd.Parameters.AddWithValue("NEW" + sourceBindField, idNew);
                                    cmd.Parameters.AddWithValue(BindKeyField, dtRow[BindKeyField]);
                                    cmd.CheckForRightNameParams = false;
                                }
                                else
                                {
                                    cmd.Parameters[0].Value = idNew;
                                    cmd.Parameters[1].Value = dtRow[BindKeyField];
                                }
                                cmd.ExecuteNonQuery();
                                // Only the first matching mapping is applied to a row, so each row
                                // is updated at most once per condition.
                                break;
                            }
                        }
                    }
                    #endregion формування і апдейту команди
                }
            }
        }

        /// <summary>
        /// Works within one organisation when idOrg is given, or across all organisations
        /// otherwise, and only for forms not listed in FORMCLS. It first deletes each CARD row with
        /// IDREPCODE 1 that has an IDREPCODE 2 row for the same period date, period type, form and
        /// organisation. It then sets IDREPCODE to 1 on each IDREPCODE 2 row that has no IDREPCODE
        /// 1 partner.
        /// </summary>
        public void ConvertNotCalssIfCard(long? idOrg)
        {
            using (FbConnection cn = DBConnect.NewConnect())
            using (FbCommand divCmd = new FbCommand())
            using (FbCommand subCmd = new FbCommand())
            {
                divCmd.Connection = cn;
                subCmd.Connection = cn;
                if (idOrg != null)
                {
                    subCmd.CommandText = "DELETE FROM CARD cd WHERE cd.IDORG=@IDORG AND cd.IDREPCODE = 1 AND EXISTS (SELECT 1 FROM CARD cd1 WHERE cd1.PERDATE = cd.PERDATE AND cd1.PERTYPE=cd.PERTYPE and cd1.\"FORM\" = cd.\"FORM\" and cd1.IDORG=cd.IDORG and cd1.IDREPCODE = 2) AND NOT EXISTS (SELECT 1 FROM FORMCLS WHERE FORMCLS.IDFORM=cd.FORM) ";
                    divCmd.CommandText = "UPDATE CARD cd SET cd.IDREPCODE = 1 WHERE cd.IDORG=@IDORG AND cd.IDREPCODE = 2 AND NOT EXISTS (SELECT 1 FROM CARD cd1 WHERE cd1.PERDATE=cd.PERDATE AND cd1.PERTYPE=cd.PERTYPE AND cd1.\"FORM\"=cd.\"FORM\" and cd1.IDORG=cd.IDORG and cd1.IDREPCODE=1) AND NOT EXISTS (SELECT 1 FROM FORMCLS WHERE FORMCLS.IDFORM=cd.FORM)";
                    subCmd.Parameters.AddWithValue("@IDORG", idOrg.Value);
                    divCmd.Parameters.AddWithValue("@IDORG", idOrg.Value);
                }
                else
                {
                    // Виклик глобального бекапа
                    subCmd.CommandText = "DELETE FROM CARD cd WHERE cd.IDREPCODE = 1 AND EXISTS (SELECT 1 FROM CARD cd1 WHERE cd1.PERDATE = cd.PERDATE AND cd1.PERTYPE=cd.PERTYPE and cd1.\"FORM\" = cd.\"FORM\" and cd1.IDORG=cd.IDORG and cd1.IDREPCODE = 2) AND NOT EXISTS (SELECT 1 FROM FORMCLS WHERE FORMCLS.IDFORM=cd.FORM) ";
                    divCmd.CommandText = "UPDATE CARD cd SET cd.IDREPCODE = 1 WHERE cd.IDREPCODE = 2 AND NOT EXISTS (SELECT 1 FROM CARD cd1 WHERE cd1.PERDATE=cd.PERDATE AND cd1.PERTYPE=cd.PERTYPE AND cd1.\"FORM\"=cd.\"FORM\" and cd1.IDORG=cd.IDORG and cd1.IDREPCODE=1) AND NOT EXISTS (SELECT 1 FROM FORMCLS WHERE FORMCLS.IDFORM=cd.FORM)";
                }
                // The delete must run first: it removes the IDREPCODE 1 partners, so the update
                // then relabels their IDREPCODE 2 rows as well. In the other order, those rows
                // would keep IDREPCODE 2 while their partners were deleted.
                subCmd.ExecuteNonQuery();
                divCmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Sets IDPARENT on CARD rows. With a null list, it links every card with IDREPCODE above 1
        /// whose parent is empty or points to no existing card to the IDREPCODE 1 card with the
        /// same form, organisation, period type, period date and move type. Otherwise it applies
        /// each item's NewIDParent to its CardCode.
        /// </summary>
        public void UpdateClassifIDParent(List<DocClassifItem> updateList)
        {
            using (FbConnection cn = DBConnect.NewConnect())
            using (FbCommand classFCmd = cn.CreateCommand())
            using (FbCommand updCmd = cn.CreateCommand())
            {
                updCmd.CommandText = "UPDATE CARD SET IDPARENT = @IDPARENT WHERE CODE = @CODE";
                updCmd.CheckForRightNameParams = false;
                if (updateList == null)
                {
                    classFCmd.CommandText = "select cd.code as childcode,\r\n                                        cd1.code as parentcode\r\n                                        from card cd1, card cd\r\n                                        where\r\n                                        cd1.form = cd.form and\r\n                                        cd1.idorg = cd.idorg  and\r\n                                        cd1.pertype = cd.pertype and\r\n                                        cd1.perdate = cd.perdate and\r\n                                        cd1.movetype = cd.movetype and\r\n                                        cd1.idrepcode  = 1 and\r\n                                        cd.idrepcode  > 1\r\n                                        and (cd.idparent is null or (not exists (select 1 from card cd2 where cd2.code = cd.idparent) ) ) ";
                    using (FbDataReader rdr = classFCmd.ExecuteReader())
                        while (rdr.Read())
                        {
                            updCmd.Parameters.Clear();
                            // Column 1 of the select is the parent code and column 0 the child
                            // code, so the child row receives the parent as its IDPARENT.
                            updCmd.Parameters.AddWithValue("IDPARENT", rdr.GetInt64(1));
                            updCmd.Parameters.AddWithValue("CODE", rdr.GetInt64(0));
                            updCmd.ExecuteNonQuery();
                        }
                }
                else
                    foreach (DocClassifItem dci in updateList)
                    {
                        updCmd.Parameters.Clear();
                        updCmd.Parameters.AddWithValue("IDPARENT", dci.NewIDParent);
                        updCmd.Parameters.AddWithValue("CODE", dci.CardCode);
                        updCmd.ExecuteNonQuery();
                    }
            }
        }

        #endregion
        #region Несумісність агрегованих

        /// <summary>
        /// Same existence check as ChkNew, but for one row, with a command from BuildChkNewCmd that
        /// already has its connection and transaction; only parameter values are set. A null in any
        /// key column returns false at once, so that row counts as not new and the query is not
        /// run. When the row exists and keyField is given, the existing key is read back into the
        /// row through a copied command on the same transaction.
        /// </summary>
        public bool ChkNewRow(System.Data.DataRow dtRow, string keyField, object cmd, List<string> onlyNewKeys)
        {
            FbCommand command = cmd as FbCommand;

            foreach (string fldName in onlyNewKeys)
            {
                if (dtRow[fldName] == DBNull.Value)
                    return false;
                command.Parameters["@p" + fldName].Value = dtRow[fldName];
            }

            bool bRetVal = command.ExecuteScalar() != null;

            if (bRetVal && !string.IsNullOrEmpty(keyField))
            {
                const string strTopOf = " 1 ";
                int topPos = command.CommandText.IndexOf(strTopOf);
                if (topPos != -1)
                {
                    // Має хоча б одне поле - "1"
                    using (FbCommand cmdSel = new FbCommand())
                    {
                        foreach (FbParameter prm in command.Parameters)
                            cmdSel.Parameters.Add(prm.ParameterName, prm.FbDbType).Value = prm.Value;
                        cmdSel.Connection = command.Connection;
                        cmdSel.Transaction = command.Transaction;
                        StringBuilder sb = new StringBuilder(command.CommandText);
                        sb.Insert(topPos + strTopOf.Length, keyField + " ");
                        sb.Insert(topPos, " first ");
                        cmdSel.CommandText = sb.ToString();
                        dtRow[keyField] = Convert.ToInt64(cmdSel.ExecuteScalar());
                    }
                }
            }

            return !bRetVal;
        }

        public void InsertRecord(System.Data.DataRow dtRow, string keyField, DbTransaction transaction, object insOCmd, object genOCmd)
        {
            FbCommand command = insOCmd as FbCommand;
            foreach (System.Data.DataColumn dCol in dtRow.Table.Columns)
            {
                // For FJ1201002_MAIN restored from a backup whose version is positive and not
                // above 1000222, the columns A6_8 and A6_9 are normalised. A value that parses as
                // a number within 0.0001 of zero becomes 0, and anything else, including other
                // numbers and empty text, becomes null. For example, 0.00005 becomes 0 and 3.5
                // becomes null.
                if (_BackupVersion > 0 && _BackupVersion <= 1000222 && dtRow.Table.TableName == "FJ1201002_MAIN")
                {
                    if ((dCol.ColumnName == "A6_8" || dCol.ColumnName == "A6_9"))
                    {
                        double tmp;
                        if (dtRow[dCol.ColumnName] != null && double.TryParse(dtRow[dCol.ColumnName].ToString(), out tmp)
                            && Math.Abs(tmp) < 0.0001)
                            dtRow[dCol.ColumnName] = 0;
                        else
                            dtRow[dCol.ColumnName] = DBNull.Value;
                    }
                }
                command.Parameters["@p" + dCol.ColumnName].Value = dtRow[dCol.ColumnName];
            }
            if (!string.IsNullOrEmpty(keyField) && genOCmd != null)
            {
                FbCommand genCmd = genOCmd as FbCommand;
                dtRow[keyField] = Convert.ToInt64(genCmd.ExecuteScalar());
                command.Parameters["@p" + keyField].Value = dtRow[keyField];
            }
            command.ExecuteNonQuery();
        }
        public bool EnableForeignKey(string tableName, string fkName, bool enable)
        {
            return true; // Право створювати власні вимоги до ініціалізації ключа явно виділяємо і повертаємо як нібито ініціалізовано
        }
        #endregion
        #region IBackupData Members


        /// <summary>
        /// Writes the stream's content into one column of the rows chosen by whereStr, which is
        /// placed into the statement as written, for example ID = 10. The stream is sent as a
        /// binary parameter, and the command is prepared before it runs inside its own transaction.
        /// </summary>
        public void UpdateLargeBlob(string tableName, string whereStr, string colName, System.IO.Stream blobFile)
        {
            // A failed update is rolled back and the error is passed on to the caller.
            using (FbConnection cn = DBConnect.NewConnect())
            {
                FbTransaction trans = cn.BeginTransaction();
                using (var updCmd = new FbCommand(string.Format(@"UPDATE {0} SET {1} = @DATA 
                                                                            WHERE {2}", tableName, colName, whereStr), cn))
                {
                    try
                    {
                        updCmd.Transaction = trans;
                        FbParameter param = new FbParameter("DATA", FbDbType.Binary);
                        param.Direction = System.Data.ParameterDirection.Input;
                        param.Value = blobFile;
                        updCmd.Parameters.Add(param);
                        updCmd.Prepare();
                        updCmd.ExecuteNonQuery();
                        trans.Commit();
                    }
                    catch
                    {
                        if (trans != null)
                            trans.Rollback();
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Clears every connection pool of the Firebird client in this process, so pooled
        /// connections are closed rather than reused.
        /// </summary>
        public void ClearAllPools()
        {
            FbConnection.ClearAllPools();
        }
        #endregion
    }
}
