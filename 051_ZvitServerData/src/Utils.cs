using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Text;
using ZvitInterface;
using ZvitInterface.Extension;

namespace ZvitServerData
{
    /// <summary>
    /// Static helpers for building SQL fragments, generating adapter code and checking invoice
    /// register rows. The check methods append one message row per finding to a DataTable. Findings
    /// with MSGTYPE 1 count as errors and those with MSGTYPE 2 count as warnings.
    /// </summary>
    public static class Utils
    {
        /// <summary>
        /// Doubles every single or double quote so the value can sit inside a quoted filter
        /// literal. For example, a'b becomes a''b. A value with no quotes comes back unchanged, and
        /// an empty string stays empty.
        /// </summary>
        public static String EscapeFilterParam(String param)
        {
            char[] chars = new char[] { '\'', '\"'};
            var res = param;
            int idx = res.IndexOfAny(chars);
            while (idx >= 0)
            {
                res = res.Insert(idx, res[idx].ToString());
                // The search resumes two places on, past the original quote and the copy inserted
                // before it. Without that it would find the same quote again and never stop.
                idx = res.IndexOfAny(chars, idx + 2);
            }
            return res;
        }

        /// <summary>
        /// Returns RDBMS.NONE when no IZvData implementation is available, so callers must handle
        /// that value.
        /// </summary>
        public static RDBMS GetCurrentDbKind()
        {
            var db = (IZvData)DataFactory.GetZInterface<IZvData>();
            if (db != null)
                return db.DbKind;
            return RDBMS.NONE;
        }

        /// <summary>
        /// Limits a SELECT to topCount rows using the syntax of the current database. If topCount
        /// is zero or negative, or the text does not start with "SELECT ", the text comes back
        /// untouched.
        /// </summary>
        public static String GetSqlTextWithTopSection(String sqlText, Int32 topCount)
        {
            if (topCount <= 0 || !sqlText.StartsWith("SELECT ", StringComparison.OrdinalIgnoreCase))
                return sqlText;

            String retSqlText = null;
            RDBMS dbKind = GetCurrentDbKind();
            if (dbKind == RDBMS.ORA)
                retSqlText = String.Format("SELECT * FROM ({0}) WHERE (ROWNUM <= {1})", sqlText, topCount);
            else if (dbKind == RDBMS.FB)
                retSqlText = String.Format("SELECT FIRST {0} {1}", topCount, sqlText.Substring(7));
            else
                retSqlText = String.Format("SELECT * FROM ({0}) LIMIT {1}", sqlText, topCount);

            return retSqlText;
        }

        /// <summary>
        /// Builds the right-hand side of a date condition, such as "&gt;= DATE '2023-03-01'" on
        /// Firebird. A null column value, or no known database, gives "Is Null" and ignores
        /// operStr.
        /// </summary>
        public static String GetSqlDateCondString(DataRow dataRow, String colName, String operStr)
        {
            String retCondStr = null;

            RDBMS dbKind = GetCurrentDbKind();

            if (dataRow.IsNull(colName) || dbKind == RDBMS.NONE)
            {
                retCondStr = "Is Null";
            }
            else
            {
                // The value goes through its string form and ToDate, so it must be a text that
                // ToDate can read.
                DateTime date = dataRow[colName].ToString().ToDate();

                if (dbKind == RDBMS.FB)
                {
                    // Uses an ISO yyyy-MM-dd literal so the result does not depend on the server's
                    // date format.
                    retCondStr = operStr + " DATE '" + date.ToString("yyyy-MM-dd") + "'";
                }
                else if (dbKind == RDBMS.ORA || dbKind == RDBMS.PG)
                {
                    retCondStr = operStr + " to_date('" + date.ToString("yyyy-MM-dd") + "', 'yyyy-MM-dd')";
                }
            }

            return retCondStr;
        }

        /// <summary>
        /// Produces C# source text that rebuilds this adapter through DB.GetAdapter, DB.GetCommand
        /// and DB.AddParam. All four commands are read, so each of them must be set on the adapter.
        /// </summary>
        public static String GetDataAdapterDeclaration(DbDataAdapter da) 
        {
            var retSb = new StringBuilder();

            retSb.AppendLine("var ret = DB.GetAdapter(conn);");

            ProcessCommand(da.SelectCommand, "selectCommand", retSb);
            retSb.AppendLine("ret.SelectCommand = selectCommand;");

            ProcessCommand(da.InsertCommand, "insertCommand", retSb);
            retSb.AppendLine("ret.InsertCommand = insertCommand;");

            ProcessCommand(da.DeleteCommand, "deleteCommand", retSb);
            retSb.AppendLine("ret.DeleteCommand = deleteCommand;");

            ProcessCommand(da.UpdateCommand, "updateCommand", retSb);
            retSb.AppendLine("ret.UpdateCommand = updateCommand;");

            return retSb.ToString();
        }

