/*
 * Copies organisations and their settings from an embedded Firebird database file into the target
 * database, following an XML map that names the source and target tables and fields. A caller
 * constructs the object with the database and map paths, calls Init to open the source connection
 * and load the map, and calls BuildOrgTable to list the source organisations with whether their
 * key already exists in the target. The caller then hands the selected rows back through the
 * constructor's DataTable, and ImportTabOrg creates any missing organisation and passes each row
 * to DoImport. Most database calls go through private wrappers that catch exceptions, record them
 * with ErrorInfo and return a sentinel. Disconnect, reached from ImportTabOrg or Dispose, closes
 * the source connection.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using PayServerData;
using ZvitServerData;

namespace PayPublishedObjects.Import
{
    internal partial class ImportBzUtils : IDisposable
    {
        /// <summary>
        /// Path of the source database file; Init inserts it into the connection string as is.
        /// </summary>
        private string inBdFilePath;

        public string InBdFilePath
        {
            get { return inBdFilePath; }
            set { inBdFilePath = value; }
        }

        
        /// <summary>
        /// Set once by FDispose, so a second Dispose or the finalizer does no more work.
        /// </summary>
        private bool fDisposed;
        public bool IsDisposed
        {
            get { return fDisposed; }
        }

        public bool ImportProcess = true;
        /// <summary>
        /// The "as" cast yields null if the factory returns another type; Disconnect calls
        /// ClearPool on it inside a try, so a null here sends it to the reflection fallback.
        /// </summary>
        public IPayImport dataFB = ZvitServerData.DataFactory.GetZInterface(typeof(IPayImport)) as IPayImport;
        /// <summary>
        /// Runs the target-side queries; the wrapper overloads without a DbConnection argument
        /// leave the choice of connection to DbUtils.
        /// </summary>
        private DbUtils dbUtils = new DbUtils();

        private Dictionary<int, int> dictZrpFond = new Dictionary<int, int>();
        private Dictionary<int, int> dictZrpPosting = new Dictionary<int, int>();
        private Dictionary<int, PersonMap> dictPerson = new Dictionary<int, PersonMap>();
        private Dictionary<int, VoMap> dictZrpVO = new Dictionary<int, VoMap>();
        private Dictionary<int, CalcVoMap> dictZrpCalcVO = new Dictionary<int, CalcVoMap>();
        private Dictionary<int, GraphicMap> dictGraphic = new Dictionary<int, GraphicMap>();


        /// <summary>
        /// Column names used both in SQL text and to find parameters by name in the copied
        /// parameter lists.
        /// </summary>
        private const string FFirm = "FIRM";
        private const string FCode = "CODE";
        private const string FNill = "$$BZ_NILL";
        /// <summary>
        /// Only the two longer constructors create the protocol, so an instance built with the
        /// two-argument constructor must not reach code that writes to it, such as ErrorInfo.
        /// </summary>
        public Protocol protocol;
        /// <summary>
        /// ErrorInfo sets this to 1; nothing here resets it, so it stays set after the first logged
        /// error.
        /// </summary>
        private int HasErrors;

        #region Для обновлення графіків та видів нарахувань

        /// <summary>
        /// Set only by the five-argument constructor; the other constructors leave both false.
        /// </summary>
        private bool fGraphicRewrite, fVOPostingRewrite;

        #endregion

        #region Змінні потрібні для імпорту бд

        /// <summary>
        /// Rows chosen for import, read by ImportTabOrg through the CODE, NAME, EDRPOU, IMPORT and
        /// EXISTCODE columns, which is the shape BuildOrgTable produces.
        /// </summary>
        private DataTable modifOrgTable;
        private string xmlFilePath;
        /// <summary>
        /// Loaded by Init; xTable is replaced by each Build or Create method with the map of the
        /// table number it works on, so it reflects the last table used.
        /// </summary>
        XmlDocument xDoc;
        XmlTable xTable;
        XmlMap mapVO;

        #region Підключення до БЗ (Firebird 2, Firebird 3 (.NET 4.6.1))

        private DbConnection inConn = null;

        /// <summary>
        /// Static, so every instance shares them and each call to GetFBConnectionOld overwrites
        /// them; Disconnect uses them for its pool-clearing fallback.
        /// </summary>
        static Type connType;
        static object fbConnection;

        public DbConnection InConn
        {
            get { return inConn; }
        }

        /// <summary>
        /// Builds an embedded-server connection string with the WIN1251 charset and SQL dialect 3,
        /// putting the path in unquoted.
        /// </summary>
        public string GetConnStr(string inBdFilePath)
        {
            return "Charset=WIN1251;Dialect=3;Database=" + inBdFilePath + ";Server Type=Embedded;User=SYSDBA;Password=masterkey;";
        }

        /// <summary>
        /// Creates a Firebird connection through reflection so this library needs no compile-time
        /// reference to that client. It throws ArgumentNullException for a null or empty string and
        /// returns null when the FbConnection type is not found in the loaded assembly. The
        /// connection it returns is not yet open.
        /// </summary>
        public static DbConnection GetFBConnectionOld(string connectionString)
        {
            if (string.IsNullOrEmpty(connectionString))
                throw new ArgumentNullException("Connection string cannot be null");

            var executingPath = new FileInfo(Assembly.GetEntryAssembly().Location).Directory.ToString();
            // The client assembly is loaded from the directory of the entry assembly, not from the
            // directory of this library, so the file has to sit next to the executable. It is loaded
            // from its path (AppDomain.Load takes an assembly's name, and a path there never loads).
            Assembly asm = Assembly.LoadFrom(Path.Combine(executingPath, "FirebirdClientOld.dll"));

            if (asm != null)
            {
                connType = asm.GetType("FirebirdSql.Data.FirebirdClient.FbConnection");

                if (connType != null)
                {
                    // Passing one string argument selects the FbConnection constructor that takes
                    // a connection string.
                    fbConnection = Activator.CreateInstance(connType, new object[] { connectionString });

                    return fbConnection as DbConnection;
                }
            }

            return null;
        }

        #endregion

        /// <summary>
        /// Sets only the two paths; no protocol, organisation table or rewrite flags.
        /// </summary>
        public ImportBzUtils(string inBdFilePath, string xmlFilePath)
        {
            this.inBdFilePath = inBdFilePath;
            this.xmlFilePath = xmlFilePath;
        }

        public ImportBzUtils(string inBdFilePath, string xmlFilePath, DataTable table, bool fGraphicRewrite, bool fVOPostingRewrite)
        {
            this.inBdFilePath = inBdFilePath;
            this.xmlFilePath = xmlFilePath;
            protocol = new Protocol();
            modifOrgTable = table;
            this.fGraphicRewrite = fGraphicRewrite;
            this.fVOPostingRewrite = fVOPostingRewrite;
        }

        /// <summary>
        /// The Protocol is built over the given text box and progress bar; the rewrite flags stay
        /// false.
        /// </summary>
        public ImportBzUtils(string inBdFilePath, string xmlFilePath, DataTable table, RichTextBox rtbxProtocol, ProgressBar pbrProtocol)
        {
            this.inBdFilePath = inBdFilePath;
            this.xmlFilePath = xmlFilePath;
            protocol = new Protocol(rtbxProtocol, pbrProtocol);
            modifOrgTable = table;
        }

        /// <summary>
        /// Opens the source connection and loads the XML map separately, so that a failure in one
        /// does not stop the other, and reports the outcome as a code. 1 means both worked, 2 means
        /// the connection failed, 3 means the map failed and 4 means both failed. Only DbException
        /// is caught for the connection step, so other exceptions from it leave Init instead of
        /// producing a code.
        /// </summary>
        public int Init()
        {
            int ret = 0;
            int b0 = 0, b1 = 0;

            try
            {
                // The connection is created and opened in the same try, so an open failure of type
                // DbException leaves inConn assigned but closed; Disconnect handles that state.
                this.inConn = GetFBConnectionOld(GetConnStr(this.inBdFilePath));
                this.inConn.Open();
                b0 = 1;
            }
            catch (DbException)
            {
                b0 = -1;
            }

            try
            {
                xDoc = new XmlDocument();
                MELVILIA.Config.XmlUtils.Load(xDoc, xmlFilePath);
                // The value-type map is built from the document just loaded, so it has to follow
                // the Load call inside the same try.
                mapVO = new XmlMap("\"vos\"", xDoc);
                b1 = 1;
            }
            catch (Exception)
            {
                b1 = -1;
            }

            // Each flag ends at 1 or -1 whenever Init returns, so exactly one of these four tests
            // matches and 0 is never returned; for example a DbException on open and a good map
            // give b0 = -1 and b1 = 1, hence 2.
            if (b0 == 1 && b1 == 1) ret = 1;
            if (b0 == -1 && b1 == 1) ret = 2;
            if (b0 == 1 && b1 == -1) ret = 3;
            if (b0 == -1 && b1 == -1) ret = 4;

            return ret;
        }

        /// <summary>
        /// Closes, clears the pool for, and disposes the source connection, then sets it to null,
        /// so calling it again or with no connection does nothing harmful.
        /// </summary>
        public void Disconnect()
        {
            if (this.inConn != null)
            {
                if (this.inConn.State != ConnectionState.Closed)
                    this.inConn.Close();
                try
                {
                    this.dataFB.ClearPool(this.inConn);
                }
                catch
                {
                    // Fallback when ClearPool throws: it calls ClearAllPools through reflection on
                    // the type recorded by the most recent GetFBConnectionOld.
                    connType.GetMethod("ClearAllPools").Invoke(fbConnection, new object[] {});
                }
                this.inConn.Dispose();
            }
            this.inConn = null;
        }

        #endregion

        /// <summary> Destructor. </summary>
        ~ImportBzUtils()
        {
            // Passing false keeps the finalizer from touching the connection, since other managed
            // objects may already be finalized at that point.
            FDispose(false);
        }

        /// <summary> Dispose. </summary>
        public void Dispose()
        {
            FDispose(true);
            //задание указывает сборщику мусора не вызывать метод Finalize// для указанного объекта.
            GC.SuppressFinalize(this);
        }

        /// <summary> Dispose Helper. </summary>
        /// <param name="disposing">True if disposing.</param>
        private void FDispose(bool disposing)
        {
            // Disconnect runs only on an explicit Dispose; the flag is set in either case.
            if (!fDisposed)
            {
                if (disposing)
                {
                    Disconnect();
                }
                fDisposed = true;
            }
        }

        /// <summary>
        /// Returns the last run of digits in the string, because each match overwrites the previous
        /// one. For "ab12cd345" the matches are "12" then "345", so the result is "345"; a string
        /// with no digits gives an empty string.
        /// </summary>
        public string GetDigits(string str)
        {
            string pattern = @"\d+";
            string digits = "";
            System.Text.RegularExpressions.Regex rgx = new System.Text.RegularExpressions.Regex(pattern);
            for (System.Text.RegularExpressions.Match match = rgx.Match(str); match.Success; match = match.NextMatch())
            {
                digits = match.ToString();
            }
            return digits;
        }

        /// <summary>
        /// Creates a throwaway command on inConn only to obtain a parameter of the Firebird
        /// provider's type, so inConn must be set before any parameter is built.
        /// </summary>
        public DbParameter NewCommandParameter(string parameterName, object value)
        {
            DbParameter p = this.inConn.CreateCommand().CreateParameter();
            p.ParameterName = parameterName;
            p.Value = value;
            return p;
        }

        #region Ф-ії для формування та виведення протоколу

        private void TableHeaderInfo(string tableDbName, string tableName)
        {
            protocol.AppendText(tableDbName + " (\"" + tableName + "\")" + ".\n", Color.Black);
        }

        private void TableBottomInfo(int rowCount, int rowsAffected)
        {
            protocol.AppendText("Записів всього: " + rowCount.ToString() + ", " + "добавлено: " + rowsAffected.ToString() + ".\n", Color.Black);
        }

        /// <summary>
        /// Marks the run as having errors and writes the failing method and message in red; a null
        /// TargetSite becomes an empty name in the concatenation.
        /// </summary>
        private void ErrorInfo(Exception ex)
        {
            HasErrors = 1;
            protocol.AppendText("Помилка у функції: " + ex.TargetSite?.ToString() + ".\nПовідомлення: " + ex.Message + "\n", Color.Red);
        }

        #endregion

        #region Обгортки при роботі з функціями роботи з БД

        /// <summary>
        /// Runs a statement through DbUtils and logs any exception instead of throwing, so callers
        /// continue after a failed statement.
        /// </summary>
        private void SqlCommand(string query)
        {
            try
            {
                dbUtils.SqlCommand(query);
            }
            catch (Exception ex)
            {
                ErrorInfo(ex);
            }

        }

        /// <summary>
        /// Returns what DbUtils returns for the fill, or -1 after logging an exception; callers
        /// treat 0 as nothing to copy.
        /// </summary>
        private int SelectToTable(string query, DataTable table, DbConnection conn)
        {
            int ret = 0;
            try
            {
                ret = dbUtils.SelectToTable(query, table, conn);
            }
            catch (Exception ex)
            {
                ErrorInfo(ex);
                ret = -1;
            }
            return ret;
        }

        private int SelectToTable(string query, DataTable table)
        {
            int ret = 0;
            try
            {
                ret = dbUtils.SelectToTable(query, table);
            }
            catch (Exception ex)
            {
                ErrorInfo(ex);
                ret = -1;
            }
            return ret;
        }

        /// <summary>
        /// Returns false both when no row matches and when the query throws, so the two cases
        /// cannot be told apart from the result.
        /// </summary>
        private bool CheckFieldValue(string query)
        {
            bool ifRowExists = false;
            try
            {
                ifRowExists = dbUtils.CheckFieldValue(query);
            }
            catch (Exception ex)
            {
                ErrorInfo(ex);
                ifRowExists = false;
            }
            return ifRowExists;
        }

        private bool CheckFieldValue(string query, DbConnection conn)
        {
            bool ifRowExists = false;
            try
            {
                ifRowExists = dbUtils.CheckFieldValue(query, conn);
            }
            catch (Exception ex)
            {
                ErrorInfo(ex);
                ifRowExists = false;
            }
            return ifRowExists;
        }

        private bool CheckFieldValue(string field, object value, string tablename)
        {
            bool ifRowExists = false;
            try
            {
                ifRowExists = dbUtils.CheckFieldValue(field, value, tablename);
            }
            catch (Exception ex)
            {
                ErrorInfo(ex);
                ifRowExists = false;
            }
            return ifRowExists;
        }

        private bool CheckFieldValue(string field, object value, string tablename, DbConnection conn)
        {
            bool ifRowExists = false;
            try
            {
                ifRowExists = dbUtils.CheckFieldValue(field, value, tablename, conn);
            }
            catch (Exception ex)
            {
                ErrorInfo(ex);
                ifRowExists = false;
            }
            return ifRowExists;
        }

        /// <summary>
        /// Returns the DbUtils value, or the boolean false after logging an exception, so in the
        /// failure case callers receive a non-null value rather than DBNull.
        /// </summary>
        private object GetFieldValue(string query)
        {
            object value = DBNull.Value;
            try
            {
                value = dbUtils.GetFieldValue(query);
            }
            catch (Exception ex)
            {
                ErrorInfo(ex);
                value = false;
            }
            return value;
        }

        private object GetFieldValue(string selField, string whereField, object inValue, string inTablename)
        {
            object value = DBNull.Value;
            try
            {
                value = dbUtils.GetFieldValue(selField, whereField, inValue, inTablename);
            }
            catch (Exception ex)
            {
                ErrorInfo(ex);
                value = false;
            }
            return value;
        }

        private object GetFieldValue(string selField, string orgFld, object orgValue, string whereField, object inValue, string inTablename)
        {
            object value = DBNull.Value;
            try
            {
                value = dbUtils.GetFieldValue(selField, orgFld, orgValue, whereField, inValue, inTablename);
            }
            catch (Exception ex)
            {
                ErrorInfo(ex);
                value = false;
            }
            return value;
        }

        private object GetFieldValue(string query, DbConnection conn)
        {
            object value = DBNull.Value;
            try
            {
                value = dbUtils.GetFieldValue(query, conn);
            }
            catch (Exception ex)
            {
                ErrorInfo(ex);
                value = false;
            }
            return value;
        }

        private object GetFieldValue(string selField, string whereField, object inValue, string inTablename, DbConnection conn)
        {
            object value = DBNull.Value;
            try
            {
                value = dbUtils.GetFieldValue(selField, whereField, inValue, inTablename, conn);
            }
            catch (Exception ex)
            {
                ErrorInfo(ex);
                value = false;
            }
            return value;
        }

        private object GetFieldValue(string selField, string orgFld, object orgValue, string whereField, object inValue, string inTablename, DbConnection conn)
        {
            object value = DBNull.Value;
            try
            {
                value = dbUtils.GetFieldValue(selField, orgFld, orgValue, whereField, inValue, inTablename, conn);
            }
            catch (Exception ex)
            {
                ErrorInfo(ex);
                value = false;
            }
            return value;
        }

        /// <summary>
        /// Returns the DbUtils count, or -1 after logging an exception.
        /// </summary>
        private int RowContains(List<DbParameter> paramsList, List<string> compareParamsList, string inTablename)
        {
            int n = 0;
            try
            {
                n = dbUtils.RowContains(paramsList, compareParamsList, inTablename);
            }
            catch (Exception ex)
            {
                ErrorInfo(ex);
                n = -1;
            }
            return n;
        }

        private int RowContains(List<DbParameter> paramsList, List<string> compareParamsList, List<string> compareUpperParamsList, string inTablename)
        {
            int n = 0;
            try
            {
                n = dbUtils.RowContains(paramsList, compareParamsList, compareUpperParamsList, inTablename);
            }
            catch (Exception ex)
            {
                ErrorInfo(ex);
                n = -1;
            }
            return n;
        }

        public void UpdateRowCommand(string TableName, List<DbParameter> ParamsList)
        {
            try
            {
                dbUtils.UpdateRowCommand(TableName, ParamsList);
            }
            catch (Exception ex)
            {
                ErrorInfo(ex);
            }
        }

        /// <summary>
        /// Returns the DbUtils insert result, or -1 after logging an exception.
        /// </summary>
        public int InsertRowCommand(string TableName, List<DbParameter> ParamsList)
        {
            int insertresult = 0;
            try
            {
                insertresult = dbUtils.InsertRowCommand(TableName, ParamsList);
            }
            catch (Exception ex)
            {
                ErrorInfo(ex);
                insertresult = -1;
            }
            return insertresult;
        }

        public int InsertRowCommand2(string TableName, List<DbParameter> ParamsList)
        {
            int insertresult = 0;
            try
            {
                insertresult = dbUtils.InsertRowCommand2(TableName, ParamsList);
            }
            catch (Exception ex)
            {
                ErrorInfo(ex);
                insertresult = -1;
            }
            return insertresult;
        }

        #endregion

        /// <summary>
        /// Copies a template row from the target table, meaning one with FIRM = -1 and the given
        /// field equal to value, as a new row for newFirmId. Every column of every selected row
        /// goes into one parameter list and a single insert is made. The field list of the map must
        /// include FIRM, because the parameter is found by that name. It returns 0 when no template
        /// row is found.
        /// </summary>
        public int InsertBaseRowCommand(long newFirmId, XmlTable xmlTable, string field, int value)
        {
            List<DbParameter> lparams = new List<DbParameter>();
            DataTable baseOrgTable = new DataTable();
            string sqlstr = "";
            // Selects the columns listed under fld_out from the target table named by nameOut, so
            // source and target column names come only from the map.
            sqlstr = "Select " + xmlTable.GetFieldsBy("fld_out") + " From " + xmlTable.nameOut;
            sqlstr += " Where \"FIRM\" =-1 AND \"" + field + "\" = " + value;
            if(this.SelectToTable(sqlstr, baseOrgTable) == 0)
            {
                return 0;
            }            
            else            
            {
                foreach (DataRow r in baseOrgTable.Rows)
                {
                    foreach (DataColumn c in baseOrgTable.Columns)
                    {
                        lparams.Add(NewCommandParameter(c.ColumnName, r[c]));
                    }
                }
                // Find returns the first FIRM parameter, and only that one is changed to the new
                // organisation.
                lparams.Find(p => p.ParameterName == FFirm).Value = newFirmId;
                baseOrgTable.Dispose(); 
                return this.InsertRowCommand(xmlTable.nameOut, lparams);
            }
        }

        /// <summary>
        /// Like InsertBaseRowCommand, but inserts one row per distinct template row and replaces
        /// both FIRM and the key field. For example, template rows with FIRM = -1 and field = 5
        /// become rows with FIRM = newFirmId and field = newCode. The parameter list is cleared
        /// after each insert so that rows do not accumulate.
        /// </summary>
        private void InsertBaseVOParams(long newFirmId, long newCode, XmlTable xmlTable, string field, int value)
        {
            List<DbParameter> lparams = new List<DbParameter>();
            DataTable baseOrgTable = new DataTable();
            string sqlstr = "";
            sqlstr = "Select DISTINCT " + xmlTable.GetFieldsBy("fld_out") + " From " + xmlTable.nameOut;
            sqlstr += " Where \"FIRM\" =-1 AND \"" + field + "\" = " + value;
            if (this.SelectToTable(sqlstr, baseOrgTable) == 0)
            {
                return;
            }
            else
            {
                foreach (DataRow r in baseOrgTable.Rows)
                {
                    foreach (DataColumn c in baseOrgTable.Columns)
                    {
                        lparams.Add(NewCommandParameter(c.ColumnName, r[c]));
                    }
                    lparams.Find(p => p.ParameterName == FFirm).Value = newFirmId;
                    lparams.Find(p => p.ParameterName == field).Value = newCode;
                    this.InsertRowCommand2(xmlTable.nameOut, lparams);
                    lparams.Clear();
                }
                baseOrgTable.Dispose();
            }
        }

        #region Допоміжна функція, яка вивантажує данні для загальних параметрів Організації та вставляє в БЗ при імпорті

        /// <summary>
        /// Copies value rows for one source key from the source table named by nameIn into the
        /// target table, rewriting them for newFirmId and newCode. For each row it sets the target
        /// kod field, then picks the value column from the checkfield value and stores it under the
        /// outval target field, then sets the org field. The map must give the flag_out entries
        /// prkey, kod, outval and org, and the flag_in entries checkfield, 0, 1 and 2.
        /// </summary>
        private void InsertVOParams(long newFirmId, long newCode, XmlTable xmlTable, string field, int value, DbConnection conn)
        {
            List<DbParameter> lparams = new List<DbParameter>();
            DataTable orgVOTable = new DataTable();
            string sqlstr = "";
            sqlstr = "Select DISTINCT " + xmlTable.GetFieldsBy("fld_in") + " From " + xmlTable.nameIn;
            sqlstr += " Where \"" + field + "\" = " + value;
            if (this.SelectToTable(sqlstr, orgVOTable, conn) == 0)
            {
                return;
            }
            else
            {
                // The target field that receives the selected value is the same for every row, so
                // it is looked up once.
                string key = xmlTable.GetFieldBy("fld_out", "flag_out", "outval");
                foreach (DataRow r in orgVOTable.Rows)
                {
                    // The key parameter is added first with a null value and filled with newCode
                    // after the columns are processed, which fixes its place in the parameter
                    // list.
                    lparams.Add(NewCommandParameter(xmlTable.GetFieldBy("fld_out", "flag_out", "prkey"), null));
                    foreach (DataColumn c in orgVOTable.Columns)
                    {
                        if (c.ColumnName == xmlTable.GetFieldBy("fld_in", "flag_out", "kod"))
                        {
                            lparams.Add(NewCommandParameter(xmlTable.GetFieldBy("fld_out", "flag_out", "kod"), r[c]));
                        }
                        else if (c.ColumnName == xmlTable.GetFieldBy("fld_in", "flag_in", "checkfield"))
                        {
                            string fld = "";
                            // Only checkfield values 0, 1 and 2 select a column. For example, a
                            // value of 1 reads the column mapped to flag_in "1" and stores it
                            // under the outval field; other values leave the column name empty.
                            if (Convert.ToInt32(r[c]) == 0) fld = xmlTable.GetFieldBy("fld_in", "flag_in", "0");
                            else if (Convert.ToInt32(r[c]) == 1) fld = xmlTable.GetFieldBy("fld_in", "flag_in", "1");
                            else if (Convert.ToInt32(r[c]) == 2) fld = xmlTable.GetFieldBy("fld_in", "flag_in", "2");
                            lparams.Add(NewCommandParameter(key, r[fld]));
                        }
                    }
                    lparams.Add(NewCommandParameter(xmlTable.GetFieldBy("fld_out", "flag_out", "org"), newFirmId));
                    lparams.Find(p => p.ParameterName == xmlTable.GetFieldBy("fld_out", "flag_out", "prkey")).Value = newCode;
                    this.InsertRowCommand2(xmlTable.nameOut, lparams);
                    lparams.Clear();
                }
            }
        }

        #endregion

        #region Функції для роботи з формою "Перевірка чи існує код МКК у ПЗ "Пайнет" з таблиці ORG 

        /// <summary>
        /// After a logged query error GetFieldValue yields false, which Convert.ToInt32 turns into
        /// 0.
        /// </summary>
        public int GetDbVersion()
        {
            return 
                Convert.ToInt32(this.GetFieldValue("SELECT FORMPART FROM FIRM ORDER BY 1", this.inConn));
        }

        /// <summary>
        /// Lists the source organisations from map table "10" and, for each, looks up the target
        /// table by the source key to see whether it already exists. When no source rows are read,
        /// the table is returned without the extra columns. Otherwise it adds EXISTCODE (the target
        /// key, 0 when absent), EXIST ("Не існує" or "Існує") and IMPORT, which starts true on
        /// every row. The lookup runs on the DbUtils connection, the select on inConn.
        /// </summary>
        public DataTable BuildOrgTable()
        {
            #region Построение DataTable с колонками и значениями EXIST и IMPORT //работа с бд Бухзвіт

            xTable = new XmlTable("10", xDoc);
            string sqlstr = "";
            DataTable bzOrgTable = new DataTable();
            sqlstr = "Select " + xTable.GetFieldsBy("fld_in") + " From " + xTable.nameIn;
            this.SelectToTable(sqlstr, bzOrgTable, this.inConn);
            if (bzOrgTable.Rows.Count == 0)
            {
                return bzOrgTable;
            }

            int rows = bzOrgTable.Rows.Count;
            bzOrgTable.Columns.Add("EXISTCODE", typeof(long));
            bzOrgTable.Columns.Add("EXIST", typeof(string));
            bzOrgTable.Columns.Add("IMPORT", typeof(bool));
            for (int i = 0; i < rows; i++)
            {
                // Selects the target's prkey field where the target field mapped from the source
                // prkey equals this row's source key value.
                object zrpCode = this.GetFieldValue(xTable.GetFieldBy("fld_out", "flag_out", "prkey"),
                    xTable.GetFieldBy("fld_in", "flag_in", "prkey"), bzOrgTable.Rows[i][xTable.GetFieldBy("fld_in", "flag_in", "prkey")], xTable.nameOut);
                if (zrpCode == null || zrpCode == DBNull.Value)
                {
                    bzOrgTable.Rows[i]["EXISTCODE"] = 0;
                    bzOrgTable.Rows[i]["EXIST"] = "Не існує";
                    bzOrgTable.Rows[i]["IMPORT"] = true;
                }
                else
                {
                    bzOrgTable.Rows[i]["EXISTCODE"] = Convert.ToUInt64(zrpCode);
                    bzOrgTable.Rows[i]["EXIST"] = "Існує";
                    bzOrgTable.Rows[i]["IMPORT"] = true;
                }
            }
            #endregion Построение DataTable с колонками и значениями EXIST и IMPORT //работа с бд Бухзвіт

            return bzOrgTable;
        }

        #endregion

        #region Функції для роботи з формою "Відкриття БЗ" з таблиці ORG (створення)

        /// <summary>
        /// Inserts into the target, through DbUtils, each source row whose CODE equals oldCode,
        /// copying only the columns that keep the same name on both sides. It returns the result of
        /// the last insert, or 0 when no source row matches.
        /// </summary>
        public int CreateFirm(string tableNum, int oldCode)
        {
            int n = 0;
            List<DbParameter> paramList = new List<DbParameter>();
            List<string> compareTabOrgList = new List<string>();
            #region Построение данных по форме Оганизации (1 таблица)
            xTable = new XmlTable(tableNum, xDoc);
            string sqlstr = "";
            DataTable orgTable = new DataTable();
            sqlstr = "Select " + xTable.GetFieldsBy("fld_in") + " From " + xTable.nameIn;
            sqlstr += " Where " + FCode + "=" + oldCode;
            this.SelectToTable(sqlstr, orgTable, this.inConn);
            if (orgTable.Rows.Count == 0)
            {
                return n;
            }

            for (int i = 0; i < orgTable.Rows.Count; i++)
            {
                for (int j = 0; j < orgTable.Columns.Count; j++)
                {
                    string keyNewFirm = "";
                    keyNewFirm = xTable.GetFieldBy("fld_out", "flag_out", "prkey");
                    compareTabOrgList.Add(keyNewFirm);
                    string newfld = "", oldfld = "";
                    newfld = xTable.GetFieldBy("fld_out", "fld_in", orgTable.Columns[j].Caption);
                    oldfld = orgTable.Columns[j].Caption;
                    // CODE is left out so the target can assign its own key, and a column whose
                    // target name differs from its source name is not copied at all.
                    if (oldfld == newfld && oldfld != FCode)
                    {
                        if (!string.IsNullOrEmpty(xTable.GetFieldBy("modif_out", "fld_in", oldfld)))
                        {
                            // str_to_int turns "T" into 1 and any other text into 0, to_int
                            // converts the value to an integer, and any other non-empty modifier
                            // copies nothing for that column.
                            if (xTable.GetFieldBy("modif_out", "fld_in", oldfld) == "str_to_int")
                            {
                                if (orgTable.Rows[i][oldfld].ToString() == "T")
                                {
                                    paramList.Add(NewCommandParameter(newfld, 1));
                                }
                                else
                                {
                                    paramList.Add(NewCommandParameter(newfld, 0));
                                }
                            }
                            else if (xTable.GetFieldBy("modif_out", "fld_in", oldfld) == "to_int")
                            {
                                paramList.Add(NewCommandParameter(newfld, Convert.ToInt32(orgTable.Rows[i][oldfld])));
                            }
                        }
                        else
                        {
                            paramList.Add(NewCommandParameter(newfld, orgTable.Rows[i][oldfld]));
                        }
                    }
                }
                n = this.InsertRowCommand(xTable.nameOut, paramList);
                paramList.Clear();
            }
            orgTable.Dispose();
            #endregion

            return n;
        }

        /// <summary>
        /// Builds one typed ORG row from the source organisation with CODE = oldCode and saves it
        /// through IOrg.UpdateOrg. ImportTabOrg uses a positive result as the new organisation's
        /// code, and -1 means the save threw. Each value is converted by the DataType of the target
        /// column. Null and DBNull values, and columns of other types, are skipped and keep the
        /// row's defaults.
        /// </summary>
        public int CreateORG(string tableNum, int oldCode)
        {
            int n = 0;

            #region Построение данных по форме Оганизации (1 таблица)
            xTable = new XmlTable(tableNum, xDoc);
            string sqlstr = "";
            DataTable orgTable = new DataTable();
            sqlstr = "Select " + xTable.GetFieldsBy("fld_in") + " From " + xTable.nameIn;
            sqlstr += " Where " + FCode + "=" + oldCode;
            this.SelectToTable(sqlstr, orgTable, this.inConn);
            if (orgTable.Rows.Count == 0)
            {
                return n;
            }

            ZvitInterface.IOrg iORG = MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(ZvitInterface.IOrg)) as ZvitInterface.IOrg;
            ZvitData.OrgDS ds = new ZvitData.OrgDS();
            // A single row object is filled for all matching source rows, so a later row
            // overwrites the columns set by an earlier one and only one row is added.
            ZvitData.OrgDS.ORGRow row = ds.ORG.NewORGRow();
            for (int i = 0; i < orgTable.Rows.Count; i++)
            {
                for (int j = 0; j < orgTable.Columns.Count; j++)
                {
                    try
                    {
                        string keyNewFirm = "";
                        keyNewFirm = xTable.GetFieldBy("fld_out", "flag_out", "prkey");
                        string newfld = "", oldfld = "";
                        newfld = xTable.GetFieldBy("fld_out", "fld_in", orgTable.Columns[j].Caption);
                        oldfld = orgTable.Columns[j].Caption;
                        if (oldfld == newfld && oldfld != FCode && orgTable.Rows[i][oldfld] != null && orgTable.Rows[i][oldfld] != DBNull.Value)
                        {
                            // A mapped name with no column in ORG throws inside the try and is
                            // logged, and the loop moves on to the next column.
                            if (ds.ORG.Columns[newfld].DataType == System.Type.GetType("System.Double"))
                            {
                                row[newfld] = Convert.ToDouble(orgTable.Rows[i][oldfld]);
                            }
                            else if (ds.ORG.Columns[newfld].DataType == System.Type.GetType("System.Int32"))
                            {
                                // For integer columns, str_to_int maps "T" to 1 and other text to
                                // 0, any other non-empty modifier leaves the column unset, and no
                                // modifier converts with Convert.ToInt32.
                                if (!string.IsNullOrEmpty(xTable.GetFieldBy("modif_out", "fld_in", oldfld)))
                                {
                                    if (xTable.GetFieldBy("modif_out", "fld_in", oldfld) == "str_to_int")
                                    {
                                        if (orgTable.Rows[i][oldfld].ToString() == "T")
                                        {
                                            row[newfld] = 1;
                                        }
                                        else
                                        {
                                            row[newfld] = 0;
                                        }
                                    }
                                }
                                else
                                {
                                    row[newfld] = Convert.ToInt32(orgTable.Rows[i][oldfld]);
                                }
                            }
                            else if (ds.ORG.Columns[newfld].DataType == System.Type.GetType("System.String"))
                            {
                                row[newfld] = Convert.ToString(orgTable.Rows[i][oldfld]);
                            }
                            else if (ds.ORG.Columns[newfld].DataType == System.Type.GetType("System.DateTime"))
                            {
                                row[newfld] = Convert.ToDateTime(orgTable.Rows[i][oldfld]);
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        this.ErrorInfo(e);
                    }
                }
            }
            ds.ORG.AddORGRow(row);
            try
            {
                n = (int)iORG.UpdateOrg(ds);
            }
            catch (Exception e)
            {
                this.ErrorInfo(e);
                n = -1;
            }
            orgTable.Dispose();
            #endregion

            return n;
        }

        /// <summary>
        /// Same flow as CreateORG, but fills one ORGADRTEL row and applies no modifiers, converting
        /// only by the target column type before saving through UpdateOrg.
        /// </summary>
        public int ImportOrgAdrTel(string tableNum, int oldCode, int newCode)
        {
            int n = 0;

            #region Построение данных по форме Оганизации (1 таблица)
            xTable = new XmlTable(tableNum, xDoc);
            string sqlstr = "";
            DataTable orgTable = new DataTable();
            sqlstr = "Select " + xTable.GetFieldsBy("fld_in") + " From " + xTable.nameIn;
            sqlstr += " Where " + FCode + "=" + oldCode;
            this.SelectToTable(sqlstr, orgTable, this.inConn);
            if (orgTable.Rows.Count == 0)
            {
                return n;
            }

            ZvitInterface.IOrg iORG = MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(ZvitInterface.IOrg)) as ZvitInterface.IOrg;
            ZvitData.OrgDS ds = new ZvitData.OrgDS();
            ZvitData.OrgDS.ORGADRTELRow row = ds.ORGADRTEL.NewORGADRTELRow();
            for (int i = 0; i < orgTable.Rows.Count; i++)
            {
                for (int j = 0; j < orgTable.Columns.Count; j++)
                {
                    try
                    {
                        string keyNewFirm = "";
                        keyNewFirm = xTable.GetFieldBy("fld_out", "flag_out", "prkey");
                        string newfld = "", oldfld = "";
                        newfld = xTable.GetFieldBy("fld_out", "fld_in", orgTable.Columns[j].Caption);
                        oldfld = orgTable.Columns[j].Caption;
                        if (oldfld == newfld && oldfld != FCode && orgTable.Rows[i][oldfld] != null && orgTable.Rows[i][oldfld] != DBNull.Value)
                        {
                            if (ds.ORGADRTEL.Columns[newfld].DataType == System.Type.GetType("System.Double"))
                            {
                                row[newfld] = Convert.ToDouble(orgTable.Rows[i][oldfld]);
                            }
                            else if (ds.ORGADRTEL.Columns[newfld].DataType == System.Type.GetType("System.Int32"))
                            {
                                row[newfld] = Convert.ToInt32(orgTable.Rows[i][oldfld]);
                            }
                            else if (ds.ORGADRTEL.Columns[newfld].DataType == System.Type.GetType("System.String"))
                            {
                                row[newfld] = Convert.ToString(orgTable.Rows[i][oldfld]);
                            }
                            else if (ds.ORGADRTEL.Columns[newfld].DataType == System.Type.GetType("System.DateTime"))
                            {
                                row[newfld] = Convert.ToDateTime(orgTable.Rows[i][oldfld]);
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        this.ErrorInfo(e);
                    }
                }
            }
            ds.ORGADRTEL.AddORGADRTELRow(row);
            try
            {
                n = (int)iORG.UpdateOrg(ds);
            }
            catch (Exception e)
            {
                this.ErrorInfo(e);
                n = -1;
            }
            orgTable.Dispose();
            #endregion

            return n;
        }

        /// <summary>
        /// Imports each row flagged IMPORT. An organisation that already exists gets its ZRPPARAMS
        /// entry created if missing and is imported straight away. A missing one is first created
        /// with CreateORG and imported only when that returns a positive code. For example, CODE 7
        /// with EXISTCODE 0 calls CreateORG("10", 7). If that returns 42, ZRP_CREATEFIRM(42,-1)
        /// runs when ZRPPARAMS has no FIRM 42, then DoImport(name, edrpou, 7, 42) runs. The method
        /// ends by closing the source connection, so a further import needs Init again.
        /// </summary>
        public void ImportTabOrg()
        {
            // The loop works on a copy, and disposing that copy at the end leaves the caller's
            // table in place.
            DataTable modifOrgTable = this.modifOrgTable.Copy();
            for(int i = 0; i < modifOrgTable.Rows.Count; i++)
            {
                int oldFirmKod = Convert.ToInt32(modifOrgTable.Rows[i][FCode]);
                string namefirm = modifOrgTable.Rows[i]["NAME"].ToString();
                string edrpoufirm = modifOrgTable.Rows[i]["EDRPOU"].ToString();
                bool ifImport = Convert.ToBoolean(modifOrgTable.Rows[i]["IMPORT"]);
                // Both the source code and the code passed to DoImport come from the same CODE
                // column.
                int newBzFirmKod = Convert.ToInt32(modifOrgTable.Rows[i][FCode]);
                int actualOrgKod = Convert.ToInt32(modifOrgTable.Rows[i]["EXISTCODE"]);
                if (ifImport == true && actualOrgKod > 0)
                {
                    // ZRPPARAMS needs a FIRM row for the organisation; the stored procedure is run
                    // with -1 as its second argument only when none is found, including when the
                    // check itself failed and returned false.
                    if (!CheckFieldValue(FFirm, actualOrgKod, "ZRPPARAMS"))
                    {
                        SqlCommand("execute procedure ZRP_CREATEFIRM(" + actualOrgKod + ",-1)");
                    }
                    DoImport(namefirm, edrpoufirm, newBzFirmKod, actualOrgKod);
                }
                else
                if (ifImport == true && actualOrgKod <= 0)
                {
                    // Map table "10" is the one BuildOrgTable used to list the organisations, and
                    // the source row is found again by its CODE.
                    actualOrgKod = CreateORG("10", oldFirmKod);
                    if (actualOrgKod > 0) 
                    { 
                        if (!CheckFieldValue(FFirm, actualOrgKod, "ZRPPARAMS"))
                        {
                            SqlCommand("execute procedure ZRP_CREATEFIRM(" + actualOrgKod + ",-1)");
                        }
                        DoImport(namefirm, edrpoufirm, newBzFirmKod, actualOrgKod);
                    }
                }
            }
            modifOrgTable.Dispose();
            Disconnect();
        }

    }

    #endregion
}
