/*
 * Copies payroll data for one firm, selected by oldEdrpou, from the source connection inConn into
 * target tables: postings, timesheets and calculated payment types, plus timesheets built from
 * monthly totals and a work-schedule cycle. Each import builds the shared xTable mapping from
 * tableNum and counts the source rows to size the progress protocol. It then reads rows (three
 * methods page them with Firebird's ROWS clause), converts each column by its modif_out rule using
 * the shared dictionaries, and inserts one target row per source row. Because every method
 * replaces xTable, imports must run one after another. ImportCalcVO fills dictZrpCalcVO and then
 * calls ImportCalcTax, and buildboards supplies the per-day columns for ImportTabsNoBoards.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Windows.Forms;

namespace PayPublishedObjects.Import
{
    partial class ImportBzUtils : IDisposable
    {
        #region Functions
        /// <summary>Загрузка данных о начислениях
        /// </summary>
        /// <param name="tableNum">Вид таблицы (310|210)
        /// </param>
        public void ImportPostings(string tableNum, long oldEdrpou, long newEdrpou)
        {
           
            // Holds one parameter per target column for the row being built; it is cleared after
            // each insert so the next source row starts empty.
            List<DbParameter> paramlist = new List<DbParameter>();

            // Replaces the mapping left by any earlier import, so every GetFieldBy lookup below
            // reads this table's field map.
            xTable = new XmlTable(tableNum, xDoc);
            DataTable dtTmp = new DataTable();

            int newRecord = 0;
            int currentQuantity = 0;
            int sSize = 5000;
            // This count sets the progress maximum and is also the bound tested at the end of each
            // page to stop paging.
            currentQuantity = (int)GetFieldValue("Select Count(*) FROM " + xTable.nameIn + " WHERE \"FIRM\" = " + oldEdrpou.ToString(), inConn);
            int maxProgress = currentQuantity;
            protocol.SetMaxProgress(maxProgress);

            //задаем цикл по считываю записей за раз не более sSize
            int Fstart = 1;
            // Fstart and Flast are the 1-based inclusive bounds of Firebird's ROWS m TO n clause;
            // with sSize 5000 the pages are 1–5000, 5001–10000 and so on.
            int Flast = sSize;
            TableHeaderInfo(xTable.nameOut, xTable.name);
            while (true)
            {
                string sqlText = "";

                // The select list is the mapping's fld_in names, so each result column's Caption
                // is the source field name used for the lookups below.
                sqlText = "Select " + xTable.GetFieldsBy("fld_in")
                         + " From " + xTable.nameIn;
                              sqlText += " Where \"FIRM\" = " + oldEdrpou.ToString();

                // заменен формат rows по тезисам фаерберда
                sqlText += " rows " + Fstart.ToString() + " to " + Flast.ToString();

                // An empty page ends the paging loop; the summary below is still written and dtTmp
                // is disposed.
                if (SelectToTable(sqlText, dtTmp, inConn) <= 0)
                    break;

                // Each source row becomes one insert; each of its columns adds at most one
                // parameter, named by the column's fld_out.
                foreach (DataRow drTmp in dtTmp.Rows)
                {
                    // When ImportProcess is cleared the method returns at once, without writing
                    // TableBottomInfo or disposing dtTmp.
                    if (!ImportProcess)
                        return;

                    foreach (DataColumn dcTmp in dtTmp.Columns)
                    {
                        string xmlColName = "";
                        string caption = "";
                        caption = dcTmp.Caption;
                        // Translates the source field name into the target column name; that name
                        // is then the key for the modif_out rule.
                        xmlColName = xTable.GetFieldBy("fld_out", "fld_in", caption);

                        // A non-empty modif_out picks a conversion rule; with none, the raw source
                        // value is copied unchanged in the else branch.
                        if (!string.IsNullOrEmpty(xTable.GetFieldBy("modif_out", "fld_out", xmlColName)))
                        {
                            if (xTable.GetFieldBy("modif_out", "fld_out", xmlColName) == "dictPers")
                            {
                                // dictPers: scans dictPerson for the entry whose TabNum equals the
                                // source value and passes that entry's key; with no match the
                                // parameter is 0.
                                int keyPers = 0;
                                foreach (var item in dictPerson)
                                {
                                    var pvalue = item.Value;
                                    if (pvalue.TabNum == Convert.ToInt32(drTmp[caption]))
                                    {
                                        keyPers = item.Key;
                                        break;
                                    }
                                }
                                paramlist.Add(NewCommandParameter(xmlColName, keyPers));
                            }
                            else if (xTable.GetFieldBy("modif_out", "fld_out", xmlColName) == "dictPosting")
                            {
                                int value = 0;
                                // dictPosting: a direct key lookup in dictZrpPosting; unknown
                                // codes become 0.
                                if (dictZrpPosting.TryGetValue(Convert.ToInt32(drTmp[caption]), out value) == false)
                                    value = 0;
                                paramlist.Add(NewCommandParameter(xmlColName, value));
                            }
                            else if (xTable.GetFieldBy("modif_out", "fld_out", xmlColName) == "dictFond")
                            {
                                int value = 0;
                                // dictFond works the same way against dictZrpFond, with unknown
                                // codes also becoming 0.
                                if (dictZrpFond.TryGetValue(Convert.ToInt32(drTmp[caption]), out value) == false)
                                    value = 0;
                                paramlist.Add(NewCommandParameter(xmlColName, value));
                            }
                            else if (xTable.GetFieldBy("modif_out", "fld_out", xmlColName) == "dictVO")
                            {
                                int value = 0;
                                // dictVO: scans dictZrpVO for the source payment code and passes
                                // its NewCode; an unmatched code gives 0.
                                foreach (var item in dictZrpVO)
                                {
                                    if (item.Key == Convert.ToInt32(drTmp[caption]))
                                    {
                                        var cValue = item.Value;
                                        value = Convert.ToInt32(cValue.NewCode);
                                        break;
                                    }
                                }
                                paramlist.Add(NewCommandParameter(xmlColName, value));
                            }
                            else if (xTable.GetFieldBy("modif_out", "fld_in", caption) == "month")
                            {
                                // The month and year rules are found by the source name (fld_in),
                                // not the target name; month 3 produces the string "1.3", the
                                // first day of that month.
                                string strValue = "1." + drTmp[dcTmp].ToString();
                                paramlist.Add(NewCommandParameter(xmlColName, strValue));
                            }
                            else if (xTable.GetFieldBy("modif_out", "fld_in", caption) == "year")
                            {
                                // The year rule finds the parameter the month column already added
                                // under the same target name and appends ".year": "1.3" + ".2020"
                                // gives "1.3.2020". The result is parsed with Convert.ToDateTime
                                // under the current culture and written back into that parameter.
                                // The month column must come before the year column in the select
                                // list.
                                string strValue = paramlist.Find(xmlParam => xmlParam.ParameterName == xmlColName).Value.ToString();
                                string strValue2 = "." + drTmp[dcTmp].ToString();
                                string strValue3 = strValue + strValue2;
                                paramlist.Find(xmlParam => xmlParam.ParameterName == xmlColName).Value = Convert.ToDateTime(strValue3);
                            }
                        }
                        else
                        {
                            paramlist.Add(NewCommandParameter(xmlColName, drTmp[dcTmp]));
                        }
                    }
                    // Only rows that produced parameters are inserted, counted and stepped in the
                    // progress bar.
                    if (paramlist.Count != 0)
                    {
                        InsertRowCommand2(xTable.nameOut, paramlist);

                        newRecord++;
                        paramlist.Clear();
                        this.protocol.PerfomStep();
                    }
                }

                // Выход из цикла по считываю записей за раз не более sSize
                if (currentQuantity < Flast)
                    break;
                // увеличиваем размерность 
                Fstart += sSize;
                // Paging ends once the count is below the window end: with 12000 rows the third
                // window, 10001–15000, gives 12000 < 15000 and stops. With exactly 10000 rows a
                // third, empty page is read and the empty-page break ends the loop.
                Flast += sSize;
                // Чистим данные в таблице
                dtTmp.Clear();
            }

            // Receives the expected count and the inserted count; rows that yielded no parameters
            // make the two differ.
            TableBottomInfo(maxProgress, newRecord);
            dtTmp.Dispose();
            
        }

        /// <summary>
        /// Builds target timesheet rows from LICGRAPHIC monthly totals for months that have no
        /// ZBOARD timesheet row, or whose ZBOARD row has ISSUM = 1. buildboards spreads the
        /// reported days and hours over the calendar month using the employee's schedule cycle.
        /// </summary>
        public void ImportTabsNoBoards(string tableNum, long oldEdrpou, long newEdrpou)
        {
            List<DbParameter> paramlist = new List<DbParameter>();

            xTable = new XmlTable(tableNum, xDoc);
            string strCmd = string.Empty;
            DataTable pearsData = new DataTable();
            DataTable cyclegraph = new DataTable();
            // Maps a source schedule code to its cycle, which maps a day code to the hours for
            // that day; it is filled from CYCLEGRAPHICS and passed to buildboards.
            Dictionary<int, Dictionary<int, double>> cyclgraphic = new Dictionary<int, Dictionary<int, double>>();
            // Set per row to the first day of the row's month and written as DT_RP.
            DateTime reportPeriod; reportPeriod = default(DateTime);


            int newRecord = 0;
            int currentQuantity = 0;

            TableHeaderInfo(xTable.nameOut, xTable.name);


            // The count uses the same joins and filter as the data query below, so the progress
            // maximum matches the rows that are read. The text ends in "AND " so the firm
            // condition added next completes it.
            strCmd = @"SELECT COUNT(*) AS CNT FROM LICGRAPHIC LG
                    LEFT JOIN ZBOARD B ON (LG.TN = B.TN AND LG.""MONTH""= B.""MONTH"" AND LG.""YEAR"" = B.""YEAR"") " +
                " WHERE ( B.CODE IS NULL OR B.ISSUM = 1 )  " +
       "AND LG.DAYS <> 0 AND LG.HOURS<>0 AND ";
            currentQuantity = (int)GetFieldValue(strCmd + "LG.\"FIRM\" = " + oldEdrpou.ToString(), inConn);
            int maxProgress = currentQuantity;
            protocol.SetMaxProgress(maxProgress);
            // With no rows the method returns after the header was written at TableHeaderInfo,
            // without a bottom summary.
            if (currentQuantity <= 0)
                return;

            // Выбираем данные по работникам, их историей графика и вида оплаты:
            strCmd = @"SELECT LG.*, H.GRAPHIC HGRAPHIC, H.SYSPAYMENT AS HCDVO
                    , S.CODEGRAPHIC AS PGRAPHIC, S.CDVO AS PCDVO, S.EMPLOYMENT
                    , GH.BEGINPERIOD AS HBEGINPERIOD, GS.BEGINPERIOD AS PBEGINPERIOD
                    FROM LICGRAPHIC LG
                    LEFT JOIN ZBOARD B ON (LG.TN = B.TN AND LG.""MONTH"" = B.""MONTH"" AND LG.""YEAR"" = B.""YEAR"")" +
             " LEFT JOIN LICHISTORY H ON (LG.TN = H.TN AND LG.\"MONTH\" = H.\"MONTH\" AND LG.\"YEAR\" = H.\"YEAR\")" +
             " LEFT JOIN LICSCHET S ON (LG.TN = S.TN)" +
             " LEFT JOIN LISTGRAPHICS GH ON (H.GRAPHIC = GH.CODE) LEFT JOIN LISTGRAPHICS GS ON (S.CODEGRAPHIC = GS.CODE)" +
             " WHERE ( B.CODE IS NULL OR B.ISSUM = 1 ) AND LG.DAYS <> 0 AND LG.HOURS<>0 AND " +
 "LG.\"FIRM\" = " + oldEdrpou.ToString();
            // The whole result is read at once, without paging. LICHISTORY gives the schedule and
            // payment type for that month, and LICSCHET gives the account's current ones and the
            // employment date. The two LISTGRAPHICS joins give each schedule's cycle start date;
            // below, the history value is preferred and the account value is the fallback.
            if (SelectToTable(strCmd, pearsData, inConn) <= 0)
                return;

            // Готовим данные по графику работникам 
            strCmd = "SELECT * FROM CYCLEGRAPHICS ";
            // Every schedule cycle is loaded with no firm filter; an empty result leaves
            // cyclgraphic empty.
            SelectToTable(strCmd, cyclegraph, inConn);
            int tmpCodegraphic = 0;
            int tmpCodeday = 0;
            double tmphours = 0.0;
            foreach (DataRow daterow in cyclegraph.Rows)
            {
                // DBNull fields become 0; rows with schedule code 0 are ignored, and a repeated
                // day code keeps the first hours value read.
                tmpCodegraphic = daterow["CODEGRAPHIC"] == DBNull.Value ? 0 : Convert.ToInt32(daterow["CODEGRAPHIC"].ToString());
                tmpCodeday = daterow["CODEDAY"] == DBNull.Value ? 0 : Convert.ToInt32(daterow["CODEDAY"].ToString());
                tmphours = daterow["HOURS"] == DBNull.Value ? 0.0 : Convert.ToDouble(daterow["HOURS"].ToString());
                if (tmpCodegraphic != 0)
                {
                    if (!cyclgraphic.ContainsKey(tmpCodegraphic))
                    {
                        cyclgraphic.Add(tmpCodegraphic, new Dictionary<int, double>());
                    }
                    if (!cyclgraphic[tmpCodegraphic].ContainsKey(tmpCodeday))
                    {
                        cyclgraphic[tmpCodegraphic].Add(tmpCodeday, tmphours);
                    }
                }
            }

            // Each row is handled inside a try, so an exception from a conversion or lookup
            // discards that row. A continue inside the try jumps past the Clear and progress step
            // after the catch, so skipped rows do not advance the progress bar. The Clear at the
            // top keeps a skipped row's parameters out of the next row.
            foreach (DataRow daterow in pearsData.Rows)
            {
                try
                {
                    paramlist.Clear();
                    int yearb = daterow["YEAR"] == DBNull.Value ? 0 : Convert.ToInt32(daterow["YEAR"].ToString());
                    int monthb = daterow["MONTH"] == DBNull.Value ? 0 : Convert.ToInt32(daterow["MONTH"].ToString());
                    // A year or month of 0 (from DBNull) makes this constructor throw, so such a
                    // row is dropped by the catch.
                    reportPeriod = new DateTime(yearb, monthb, 1);

                    // The cycle start date prefers the history schedule's BEGINPERIOD, then the
                    // account schedule's, and is DateTime.MinValue when neither exists.
                    DateTime datebGraph = daterow["HBEGINPERIOD"] == DBNull.Value ? (daterow["PBEGINPERIOD"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(daterow["PBEGINPERIOD"].ToString())) : Convert.ToDateTime(daterow["HBEGINPERIOD"].ToString());
                    DateTime dateEmployee = daterow["EMPLOYMENT"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(daterow["EMPLOYMENT"].ToString());
                    int days = daterow["DAYS"] == DBNull.Value ? 0 : Convert.ToInt32(daterow["DAYS"].ToString());
                    // Convert.ToInt32(double) rounds to the nearest integer, with halves going to
                    // the even number, so hours of 7.5 become 8 and 8.5 become 8; HANDHOURS below
                    // is handled the same way.
                    double hours = daterow["HOURS"] == DBNull.Value ? 0 : Convert.ToInt32(Convert.ToDouble(daterow["HOURS"]));
                    int handdays = daterow["HANDDAYS"] == DBNull.Value ? 0 : Convert.ToInt32(daterow["HANDDAYS"].ToString());
                    double handhours = daterow["HANDHOURS"] == DBNull.Value ? 0 : Convert.ToInt32(Convert.ToDouble(daterow["HANDHOURS"]));

                    // Ищем работника
                    int keyPers = 0;
                    // Finds the target person key by tab number; with no match IDPERS is 0 and the
                    // row is not dropped for that reason.
                    foreach (var dColperson in dictPerson)
                    {
                        if (dColperson.Value.TabNum == Convert.ToInt32(daterow["TN"]))
                        {
                            keyPers = dColperson.Key;
                            break;
                        }
                    }
                    paramlist.Add(NewCommandParameter("IDPERS", keyPers));

                    // ищем вид оплаты
                    int ckey = 0;
                    // Payment type: the history value first, then the account value; a row where
                    // both are empty or 0 is skipped.
                    int cdvo = Convert.ToInt32(daterow["HCDVO"] == DBNull.Value ? (daterow["PCDVO"] == DBNull.Value ? 0 : Convert.ToInt32(daterow["PCDVO"])) : Convert.ToInt32((daterow["HCDVO"])));
                    if (cdvo == 0)
                        continue;
                    // Maps the source payment type to its NewCode; an unmatched type leaves ckey
                    // 0, which skips the row below.
                    foreach (KeyValuePair<int, VoMap> item in dictZrpVO)
                    {
                        if (item.Key == cdvo)
                        {
                            ckey = (int)item.Value.NewCode;
                            break;
                        }
                    }
                    paramlist.Add(NewCommandParameter("CDVO", ckey));

                    // к какому графику относится работник
                    int codegraph = 0;
                    // The source schedule code follows the same history-then-account fallback and
                    // is mapped through dictGraphic to the target schedule code.
                    int graphid = Convert.ToInt32(daterow["HGRAPHIC"] == DBNull.Value ? (daterow["PGRAPHIC"] == DBNull.Value ? 0 : Convert.ToInt32(daterow["PGRAPHIC"])) : Convert.ToInt32((daterow["HGRAPHIC"])));
                    foreach (var item in dictGraphic)
                    {
                        if (item.Key == graphid)
                        {
                            codegraph = Convert.ToInt32(item.Value.NewCode);
                            break;
                        }
                    }

                    paramlist.Add(NewCommandParameter("GRAPHIC", codegraph));

                    // A row is built only when both the payment type and the schedule mapped to a
                    // non-zero target code.
                    if ((codegraph == 0 || ckey == 0))
                        continue;
                    // The cycle is looked up by the source schedule code graphid, not the mapped
                    // code; a code missing from cyclgraphic throws KeyNotFoundException, which the
                    // catch absorbs. On success buildboards has added the per-day D-columns; false
                    // drops the row.
                    if (!buildboards(yearb, monthb, days, hours, ckey, dateEmployee, datebGraph, cyclgraphic[graphid], paramlist))
                        continue;
                    paramlist.Add(NewCommandParameter("HANDDAYS", handdays));
                    paramlist.Add(NewCommandParameter("HANDHOURS", handhours));
                    paramlist.Add(NewCommandParameter("DAYS", days));
                    paramlist.Add(NewCommandParameter("HOURS", hours));
                    paramlist.Add(NewCommandParameter("DT_RP", reportPeriod));
                    paramlist.Add(NewCommandParameter("DT_EDIT", DateTime.Now));

                    if (paramlist.Count == 0)
                        continue;
                    // The row is inserted only when RowContains returns 0 for the person, report
                    // period, payment type and schedule columns of the target table.
                    List<string> listColumns = new List<string>();
                    listColumns.Add("IDPERS");
                    listColumns.Add("DT_RP");
                    listColumns.Add("CDVO");
                    listColumns.Add("GRAPHIC");
                    if (RowContains(paramlist, listColumns, xTable.nameOut) != 0)
                        continue;
                    InsertRowCommand(xTable.nameOut, paramlist);
                    newRecord++;
                }
                catch (Exception)
                {
                }


                // Reached after a complete try body or after an exception, but not after a
                // continue.
                paramlist.Clear();
                this.protocol.PerfomStep();
            }

            // Подготавливаем выхлопные данные о контроле
            TableBottomInfo(maxProgress, newRecord);
            pearsData.Clear();
            pearsData.Dispose();
        }

        /// <summary>Метод формирования массива данных для табеля работника по графику
        /// </summary>
        /// <param name="Year">Год расчета из конвертируемого табеля
        /// </param>
        /// <param name="Month">Месяц расчета из конвертируемого табеля
        /// </param>
        /// <param name="days">Кол-во отработанных дней из конвертируемого табеля
        /// </param>
        /// <param name="hours">Кол-во отработанных часов из конвертируемого табеля
        /// </param>
        /// <param name="cdvo">Вид оплаты из конвертируемого табеля
        /// </param>
        /// <param name="dtEmployee">Дата приема работника
        /// </param>
        /// <param name="dtBeg_Cycl">Дата начала предыдущего цикла графика для работника
        /// </param>
        /// <param name="cycle">массив циклов графика на работника
        /// </param>
        public bool buildboards(int Year, int Month, int days, double hours, int cdvo, DateTime dtEmployee, DateTime dtBeg_Cycl,
                      Dictionary<int, double> cycle, List<DbParameter> paramlist)
        {
            // The month runs from its first to its last calendar day, for example 1 to 28 February
            // 2021.
            DateTime dtStartM = new DateTime(Year, Month, 1);
            DateTime dtFinish = dtStartM.AddMonths(1).AddDays(-1);
            // When the employee was hired within this month, filling starts on the hire date, so
            // earlier days get no parameters.
            if (dtEmployee >= dtStartM && dtEmployee <= dtFinish)
                dtStartM = dtEmployee;
            // получаем кол-во прошедших дней с даты начала цикла графика работника до начала месяца
            double dtDayCurren = (dtStartM - dtBeg_Cycl).TotalDays;
            // The position in the cycle is the number of whole days since the cycle began, modulo
            // the cycle length, plus one. For example, a cycle starting 25 January and a month
            // starting 1 February are 7 days apart; in a 4-day cycle 7 % 4 + 1 = 4, so the month
            // begins on the fourth cycle day.
            int dayCycle = cycle.Count;
            // This runs before the guard below, so an empty cycle (dayCycle 0) makes the modulo
            // throw DivideByZeroException, which reaches the caller.
            int cyclDay1 = ((int)dtDayCurren % dayCycle) + 1;
            // Hours per worked day, rounded to 4 decimals: 168 / 21 = 8 and 100 / 12 = 8.3333. The
            // caller's query excludes DAYS = 0.
            double daysHour = Math.Round(hours / days, 4);
            List<double> cycles = new List<double>();
            // A negative day difference means the month starts before the cycle did, so no board
            // is built.
            if (dtStartM > dtFinish || dtDayCurren < 0 || cycle.Count == 0) return false;

            // переобразуем массив циклов в list
            foreach (var item in cycle)
            {
                // The cycle positions follow the dictionary's enumeration order, not a sort by day
                // code.
                cycles.Add(item.Value);
            }
            // при прохождении циклов с 1 индекса массива, учитваем начало с правильного цикла 
            int hoursPerMonth = 0;
            // Any failure while filling, such as an index outside the cycle list, turns into a
            // false result.
            try
            {
                // For each day number i from the start day to the month's last day, a day with
                // hours in the cycle gets D{ii}H = daysHour and D{ii} = the payment type. A day
                // with zero hours gets D{ii} = 2 and no hours column.
                for (int i = dtStartM.Day; i <= dtFinish.Day; i++)
                {
                    if (cycles[cyclDay1 - 1] != 0)
                    {
                        paramlist.Add(NewCommandParameter("D" + i.ToString("00") + "H", daysHour));
                        paramlist.Add(NewCommandParameter("D" + i.ToString("00"), cdvo));
                        // Counts worked days placed, not hours, so the comparison below stops
                        // filling once the reported number of worked days is reached. With days 3,
                        // cycle [8, 8, 0] and start position 1, this gives D01 and D02 worked, D03
                        // = 2, D04 worked, and then it stops.
                        hoursPerMonth += 1;
                    }
                    else
                    {
                        paramlist.Add(NewCommandParameter("D" + i.ToString("00"), 2));
                    }
                    // Wraps the cycle position back to 1 after its last day.
                    if (cyclDay1 == dayCycle) cyclDay1 = 1;
                    else cyclDay1++;
                    if (hoursPerMonth >= days)
                        break;
                }
            }
            catch
            {
                return false;
            }
            // A month where no worked day was placed returns false, so the caller inserts nothing.
            if (hoursPerMonth == 0)
                return false;
            return true;
        }

        /// <summary>Загрузка данных о табелях
        /// </summary>
        /// <param name="tableNum">Вид таблицы (310|210)
        /// </param>
        public void ImportTabs(string tableNum, long oldEdrpou, long newEdrpou)
        {
            
            List<DbParameter> paramlist = new List<DbParameter>();

            xTable = new XmlTable(tableNum, xDoc);
            DataTable dtTmp = new DataTable();
            DataTable dtBankLinkTmp = new DataTable();

            int newRecord = 0;
            int currentQuantity = 0;
            int sSize = 5000;
            // ISSUM = 0 appears in both the count and the page query, so the progress maximum
            // matches the rows read.
            currentQuantity = (int)GetFieldValue("Select Count(*) FROM " + xTable.nameIn + " WHERE ISSUM = 0 AND \"FIRM\" = " + oldEdrpou.ToString(), inConn);
            int maxProgress = currentQuantity;
            protocol.SetMaxProgress(maxProgress);

            //задаем цикл по считываю записей за раз не более sSize
            int Fstart = 1;
            int Flast = sSize;
            TableHeaderInfo(xTable.nameOut, xTable.name);
            while (true)
            {
                string sqlText = "";

                sqlText = "Select " + xTable.GetFieldsBy("fld_in")
                         + " From " + xTable.nameIn;
                sqlText += " Where ISSUM = 0 AND \"FIRM\" = " + oldEdrpou.ToString();

                // заменен формат rows по тезисам фаерберда
                sqlText += " rows " + Fstart.ToString() + " to " + Flast.ToString();

                if (SelectToTable(sqlText, dtTmp, inConn) <= 0)// если данных нет, то выходим
                    break;


                // Переменная xmlColName = fld_out,  atrCaption = fld_in
                // Считываем названия колонок неотображаемых столбцов через запятую в $$BZ_NILL. 
                // Последние замена во вновь созданной таблице из конвертора в старой БД = BZ_NILL
                string Ncols = xTable.GetFieldBy("fld_out", "fld_in", FNill);
                System.Collections.Generic.List<string> iNames = new System.Collections.Generic.List<string>();
                foreach (string ss in Ncols.Split(','))
                {
                    iNames.Add(ss);
                }

                //Выбирать и вставлять построчно
                foreach (DataRow drTmp in dtTmp.Rows)
                {
                    if (!ImportProcess)
                        return;

                    // Reset for every row so each row assigns the FNill names from the start of
                    // the list; more such columns than listed names throws when indexing iNames.
                    int inick = -1;
                    foreach (DataColumn dcTmp in dtTmp.Columns)
                    {
                        string xmlColName = "";
                        string atrCaption = "";
                        atrCaption = dcTmp.Caption;

                        // неотображаемое поле в ZP
                        if (atrCaption.Contains(FNill))
                        {
                            inick++;
                            xmlColName = iNames[inick];
                        }
                        else
                        {
                            xmlColName = xTable.GetFieldBy("fld_out", "fld_in", atrCaption);
                        }

                        // Поиск соответсвие переменной загрузки
                        if (!string.IsNullOrEmpty(xTable.GetFieldBy("modif_out", "fld_out", xmlColName)))
                        {
                            if (xTable.GetFieldBy("modif_out", "fld_out", xmlColName) == "dictPers")
                            {
                                int keyPers = 0;
                                foreach (var item in dictPerson)
                                {
                                    var pvalue = item.Value;
                                    if (pvalue.TabNum == Convert.ToInt32(drTmp[atrCaption]))
                                    {
                                        keyPers = item.Key;
                                        break;
                                    }
                                }
                                paramlist.Add(NewCommandParameter(xmlColName, keyPers));
                            }

                            else if (xTable.GetFieldBy("modif_out", "fld_out", xmlColName) == "dictVO")
                            {
                                // Codes 0 to 4 are fixed: 0 and 4 become 0, while 1, 2 and 3 are
                                // kept. Any other code goes through dictZrpVO, and an unmatched
                                // code becomes 0.
                                int value = 0;
                                int cdvoBase = Convert.ToInt32(drTmp[atrCaption]);
                                if (cdvoBase == 0)
                                    value = 0;

                                else if (cdvoBase == 1) // увед отсутствия
                                    value = 1;

                                else if (cdvoBase == 2) // болезн
                                    value = 2;

                                else if (cdvoBase == 3) // б/листок
                                    value = 3;

                                else if (cdvoBase == 4) // оплата работодателем
                                    value = 0;

                                else
                                {
                                    foreach (var item in dictZrpVO)
                                    {
                                        if (item.Key == cdvoBase)
                                        {
                                            var cValue = item.Value;
                                            value = Convert.ToInt32(cValue.NewCode);
                                            break;
                                        }
                                    }
                                }
                                paramlist.Add(NewCommandParameter(xmlColName, value));
                            }
                            else if (xTable.GetFieldBy("modif_out", "fld_out", xmlColName) == "dictGraph")
                            {
                                // dictGraph: the source schedule code is mapped to dictGraphic's
                                // NewCode, and an unmatched code gives 0.
                                int value = 0;
                                foreach (KeyValuePair<int, GraphicMap> item in dictGraphic)
                                {
                                    if (item.Key == Convert.ToInt32(drTmp[atrCaption]))
                                    {
                                        var cValue = item.Value;
                                        value = Convert.ToInt32(cValue.NewCode);
                                        break;
                                    }
                                }
                                paramlist.Add(NewCommandParameter(xmlColName, value));
                            }
                            else if (xTable.GetFieldBy("modif_out", "fld_out", xmlColName) == "dictPersVO")
                            {
                                // dictPersVO finds the source column of the dictPers rule (the tab
                                // number), then passes that employee's IdVo; the mapping must
                                // contain a column with the dictPers rule.
                                string tmpCaption = xTable.GetFieldBy("fld_in", "modif_out", "dictPers");
                                int tmpValue = 0;
                                foreach (KeyValuePair<int, PersonMap> item in dictPerson)
                                {
                                    PersonMap pvalue = item.Value;
                                    if (pvalue.TabNum == Convert.ToInt32(drTmp[tmpCaption]))
                                    {
                                        pvalue = item.Value;
                                        tmpValue = Convert.ToInt32(pvalue.IdVo);
                                        break;
                                    }
                                }
                                paramlist.Add(NewCommandParameter(xmlColName, tmpValue));
                            }
                            else if (xTable.GetFieldBy("modif_out", "fld_in", atrCaption) == "month")
                            {
                                string strValue = "1." + drTmp[dcTmp].ToString();
                                paramlist.Add(NewCommandParameter(xmlColName, strValue));
                            }
                            else if (xTable.GetFieldBy("modif_out", "fld_in", atrCaption) == "year")
                            {
                                string strValue = paramlist.Find(xmlParam => xmlParam.ParameterName == xmlColName).Value.ToString();
                                string strValue2 = "." + drTmp[dcTmp].ToString();
                                string strValue3 = strValue + strValue2;
                                paramlist.Find(xmlParam => xmlParam.ParameterName == xmlColName).Value = Convert.ToDateTime(strValue3);
                            }

                            else if (xTable.GetFieldBy("modif_out", "fld_out", xmlColName) == "withORGbyTN")
                            {
                                // withORGbyTN: a column with nfield "1" queries the link_tab_out
                                // table for HANDDAYS, HANDHOURS, DAYS and HOURS and keeps the
                                // result in dtBankLinkTmp. Other withORGbyTN columns of the same
                                // source row reuse that loaded row, so the nfield "1" column must
                                // come first in the select list.
                                object result = null;
                                if (xTable.GetFieldBy("nfield", "fld_out", xmlColName) == "1")
                                {
                                    string sq_str = "\"";
                                    string newSourceKey = sq_str + xTable.GetFieldBy("link_tab_out", "fld_out", xmlColName) + sq_str;
                                    string sourcePK = xTable.GetFieldBy("link_pk_out", "fld_out", xmlColName);
                                    string new_key_param1 = xTable.GetFieldBy("link_fld1_out", "fld_out", xmlColName);
                                    string new_key_param2 = xTable.GetFieldBy("link_fld2_out", "fld_out", xmlColName);
                                    string new_key_param3 = xTable.GetFieldBy("link_fld3_out", "fld_out", xmlColName);
                                    //
                                    object rgf_params1 = oldEdrpou;
                                    object rgf_params2 = drTmp[new_key_param1];
                                    object rgf_params3 = drTmp[new_key_param2];
                                    object rgf_params4 = drTmp[new_key_param3];
                                    sourcePK = sq_str + sourcePK + sq_str;
                                    new_key_param1 = sq_str + new_key_param1 + sq_str;
                                    new_key_param2 = sq_str + new_key_param2 + sq_str;
                                    new_key_param3 = sq_str + new_key_param3 + sq_str;
                                    string sc_str = "SELECT " + sq_str + "HANDDAYS" + sq_str + "," + sq_str + "HANDHOURS" + sq_str + "," + sq_str + "DAYS" + sq_str + "," + sq_str + "HOURS" + sq_str + " FROM " + newSourceKey;
                                    // The match is on link_pk_out = oldEdrpou plus the current
                                    // row's values of the three link fields, which are written
                                    // into the SQL text unquoted.
                                    sc_str += " WHERE " + sourcePK + "=" + rgf_params1 + " AND " + new_key_param1 + "=" + rgf_params2 + " AND " + new_key_param2 + "=" + rgf_params3 + " AND " + new_key_param3 + "=" + rgf_params4;

                                    this.SelectToTable(sc_str, dtBankLinkTmp, inConn); // выполняем строковый запрос
                                    // No matching row gives 0; otherwise the value is read by the
                                    // target column name, which must be one of the four selected
                                    // columns.
                                    if (dtBankLinkTmp.Rows.Count == 0)
                                        result = 0;
                                    else
                                        result = dtBankLinkTmp.Rows[0][xmlColName];
                                }
                                else
                                if (dtBankLinkTmp.Rows.Count == 0)
                                    result = 0;
                                else
                                    result = dtBankLinkTmp.Rows[0][xmlColName];

                                // A null or DBNull lookup result is written as 0.
                                if (result == null || result == DBNull.Value)
                                    result = 0;
                                paramlist.Add(NewCommandParameter(xmlColName, result));
                            }

                            else if (xTable.GetFieldBy("modif_out", "fld_out", xmlColName) == "Now")
                            {
                                // Now: the column gets the local time at the moment of the insert.
                                paramlist.Add(NewCommandParameter(xmlColName, DateTime.Now));
                            }
                        }
                        else
                        {
                            paramlist.Add(NewCommandParameter(xmlColName, drTmp[dcTmp]));
                        }
                    }
                    // A row that produced no parameters is neither inserted nor counted.
                    if (paramlist.Count == 0)
                        continue;
                    // Загрузка данных и количество обработанных записей

                    InsertRowCommand(xTable.nameOut, paramlist);
                    newRecord++;
                    paramlist.Clear();
                    // Clearing the lookup table after each insert stops the next row's withORGbyTN
                    // columns from reusing this row's lookup.
                    dtBankLinkTmp.Clear();
                    this.protocol.PerfomStep();

                }
                // Выход из цикла по считываю записей за раз не более sSize
                if (currentQuantity < Flast)
                    break;
                // увеличиваем размерность 
                Fstart += sSize;
                Flast += sSize;
                // Чистим данные в таблице
                dtTmp.Clear();
            }

            TableBottomInfo(maxProgress, newRecord);
            dtTmp.Dispose();
            dtBankLinkTmp.Dispose();
        }

        /// <summary>Загрузка данных о расчетных видах оплаты
        /// </summary>
        /// <param name="tableNum">Вид таблицы (310|210)
        /// </param>
        public void ImportCalcVO(string tableNum, long oldEdrpou, long newEdrpou)
        {
            List<DbParameter> paramlist = new List<DbParameter>();

            xTable = new XmlTable(tableNum, xDoc);
            DataTable dtTmp = new DataTable();

            int newRecord = 0;
            int currentQuantity = 0;
            int sSize = 5000;
            // TYPE IN (1,2) appears in both the count and the page query, so only those record
            // types are imported and counted.
            currentQuantity = (int)GetFieldValue("Select Count(*) FROM " + xTable.nameIn + " WHERE \"FIRM\" = " + oldEdrpou.ToString() + " AND TYPE IN (1,2)", inConn);
            int maxProgress = currentQuantity;
            protocol.SetMaxProgress(maxProgress);

            //задаем цикл по считываю записей за раз не более sSize
            int Fstart = 1;
            int Flast = sSize;
            TableHeaderInfo(xTable.nameOut, xTable.name);
            while (true)
            {
                string sqlText = "";

                sqlText = "Select " + xTable.GetFieldsBy("fld_in")
                         + " From " + xTable.nameIn;
                sqlText += " Where \"FIRM\" = " + oldEdrpou.ToString() + " AND TYPE IN (1,2) ";
                sqlText += " rows " + Fstart.ToString() + " to " + Flast.ToString();

                if (SelectToTable(sqlText, dtTmp, inConn) <= 0)
                    break;

                foreach (DataRow drTmp in dtTmp.Rows)
                {
                    // Returning here also skips the tax import at the end of the method.
                    if (!ImportProcess)
                        return;

                    foreach (DataColumn dcTmp in dtTmp.Columns)
                    {
                        string xmlColName = "";
                        string atrCaption = "";
                        atrCaption = dcTmp.Caption;
                        xmlColName = xTable.GetFieldBy("fld_out", "fld_in", atrCaption);

                        if (!string.IsNullOrEmpty(xTable.GetFieldBy("modif_out", "fld_out", xmlColName)))
                        {
                            if (xTable.GetFieldBy("modif_out", "fld_out", xmlColName) == "dictPers")
                            {
                                int keyPers = 0;
                                foreach (var item in dictPerson)
                                {
                                    var pvalue = item.Value;
                                    if (pvalue.TabNum == Convert.ToInt32(drTmp[atrCaption]))
                                    {
                                        keyPers = item.Key;
                                        break;
                                    }
                                }
                                paramlist.Add(NewCommandParameter(xmlColName, keyPers));
                            }

                            //код вида оплаты
                            else if (xTable.GetFieldBy("modif_out", "fld_out", xmlColName) == "50")
                            {
                                // The "50" rule offsets the source code by 50, so 3 becomes 53.
                                int keyPers = 50 + Convert.ToInt32(drTmp[dcTmp]);
                                paramlist.Add(NewCommandParameter(xmlColName, keyPers));
                            }

                            else if (xTable.GetFieldBy("modif_out", "fld_out", xmlColName) == "dictVO")
                            {
                                int value = 0;
                                foreach (var item in dictZrpVO)
                                {
                                    if (item.Key == Convert.ToInt32(drTmp[atrCaption]))
                                    {
                                        var cValue = item.Value;
                                        value = Convert.ToInt32(cValue.NewCode);
                                        break;
                                    }
                                }
                                paramlist.Add(NewCommandParameter(xmlColName, value));
                            }
                            else if (xTable.GetFieldBy("modif_out", "fld_out", xmlColName) == "checkMedical")
                            {
                                int cdvo = 0;
                                int meth = 0;
                                //вид оплаты сохранен из VO
                                cdvo = Convert.ToInt32(drTmp["ZRPSPLATA"]);
                                foreach (var item in dictZrpVO)
                                {
                                    if (item.Key == cdvo)
                                    {
                                        var cValue = item.Value;
                                        meth = Convert.ToInt32(cValue.BaseMethod);
                                        break;
                                    }
                                }

                                //код = 8 или способ расчета = 8  болезнь (по законодательству РФ)
                                if (cdvo == 8 || meth == 8)
                                     paramlist.Add(NewCommandParameter(xmlColName, 2));
                                else
                                    paramlist.Add(NewCommandParameter(xmlColName, drTmp[dcTmp]));
                            }

                            //способ расчета
                            //требуется по графику
                            else if (xTable.GetFieldBy("modif_out", "fld_out", xmlColName) == "dictVoMeth")
                            {
                                // dictVoMeth writes the BaseMethod of the row's ZRPSPLATA payment
                                // type, or 0 when that type is not in dictZrpVO.
                                int value = 0;
                                foreach (var item in dictZrpVO)
                                {
                                    if (item.Key == Convert.ToInt32(drTmp["ZRPSPLATA"]))
                                    {
                                        var cValue = item.Value;
                                        value = Convert.ToInt32(cValue.BaseMethod);
                                        break;
                                    }
                                }
                                paramlist.Add(NewCommandParameter(xmlColName, value));
                            }

                            else if (xTable.GetFieldBy("modif_out", "fld_in", atrCaption) == "month")
                            {
                                // A missing or zero month drops the whole row: its parameters are
                                // cleared, progress is stepped, and the break leaves the column
                                // loop, so the empty list skips the insert.
                                if ((drTmp[dcTmp] == null) || drTmp[dcTmp] == DBNull.Value)
                                    {
                                      paramlist.Clear();
                                      protocol.PerfomStep();
                                      break;
                                    }
                                if (Convert.ToInt32(drTmp[dcTmp]) == 0)
                                    {
                                      paramlist.Clear();
                                      protocol.PerfomStep();
                                      break;
                                    }
                                string strValue = "1." + drTmp[dcTmp].ToString();
                                paramlist.Add(NewCommandParameter(xmlColName, strValue));
                            }
                            else if (xTable.GetFieldBy("modif_out", "fld_in", atrCaption) == "year")
                            {
                                // The year rule drops the row the same way for a missing or zero
                                // year; otherwise it completes the month's "1.m" string into a
                                // date as in the other imports.
                                if ((drTmp[dcTmp] == null) || drTmp[dcTmp] == DBNull.Value)
                                {
                                    paramlist.Clear();
                                    protocol.PerfomStep();
                                    break;
                                }
                                if (Convert.ToInt32(drTmp[dcTmp]) == 0)
                                {
                                    paramlist.Clear();
                                    protocol.PerfomStep();
                                    break;
                                }
                                string strValue = paramlist.Find(xmlParam => xmlParam.ParameterName == xmlColName).Value.ToString();
                                string strValue2 = "." + drTmp[dcTmp].ToString();
                                string strValue3 = strValue + strValue2;
                                paramlist.Find(xmlParam => xmlParam.ParameterName == xmlColName).Value = Convert.ToDateTime(strValue3);
                            }
                            else if (xTable.GetFieldBy("modif_out", "fld_out", xmlColName) == "PRIVILAGE")
                            {
                                // PRIVILAGE keeps 0 and -1 as they are and replaces any other
                                // value with a GetFieldValue lookup using FCode, link_fld_out and
                                // link_tab_out; a null source value is written as DBNull.
                                string tableSurName = xTable.GetFieldBy("link_tab_out", "fld_out", xmlColName);
                                string tableName = xTable.GetFieldBy("link_fld_out", "fld_out", xmlColName);
                                object tmpPrivil = drTmp[dcTmp];
                                object tmpNewPrivil = null;

                                if (tmpPrivil != null && tmpPrivil != DBNull.Value)
                                {
                                    if (Convert.ToInt32(tmpPrivil) == 0) tmpNewPrivil = 0;
                                    else if (Convert.ToInt32(tmpPrivil) == -1) tmpNewPrivil = -1;
                                    else tmpNewPrivil = this.GetFieldValue(FCode, tableName, tmpPrivil, tableSurName);
                                }
                                else
                                    tmpNewPrivil = System.DBNull.Value;

                                paramlist.Add(NewCommandParameter(xmlColName, tmpNewPrivil));
                            }
                        }

                        else if (!string.IsNullOrEmpty(xTable.GetFieldBy("alt", "fld_out", xmlColName)))
                        {
                            // An alt value from the mapping is written as a constant integer
                            // instead of the source value; a non-numeric alt throws
                            // FormatException.
                            paramlist.Add(NewCommandParameter(xmlColName, Int32.Parse(xTable.GetFieldBy("alt", "fld_out", xmlColName))));
                        }
                        else
                        {
                            // Columns without a rule are copied, except FCode and RSUMNOTPAY,
                            // which are read but not inserted; FCode is still used below as the
                            // dictionary key.
                            if (atrCaption != FCode && atrCaption != "RSUMNOTPAY")
                            { paramlist.Add(NewCommandParameter(xmlColName, drTmp[dcTmp])); }
                        }
                    }
                    if (paramlist.Count != 0)
                    {
                        int KEY = 0;
                        string cdvo;
                        // The value InsertRowCommand returns is kept in KEY and stored in
                        // dictZrpCalcVO.
                        KEY = InsertRowCommand(xTable.nameOut, paramlist);
                        newRecord++;
                        // cdvo here holds the target column name of the dictVO rule, used to read
                        // back the mapped payment code from this row's parameters.
                        cdvo = xTable.GetFieldBy("fld_out", "modif_out", "dictVO");
                        // dictZrpCalcVO is keyed by the source FCode value and stores STORNOREC,
                        // KEY and the mapped payment code. Add throws on a key already present,
                        // and the mapping must include a dictVO column for the Find to return a
                        // parameter.
                        dictZrpCalcVO.Add(Convert.ToInt32(drTmp[FCode]), new CalcVoMap(Convert.ToInt32(drTmp["STORNOREC"]), KEY,
                            Convert.ToInt32(paramlist.Find(pvo => pvo.ParameterName == cdvo).Value)));
                        paramlist.Clear();
                        this.protocol.PerfomStep();
                    }
                }

                // Выход из цикла по считываю записей за раз не более sSize
                if (currentQuantity < Flast)
                    break;
                // увеличиваем размерность 
                Fstart += sSize;
                Flast += sSize;
                // Чистим данные в таблице
                dtTmp.Clear();
            }
            // The bottom summary is written before the tax import starts.
            TableBottomInfo(maxProgress, newRecord);
            dtTmp.Dispose();

            // Taxes are imported only after all payment records, because they rely on
            // dictZrpCalcVO. An empty page ends paging and still reaches this call.
            ImportCalcTax("361", oldEdrpou, newEdrpou);
          
        }
        #endregion

    }
}