        private static void ProcessCommand(DbCommand cmd, String commandName, StringBuilder sb) 
        {
            // '@' parameter markers are rewritten as ':'. Double quotes are doubled because the
            // text is emitted inside a verbatim @"..." literal.
            sb.AppendFormat("var {0} = DB.GetCommand(conn, @\"{1}\");", commandName, cmd.CommandText.Replace('@', ':').Replace("\"", "\"\""));
            sb.AppendLine();
            foreach (DbParameter cmdPar in cmd.Parameters) 
            {
                // The command name goes into the variable name so parameters with the same name in
                // different commands do not clash in the generated code.
                String parName = "par" + commandName + "_" + cmdPar.ParameterName;
                sb.AppendFormat("var {0} = DB.AddParam({1}, \"{2}\", DbType.{3});", parName, commandName, cmdPar.ParameterName, cmdPar.DbType);
                sb.AppendLine();
                if (!String.IsNullOrEmpty(cmdPar.SourceColumn))
                {
                    sb.AppendFormat("{0}.SourceColumn = \"{1}\";", parName, cmdPar.SourceColumn);
                    sb.AppendLine();
                }
                // Input is the default direction, so only other directions are written out.
                if (cmdPar.Direction != ParameterDirection.Input)
                {
                    sb.AppendFormat("{0}.Direction = ParameterDirection.{1};", parName, cmdPar.Direction);
                    sb.AppendLine();
                }
            }
        }
        /// <summary>
        /// Checks one issued-invoice row (tab 2) from rdr, and i is stored as its LINE. Messages go
        /// into dt, and the counters are increased by reference. The reader must expose every
        /// column named here, or the indexer throws. When onlyErrors is set, only the error checks
        /// run, not the deadline and status warnings. lstTab2_A1s holds numbers already seen; it is
        /// only read here.
        /// </summary>
        public static void CheckNaklErrorsTab2(DbDataReader rdr, ref DataTable dt, System.Collections.Generic.List<string> lstTab2_A1s, ref System.Collections.Generic.List<string> lstSTR_TAB2, System.DateTime perDate, bool onlyErrors, int i, ref int errorCount, ref int warningCount)
        {
            // A PZOB value in this list is reported as a wrong code.
            System.Collections.Generic.List<int> codes07 = new System.Collections.Generic.List<int>
            {
                51,
                61,
                7,
                71,
                82,
                83
            };
            System.DateTime date;
            // D2N16 equal to 1 turns off the "not confirmed" warnings further down, but not the
            // "rejected" one.
            bool d2n16Set = rdr["D2N16"] != System.DBNull.Value && System.Convert.ToInt32(rdr["D2N16"]) == 1;
            // N27N30 equal to 1 or 2 selects the separate deadline rule below for documents dated
            // from 1 May 2020.
            bool n27n30Rule = rdr["N27N30"] != System.DBNull.Value && (System.Convert.ToInt32(rdr["N27N30"]) == 1 || System.Convert.ToInt32(rdr["N27N30"]) == 2);
            // When a registration time exists, the row is checked for late registration. When it
            // does not, the time left until the deadline is reported instead.
            if (!onlyErrors && rdr["DPAREGTM"] != System.DBNull.Value && rdr["DOCDATE"] != System.DBNull.Value)
            {
                System.DateTime docDate = System.Convert.ToDateTime(rdr["DOCDATE"]);
                System.DateTime paregtm = System.Convert.ToDateTime(rdr["DPAREGTM"]);
                // Only the date part is compared, so registering on the last allowed day at any
                // hour is not late.
                System.DateTime paraRegDate = paregtm.Date;
                System.DateTime regEndDate;
                // This rule is tested first, so it wins over the 2023 rule for flagged rows. A
                // document dated 10 Mar 2023 has a deadline of 20 Apr 2023.
                if (n27n30Rule && docDate >= new System.DateTime(2020, 5, 1))
                {
                    paregtm = new System.DateTime(docDate.Year, docDate.Month, 20);
                    regEndDate = paregtm.AddMonths(1);
                }
                else if (docDate >= new System.DateTime(2023, 1, 16))
                {
                    if (docDate.Day <= 15)
                    {
                        paregtm = new System.DateTime(docDate.Year, docDate.Month, 5);
                        regEndDate = paregtm.AddMonths(1);
                    }
                    else
                    {
                        paregtm = new System.DateTime(docDate.Year, docDate.Month, 18);
                        regEndDate = paregtm.AddMonths(1);
                    }
                }
                else if (docDate.Day <= 15)
                {
                    regEndDate = new System.DateTime(docDate.Year, docDate.Month, 1);
                    regEndDate = regEndDate.AddMonths(1);
                    regEndDate = regEndDate.AddDays(-1.0);
                }
                else
                {
                    // Older documents dated after the 15th get the 15th of the next month, so 20
                    // Mar 2022 gives 15 Apr 2022.
                    regEndDate = new System.DateTime(docDate.Year, docDate.Month, 15);
                    regEndDate = regEndDate.AddMonths(1);
                }
                // The overdue day count is paraRegDate minus regEndDate. Registering on 20 Apr
                // against a 15 Apr deadline reports 5 days.
                if (paraRegDate > regEndDate)
                {
                    System.Data.DataRow dataRow = dt.NewRow();
                    dataRow["TXT"] = string.Format("[{0}] - зареєстрована з порушенням термінів - к-сть днів прострочки, {1}", string.Format(NaklsResource.ContragentInfo, rdr["TAB2_A3"], (rdr["TAB2_A2"] != System.DBNull.Value) ? System.Convert.ToDateTime(rdr["TAB2_A2"]).ToString("dd.MM.yyyy") : string.Empty, rdr["TAB2_A5"], rdr["TAB2_A4"]), (paraRegDate - regEndDate).Days);
                    dataRow["TAB"] = 2;
                    dataRow["LINE"] = i;
                    dataRow["COLNAME"] = "TAB2_A2";
                    dataRow["MSGTYPE"] = 2;
                    dt.Rows.Add(dataRow);
                    warningCount++;
                }
            }
            else if (!onlyErrors && rdr["DOCDATE"] != System.DBNull.Value)
            {
                System.DateTime docDate2 = System.Convert.ToDateTime(rdr["DOCDATE"]);
                System.DateTime regEndDate2;
                // The deadline rules here mirror the ones above and must be kept in step with
                // them.
                if (n27n30Rule && docDate2 >= new System.DateTime(2020, 5, 1))
                {
                    date = new System.DateTime(docDate2.Year, docDate2.Month, 20);
                    regEndDate2 = date.AddMonths(1);
                }
                else if (docDate2 >= new System.DateTime(2023, 1, 16))
                {
                    if (docDate2.Day <= 15)
                    {
                        date = new System.DateTime(docDate2.Year, docDate2.Month, 5);
                        regEndDate2 = date.AddMonths(1);
                    }
                    else
                    {
                        date = new System.DateTime(docDate2.Year, docDate2.Month, 18);
                        regEndDate2 = date.AddMonths(1);
                    }
                }
                else if (docDate2.Day <= 15)
                {
                    date = new System.DateTime(docDate2.Year, docDate2.Month, 1);
                    date = date.AddMonths(1);
                    regEndDate2 = date.AddDays(-1.0);
                }
                else
                {
                    date = new System.DateTime(docDate2.Year, docDate2.Month, 15);
                    regEndDate2 = date.AddMonths(1);
                }
                // Before the deadline, the days left are reported. Today 10 Apr against a 15 Apr
                // deadline reports 5.
                if (System.DateTime.Today < regEndDate2)
                {
                    System.Data.DataRow dataRow2 = dt.NewRow();
                    dataRow2["TXT"] = string.Format("[{0}] - до кінця реєстрації залишилость днів(без штрафу): {1} ", string.Format(NaklsResource.ContragentInfo, rdr["TAB2_A3"], (rdr["TAB2_A2"] != System.DBNull.Value) ? System.Convert.ToDateTime(rdr["TAB2_A2"]).ToString("dd.MM.yyyy") : string.Empty, rdr["TAB2_A5"], rdr["TAB2_A4"]), (regEndDate2 - System.DateTime.Today).Days);
                    dataRow2["TAB"] = 2;
                    dataRow2["LINE"] = i;
                    dataRow2["COLNAME"] = "TAB2_A2";
                    dataRow2["MSGTYPE"] = 2;
                    dt.Rows.Add(dataRow2);
                    warningCount++;
                }
                else if (System.DateTime.Today == regEndDate2)
                {
                    System.Data.DataRow dataRow3 = dt.NewRow();
                    dataRow3["TXT"] = string.Format("[{0}] - сьогодні останній день реєстрації(без штрафу) ", string.Format(NaklsResource.ContragentInfo, rdr["TAB2_A3"], (rdr["TAB2_A2"] != System.DBNull.Value) ? System.Convert.ToDateTime(rdr["TAB2_A2"]).ToString("dd.MM.yyyy") : string.Empty, rdr["TAB2_A5"], rdr["TAB2_A4"]));
                    dataRow3["TAB"] = 2;
                    dataRow3["LINE"] = i;
                    dataRow3["COLNAME"] = "TAB2_A2";
                    dataRow3["MSGTYPE"] = 2;
                    dt.Rows.Add(dataRow3);
                    warningCount++;
                }
                else if (docDate2 >= new System.DateTime(2022, 1, 1))
                {
                    // A document from 1 Jun 2022 checked on 1 Mar 2023 is 273 days old, so 92 days
                    // are reported as left.
                    if ((System.DateTime.Today - docDate2).Days < 365)
                    {
                        System.Data.DataRow dataRow4 = dt.NewRow();
                        dataRow4["TXT"] = string.Format("[{0}] - спливає термін реєстрації 365 днів, залишилось {1} ", string.Format(NaklsResource.ContragentInfo, rdr["TAB2_A3"], (rdr["TAB2_A2"] != System.DBNull.Value) ? System.Convert.ToDateTime(rdr["TAB2_A2"]).ToString("dd.MM.yyyy") : string.Empty, rdr["TAB2_A5"], rdr["TAB2_A4"]), 365 - (System.DateTime.Today - docDate2).Days);
                        dataRow4["TAB"] = 2;
                        dataRow4["LINE"] = i;
                        dataRow4["COLNAME"] = "TAB2_A2";
                        dataRow4["MSGTYPE"] = 2;
                        dt.Rows.Add(dataRow4);
                        warningCount++;
                    }
                    else
                    {
                        System.Data.DataRow dataRow5 = dt.NewRow();
                        dataRow5["TXT"] = string.Format("[{0}] - пройшов термін реєстрації, 365 днів від дати складання", string.Format(NaklsResource.ContragentInfo, rdr["TAB2_A3"], (rdr["TAB2_A2"] != System.DBNull.Value) ? System.Convert.ToDateTime(rdr["TAB2_A2"]).ToString("dd.MM.yyyy") : string.Empty, rdr["TAB2_A5"], rdr["TAB2_A4"]));
                        dataRow5["TAB"] = 2;
                        dataRow5["LINE"] = i;
                        dataRow5["COLNAME"] = "TAB2_A2";
                        dataRow5["MSGTYPE"] = 2;
                        dt.Rows.Add(dataRow5);
                        warningCount++;
                    }
                }
                else if ((System.DateTime.Today - docDate2).Days < 1095)
                {
                    System.Data.DataRow dataRow6 = dt.NewRow();
                    dataRow6["TXT"] = string.Format("[{0}] - спливає термін реєстрації 1095 днів, залишилось {1} ", string.Format(NaklsResource.ContragentInfo, rdr["TAB2_A3"], (rdr["TAB2_A2"] != System.DBNull.Value) ? System.Convert.ToDateTime(rdr["TAB2_A2"]).ToString("dd.MM.yyyy") : string.Empty, rdr["TAB2_A5"], rdr["TAB2_A4"]), 1095 - (System.DateTime.Today - docDate2).Days);
                    dataRow6["TAB"] = 2;
                    dataRow6["LINE"] = i;
                    dataRow6["COLNAME"] = "TAB2_A2";
                    dataRow6["MSGTYPE"] = 2;
                    dt.Rows.Add(dataRow6);
                    warningCount++;
                }
                else
                {
                    System.Data.DataRow dataRow7 = dt.NewRow();
                    dataRow7["TXT"] = string.Format("[{0}] - пройшов термін реєстрації, 1095 днів від дати складання", string.Format(NaklsResource.ContragentInfo, rdr["TAB2_A3"], (rdr["TAB2_A2"] != System.DBNull.Value) ? System.Convert.ToDateTime(rdr["TAB2_A2"]).ToString("dd.MM.yyyy") : string.Empty, rdr["TAB2_A5"], rdr["TAB2_A4"]));
                    dataRow7["TAB"] = 2;
                    dataRow7["LINE"] = i;
                    dataRow7["COLNAME"] = "TAB2_A2";
                    dataRow7["MSGTYPE"] = 2;
                    dt.Rows.Add(dataRow7);
                    warningCount++;
                }
            }
            if (rdr["PZOB"] != System.DBNull.Value && codes07.Contains(System.Convert.ToInt32(rdr["PZOB"])))
            {
                System.Data.DataRow dataRow8 = dt.NewRow();
                dataRow8["TXT"] = "Неправильний код, проставте правильні коди згідно Довідника";
                dataRow8["TAB"] = 2;
                dataRow8["LINE"] = i;
                dataRow8["COLNAME"] = "PZOB";
                dataRow8["MSGTYPE"] = 1;
                dt.Rows.Add(dataRow8);
                errorCount++;
            }
            // An empty string counts as missing, the same as DBNull.
            if (rdr["TAB2_A1"] == System.DBNull.Value || string.IsNullOrEmpty(rdr["TAB2_A1"].ToString()))
            {
                System.Data.DataRow dataRow9 = dt.NewRow();
                dataRow9["TXT"] = string.Format("[{0}] - не заповнено поле \"№\"", string.Format(NaklsResource.ContragentInfo, rdr["TAB2_A3"], (rdr["TAB2_A2"] != System.DBNull.Value) ? System.Convert.ToDateTime(rdr["TAB2_A2"]).ToString("dd.MM.yyyy") : string.Empty, rdr["TAB2_A5"], rdr["TAB2_A4"]));
                dataRow9["TAB"] = 2;
                dataRow9["LINE"] = i;
                dataRow9["COLNAME"] = "TAB2_A1";
                dataRow9["MSGTYPE"] = 1;
                dt.Rows.Add(dataRow9);
                errorCount++;
            }
            else if (lstTab2_A1s.Contains(rdr["TAB2_A1"].ToString()))
            {
                System.Data.DataRow dataRow10 = dt.NewRow();
                dataRow10["TXT"] = string.Format("[{0}] - значення поля \"№\" вже присутнє в звіті!", string.Format(NaklsResource.ContragentInfo, rdr["TAB2_A3"], (rdr["TAB2_A2"] != System.DBNull.Value) ? System.Convert.ToDateTime(rdr["TAB2_A2"]).ToString("dd.MM.yyyy") : string.Empty, rdr["TAB2_A5"], rdr["TAB2_A4"]));
                dataRow10["TAB"] = 2;
                dataRow10["LINE"] = i;
                dataRow10["COLNAME"] = "TAB2_A1";
                dataRow10["MSGTYPE"] = 1;
                dt.Rows.Add(dataRow10);
                errorCount++;
            }
            if (rdr["TAB2_A2"] == System.DBNull.Value)
            {
                System.Data.DataRow dataRow11 = dt.NewRow();
                dataRow11["TXT"] = string.Format("[{0}] - не заповнено поле \"Дата виписки\"", string.Format(NaklsResource.ContragentInfo, rdr["TAB2_A3"], (rdr["TAB2_A2"] != System.DBNull.Value) ? System.Convert.ToDateTime(rdr["TAB2_A2"]).ToString("dd.MM.yyyy") : string.Empty, rdr["TAB2_A5"], rdr["TAB2_A4"]));
                dataRow11["TAB"] = 2;
                dataRow11["LINE"] = i;
                dataRow11["COLNAME"] = "TAB2_A2";
                dataRow11["MSGTYPE"] = 1;
                dt.Rows.Add(dataRow11);
                errorCount++;
            }
            else
            {
                // The date must fall before the month after perDate. With perDate 1 Mar 2023,
                // dates from 1 Apr 2023 on are flagged. A value that does not parse is not
                // flagged.
                if (System.DateTime.TryParse(rdr["TAB2_A2"].ToString(), out date) && date >= perDate.AddMonths(1))
                {
                    System.Data.DataRow dataRow12 = dt.NewRow();
                    dataRow12["TXT"] = string.Format("[{0}] - поле \"Дата виписки\" не відповідає періоду РПН", string.Format(NaklsResource.ContragentInfo, rdr["TAB2_A3"], (rdr["TAB2_A2"] != System.DBNull.Value) ? System.Convert.ToDateTime(rdr["TAB2_A2"]).ToString("dd.MM.yyyy") : string.Empty, rdr["TAB2_A5"], rdr["TAB2_A4"]));
                    dataRow12["TAB"] = 2;
                    dataRow12["LINE"] = i;
                    dataRow12["COLNAME"] = "TAB2_A2";
                    dataRow12["MSGTYPE"] = 1;
                    dt.Rows.Add(dataRow12);
                    errorCount++;
                }
            }
            // SEND_PERSON 4 and 3, and SENDSTT 14, each give the same "not confirmed" warning
            // unless D2N16 is set. A row can therefore get more than one such warning.
            if (!onlyErrors && rdr["SEND_PERSON"] != System.DBNull.Value && rdr["SEND_PERSON"].ToString().Equals("4") && !d2n16Set)
            {
                System.Data.DataRow dataRow13 = dt.NewRow();
                dataRow13["TXT"] = string.Format("[{0}] - накладна не підтверджена", string.Format(NaklsResource.ContragentInfo, rdr["TAB2_A3"], (rdr["TAB2_A2"] != System.DBNull.Value) ? System.Convert.ToDateTime(rdr["TAB2_A2"]).ToString("dd.MM.yyyy") : string.Empty, rdr["TAB2_A5"], rdr["TAB2_A4"]));
                dataRow13["TAB"] = 2;
                dataRow13["LINE"] = i;
                dataRow13["COLNAME"] = "TAB2_A1";
                dataRow13["MSGTYPE"] = 2;
                dt.Rows.Add(dataRow13);
                warningCount++;
            }
            if (!onlyErrors && rdr["SEND_PERSON"] != System.DBNull.Value && rdr["SEND_PERSON"].ToString().Equals("3") && !d2n16Set)
            {
                System.Data.DataRow dataRow14 = dt.NewRow();
                dataRow14["TXT"] = string.Format("[{0}] - накладна не підтверджена", string.Format(NaklsResource.ContragentInfo, rdr["TAB2_A3"], (rdr["TAB2_A2"] != System.DBNull.Value) ? System.Convert.ToDateTime(rdr["TAB2_A2"]).ToString("dd.MM.yyyy") : string.Empty, rdr["TAB2_A5"], rdr["TAB2_A4"]));
                dataRow14["TAB"] = 2;
                dataRow14["LINE"] = i;
                dataRow14["COLNAME"] = "TAB2_A1";
                dataRow14["MSGTYPE"] = 2;
                dt.Rows.Add(dataRow14);
                warningCount++;
            }
            // The rejection warning is given even when D2N16 is set.
            if (!onlyErrors && rdr["SENDSTT"] != System.DBNull.Value && rdr["SENDSTT"].ToString().Equals("16"))
            {
                System.Data.DataRow dataRow15 = dt.NewRow();
                dataRow15["TXT"] = string.Format("[{0}] - накладна була відхилена", string.Format(NaklsResource.ContragentInfo, rdr["TAB2_A3"], (rdr["TAB2_A2"] != System.DBNull.Value) ? System.Convert.ToDateTime(rdr["TAB2_A2"]).ToString("dd.MM.yyyy") : string.Empty, rdr["TAB2_A5"], rdr["TAB2_A4"]));
                dataRow15["TAB"] = 2;
                dataRow15["LINE"] = i;
                dataRow15["COLNAME"] = "TAB2_A1";
                dataRow15["MSGTYPE"] = 2;
                dt.Rows.Add(dataRow15);
                warningCount++;
            }
            if (!onlyErrors && rdr["SENDSTT"] != System.DBNull.Value && rdr["SENDSTT"].ToString().Equals("14") && !d2n16Set)
            {
                System.Data.DataRow dataRow16 = dt.NewRow();
                dataRow16["TXT"] = string.Format("[{0}] - накладна не підтверджена", string.Format(NaklsResource.ContragentInfo, rdr["TAB2_A3"], (rdr["TAB2_A2"] != System.DBNull.Value) ? System.Convert.ToDateTime(rdr["TAB2_A2"]).ToString("dd.MM.yyyy") : string.Empty, rdr["TAB2_A5"], rdr["TAB2_A4"]));
                dataRow16["TAB"] = 2;
                dataRow16["LINE"] = i;
                dataRow16["COLNAME"] = "TAB2_A1";
                dataRow16["MSGTYPE"] = 2;
                dt.Rows.Add(dataRow16);
                warningCount++;

            }
            // A missing document type ends the check. The lookup against the directory below would
            // only report the same field a second time.
            if (rdr["TAB2_WMDTYPE_STR"] == System.DBNull.Value || string.IsNullOrEmpty(rdr["TAB2_WMDTYPE_STR"].ToString()))
            {
                System.Data.DataRow dataRow17 = dt.NewRow();
                dataRow17["TXT"] = string.Format("[{0}] - заповніть поле \"Вид документа\"", string.Format(NaklsResource.ContragentInfo, rdr["TAB2_A3"], (rdr["TAB2_A2"] != System.DBNull.Value) ? System.Convert.ToDateTime(rdr["TAB2_A2"]).ToString("dd.MM.yyyy") : string.Empty, rdr["TAB2_A5"], rdr["TAB2_A4"]));
                dataRow17["TAB"] = 2;
                dataRow17["LINE"] = i;
                dataRow17["COLNAME"] = "TAB2_WMDTYPE_STR";
                dataRow17["MSGTYPE"] = 1;
                dt.Rows.Add(dataRow17);
                errorCount++;
                return;
            }
            // The directory check applies only from NaklFunction.Date01032013 on, and only when
            // the list has entries; an empty list skips it. The value is upper-cased first, so the
            // list must hold upper-case entries.
            if (perDate >= ZvitInterface.NaklFunction.Date01032013 && lstSTR_TAB2.Count > 0 && !lstSTR_TAB2.Contains(rdr["TAB2_WMDTYPE_STR"].ToString().ToUpper()))
            {
                System.Data.DataRow dataRow18 = dt.NewRow();
                dataRow18["TXT"] = string.Format("[{0}] - поле \"Вид документа\" заповнено не коректно, оберіть з довідника", string.Format(NaklsResource.ContragentInfo, rdr["TAB2_A3"], (rdr["TAB2_A2"] != System.DBNull.Value) ? System.Convert.ToDateTime(rdr["TAB2_A2"]).ToString("dd.MM.yyyy") : string.Empty, rdr["TAB2_A5"], rdr["TAB2_A4"]));
                dataRow18["TAB"] = 2;
                dataRow18["LINE"] = i;
                dataRow18["COLNAME"] = "TAB2_WMDTYPE_STR";
                dataRow18["MSGTYPE"] = 1;
                dt.Rows.Add(dataRow18);
                errorCount++;
            }
        }

