/*
 * Builds flat report tables from the grid data bound to the unit's BindingSource fields, and
 * supports text search, check-mark selection, remembered grid positions and saving of personal
 * accounts. Each report method first checks that its BindingSource holds a DataTable, then walks
 * the rows and emits typed report rows. It names the result table "ds" plus a SchemeGroups value,
 * which tells the report which source it came from. The zrpLicSchet field, filled by LoadLicSchet
 * or LoadLicSchets, is the shared in-memory account list: FindLicSchet searches it, and
 * GetDocBankFR and FindPerson use it for data that the source grid lacks. GetListUsersFR reads
 * personnel details from whatever table is bound to BindSrcLS, so an account list must be bound
 * there for every report type.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using PayInterface.Envr;
using static PayData.LicSchet;
using static PayData.Reports;
using static PayData.Vos;

using ZvitClientInterface;

using PayGUI.PayTools.Params;


namespace PayGUI.PayEnv
{
    public partial class Units
    {
        /// <summary>
        /// Получить отчет Список пользователей
        /// </summary>
        public DataTable GetListUsersFR(int type_reestr)
        {
            // Unpivots each source row into several LISTUNI rows, one per visible value column
            // that is not an identity column and not empty. For example, a person row with three
            // nonzero sums yields three rows that share CHECK, IDPERS, TN and NAME, each with its
            // own CAPTION and VALUE. type_reestr selects _bindSrcRs (0), bindSrcCP (1) or
            // BindSrcLS (2). Any other value, or a source that is not a DataTable, returns the
            // empty table.
            bool check;
            int depid;
            long idpers;
            int sex;
            string tn, name, val, depname, postname;
            string num = "";
            double numer = 0;

            // These columns already go into the identity fields of every output row, so the column
            // loop below skips them instead of emitting them again as values.
            List<string> cols = new List<string>() { "CHECK", "IDPERS", "TN", "NAME", zrpLicSchet.DEPIDColumn.ColumnName };

            DataTable dataSrc;
            LISTUNIDataTable lstUsers = new LISTUNIDataTable();
            DataTable dtLic;

            // формирование отчета из начислений
            if (type_reestr == 0)
            {
                // проверка источника данных 
                if (_bindSrcRs.DataSource == null) return lstUsers;
                if (!(_bindSrcRs.DataSource is DataTable)) return lstUsers;
                dataSrc = _bindSrcRs.DataSource as DataTable;
                ((DataTable)lstUsers).TableName = ("ds" + SchemeGroups.Calc.ToString());
            }
            // формирование отчета из сводных данных
            else if (type_reestr == 1)
            {
                // проверка источника данных 
                if (bindSrcCP.DataSource == null) return lstUsers;
                if (!(bindSrcCP.DataSource is DataTable)) return lstUsers;
                dataSrc = bindSrcCP.DataSource as DataTable;
                ((DataTable)lstUsers).TableName = ("ds" + SchemeGroups.TableSums.ToString());
            }
            // формирование отчета из лицевых счетов
            else if (type_reestr == 2)
            {
                if (BindSrcLS.DataSource == null) return lstUsers;
                if (!(BindSrcLS.DataSource is DataTable)) return lstUsers;
                LICSCHETDataTable dtTmp = new LICSCHETDataTable();
                dtTmp = BindSrcLS.DataSource as LICSCHETDataTable;
                // ToolLSView runs on the bound account table before its rows are read. The type 2
                // code below expects every emitted column to carry an int "ordinal" extended
                // property.
                ToolLSView(dtTmp);

                dataSrc = dtTmp;
                ((DataTable)lstUsers).TableName = ("ds" + SchemeGroups.LicSchets.ToString());
            }
            else
            return lstUsers;

            // подбираем кадровые данные
            dtLic = BindSrcLS.DataSource as LICSCHETDataTable;

            // Department name, post and sex come from the account list bound to BindSrcLS for all
            // three report types, matched on the person code.
            foreach (DataRow dr in dataSrc.Rows)
            {
                // DBNull maps to false, 0 or an empty string throughout. Other values are parsed
                // from their string form, so text that does not parse throws FormatException.
                check = dr["CHECK"] == DBNull.Value ? false : bool.Parse(dr["CHECK"].ToString());
                depid = dr[zrpLicSchet.DEPIDColumn.ColumnName] == DBNull.Value ? 0 : int.Parse(dr[zrpLicSchet.DEPIDColumn.ColumnName].ToString());
                // In the account list the person id is held in CODE; the other two sources carry
                // it as IDPERS.
                if (type_reestr == 2)
                    idpers = dr["CODE"] == DBNull.Value ? 0 : long.Parse(dr["CODE"].ToString());
                else
                    idpers = dr["IDPERS"] == DBNull.Value ? 0 : long.Parse(dr["IDPERS"].ToString());
                // These are reset for each person, so someone missing from the account list gets a
                // blank department and post and sex 0, not the previous person's values.
                depname = postname = "";
                sex = 0;

                // кадровые данные
                foreach (DataRow drlc in dtLic.Select("CODE = " + idpers.ToString()))
                {
                    // If several account rows share the code, each one overwrites the fields, so
                    // the last match supplies the department, post and sex.
                    if (drlc == null) continue;
                    depname = drlc[zrpLicSchet.DEPNAMEColumn.ColumnName] == DBNull.Value ? "" : drlc[zrpLicSchet.DEPNAMEColumn.ColumnName].ToString();
                    postname = drlc[zrpLicSchet.POSTNAMEColumn.ColumnName] == DBNull.Value ? "" : drlc[zrpLicSchet.POSTNAMEColumn.ColumnName].ToString();
                    sex = drlc[zrpLicSchet.SEXColumn.ColumnName] == DBNull.Value ? 0 : int.Parse(drlc[zrpLicSchet.SEXColumn.ColumnName].ToString());
                }

                // Only the accrual report (type 0) uses an account number. It is taken from a NUM
                // column when the source has one; otherwise it needs one service lookup per
                // person.
                if (type_reestr == 0)
                {
                    // The number is reset per row, so a person with no account gets an empty
                    // number rather than the previous person's.
                    num = string.Empty;
                    // выбор номера лицевого счета            
                    if (dataSrc.Columns.Contains("NUM"))
                        num = dr["NUM"] == DBNull.Value ? string.Empty : dr["NUM"].ToString();
                    else
                        foreach (DataRow drls in GetLicSchets(depid, idpers).Rows)
                        {
                            // Each returned account overwrites num, so with several accounts the
                            // last one in the service's order is used; with none, num stays empty.
                            num = drls["NUM"] == DBNull.Value ? string.Empty : drls["NUM"].ToString();
                        }
                }

                tn = dr["TN"] == DBNull.Value ? string.Empty : dr["TN"].ToString();
                name = dr["NAME"] == DBNull.Value ? string.Empty : dr["NAME"].ToString();

                // Columns are visited in table order. Those marked with an "invisible" extended
                // property are skipped, as are values that are DBNull or render as empty text.
                foreach (DataColumn col in dataSrc.Columns)
                {
                    if (col.ExtendedProperties.Contains("invisible")) continue;
                    if (cols.Contains(col.ColumnName)) continue;

                    val = dr[col.ColumnName] == DBNull.Value ? string.Empty : dr[col.ColumnName].ToString();
                    if (string.IsNullOrEmpty(val)) continue;

                    // Zero filter, for example: in the accrual report FACTDAYS = 0 and FACTHOURS =
                    // 0 still produce rows, while any other numeric column holding 0 is dropped.
                    // In the summary and account reports every zero numeric value is dropped.
                    if (col.DataType == Type.GetType("System.Int16") ||
                        col.DataType == Type.GetType("System.Int32") ||
                        col.DataType == Type.GetType("System.Int64") ||
                        col.DataType == Type.GetType("System.Double"))
                    {
                        numer = double.Parse(val);
                        if (numer == 0 && (type_reestr != 0 || (col.ColumnName != "FACTDAYS" && col.ColumnName != "FACTHOURS")))
                            continue;
                    }
                    // Dates in the account report are reprinted as the current culture's short
                    // date, which drops any time part.
                    if (type_reestr == 2 && col.DataType == Type.GetType("System.DateTime"))
                        val = dr[col.ColumnName] == DBNull.Value ? string.Empty :
                            DateTime.Parse(dr[col.ColumnName].ToString()).ToShortDateString();

                    // Doubles in the account report reuse the value parsed above and get group
                    // separators and exactly two decimals; under an invariant-style culture 1234.5
                    // becomes 1,234.50.
                    if (type_reestr == 2 && col.DataType == Type.GetType("System.Double"))
                        val = Convert.ToDecimal(numer).ToString("#,##0.00");

                    // The accrual report emits no text columns at all. The summary report lets
                    // text reach the numeric test below, which drops any value that is not a
                    // number.
                    if (type_reestr == 0 && col.DataType == Type.GetType("System.String"))
                        continue;

                    // The new row stays detached until Rows.Add, so a later continue simply
                    // discards it.
                    LISTUNIRow r = (LISTUNIRow)lstUsers.NewRow();
                    r.CHECK = check;
                    r.IDPERS = idpers;
                    // Sex, department, post and account number are filled only for the accrual
                    // report; the other reports leave these fields at their defaults.
                    if (type_reestr == 0)
                    {
                        r.NUM = num;
                        r.SEX = sex;
                        r.DEPNAME = depname;
                        r.POSTNAME = postname;
                    }
                    r.DEPID = depid;
                    r.TN = tn;
                    r.NAME = name;
                    r.GROUP = string.Empty;
                    // The account report sorts by the "ordinal" extended property, and the cast
                    // throws if that property is missing or is not an int. The other reports sort
                    // by the column's position in the source table.
                    if (type_reestr == 2)
                        r.SORT = (int)col.ExtendedProperties["ordinal"];
                    else
                    {
                        r.SORT = col.Ordinal;
                        // For report types 0 and 1, a value that double.Parse rejects ends here:
                        // the continue skips Rows.Add, so only numeric values reach those reports.
                        try
                        {
                            double.Parse(val);
                        }
                        catch
                        { continue; }
                    }
                    r.CAPTION = col.Caption;
                    r.VALUE = val;
                    r.Table.Rows.Add(r);
                    // AcceptChanges after each add leaves every row Unchanged, so whatever binds
                    // the result sees no pending changes.
                    r.Table.AcceptChanges();
                }
            }
            return lstUsers;
        }
        /// <summary>
        /// Получить отчет Платежная ведомость
        /// </summary>
        public DataTable GetDocPayFR()
        {
            // Emits exactly one LISTDOC row for each row of the document grid, carrying the
            // person's identity, account number and amount.
            bool check;
            int depid;
            long idpers;
            string tn, val;
            string num = string.Empty;
            double sum;

            DataTable dd;

            // проверка источника данных 
            LISTDOCDataTable lstDoc = new LISTDOCDataTable();
            if (bindSrcDoc.DataSource == null) return lstDoc;
            if (!(bindSrcDoc.DataSource is DataTable)) return lstDoc;

            dd = bindSrcDoc.DataSource as DataTable;
            ((DataTable)lstDoc).TableName = ("ds" + SchemeGroups.Doc_Rs.ToString());

            // наполнение отчета
            foreach (DataRow dr in dd.Rows)
            {
                check = dr["CHECK"] == DBNull.Value ? false : bool.Parse(dr["CHECK"].ToString());
                depid = dr[zrpLicSchet.DEPIDColumn.ColumnName] == DBNull.Value ? 0 : int.Parse(dr[zrpLicSchet.DEPIDColumn.ColumnName].ToString());
                idpers = dr["IDPERS"] == DBNull.Value ? 0 : long.Parse(dr["IDPERS"].ToString());
                tn = dr["TN"] == DBNull.Value ? string.Empty : dr["TN"].ToString();
                string name = dr["NAME"] == DBNull.Value ? string.Empty : dr["NAME"].ToString();
                // The amount comes from PAYMENT when the grid has that column, otherwise from
                // RSUM, otherwise 0. A DBNull in the chosen column also gives 0.
                sum = 0;

                if (dd.Columns.Contains("PAYMENT"))
                    sum = dr["PAYMENT"] == DBNull.Value ? 0 : double.Parse(dr["PAYMENT"].ToString());
                else if (dd.Columns.Contains("RSUM"))
                    sum = dr["RSUM"] == DBNull.Value ? 0 : double.Parse(dr["RSUM"].ToString());

                // num is reset for each row. Without a NUM column, each row costs one GetLicSchets
                // service call filtered by department and person; the last account returned wins,
                // and no accounts leaves the number empty.
                num = string.Empty;
                // выбор номера лицевого счета            
                if (dd.Columns.Contains("NUM"))
                    num = dr["NUM"] == DBNull.Value ? string.Empty : dr["NUM"].ToString();
                else
                    foreach (DataRow drls in GetLicSchets(depid, idpers).Rows)
                    {
                        num = drls["NUM"] == DBNull.Value ? string.Empty : drls["NUM"].ToString();
                    }

                LISTDOCRow r = (LISTDOCRow)lstDoc.NewRow();
                r.CHECK = check;
                r.IDPERS = idpers;
                r.NUM = num;
                r.DEPID = depid;
                r.TN = tn;
                r.NAME = name;
                r.RSUM = sum;
                r.Table.Rows.Add(r);
                r.Table.AcceptChanges();

            }
            return lstDoc;
        }

        public DataTable GetDocFR()
        {
            // Unpivots the document grid the way GetListUsersFR does, but keeps every visible
            // column except TN, NAME and CHECK, including zero and empty values. Each person
            // therefore yields one LISTUNI row per remaining column, tagged with the person's
            // CODE.
            bool check;
            bool isPP, isSS;
            int depid;
            int colId = 1;
            long idpers, code;
            string tn, name;

            DataTable lstReport = null;
            LISTUNIRow r;
            LISTUNIDataTable ltStatement = new LISTUNIDataTable();
            // cols gives each column name a 1-based number in order of first appearance: the first
            // kept column gets 1, the next 2, and so on. Since all rows share the same columns,
            // each column gets the same SORT value for every person.
            Dictionary<string, int> cols = new Dictionary<string, int>();

            // проверка источника данных 
            if (bindSrcDoc.DataSource == null) return ltStatement;
            if (!(bindSrcDoc.DataSource is DataTable)) return ltStatement;

            lstReport = bindSrcDoc.DataSource as DataTable;
            ((DataTable)ltStatement).TableName = ("ds" + SchemeGroups.Doc_Rs.ToString() + "USERS");

            // наполнение отчета
            foreach (DataRow dr in lstReport.Rows)
            {
                check = dr["CHECK"] == DBNull.Value ? false : bool.Parse(dr["CHECK"].ToString());
                depid = dr[zrpLicSchet.DEPIDColumn.ColumnName] == DBNull.Value ? 0 : int.Parse(dr[zrpLicSchet.DEPIDColumn.ColumnName].ToString());
                idpers = dr["IDPERS"] == DBNull.Value ? 0 : long.Parse(dr["IDPERS"].ToString());
                code = dr["CODE"] == DBNull.Value ? 0 : long.Parse(dr["CODE"].ToString());
                tn = dr["TN"] == DBNull.Value ? string.Empty : dr["TN"].ToString();
                name = dr["NAME"] == DBNull.Value ? string.Empty : dr["NAME"].ToString();

                foreach (DataColumn col in lstReport.Columns)
                {
                    if (col.ExtendedProperties.Contains("invisible")) continue;
                    if (col.ColumnName == "TN" || col.ColumnName == "NAME" || col.ColumnName == "CHECK") continue;

                    isPP = false;
                    isSS = false;
                    // Grouping depends on a static flag of PayDoc; while it is off, every GROUP
                    // stays empty. A name can set both isPP and isSS.
                    if (PayDoc.PayDoc._IsGroup)
                    {
                        if (col.ColumnName.IndexOf("_PP") != -1)
                            isPP = true;

                        if (col.ColumnName.IndexOf("_SS") != -1)
                            isSS = true;
                    }

                    if (!cols.ContainsKey(col.ColumnName))
                        cols.Add(col.ColumnName, colId++);

                    r = (LISTUNIRow)ltStatement.NewRow();
                    r.CHECK = check;
                    r.IDPERS = idpers;
                    r.DEPID = depid;
                    r.TN = tn;
                    r.NAME = name;
                    r.CAPTION = col.Caption;

                    // Double cells, detected by the value's runtime type or by the column type,
                    // use the "#.###0" custom format. DBNull in a double column becomes the fixed
                    // text "0,0000"; in other columns ToString is used and DBNull becomes empty.
                    if (dr[col.ColumnName].GetType() == Type.GetType("System.Double") ||
                        col.DataType == Type.GetType("System.Double"))
                        r.VALUE = dr[col.ColumnName] == DBNull.Value ? "0,0000" :
                            Convert.ToDouble(dr[col.ColumnName]).ToString("#.###0");
                    else
                        r.VALUE = dr[col.ColumnName] == DBNull.Value ? string.Empty : dr[col.ColumnName].ToString();

                    r.GROUP = string.Empty;
                    r.CODE = code;
                    // The key was added just above, so this lookup always finds the column's
                    // first-appearance number.
                    r.SORT = cols.ContainsKey(col.ColumnName) ? cols[col.ColumnName] : 0;

                    // A name containing "_PP" gets CaptLicPP even if it also contains "_SS". Names
                    // containing only "_SS" get CaptLicSS, and all other names get CaptLic.
                    if (PayDoc.PayDoc._IsGroup)
                    {
                        if (isPP)
                            r.GROUP = Properties.Resources.CaptLicPP;
                        else if (isSS)
                            r.GROUP = Properties.Resources.CaptLicSS;
                        else
                            r.GROUP = Properties.Resources.CaptLic;
                    }

                    r.Table.Rows.Add(r);
                    r.Table.AcceptChanges();
                }
            }

            return ltStatement;
        }

        public DataTable GetDocBankFR()
        {
            // Splits each person's payment across that person's deposit accounts and emits one
            // LISTDOCBANK row per account. Each row carries the bank code, bank number, bank name,
            // account and the share paid there. A person with no account rows produces no output.
            bool check;
            int depid;
            long idpers;
            string tn, name, num = string.Empty;
            double sum, rpc, sball, fsal;
            DataTable dd = null;

            LISTDOCBANKDataTable listStatement = new LISTDOCBANKDataTable();
            LISTDOCBANKRow r;

            // проверка источника данных 
            if (bindSrcDoc.DataSource == null) return listStatement;
            if (!(bindSrcDoc.DataSource is DataTable)) return listStatement;
            dd = bindSrcDoc.DataSource as DataTable;
            ((DataTable)listStatement).TableName = ("ds" + SchemeGroups.Doc_Rs.ToString() + "BANK");

            // подбор реквизитов для зачисления по вкладам пользователей
            ACCOUNTDataTable dp = new ACCOUNTDataTable();
            // The current firm's deposit accounts are fetched once before the loop, so each
            // person's accounts come from an in-memory Select on IDPERS rather than a service call
            // per row.
            dp = (MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(PayInterface.IPayLicSchets)) as PayInterface.IPayLicSchets).GetAccount(Client.Globals.CurrentFirm, DateTime.MinValue, 0);
            ACCOUNTRow dr;

            // наполнение отчета
            foreach (DataRow row in dd.Rows)
            {
                // These per-person amounts are reset so that nothing carries over from the
                // previous person.
                fsal = sum = sball = rpc = 0;
                num = string.Empty;

                check = row["CHECK"] == DBNull.Value ? false : bool.Parse(row["CHECK"].ToString());
                depid = row[zrpLicSchet.DEPIDColumn.ColumnName] == DBNull.Value ? 0 : int.Parse(row[zrpLicSchet.DEPIDColumn.ColumnName].ToString());
                idpers = row["IDPERS"] == DBNull.Value ? 0 : long.Parse(row["IDPERS"].ToString());
                tn = row["TN"] == DBNull.Value ? string.Empty : row["TN"].ToString();
                name = row["NAME"] == DBNull.Value ? string.Empty : row["NAME"].ToString();
                // When the grid has both columns, PAYMENT is assigned second and wins, the same
                // preference GetDocPayFR applies.
                if (dd.Columns.Contains("RSUM")) sum = row["RSUM"] == DBNull.Value ? 0 : double.Parse(row["RSUM"].ToString());
                if (dd.Columns.Contains("PAYMENT")) sum = row["PAYMENT"] == DBNull.Value ? 0 : double.Parse(row["PAYMENT"].ToString());
                // выбор номера лицевого счета            
                if (dd.Columns.Contains("NUM"))
                    num = row["NUM"] == DBNull.Value ? string.Empty : row["NUM"].ToString();
                else
                {
                    // Without a NUM column, the number comes from the cached zrpLicSchet list; a
                    // person absent from that list keeps an empty number.
                    LICSCHETRow licrow = FindLicSchet(idpers);
                    if (licrow != null)
                        num = licrow[Env.Instance().Unit.ZrpLicSchet.NUMColumn.ColumnName] == DBNull.Value ? string.Empty : licrow.NUM;
                }

                // реквизы для зачисления на вклады пользователей
                fsal = sum;
                // Split example: a payment of 1000 with three accounts in Select order. The first
                // has RPERCENT 30, giving 1000*30/100 = 300 and leaving 700. The second has RSUM
                // 500 and no percent, giving 500 and leaving 200. The third has RSUM 400, which is
                // capped at the remaining 200, leaving 0. A percent is always taken of the whole
                // payment, not of the remainder.
                foreach (DataRow temp in dp.Select("IDPERS = " + idpers.ToString()))
                {
                    dr = temp as ACCOUNTRow;

                    rpc = dr[dp.RSUMColumn.ColumnName] == DBNull.Value ? 0 : (double)dr.RSUM;
                    sball = dr[dp.RPERCENTColumn.ColumnName] == DBNull.Value ? 0 : (double)dr.RPERCENT;
                    // A nonzero percent replaces the account's fixed RSUM amount.
                    if (sball != 0)
                        rpc = sum * sball/100;
                    // Capping at the remainder keeps the emitted shares from adding up to more
                    // than the payment.
                    if (rpc > fsal) rpc = fsal;

                    fsal -= rpc;

                    r = (LISTDOCBANKRow)listStatement.NewRow();

                    r.CHECK = check;
                    r.IDPERS = idpers;
                    r.DEPID = depid;
                    r.TN = tn;
                    r.NUM = num;
                    r.NAME = name;

                    r.BANK = dr[dp.BANKColumn.ColumnName] == DBNull.Value ? 0 : (int)dr.BANK;
                    r.BANKNUM = dr[dp.BANKNUMColumn.ColumnName] == DBNull.Value ? string.Empty : dr.BANKNUM;
                    r.BANKNAME = dr[dp.BANKNAMEColumn.ColumnName] == DBNull.Value ? string.Empty : dr.BANKNAME;
                    r.ACCOUNT = dr[dp.ACCOUNTColumn.ColumnName] == DBNull.Value ? string.Empty : dr.ACCOUNT;
                    r.RSUM = rpc;

                    r.Table.Rows.Add(r);
                    r.Table.AcceptChanges();
                }
            }
            return listStatement;
        }
        #region Общие функции
        /// <summary>
        /// Выделение всех строк что бы выбрать их для перечисления
        /// </summary>
        public void SelectAll(BindingSource bind, bool current, bool check)
        {
            // With current set, only the binding's current row has its CHECK flipped, and the
            // check argument is ignored. Nothing happens when there is no current row or no CHECK
            // column.
            if (current)
            {
                DataRow dr = (bind.Current as DataRowView)?.Row;
                if (dr == null) return;
                if (!dr.Table.Columns.Contains("CHECK")) return;
                bool old = dr["CHECK"] == DBNull.Value ? false :
                    bool.Parse(dr["CHECK"].ToString());
                dr["CHECK"] = !old;
            }
            else
            {
                // Otherwise every row that passes the binding's Filter string is set to check, and
                // an empty filter takes all rows. DataTable.Select applies the filter directly, so
                // the binding's sort plays no part.
                if (!(bind.DataSource as DataTable).Columns.Contains("CHECK")) return;
                foreach (DataRow dr in (bind.DataSource as DataTable).Select(bind.Filter == string.Empty ? "" : bind.Filter))
                {
                    dr["CHECK"] = check;
                }
            }
        }
        /// <summary>
        /// Поиск используемых сотрудников в ЗРВ
        /// </summary>
        /// <param name="tn">табельный номер по которому проводить поиск, если "" то не учитывается</param>
        /// <param name="name">ФИО по которому проводить поиск, если "" то не учитывается</param>
        /// <returns>Таблица найденных записей()</returns>
        public DataTable FindPerson(BindingSource bind, string tn, string name, string key)
        {
            // Returns rows from the bound table whose TN and/or NAME contain the search text, as
            // decided by validFind. key names the column that holds the person code, since grids
            // differ. A source without key, TN or NAME gives the empty result table.
            long codes;
            string tns, names, deps;
            DataRow dr;
            DataTable dt = new DataTable();
            AddColumn(dt, "CODE", Type.GetType("System.Int64"), "CODE", 0, true, true, false, false);
            AddColumn(dt, ZrpLicSchet.DEPNAMEColumn.ColumnName, Type.GetType("System.String"), "Підрозділ",
                null, true, false, false, false, Infragistics.Win.HAlign.Default);
            AddColumn(dt, "TN", Type.GetType("System.String"), "Таб №", null, true, false, false, false, Infragistics.Win.HAlign.Center);
            AddColumn(dt, "NAME", Type.GetType("System.String"), "ПІБ", null, true, false, false, false);
            // The width hint is stored as an extended property for the grid that displays the
            // result.
            dt.Columns[Env.Instance().Unit.ZrpLicSchet.DEPNAMEColumn.ColumnName].ExtendedProperties.Add("col_width", 60);
            DataTable dtsrc = bind.DataSource as DataTable;
            if (!dtsrc.Columns.Contains(key) || !dtsrc.Columns.Contains("TN") || !dtsrc.Columns.Contains("NAME"))
                return dt;

            // Select("") returns every row of the table, whatever filter the binding currently
            // applies.
            foreach (DataRow drLic in (bind.DataSource as DataTable).Select(""))
            {
                codes = drLic[key] == DBNull.Value ? 0 : long.Parse(drLic[key].ToString());
                tns = drLic["TN"] == DBNull.Value ? string.Empty : drLic["TN"].ToString();
                names = drLic["NAME"] == DBNull.Value ? string.Empty : drLic["NAME"].ToString();
                // Rows whose code is DBNull or 0 are never returned, even when the text matches.
                if (validFind(tn, name, tns, names) && codes != 0)
                {
                    // The department name comes from the row itself when it has that column,
                    // otherwise from the cached account list by code, and is empty when neither
                    // supplies it.
                    if (drLic.Table.Columns.Contains(Env.Instance().Unit.ZrpLicSchet.DEPNAMEColumn.ColumnName))
                        deps = drLic[Env.Instance().Unit.ZrpLicSchet.DEPNAMEColumn.ColumnName] == DBNull.Value ? string.Empty :
                            drLic[Env.Instance().Unit.ZrpLicSchet.DEPNAMEColumn.ColumnName].ToString();
                    else
                    {
                        LICSCHETRow drfind = FindLicSchet(codes);
                        if (drfind == null) deps = string.Empty;
                        else deps = drfind[Env.Instance().Unit.ZrpLicSchet.DEPNAMEColumn.ColumnName] == DBNull.Value ? string.Empty :
                            drfind.DEPNAME;
                    }
                    dr = dt.NewRow();
                    dr["CODE"] = codes;
                    dr["TN"] = tns;
                    dr["NAME"] = names;
                    dr[Env.Instance().Unit.ZrpLicSchet.DEPNAMEColumn.ColumnName] = deps;
                    dr.Table.Rows.Add(dr);
                    dr.Table.AcceptChanges();
                }
            }
            return dt;
        }
        /// <summary>
        /// Поиск используемых документов
        /// </summary>
        /// <param name="charcode">код документа, если "" то не учитывается</param>
        /// <param name="name">Название документа, если "" то не учитывается</param>
        public DataTable FindVo(BindingSource bind, string charcode, string name, VO_TYPE type)
        {
            // Lists entries of the bound table that have the requested VO_TYPE and whose CHARCODE
            // and/or NAME match; rows with no VO_TYPE are skipped. The result carries CODE,
            // CD_GROUP as CODEGROUP, CHARCODE as NUM, and NAME, with DBNull codes stored as 0.
            string charcodes, names;
            DataRow dr;
            DataTable dt = new DataTable();
            AddColumn(dt, "CODE", Type.GetType("System.Int64"), "CODE", 0, true, true, false, false);
            AddColumn(dt, "CODEGROUP", Type.GetType("System.Int64"), "CODEGROUP", 0, true, true, false, false);
            AddColumn(dt, "NUM", Type.GetType("System.String"), "Код", null, true, false, false, false, Infragistics.Win.HAlign.Center);
            AddColumn(dt, "NAME", Type.GetType("System.String"), "Найменування", null, true, false, false, false);

            // The bound source is expected to be a VOSDataTable, since the typed columns below are
            // read from it.
            VOSDataTable dtVo = bind.DataSource as VOSDataTable;

            foreach (VOSRow drV in dtVo)
            {
                if (drV[dtVo.VO_TYPEColumn.ColumnName] == DBNull.Value ||
                    drV.VO_TYPE != (int)type) continue;

                charcodes = drV[dtVo.CHARCODEColumn.ColumnName] == DBNull.Value ? string.Empty : drV.CHARCODE;
                names = drV[dtVo.NAMEColumn.ColumnName] == DBNull.Value ? string.Empty : drV.NAME;

                if (validFind(charcode, name, charcodes, names))
                {
                    dr = dt.NewRow();
                    dr["CODE"] = drV[dtVo.CODEColumn.ColumnName] == DBNull.Value ? 0 : drV.CODE;
                    dr["CODEGROUP"] = drV[dtVo.CD_GROUPColumn.ColumnName] == DBNull.Value ? 0 : drV.CD_GROUP;
                    dr["NUM"] = charcodes;
                    dr["NAME"] = names;
                    dr.Table.Rows.Add(dr);
                    dr.Table.AcceptChanges();
                }
            }
            return dt;
        }
        /// <summary>
        /// Определить сопоставление значений критерию для поиска
        /// </summary>
        /// <param name="val1_in">Значение первого вхождения, если пусто то встретится</param>
        /// <param name="val2_in">Значение второго вхождения, если пусто то встретится</param>
        /// <param name="val1_full">Показатель первого вхождения</param>
        /// <param name="val2_full">Показатель второго вхождения</param>
        private bool validFind(string val1_in, string val2_in, string val1_full, string val2_full)
        {
            // Both inputs are trimmed and upper-cased, and each is searched for as a substring of
            // the upper-cased stored value. For example, val1_in " 12 " with an empty val2_in
            // matches a TN of "0123" whatever the name. With both inputs given, both must match;
            // with both empty, nothing matches, so a blank search returns no rows.
            val1_in = val1_in.Trim().ToUpper(); val2_in = val2_in.Trim().ToUpper();
            bool isT1 = !string.IsNullOrEmpty(val1_in);
            bool isT2 = !string.IsNullOrEmpty(val2_in);

            if (!isT1 && !isT2) return false;
            bool valid = false, val1 = false, val2 = false;

            // A null or empty stored value never matches, even when its search text is given.
            if ((!string.IsNullOrEmpty(val1_full) & isT1) && val1_full.ToUpper().IndexOf(val1_in) > -1) val1 = true;
            if ((!string.IsNullOrEmpty(val2_full) & isT2) && val2_full.ToUpper().IndexOf(val2_in) > -1) val2 = true;

            // поиск по табельному номеру
            if (isT1 && !isT2)
            {
                if (val1) valid = true;
            }
            // поиск по ФИО
            else if (!isT1 & isT2)
            {
                if (val2) valid = true;
            }
            // поиск по табельному номеру и ФИО
            else if (isT1 & isT2 && val1 && val2) valid = true;
            return valid;
        }
        /// <summary>
        /// Сохранение последней позиции ЛС активного сотрудника
        /// </summary>
        /// <param name="grp">Область ЗРВ</param>
        /// <param name="bind">DataSource</param>
        /// <param name="col">колонка таблицы с данными</param>
        public void SaveActivePerson(SchemeGroups grp, BindingSource bind, string col)
        {
            // Stores the current row's col value as a long under "PosInReestr" plus the group
            // name, so each group keeps one saved position. A missing current row, a missing
            // column or DBNull saves nothing, and a non-numeric value throws from long.Parse.
            if (bind.Current != null)
            {
                DataRow dr = ((DataRowView)bind.Current).Row;
                if (dr != null)
                    if (dr.Table.Columns.Contains(col) && dr[col] != DBNull.Value)
                        Env.Instance().EnvIni.SetParam("PosInReestr" + grp.ToString(), long.Parse(dr[col].ToString()));
            }
        }
        /// <summary>
        /// Востановление последней позиции ЛС активного сотрудника
        /// </summary>
        /// <param name="grp">Область ЗРВ</param>
        /// <param name="bind">DataSource</param>
        /// <param name="col">колонка таблицы с данными</param>
        public void LoadActivePerson(SchemeGroups grp, BindingSource bind, string col)
        {
            string idpers;
            // Reads the same key and moves the binding to the row whose col equals the stored
            // value; if no row matches, the position is left as it was. Any exception, such as an
            // unparsable stored value or a source that is not a DataTable, is swallowed.
            if (Env.Instance().EnvIni.GetParam("PosInReestr" + grp.ToString(), out idpers))
            {
                try
                {
                    int i;
                    long posls = long.Parse(idpers);
                    if (bind != null && (bind.DataSource as DataTable).Columns.Contains(col))
                    {
                        i = bind.Find(col, posls);
                        if (i != -1)
                            bind.Position = i;
                    }
                }
                catch { }
            }
        }
        #endregion
        #region Лицевые счета
        /// <summary>
        /// Загрузить список лицевых счетов сотрудника
        /// </summary>
        public void LoadLicSchet()
        {
            // Passes 0 for both department and person, keeps the result in the shared zrpLicSchet
            // field and binds that same table, so the grid and FindLicSchet work on one table.
            zrpLicSchet = GetLicSchets(0, 0);
            bindSrcLS.DataSource = zrpLicSchet;
        }

        /// <summary>
        /// Загрузить список лицевых счетов на определенный период
        /// </summary>
        public void LoadLicSchetOnPeriod(DateTime period)
        {
            // For the current calculation period, the cached list is rebound with no service call.
            // Any other period binds history fetched from the service but leaves zrpLicSchet
            // unchanged, so FindLicSchet keeps searching the current list.
            if (period == Params.Param.CalcPeriod)
            {
                bindSrcLS.DataSource = zrpLicSchet;
                return;
            }
            LICSCHETDataTable ds = new LICSCHETDataTable();
            ds = (LICSCHETDataTable)((PayInterface.IPayLicSchets)MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(PayInterface.IPayLicSchets))).GetLicHistory(Client.Globals.CurrentFirm, period, 0, 0);
            bindSrcLS.DataSource = ds;
        }
        /// <summary>
        /// Получить список лицевых счетов сотрудника
        /// </summary>
        /// <param name="dt_rp">дата по состоянию на указанный период</param>
        public LICSCHETDataTable GetLicSchets(int depart, long idpers, DateTime dt_rp)
        {
            // Current accounts are returned only when dt_rp equals the calculation period exactly;
            // any other date reads the history for that date.
            LICSCHETDataTable ds = new LICSCHETDataTable();

            PayInterface.IPayLicSchets obj = MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(PayInterface.IPayLicSchets)) as PayInterface.IPayLicSchets;
            if (dt_rp == Params.Param.CalcPeriod)
                ds = obj.GetLicSchets(Client.Globals.CurrentFirm, depart, idpers);
            else
                ds = obj.GetLicHistory(Client.Globals.CurrentFirm, dt_rp, depart, idpers);
            return ds;
        }
        /// <summary>
        /// Получить список лицевых счетов сотрудника
        /// </summary>
        private LICSCHETDataTable GetLicSchets(int depart, long idpers)
        {
            // Unlike the dated overload, this always reads current accounts, and the report
            // builders call it once per row.
            return (MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(PayInterface.IPayLicSchets)) as PayInterface.IPayLicSchets).GetLicSchets(Client.Globals.CurrentFirm, depart, idpers);
        }
        /// <summary>
        /// Загрузить список лицевых счетов сотрудника
        /// </summary>
        public void LoadLicSchets(int depart, long idpers)
        {
            // Behaves like LoadLicSchet but filters by department and person, and it replaces the
            // shared zrpLicSchet table.
            zrpLicSchet = GetLicSchets(depart, idpers);
            bindSrcLS.DataSource = zrpLicSchet;
        }
        /// <summary>
        /// Поиск конкретного сотрудника в текущей таблице DataSource линий
        /// </summary>
        public LICSCHETRow FindLicSchet(long idpers)
        {
            // Rows.Find searches on the primary key, so zrpLicSchet must be loaded and keyed. It
            // returns null when no row has that code.
            return zrpLicSchet.Rows.Find(idpers) as LICSCHETRow;
        }
        /// <summary>
        /// Сохранить информацию по линии
        /// </summary>
        public void SaveLicShet(LICSCHETRow row)
        {
            // Sends one account to the service according to its ISCHANGE flag, then mirrors the
            // change in the local tables. Any flag value other than Add, Edit or Delete does
            // nothing.
            if (row == null) return;
            PayInterface.IPayLicSchets objlics = MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(PayInterface.IPayLicSchets)) as PayInterface.IPayLicSchets;
            switch (row.ISCHANGE)
            {
                // создание новой лицевой линии
                case (int)Changes.Add:
                    // привязка лицевого счета к организации
                    LICSCHETDataTable _dt = (LICSCHETDataTable)row.Table;
                    // Both branches set IDORG to the current firm, so a new account is always
                    // saved under the current firm.
                    if (row[_dt.IDORGColumn.ColumnName] == DBNull.Value)
                        row.IDORG = Client.Globals.CurrentFirm;
                    else if (row.IDORG != Client.Globals.CurrentFirm)
                        row.IDORG = Client.Globals.CurrentFirm;

                    // The service returns the new account's code, and the local copy is added with
                    // that code and state None. The row's own CODE and flag are then updated and
                    // AcceptChanges clears its pending state, so a repeated call with this row
                    // does nothing.
                    int idpers = objlics.AddLicSchet(new PayInterface.Units.LicSchetItem(row));
                    AddLicShet(bindSrcLS, row, idpers, (int)Changes.None);
                    row.CODE = idpers;
                    row.ISCHANGE = (int)Changes.None;
                    row.AcceptChanges();
                    break;
                // изменить текущий лицевой счет
                case (int)Changes.Edit:
                    // The service is updated before the local table, so the local copy changes
                    // only after the service call returns.
                    objlics.UpdLicSchet(new PayInterface.Units.LicSchetItem(row));
                    UpdLicShet(ZrpLicSchet, row);
                    row.ISCHANGE = (int)Changes.None;
                    row.AcceptChanges();
                    break;
                // удалить лицевую линию
                case (int)Changes.Delete:
                    // The account's history is deleted before the account itself, both by CODE,
                    // and then the local row is removed. The row's flag and change state are not
                    // reset in this case.
                    objlics.DelLicHistory(row.CODE, DateTime.MinValue);
                    objlics.DelLicSchet(row.CODE);
                    DelLicShet(ZrpLicSchet, row.CODE);
                    break;
            }
        }
        #endregion
    }

}