        /// <summary>
        /// Checks one received-invoice row (tab 1) the same way as CheckNaklErrorsTab2. The
        /// difference is that wrong codes come from ErrorPKRED instead of a fixed list, and it also
        /// checks the received date against the issue date. It has no rule for flagged rows from
        /// 2020.
        /// </summary>
        public static void CheckNalErrorTab1(System.DateTime perDate, bool onlyErrors, System.Collections.Generic.List<string> lstTab1_A1s, System.Data.DataTable dt, ref int warningCount, System.Collections.Generic.List<string> lstSTR_TAB1, System.Collections.Generic.List<int> ErrorPKRED, ref int errorCount, System.Data.Common.DbDataReader rdr, int i)
        {
            bool d2n16Set = rdr["D2N16"] != System.DBNull.Value && System.Convert.ToInt32(rdr["D2N16"]) == 1;
            // The deadline rules here must match the ones in CheckNaklErrorsTab2 for dates outside
            // that method's 2020 rule.
            if (!onlyErrors && rdr["DPAREGTM"] != System.DBNull.Value && rdr["DOCDATE"] != System.DBNull.Value)
            {
                System.DateTime docDate = System.Convert.ToDateTime(rdr["DOCDATE"]);
                System.DateTime paregtm = System.Convert.ToDateTime(rdr["DPAREGTM"]);
                System.DateTime paraRegDate = paregtm.Date;
                System.DateTime regEndDate;
                if (docDate >= new System.DateTime(2023, 1, 16))
                {
                    if (docDate.Day <= 15)
                    {
                        paregtm = new System.DateTime(docDate.Year, docDate.Month, 5);
                        regEndDate = paregtm.AddMonths(1);
                    }
                    else
                    {
                        paregtm = new System.DateTime(docDate.Year, docDate.Month, 18);
                        regEndDate = paregtm.AddMonths(1);
                    }
                }
                else if (docDate.Day <= 15)
                {
                    regEndDate = new System.DateTime(docDate.Year, docDate.Month, 1);
                    regEndDate = regEndDate.AddMonths(1);
                    regEndDate = regEndDate.AddDays(-1.0);
                }
                else
                {
                    regEndDate = new System.DateTime(docDate.Year, docDate.Month, 15);
                    regEndDate = regEndDate.AddMonths(1);
                }
                if (paraRegDate > regEndDate)
                {
                    System.Data.DataRow dataRow = dt.NewRow();
                    dataRow["TXT"] = string.Format("[{0}] - зареєстрована з порушенням термінів - к-сть днів прострочки, {1}", string.Format(NaklsResource.ContragentInfo, rdr["TAB1_A3"], (rdr["TAB1_DTVP"] != System.DBNull.Value) ? System.Convert.ToDateTime(rdr["TAB1_DTVP"]).ToString("dd.MM.yyyy") : string.Empty, rdr["TAB1_A5"], rdr["TAB1_A4"]), (paraRegDate - regEndDate).Days);
                    dataRow["TAB"] = 1;
                    dataRow["LINE"] = i;
                    dataRow["COLNAME"] = "TAB1_A2";
                    dataRow["MSGTYPE"] = 2;
                    dt.Rows.Add(dataRow);
                    warningCount++;
                }
            }
            else if (!onlyErrors && rdr["DOCDATE"] != System.DBNull.Value)
            {
                System.DateTime docDate2 = System.Convert.ToDateTime(rdr["DOCDATE"]);
                System.DateTime regEndDate2;
                if (docDate2 >= new System.DateTime(2023, 1, 16))
                {
                    if (docDate2.Day <= 15)
                    {
                        System.DateTime paregtm = new System.DateTime(docDate2.Year, docDate2.Month, 5);
                        regEndDate2 = paregtm.AddMonths(1);
                    }
                    else
                    {
                        System.DateTime paregtm = new System.DateTime(docDate2.Year, docDate2.Month, 18);
                        regEndDate2 = paregtm.AddMonths(1);
                    }
                }
                else if (docDate2.Day <= 15)
                {
                    System.DateTime paregtm = new System.DateTime(docDate2.Year, docDate2.Month, 1);
                    paregtm = paregtm.AddMonths(1);
                    regEndDate2 = paregtm.AddDays(-1.0);
                }
                else
                {
                    System.DateTime paregtm = new System.DateTime(docDate2.Year, docDate2.Month, 15);
                    regEndDate2 = paregtm.AddMonths(1);
                }
                // Before the deadline, the days left are reported. On the last day a separate
                // message is given, and after it the 365- or 1095-day limits apply as in tab 2.
                if (System.DateTime.Today < regEndDate2)
                {
                    System.Data.DataRow dataRow2 = dt.NewRow();
                    dataRow2["TXT"] = string.Format("[{0}] - до кінця реєстрації залишилость днів(без штрафу): {1} ", string.Format(NaklsResource.ContragentInfo, rdr["TAB1_A3"], (rdr["TAB1_DTVP"] != System.DBNull.Value) ? System.Convert.ToDateTime(rdr["TAB1_DTVP"]).ToString("dd.MM.yyyy") : string.Empty, rdr["TAB1_A5"], rdr["TAB1_A4"]), (regEndDate2 - System.DateTime.Today).Days);
                    dataRow2["TAB"] = 1;
                    dataRow2["LINE"] = i;
                    dataRow2["COLNAME"] = "TAB1_A2";
                    dataRow2["MSGTYPE"] = 2;
                    dt.Rows.Add(dataRow2);
                    warningCount++;
                }
                else if (System.DateTime.Today == regEndDate2)
                {
                    System.Data.DataRow dataRow3 = dt.NewRow();
                    dataRow3["TXT"] = string.Format("[{0}] - сьогодні останній день реєстрації(без штрафу) ", string.Format(NaklsResource.ContragentInfo, rdr["TAB1_A3"], (rdr["TAB1_DTVP"] != System.DBNull.Value) ? System.Convert.ToDateTime(rdr["TAB1_DTVP"]).ToString("dd.MM.yyyy") : string.Empty, rdr["TAB1_A5"], rdr["TAB1_A4"]));
                    dataRow3["TAB"] = 1;
                    dataRow3["LINE"] = i;
                    dataRow3["COLNAME"] = "TAB1_A2";
                    dataRow3["MSGTYPE"] = 2;
                    dt.Rows.Add(dataRow3);
                    warningCount++;
                }
                else if (docDate2 >= new System.DateTime(2022, 1, 1))
                {
                    if ((System.DateTime.Today - docDate2).Days < 365)
                    {
                        System.Data.DataRow dataRow4 = dt.NewRow();
                        dataRow4["TXT"] = string.Format("[{0}] - спливає термін реєстрації 365 днів, залишилось {1} ", string.Format(NaklsResource.ContragentInfo, rdr["TAB1_A3"], (rdr["TAB1_DTVP"] != System.DBNull.Value) ? System.Convert.ToDateTime(rdr["TAB1_DTVP"]).ToString("dd.MM.yyyy") : string.Empty, rdr["TAB1_A5"], rdr["TAB1_A4"]), 365 - (System.DateTime.Today - docDate2).Days);
                        dataRow4["TAB"] = 1;
                        dataRow4["LINE"] = i;
                        dataRow4["COLNAME"] = "TAB1_A2";
                        dataRow4["MSGTYPE"] = 2;
                        dt.Rows.Add(dataRow4);
                        warningCount++;
                    }
                    else
                    {
                        System.Data.DataRow dataRow5 = dt.NewRow();
                        dataRow5["TXT"] = string.Format("[{0}] - пройшов термін реєстрації, 365 днів від дати складання", string.Format(NaklsResource.ContragentInfo, rdr["TAB1_A3"], (rdr["TAB1_DTVP"] != System.DBNull.Value) ? System.Convert.ToDateTime(rdr["TAB1_DTVP"]).ToString("dd.MM.yyyy") : string.Empty, rdr["TAB1_A5"], rdr["TAB1_A4"]));
                        dataRow5["TAB"] = 1;
                        dataRow5["LINE"] = i;
                        dataRow5["COLNAME"] = "TAB1_A2";
                        dataRow5["MSGTYPE"] = 2;
                        dt.Rows.Add(dataRow5);
                        warningCount++;
                    }
                }
                else if ((System.DateTime.Today - docDate2).Days < 1095)
                {
                    System.Data.DataRow dataRow6 = dt.NewRow();
                    dataRow6["TXT"] = string.Format("[{0}] - спливає термін реєстрації 1095 днів, залишилось {1} ", string.Format(NaklsResource.ContragentInfo, rdr["TAB1_A3"], (rdr["TAB1_DTVP"] != System.DBNull.Value) ? System.Convert.ToDateTime(rdr["TAB1_DTVP"]).ToString("dd.MM.yyyy") : string.Empty, rdr["TAB1_A5"], rdr["TAB1_A4"]), 1095 - (System.DateTime.Today - docDate2).Days);
                    dataRow6["TAB"] = 1;
                    dataRow6["LINE"] = i;
                    dataRow6["COLNAME"] = "TAB1_A2";
                    dataRow6["MSGTYPE"] = 2;
                    dt.Rows.Add(dataRow6);
                    warningCount++;
                }
                else
                {
                    System.Data.DataRow dataRow7 = dt.NewRow();
                    dataRow7["TXT"] = string.Format("[{0}] - пройшов термін реєстрації, 1095 днів від дати складання", string.Format(NaklsResource.ContragentInfo, rdr["TAB1_A3"], (rdr["TAB1_DTVP"] != System.DBNull.Value) ? System.Convert.ToDateTime(rdr["TAB1_DTVP"]).ToString("dd.MM.yyyy") : string.Empty, rdr["TAB1_A5"], rdr["TAB1_A4"]));
                    dataRow7["TAB"] = 1;
                    dataRow7["LINE"] = i;
                    dataRow7["COLNAME"] = "TAB1_A2";
                    dataRow7["MSGTYPE"] = 2;
                    dt.Rows.Add(dataRow7);
                    warningCount++;
                }
            }
            // ErrorPKRED is supplied by the caller, and a null or empty list means no code is
            // rejected.
            if (ErrorPKRED != null && rdr["PKRED"] != System.DBNull.Value && ErrorPKRED.Contains(System.Convert.ToInt32(rdr["PKRED"])))
            {
                System.Data.DataRow dataRow8 = dt.NewRow();
                dataRow8["TXT"] = "Неправильний код, проставте правильні коди згідно Довідника";
                dataRow8["TAB"] = 1;
                dataRow8["LINE"] = i;
                dataRow8["COLNAME"] = "PKRED";
                dataRow8["MSGTYPE"] = 1;
                dt.Rows.Add(dataRow8);
                errorCount++;
            }
            if (rdr["TAB1_A1"] == System.DBNull.Value || string.IsNullOrEmpty(rdr["TAB1_A1"].ToString()))
            {
                System.Data.DataRow dataRow9 = dt.NewRow();
                dataRow9["TXT"] = string.Format("[{0}] - не заповнено поле \"№\"", string.Format(NaklsResource.ContragentInfo, rdr["TAB1_A3"], (rdr["TAB1_DTVP"] != System.DBNull.Value) ? System.Convert.ToDateTime(rdr["TAB1_DTVP"]).ToString("dd.MM.yyyy") : string.Empty, rdr["TAB1_A5"], rdr["TAB1_A4"]));
                dataRow9["TAB"] = 1;
                dataRow9["LINE"] = i;
                dataRow9["COLNAME"] = "TAB1_A1";
                dataRow9["MSGTYPE"] = 1;
                dt.Rows.Add(dataRow9);
                errorCount++;
            }
            else if (lstTab1_A1s.Contains(rdr["TAB1_A1"].ToString()))
            {
                System.Data.DataRow dataRow10 = dt.NewRow();
                dataRow10["TXT"] = string.Format("[{0}] - значення поля \"№\" вже присутнє в звіті!", string.Format(NaklsResource.ContragentInfo, rdr["TAB1_A3"], (rdr["TAB1_DTVP"] != System.DBNull.Value) ? System.Convert.ToDateTime(rdr["TAB1_DTVP"]).ToString("dd.MM.yyyy") : string.Empty, rdr["TAB1_A5"], rdr["TAB1_A4"]));
                dataRow10["TAB"] = 1;
                dataRow10["LINE"] = i;
                dataRow10["COLNAME"] = "TAB1_A1";
                dataRow10["MSGTYPE"] = 1;
                dt.Rows.Add(dataRow10);
                errorCount++;
            }

            // default(DateTime) marks a date that is absent or did not parse, and the comparison
            // below skips such dates.
            System.DateTime tab1_A2 = new System.DateTime();
            System.DateTime tab1_DTVP = new System.DateTime();
            if (rdr["TAB1_A2"] == System.DBNull.Value)
            {
                System.Data.DataRow dataRow11 = dt.NewRow();
                dataRow11["TXT"] = string.Format("[{0}] - не заповнено поле \"Дата отримання\"", string.Format(NaklsResource.ContragentInfo, rdr["TAB1_A3"], (rdr["TAB1_DTVP"] != System.DBNull.Value) ? System.Convert.ToDateTime(rdr["TAB1_DTVP"]).ToString("dd.MM.yyyy") : string.Empty, rdr["TAB1_A5"], rdr["TAB1_A4"]));
                dataRow11["TAB"] = 1;
                dataRow11["LINE"] = i;
                dataRow11["COLNAME"] = "TAB1_A2";
                dataRow11["MSGTYPE"] = 1;
                dt.Rows.Add(dataRow11);
                errorCount++;
            }
            else
            {
                // A value that does not parse leaves tab1_A2 at its default, so the order check is
                // skipped.
                System.DateTime.TryParse(rdr["TAB1_A2"].ToString(), out tab1_A2);
            }
            if (rdr["TAB1_DTVP"] == System.DBNull.Value)
            {
                System.Data.DataRow dataRow12 = dt.NewRow();
                dataRow12["TXT"] = string.Format("[{0}] - не заповнено поле \"Дата виписки\"", string.Format(NaklsResource.ContragentInfo, rdr["TAB1_A3"], (rdr["TAB1_DTVP"] != System.DBNull.Value) ? System.Convert.ToDateTime(rdr["TAB1_DTVP"]).ToString("dd.MM.yyyy") : string.Empty, rdr["TAB1_A5"], rdr["TAB1_A4"]));
                dataRow12["TAB"] = 1;
                dataRow12["LINE"] = i;
                dataRow12["COLNAME"] = "TAB1_DTVP";
                dataRow12["MSGTYPE"] = 1;
                dt.Rows.Add(dataRow12);
                errorCount++;
            }
            else
            {
                System.DateTime.TryParse(rdr["TAB1_DTVP"].ToString(), out tab1_DTVP);
            }
            // The issue date may not be later than the received date. Issued 12 Mar and received
            // 10 Mar gives a warning; equal dates do not.
            if (!onlyErrors && tab1_A2 != new System.DateTime() && tab1_DTVP != new System.DateTime() && tab1_DTVP > tab1_A2)
            {
                System.Data.DataRow dataRow13 = dt.NewRow();
                dataRow13["TXT"] = string.Format("[{0}] - Значення поля \"Дата виписки\" не може бути більше значення поля \"Дата отримання\"", string.Format(NaklsResource.ContragentInfo, rdr["TAB1_A3"], (rdr["TAB1_DTVP"] != System.DBNull.Value) ? System.Convert.ToDateTime(rdr["TAB1_DTVP"]).ToString("dd.MM.yyyy") : string.Empty, rdr["TAB1_A5"], rdr["TAB1_A4"]));
                dataRow13["TAB"] = 1;
                dataRow13["LINE"] = i;
                dataRow13["COLNAME"] = "TAB1_DTVP";
                dataRow13["MSGTYPE"] = 2;
                dt.Rows.Add(dataRow13);
                warningCount++;
            }
            if (!onlyErrors && rdr["SEND_PERSON"] != System.DBNull.Value && rdr["SEND_PERSON"].ToString().Equals("3") && !d2n16Set)
            {
                System.Data.DataRow dataRow14 = dt.NewRow();
                dataRow14["TXT"] = string.Format("[{0}] - накладна не підтверджена", string.Format(NaklsResource.ContragentInfo, rdr["TAB1_A3"], (rdr["TAB1_DTVP"] != System.DBNull.Value) ? System.Convert.ToDateTime(rdr["TAB1_DTVP"]).ToString("dd.MM.yyyy") : string.Empty, rdr["TAB1_A5"], rdr["TAB1_A4"]));
                dataRow14["TAB"] = 1;
                dataRow14["LINE"] = i;
                dataRow14["COLNAME"] = "TAB1_A1";
                dataRow14["MSGTYPE"] = 2;
                dt.Rows.Add(dataRow14);
                warningCount++;
            }
            if (!onlyErrors && rdr["SEND_PERSON"] != System.DBNull.Value && rdr["SEND_PERSON"].ToString().Equals("4") && !d2n16Set)
            {
                System.Data.DataRow dataRow15 = dt.NewRow();
                dataRow15["TXT"] = string.Format("[{0}] - накладна не підтверджена", string.Format(NaklsResource.ContragentInfo, rdr["TAB1_A3"], (rdr["TAB1_DTVP"] != System.DBNull.Value) ? System.Convert.ToDateTime(rdr["TAB1_DTVP"]).ToString("dd.MM.yyyy") : string.Empty, rdr["TAB1_A5"], rdr["TAB1_A4"]));
                dataRow15["TAB"] = 1;
                dataRow15["LINE"] = i;
                dataRow15["COLNAME"] = "TAB1_A1";
                dataRow15["MSGTYPE"] = 2;
                dt.Rows.Add(dataRow15);
                warningCount++;
            }
            if (!onlyErrors && rdr["SENDSTT"] != System.DBNull.Value && rdr["SENDSTT"].ToString().Equals("16"))
            {
                System.Data.DataRow dataRow16 = dt.NewRow();
                dataRow16["TXT"] = string.Format("[{0}] - накладна була відхилена", string.Format(NaklsResource.ContragentInfo, rdr["TAB1_A3"], (rdr["TAB1_DTVP"] != System.DBNull.Value) ? System.Convert.ToDateTime(rdr["TAB1_DTVP"]).ToString("dd.MM.yyyy") : string.Empty, rdr["TAB1_A5"], rdr["TAB1_A4"]));
                dataRow16["TAB"] = 1;
                dataRow16["LINE"] = i;
                dataRow16["COLNAME"] = "TAB1_A1";
                dataRow16["MSGTYPE"] = 2;
                dt.Rows.Add(dataRow16);
                warningCount++;
            }
            if (!onlyErrors && rdr["SENDSTT"] != System.DBNull.Value && rdr["SENDSTT"].ToString().Equals("14") && !d2n16Set)
            {
                System.Data.DataRow dataRow17 = dt.NewRow();
                dataRow17["TXT"] = string.Format("[{0}] - накладна не підтверджена", string.Format(NaklsResource.ContragentInfo, rdr["TAB1_A3"], (rdr["TAB1_DTVP"] != System.DBNull.Value) ? System.Convert.ToDateTime(rdr["TAB1_DTVP"]).ToString("dd.MM.yyyy") : string.Empty, rdr["TAB1_A5"], rdr["TAB1_A4"]));
                dataRow17["TAB"] = 1;
                dataRow17["LINE"] = i;
                dataRow17["COLNAME"] = "TAB1_A1";
                dataRow17["MSGTYPE"] = 2;
                dt.Rows.Add(dataRow17);
                warningCount++;
            }
            // A missing document type ends the check before the directory lookup. Here the
            // contragent text shows TAB1_A2 rather than TAB1_DTVP.
            if (rdr["TAB1_WMDTYPE_STR"] == System.DBNull.Value || string.IsNullOrEmpty(rdr["TAB1_WMDTYPE_STR"].ToString()))
            {
                System.Data.DataRow dataRow18 = dt.NewRow();
                dataRow18["TXT"] = string.Format("[{0}] - заповніть поле \"Вид документа\"", string.Format(NaklsResource.ContragentInfo, rdr["TAB1_A3"], (rdr["TAB1_A2"] != System.DBNull.Value) ? System.Convert.ToDateTime(rdr["TAB1_A2"]).ToString("dd.MM.yyyy") : string.Empty, rdr["TAB1_A5"], rdr["TAB1_A4"]));
                dataRow18["TAB"] = 1;
                dataRow18["LINE"] = i;
                dataRow18["COLNAME"] = "TAB1_WMDTYPE_STR";
                dataRow18["MSGTYPE"] = 1;
                dt.Rows.Add(dataRow18);
                errorCount++;
                return;
            }
            // Same rule as tab 2: the check starts from Date01032013, an empty list skips it, and
            // values are compared upper-cased.
            if (perDate >= ZvitInterface.NaklFunction.Date01032013 && lstSTR_TAB1.Count > 0 && !lstSTR_TAB1.Contains(rdr["TAB1_WMDTYPE_STR"].ToString().ToUpper()))
            {
                System.Data.DataRow dataRow19 = dt.NewRow();
                dataRow19["TXT"] = string.Format("[{0}] - поле \"Вид документа\" заповнено не коректно, оберіть з довідника", string.Format(NaklsResource.ContragentInfo, rdr["TAB1_A3"], (rdr["TAB1_A2"] != System.DBNull.Value) ? System.Convert.ToDateTime(rdr["TAB1_A2"]).ToString("dd.MM.yyyy") : string.Empty, rdr["TAB1_A5"], rdr["TAB1_A4"]));
                dataRow19["TAB"] = 1;
                dataRow19["LINE"] = i;
                dataRow19["COLNAME"] = "TAB1_WMDTYPE_STR";
                dataRow19["MSGTYPE"] = 1;
                dt.Rows.Add(dataRow19);
                errorCount++;
            }
        }
    }
}
