/*
 * Serves payroll data for one firm to callers that reach this object by reference, and derives
 * planned and actual working time from it. The query methods each open their own connection from
 * DB.NewConnect, put together the SQL text, bind the firm and period as named parameters and load
 * the reader into a table that outlives the connection. The plan methods look up a work schedule
 * (graphic) in the firm's environment, can replace it with its GRAPHICPLAN schedule, and then read
 * days and hours either from the schedule calendar or from a separate plan-time row. The fact
 * methods add up the days and hours of a person's boards, counting only VO codes whose parameter
 * 108 is true.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Text;
using PayData;
using static PayData.Boards;
using static PayData.Calculate;
using static PayData.Funds;
using static PayData.LicSchet;
using static PayData.Vos;
using PayInterface;
using PayInterface.Envr;
using PayInterface.Units;
using PayPublishedObjects.Envr;
using MELVILIA;
using MELVILIA.Config;
using ZvData;

namespace PayPublishedObjects.Server
{
    /// <summary>
    /// Deriving from MarshalByRefObject lets remoting clients call this object across application
    /// domain boundaries by reference. It keeps no per-call state: each method reads the database
    /// or the per-firm environment from EnvrManager.
    /// </summary>
    class PayReestr : MarshalByRefObject, IPayReestr
    {
        /// <summary>
        /// VO parameter number passed to GetParamAsBool with each VO code. A true value makes that
        /// VO's board days and hours count toward fact time, and its graphics count in
        /// GetBoardGraphicsList.
        /// </summary>
        private const short PARAM_RABDNIPODCHETA_VO = 108;
        /// <summary>
        /// NUM value of the ZRPFUND rows whose calculated amounts GetFund adds up.
        /// </summary>
        private const int FUN_ZARPLATA = 13;

        /// <summary>
        /// Returns the ZRPCALCVO rows of the firm's persons for exactly one period, with the person
        /// id aliased as CODE. A depart or person of zero or less leaves that filter off.
        /// </summary>
        public RESTDataTable GetCalculation(long firm, int depart, long person, DateTime period)
        {
            string s = string.Empty;
            StringBuilder sb = new StringBuilder();
            RESTDataTable table = new RESTDataTable();
            // The connection, command and reader are all disposed when the method returns from the
            // innermost block. DataTable.Load has already copied the rows, so the returned table
            // does not depend on the connection.
            using (DbConnection conSelect = DB.NewConnect())
            {
                using (DbCommand cmdSelect = DB.Instance.GetCommand(conSelect))
                {
                    s = @"SELECT ZRPCALCVO.IDPERS AS CODE, ZRPCALCVO.CDVO, ZRPCALCVO.RSUM, ZRPCALCVO.HAND
                            FROM PHYSPERSONS, ZRPCALCVO
                            WHERE PHYSPERSONS.IDORG = :FIRM
                              AND ZRPCALCVO.IDPERS = PHYSPERSONS.CODE
                              AND ZRPCALCVO.DT_RP = :DT_RP";
                    // Each optional filter starts with AND because it is appended after the fixed
                    // WHERE conditions.
                    if (depart > 0)
                    {
                        s += "  AND PHYSPERSONS.DEPID = " + depart;
                    }
                    if (person > 0)
                    {
                        s += "  AND PHYSPERSONS.CODE = " + person;
                    }
                    sb.Append(s);
                    // Parameter names must match the :FIRM and :DT_RP placeholders in the text.
                    DB.AddParam(cmdSelect, "FIRM", DbType.Int64).Value = firm;
                    DB.AddParam(cmdSelect, "DT_RP", DbType.Date).Value = period;
                    cmdSelect.CommandText = sb.ToString();
                    using (DbDataReader r = cmdSelect.ExecuteReader())
                    {
                        table.Load(r);
                        return table;
                    }
                }
            }
        }

        /// <summary>
        /// Returns one person's ZRPCALCVO history up to and including the period (DT_RP &lt;=
        /// period), with the VO name joined from ZRPVO. An empty lstCdVo means all VO codes. A null
        /// list is not accepted, because reading Count throws.
        /// </summary>
        public DataTable GetCalcVo(long person, DateTime period, List<int> lstCdVo)
        {
            string s = string.Empty;
            StringBuilder sb = new StringBuilder();
            DataTable table = new DataTable();
            using (DbConnection conSelect = DB.NewConnect())
            {
                using (DbCommand cmdSelect = DB.Instance.GetCommand(conSelect))
                {
                    s = @"SELECT ZRPCALCVO.IDPERS AS CODE, ZRPCALCVO.CDVO, ZRPCALCVO.DT_RP, ZRPCALCVO.DT_UP, 
                                ZRPCALCVO.DT_BEG, ZRPCALCVO.DT_END, ZRPCALCVO.DAYS, ZRPCALCVO.HOURS, 
                                ZRPCALCVO.RSUM, ZRPCALCVO.HAND, ZRPCALCVO.ASSOCIATED, ZRPVO.NAME, ZRPCALCVO.NUMMEDCERTIF
                                FROM ZRPCALCVO
                                INNER JOIN ZRPVO ON ZRPCALCVO.CDVO = ZRPVO.CODE
                                WHERE ZRPCALCVO.IDPERS = :IDPERS AND DT_RP <= :DT_RP ";
                    if (lstCdVo.Count > 0)
                    {
                        // The list starts from "0" so every real code can be added with a leading
                        // comma. For example, [5, 12] produces "IN (0,5,12)".
                        string cdvo = "0";
                        foreach (int item in lstCdVo)
                        {
                            cdvo += "," + item;
                        }
                        s += " AND ZRPCALCVO.CDVO IN (" + cdvo + ")";
                    }
                    sb.Append(s);
                    DB.AddParam(cmdSelect, "IDPERS", DbType.Int64).Value = person;
                    DB.AddParam(cmdSelect, "DT_RP", DbType.Date).Value = period;
                    cmdSelect.CommandText = sb.ToString();
                    using (DbDataReader r = cmdSelect.ExecuteReader())
                    {
                        table.Load(r);
                        return table;
                    }
                }
            }
        }

        /// <summary>
        /// Returns the ZRPBOARD graphic and plan graphic of each person and VO for one period. The
        /// filters follow the same rules as GetCalculation. It is declared as DataTable but fills a
        /// RESTDataTable.
        /// </summary>
        public DataTable GetBoardGraphics(long firm, int depart, long person, DateTime period)
        {
            string s = string.Empty;
            StringBuilder sb = new StringBuilder();
            RESTDataTable table = new RESTDataTable();
            using (DbConnection conSelect = DB.NewConnect())
            {
                using (DbCommand cmdSelect = DB.Instance.GetCommand(conSelect))
                {
                    s = @"SELECT ZRPBOARD.IDPERS AS CODE, ZRPBOARD.CDVO, ZRPBOARD.GRAPHIC, ZRPBOARD.GRAPHICPLAN
                            FROM PHYSPERSONS, ZRPBOARD
                            WHERE PHYSPERSONS.IDORG = :FIRM
                              AND ZRPBOARD.IDPERS = PHYSPERSONS.CODE
                              AND ZRPBOARD.DT_RP = :DT_RP";
                    if (depart > 0)
                    {
                        s += "  AND PHYSPERSONS.DEPID = " + depart;
                    }
                    if (person > 0)
                    {
                        s += "  AND PHYSPERSONS.CODE = " + person;
                    }
                    sb.Append(s);
                    DB.AddParam(cmdSelect, "FIRM", DbType.Int64).Value = firm;
                    DB.AddParam(cmdSelect, "DT_RP", DbType.Date).Value = period;
                    cmdSelect.CommandText = sb.ToString();
                    using (DbDataReader r = cmdSelect.ExecuteReader())
                    {
                        table.Load(r);
                        return table;
                    }
                }
            }
        }

        /// <summary>
        /// Uses the same filters as GetBoardGraphics, but it leaves out the person and VO and
        /// groups by the GRAPHIC and GRAPHICPLAN pair, so each distinct pair comes back once. The
        /// firm-wide GetPlanTimes calls it with depart and person set to 0.
        /// </summary>
        private DataTable GetBoardGraphicsPer(long firm, int depart, long person, DateTime period)
        {
            string s = string.Empty;
            StringBuilder sb = new StringBuilder();
            RESTDataTable table = new RESTDataTable();
            using (DbConnection conSelect = DB.NewConnect())
            {
                using (DbCommand cmdSelect = DB.Instance.GetCommand(conSelect))
                {
                    s = @"SELECT ZRPBOARD.GRAPHIC, ZRPBOARD.GRAPHICPLAN
                            FROM PHYSPERSONS, ZRPBOARD
                            WHERE PHYSPERSONS.IDORG = :FIRM
                              AND ZRPBOARD.IDPERS = PHYSPERSONS.CODE
                              AND ZRPBOARD.DT_RP = :DT_RP";
                    if (depart > 0)
                    {
                        s += "  AND PHYSPERSONS.DEPID = " + depart;
                    }
                    if (person > 0)
                    {
                        s += "  AND PHYSPERSONS.CODE = " + person;
                    }
                    s += " GROUP BY ZRPBOARD.GRAPHIC, ZRPBOARD.GRAPHICPLAN ";
                    sb.Append(s);
                    DB.AddParam(cmdSelect, "FIRM", DbType.Int64).Value = firm;
                    DB.AddParam(cmdSelect, "DT_RP", DbType.Date).Value = period;
                    cmdSelect.CommandText = sb.ToString();
                    using (DbDataReader r = cmdSelect.ExecuteReader())
                    {
                        table.Load(r);
                        return table;
                    }
                }
            }
        }

        /// <summary>
        /// Возвращает графики по сотрудникам за расчетный период (по 108 ВО - расчетный рабочий период)
        /// для расчета плана
        /// </summary>
        /// <param name="firm">Фирма (обязательный параметр)</param>
        /// <param name="depart">Подразделение (если 0 - без ограничения)</param>
        /// <param name="person">Лицевой счет (если 0 - без ограничения)</param>
        /// <param name="period">Расчетный период</param>
        public Dictionary<long, List<int>> GetBoardGraphicsList(long firm, int depart, long person, DateTime period)
        {
            Dictionary<long, List<int>> retList = new Dictionary<long, List<int>>();
            // Each row from GetBoardGraphics is one person, VO and graphic combination for the
            // period.
            DataTable tblGraph = GetBoardGraphics(firm, depart, person, period);
            // The firm's environment supplies the VO parameters checked below.
            EnvrObjItem envr = EnvrManager.Instance().GetEnvr(firm);
            long idPers = 0;
            int graphic = 0;
            int cdvo = 0;
            foreach (DataRow row in tblGraph.Rows)
            {
                // A null column becomes 0, and the condition below drops any row with a zero id,
                // graphic or VO code.
                idPers = row["CODE"] == DBNull.Value ? 0 : Convert.ToInt64(row["CODE"]);
                graphic = row["GRAPHIC"] == DBNull.Value ? 0 : Convert.ToInt32(row["GRAPHIC"]);
                cdvo = row["CDVO"] == DBNull.Value ? 0 : Convert.ToInt32(row["CDVO"]);
                // Only VO codes whose parameter 108 is true contribute a graphic.
                if (idPers != 0 && graphic != 0 && cdvo != 0 && envr._Vo.GetParamAsBool(cdvo, PARAM_RABDNIPODCHETA_VO))
                {
                    // Persons appear only once one of their rows qualifies, and each list holds
                    // distinct graphics in the order first met. For example, qualifying rows
                    // (person 7, graphic 3), (person 7, graphic 3) and (person 7, graphic 5) give
                    // 7 -> [3, 5].
                    if (!retList.ContainsKey(idPers))
                    {
                        retList.Add(idPers, new List<int>());
                    }
                    if (!retList[idPers].Contains(graphic))
                    {
                        retList[idPers].Add(graphic);
                    }
                }
            }

            return retList;
        }

        /// <summary>
        /// Returns ZRPCALCREST rows for the firm's persons, ordered by DT_RP. Passing
        /// DateTime.MinValue as the period returns every period. Unlike the other queries, any
        /// non-zero person filters, including a negative one, while depart still filters only above
        /// 0.
        /// </summary>
        public RESTDataTable GetCalcRest(long firm, int depart, long person, DateTime period)
        {
            string s = string.Empty;
            StringBuilder sb = new StringBuilder();
            RESTDataTable table = new RESTDataTable();
            using (DbConnection conSelect = DB.NewConnect())
            {
                using (DbCommand cmdSelect = DB.Instance.GetCommand(conSelect))
                {
                    s = @"SELECT ZRPCALCREST.IDPERS AS CODE, ZRPCALCREST.DT_RP, ZRPCALCREST.CDVO, ZRPCALCREST.RSUM
                            FROM PHYSPERSONS, ZRPCALCREST
                            WHERE PHYSPERSONS.IDORG = :FIRM
                              AND ZRPCALCREST.IDPERS = PHYSPERSONS.CODE";
                    if (period != DateTime.MinValue)
                    {
                        s += "  AND ZRPCALCREST.DT_RP = :DT_RP";
                    }
                    if (depart > 0)
                    {
                        s += "  AND PHYSPERSONS.DEPID = " + depart;
                    }
                    if (person != 0)
                    {
                        s += "  AND PHYSPERSONS.CODE = " + person;
                    }
                    s += " ORDER BY ZRPCALCREST.DT_RP";
                    sb.Append(s);
                    DB.AddParam(cmdSelect, "FIRM", DbType.Int64).Value = firm;
                    // The DT_RP parameter is added only when its placeholder was put into the
                    // text, so the parameters always match the SQL. Here it is bound as
                    // DbType.DateTime rather than Date.
                    if (period != DateTime.MinValue)
                    {
                        DB.AddParam(cmdSelect, "DT_RP", DbType.DateTime).Value = period;
                    }
                    cmdSelect.CommandText = sb.ToString();
                    using (DbDataReader r = cmdSelect.ExecuteReader())
                    {
                        table.Load(r);
                        return table;
                    }
                }
            }
        }

        /// <summary>
        /// Computes planned days and hours once for each distinct GRAPHIC found in the LICSCHET
        /// rows. Each result is keyed by the person's own graphic, even when a plan graphic was
        /// used for the calculation. Rows with a null GRAPHIC are skipped.
        /// </summary>
        public Dictionary<int, PlanItem> GetPlanTimes(long firm, LICSCHETDataTable tab, DateTime dt_rp,
            string user_id)
        {
            // The firm environment's graphic list is used both to find the schedule and, in the
            // else branch, to reach the plan-time table columns.
            EnvrObjItem envr = EnvrManager.Instance().GetEnvr(firm);
            GraphicList graphics = envr._Graphics;

            int days = 0;
            double hours = 0;
            PayData.Graphic.GRAPHICRow row = null;
            Dictionary<int, PlanItem> retList = new Dictionary<int, PlanItem>();
            foreach (LICSCHETRow lic in tab.Rows)
            {
                if (lic[tab.GRAPHICColumn.ColumnName] != DBNull.Value && !retList.ContainsKey(lic.GRAPHIC))
                {
                    // If the schedule is not found, nothing is stored for that graphic, so a later
                    // row with the same graphic tries the lookup again.
                    row = graphics.GetGraphic(lic.GRAPHIC, false);
                    if (row == null) continue;
                    {
                        int graphic = lic.GRAPHIC;
                        // A non-null, non-zero GRAPHICPLAN replaces the schedule used for counting
                        // but not the key. For example, graphic 4 with GRAPHICPLAN 9 is counted
                        // from schedule 9 and stored under 4.
                        if (!row.IsGRAPHICPLANNull() && row.GRAPHICPLAN != 0)
                        {
                            graphic = row.GRAPHICPLAN;
                        }
                        //Плановые дни и часы считаем по календарю графика
                        if (row.NOTUSEDPLAN == 0 && row.DAYCALCULATION == 0)
                        {
                            // Counts WRKNORM days and hours from dt_rp through the last day of its
                            // month on the chosen schedule's calendar.
                            EnvrManager.Instance()._EnvrGraphic.GetCountDaysPeriod(firm, graphic, dt_rp,
                                Period.GetLastDay(dt_rp), CALC_DAYS.WRKNORM, out days, out hours);
                            // Days are narrowed to short for PlanItem.
                            retList.Add(lic.GRAPHIC, new PlanItem((short)days, hours));
                        }
                        //Плановые дни и часы считаем по отдельной таблице
                        else
                        {
                            // If either NOTUSEDPLAN or DAYCALCULATION is non-zero, the plan-time
                            // row for the schedule and period is used instead. A missing row
                            // leaves the graphic out of the result.
                            PayData.Graphic.PLANTIMERow planRow = EnvrManager.Instance()._EnvrBoard.GetPlanTime(
                                graphic, dt_rp, graphics, user_id);
                            if (planRow == null) continue;
                            {
                                // A null DAYS or HOURS in the plan-time row is read as 0.
                                days = planRow[graphics.TabPlanTime.DAYSColumn.ColumnName] != DBNull.Value
                                    ? planRow.DAYS
                                    : 0;
                                hours = planRow[graphics.TabPlanTime.HOURSColumn.ColumnName] == DBNull.Value
                                    ? 0.0
                                    : planRow.HOURS;

                                retList.Add(lic.GRAPHIC, new PlanItem((short)days, hours));
                            }
                        }
                    }
                }
            }

            return retList;
        }

        /// <summary>
        /// Uses the same plan logic as the LICSCHET overload, but it works over every distinct
        /// graphic pair on the firm's boards for dt_rp. The substitute comes from the board's
        /// GRAPHICPLAN column rather than from the schedule definition. Results are keyed by the
        /// board GRAPHIC.
        /// </summary>
        public Dictionary<int, PlanItem> GetPlanTimes(long firm, DateTime dt_rp, string user_id)
        {
            int days;
            double hours;

            PayData.Graphic.GRAPHICRow row;
            EnvrObjItem envr = EnvrManager.Instance().GetEnvr(firm);
            GraphicList graphics = envr._Graphics;

            Dictionary<int, PlanItem> retList = new Dictionary<int, PlanItem>();

            // Depart 0 and person 0 mean no department or person filter, so the whole firm is
            // covered.
            DataTable db = GetBoardGraphicsPer(firm, 0, 0, dt_rp);
            int gr = 0;
            int grp = 0;
            foreach (DataRow row1 in db.Rows)
            {
                if (row1["GRAPHIC"] != DBNull.Value)
                {
                    // The value is converted through its string form, so any numeric column type
                    // is accepted.
                    gr = Convert.ToInt32(row1["GRAPHIC"].ToString());
                    grp = gr;

                    // A null or zero GRAPHICPLAN keeps the board graphic as the schedule to count.
                    if (row1["GRAPHICPLAN"] != DBNull.Value && Convert.ToInt32(row1["GRAPHICPLAN"].ToString()) != 0)
                    {
                        grp = Convert.ToInt32(row1["GRAPHICPLAN"].ToString());
                    }
                    
                    // The same GRAPHIC can come back with different GRAPHICPLAN values, because
                    // rows are grouped by the pair. Only the first pair read for a graphic is
                    // used, and the query sets no order.
                    if (!retList.ContainsKey(gr))
                    {
                        row = graphics.GetGraphic(gr, false);
                        // An unknown schedule is skipped without adding a key, so a later pair
                        // with the same graphic is tried again.
                        if (row == null) continue;
                        {
                            //Плановые дни и часы считаем по календарю графика
                            if (row.NOTUSEDPLAN == 0 && row.DAYCALCULATION == 0)
                            {
                                // Counts on the calendar of the substitute schedule grp for the
                                // month that contains dt_rp, starting at dt_rp.
                                EnvrManager.Instance()._EnvrGraphic.GetCountDaysPeriod(firm, grp, dt_rp,
                                    Period.GetLastDay(dt_rp), CALC_DAYS.WRKNORM, out days, out hours);
                                retList.Add(gr, new PlanItem((short)days, hours));
                            }
                            //Плановые дни и часы считаем по отдельной таблице
                            else
                            {
                                // Looks up the plan-time row by the substitute schedule grp, while
                                // the result stays keyed by gr.
                                PayData.Graphic.PLANTIMERow planRow = EnvrManager.Instance()._EnvrBoard.GetPlanTime(grp,
                                    dt_rp, graphics, user_id);
                                if (planRow == null) continue;
                                {
                                    days = planRow[graphics.TabPlanTime.DAYSColumn.ColumnName] != DBNull.Value
                                        ? planRow.DAYS
                                        : 0;
                                    hours = planRow[graphics.TabPlanTime.HOURSColumn.ColumnName] == DBNull.Value
                                        ? 0.0
                                        : planRow.HOURS;

                                    retList.Add(gr, new PlanItem((short)days, hours));
                                }
                            }
                        }
                    }
                }
            }


            return retList;
        }


        /// <summary>
        /// Returns planned days and hours for one schedule, or PlanItem(0, 0) when the schedule is
        /// not found or the plan-time row is missing. It substitutes GRAPHICPLAN and chooses the
        /// calendar or plan-time source in the same way as GetPlanTimes.
        /// </summary>
        public PlanItem GetPlanTime(long firm, int graphic, DateTime dt_rp, string user_id)
        {
            int days = 0;
            double hours = 0;
            EnvrObjItem envr = EnvrManager.Instance().GetEnvr(firm);
            GraphicList graphics = envr._Graphics;

            PlanItem retItem = new PlanItem(0, 0);

            PayData.Graphic.GRAPHICRow row = graphics.GetGraphic(graphic, false);
            if (row == null)
            {
                return retItem;
            }
            int graphicId = graphic;
            if(!row.IsGRAPHICPLANNull() && row.GRAPHICPLAN!=0)
                graphicId = row.GRAPHICPLAN;
            //Плановые дни и часы считаем по календарю графика
            if (row.NOTUSEDPLAN == 0 && row.DAYCALCULATION == 0)
            {
                EnvrManager.Instance()._EnvrGraphic.GetCountDaysPeriod(firm, graphicId, dt_rp, 
                    Period.GetLastDay(dt_rp), CALC_DAYS.WRKNORM, out days, out hours);
                retItem.Days = (short)days;
                retItem.Hours = hours;
            }
            //Плановые дни и часы считаем по отдельной таблице
            else
            {
                // When the plan-time row is missing, retItem keeps the zero values it was created
                // with.
                PayData.Graphic.PLANTIMERow planRow = EnvrManager.Instance()._EnvrBoard.GetPlanTime(graphicId, dt_rp,
                    graphics, user_id);
                if (planRow != null)
                {
                    retItem.Days = planRow[graphics.TabPlanTime.DAYSColumn.ColumnName] != DBNull.Value
                        ? planRow.DAYS
                    : (short)0;
                    retItem.Hours = planRow[graphics.TabPlanTime.HOURSColumn.ColumnName] == DBNull.Value
                        ? 0.0
                        : planRow.HOURS;
                }
            }

            return retItem;
        }

        public Dictionary<long, FactItem> GetFactTimes(long firm, LICSCHETDataTable tab, DateTime dt_rp,
            string user_id)
        {
            // Delegates with fromDB false, so board totals come from the environment board object
            // rather than from IPayBoards.
            return GetFactTimes(firm, tab, dt_rp, user_id, false);
        }

        /// <summary>
        /// Builds one FactItem per LICSCHET row, keyed by CODE, with cdvo and graphic 0 so each
        /// item is the total over qualifying boards. Dictionary.Add throws if two rows share a
        /// CODE.
        /// </summary>
        public Dictionary<long, FactItem> GetFactTimes(long firm, LICSCHETDataTable tab, DateTime dt_rp,
            string user_id, bool fromDB)
        {
            EnvrObjItem envr = EnvrManager.Instance().GetEnvr(firm);
            GraphicList graphics = envr._Graphics;

            Dictionary<long, FactItem> retDict = new Dictionary<long, FactItem>();

            FactItem item;
            foreach (LICSCHETRow licSchetRow in tab.Rows)
            {
                item = GetFactTime(licSchetRow, 0, 0, dt_rp, firm, user_id, fromDB);
                if (item != null)
                {
                    retDict.Add(licSchetRow.CODE, item);
                }
            }

            return retDict;
        }


        public FactItem GetFactTime(LICSCHETRow person, int cdvo, int graphic, DateTime dt_rp, long firm,
            string user_id)
        {
            // Delegates with fromDB false.
            return GetFactTime(person, cdvo, graphic, dt_rp, firm, user_id, false);
        }

        /// <summary>
        /// Returns a person's actual days and hours for dt_rp. With cdvo 0 it adds up the
        /// qualifying boards. Otherwise it returns the single board for that VO and graphic. It
        /// returns zero values when the person is outside the period or no board is found.
        /// </summary>
        public FactItem GetFactTime(LICSCHETRow person, int cdvo, int graphic, DateTime dt_rp, long firm,
            string user_id,
            bool fromDB)
        {
            // The row's own typed table supplies the column names for the null checks below.
            PayData.LicSchet.LICSCHETDataTable licTable = person.Table as LICSCHETDataTable;

            // A null DATEADD becomes MinValue, which the check below rejects. A null DATEEND
            // becomes MaxValue, meaning no end.
            DateTime dateAdd = person[licTable.DATEADDColumn.ColumnName] == DBNull.Value
                ? DateTime.MinValue
                : person.DATEADD;
            DateTime dateEnd = person[licTable.DATEENDColumn.ColumnName] == DBNull.Value
                ? DateTime.MaxValue
                : person.DATEEND;

            FactItem retItem = new FactItem(0, 0.0, false, false);
            EnvrObjItem envr = EnvrManager.Instance().GetEnvr(firm);

            // Returns zeros when there is no start date, when dt_rp is after the end date, or when
            // the start date is after the last day of dt_rp's month. For example, a DATEADD in the
            // month after dt_rp is later than that last day, so zeros come back.
            if (dateAdd == DateTime.MinValue || dt_rp > dateEnd ||
                (dateAdd != DateTime.MinValue && Period.GetLastDay(dt_rp.Year, dt_rp.Month) < dateAdd))
            {
                return retItem;
            }

            if (cdvo == 0)
            {
                // The boards come from the environment board object, filtered by person, period
                // and user.
                if (!fromDB)
                {
                    List<BoardItem> lst = EnvrManager.Instance()._EnvrBoard.GetPersonBoards(person, dt_rp, user_id);

                    // A null board list means no boards, so zeros are returned.
                    if (lst == null)
                    {
                        return retItem;
                    }

                    foreach (BoardItem board in lst)
                    {
                        // Boards whose VO parameter 108 is false add nothing.
                        if (envr._Vo.GetParamAsBool(board.CdVo, PARAM_RABDNIPODCHETA_VO))
                        {
                            retItem.Days += board.FactTime.Days;
                            retItem.Hours += board.FactTime.Hours;
                        }
                    }

                    return retItem;
                }
                else
                {
                    // The IPayBoards service is resolved from the current environment's provider
                    // and queried for the stored board rows. Here cdvo is 0 and graphic is
                    // whatever the caller passed.
                    IPayBoards payBoards = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayBoards)) as IPayBoards;

                    BOARDSDataTable tab = payBoards.GetBoard(dt_rp, person.CODE, cdvo, graphic);
                    //Если не нашли табель на сервере, то рассчитываем по стандартной методике на сервере (для обратной совместимости)
                    if (tab.Rows.Count != 0)
                    {
                        foreach (BOARDSRow row in tab.Rows)
                        {
                            // Stored rows are filtered by the same VO parameter as the environment
                            // boards. When any rows exist, the total reaches the final return,
                            // even if none of them qualify.
                            if (envr._Vo.GetParamAsBool(row.CDVO, PARAM_RABDNIPODCHETA_VO))
                            {
                                retItem.Days += row.DAYS;
                                retItem.Hours += row.HOURS;
                            }
                        }
                    }
                    else
                    {
                        // When no stored rows exist, the totals fall back to the environment
                        // boards, in the same way as the non-database path.
                        List<BoardItem> lst = EnvrManager.Instance()._EnvrBoard.GetPersonBoards(person, dt_rp, user_id);

                        if (lst == null)
                        {
                            return retItem;
                        }

                        foreach (BoardItem board in lst)
                        {
                            if (envr._Vo.GetParamAsBool(board.CdVo, PARAM_RABDNIPODCHETA_VO))
                            {
                                retItem.Days += board.FactTime.Days;
                                retItem.Hours += board.FactTime.Hours;
                            }
                        }

                        return retItem;
                    }
                }
            }
            else
            {
                // A non-zero cdvo asks for one RB_BOARD board by VO and graphic. Its FactTime is
                // returned directly instead of a new item.
                BoardItem item = EnvrManager.Instance()._EnvrBoard.GetBoard(person, dt_rp, cdvo, graphic, RB_TYPE.RB_BOARD);
                if (item != null)
                {
                    return item.FactTime;
                }
            }

            return retItem;
        }

        /// <summary>
        /// Overload for LicSchetItem. Its dates are read straight from DateAdd and DateEnd, without
        /// the DBNull mapping, so a DateAdd of MinValue again yields zeros. It has no database
        /// path, and its board lookup takes no user_id. firm is used only to reach the VO
        /// parameters.
        /// </summary>
        public FactItem GetFactTime(LicSchetItem person, int cdvo, int graphic, DateTime dt_rp, long firm,
            string user_id)
        {
            FactItem retItem = new FactItem(0, 0.0, false, false);
            EnvrObjItem envr = EnvrManager.Instance().GetEnvr(firm);
            // Uses the same period gate as the LICSCHETRow overload.
            if (person.DateAdd == DateTime.MinValue || dt_rp > person.DateEnd ||
                (person.DateAdd != DateTime.MinValue && Period.GetLastDay(dt_rp.Year, dt_rp.Month) < person.DateAdd))
            {
                return retItem;
            }

            if (cdvo == 0)
            {
                List<BoardItem> lst = EnvrManager.Instance()._EnvrBoard.GetPersonBoards(person, dt_rp);

                if (lst == null)
                {
                    return retItem;
                }

                foreach (BoardItem board in lst)
                {
                    if (envr._Vo.GetParamAsBool(board.CdVo, PARAM_RABDNIPODCHETA_VO))
                    {
                        retItem.Days += board.FactTime.Days;
                        retItem.Hours += board.FactTime.Hours;
                    }
                }

                return retItem;
            }
            else
            {
                BoardItem item = EnvrManager.Instance()._EnvrBoard.GetBoard(person, dt_rp, cdvo, graphic, RB_TYPE.RB_BOARD);
                if (item != null)
                {
                    return item.FactTime;
                }
            }

            return retItem;
        }

        /// <summary>
        /// Loads every ZRPVO row of the firm, ordered by SORTCODE. The constant 0 ISCHANGE column
        /// gives each loaded row a value in that column of the typed table.
        /// </summary>
        public VOSDataTable GetVos(long firm)
        {
            VOSDataTable table = new VOSDataTable();
            string s = string.Empty;
            StringBuilder sb = new StringBuilder();
            using (DbConnection conSelect = DB.NewConnect())
            {
                using (DbCommand cmdSelect = DB.Instance.GetCommand(conSelect))
                {
                    s = @"SELECT CODE, NUM, CHARCODE, NAME, METHOD, CM_SYS, VO_TYPE, SORTCODE, CD_GROUP, PARAM1, PARAM2,
                             PARAM3, PARAM4, TYPEPOSTING, MAKEFUTURE, USECLASS8, DT_BEG, DT_END, 0 ISCHANGE
                        FROM ZRPVO
                        WHERE FIRM = :FIRM
                        ORDER BY SORTCODE";
                    sb.Append(s);
                    DB.AddParam(cmdSelect, "FIRM", DbType.Int64).Value = firm;
                    cmdSelect.CommandText = sb.ToString();
                    using (DbDataReader r = cmdSelect.ExecuteReader())
                    {
                        table.Load(r);
                        return table;
                    }
                }
            }
        }

        /// <summary>
        /// Returns the total RSUM, and through rsumcalc the total RSUMCALC, of the person's
        /// zrpcalcfund rows for dtRp. Only rows whose fund code belongs to the firm's ZRPFUND
        /// entries with NUM equal to FUN_ZARPLATA are counted.
        /// </summary>
        public double GetFund(long firm, long idpers, DateTime dtRp, int num, out double rsumcalc)
        {
            DataTable tab = new DataTable();
            StringBuilder sb = new StringBuilder();
            using (DbConnection conSelect = DB.NewConnect())
            {
                using (DbCommand cmdSelect = DB.Instance.GetCommand(conSelect))
                {
                    // The aggregate always yields one row. SUM over no matching rows gives NULL,
                    // which is left as 0 below.
                    sb.Append(@"SELECT SUM(RSUM) as RSUM, SUM(RSUMCALC) as RSUMCALC FROM zrpcalcfund 
                    WHERE IDPERS = :IDPERS AND CDFD IN (SELECT CODE FROM zrpfund where NUM = :NUM AND FIRM = :FIRM) AND DT_RP = :DT_RP");
                    DB.AddParam(cmdSelect, "FIRM", DbType.Int64).Value = firm;
                    DB.AddParam(cmdSelect, "IDPERS", DbType.Int64).Value = idpers;
                    DB.AddParam(cmdSelect, "DT_RP", DbType.DateTime).Value = dtRp;
                    // The NUM placeholder is bound to FUN_ZARPLATA.
                    DB.AddParam(cmdSelect, "NUM", DbType.Int32).Value = FUN_ZARPLATA;
                    cmdSelect.CommandText = sb.ToString();
                    using (DbDataReader r = cmdSelect.ExecuteReader())
                    {
                        tab.Load(r);
                    }
                }
            }

            double summa = 0.0;
            rsumcalc = 0.0;
            if (tab.Rows.Count > 0)
            {
                if (tab.Rows[0]["RSUMCALC"] != DBNull.Value)
                {
                    // The boxed value is unboxed as decimal before it becomes double, so the
                    // provider must return the sum as decimal. Any other boxed type throws
                    // InvalidCastException.
                    rsumcalc = (double)(decimal)tab.Rows[0]["RSUMCALC"];
                }
                if (tab.Rows[0]["RSUM"] != DBNull.Value)
                {
                    summa = (double)(decimal)tab.Rows[0]["RSUM"];
                }
            }
            return summa;
        }

        /// <summary>
        /// Returns every column of the zrpcalcfund rows for the organisation's persons in one
        /// period. The join on physpersons restricts the rows to that organisation.
        /// </summary>
        public CALCFUNDDataTable GetCalcFunds(long firm, DateTime dtRp)
        {
            CALCFUNDDataTable table = new CALCFUNDDataTable();
            string s = @"
select cf.*
from zrpcalcfund cf
join physpersons ph on ph.code = cf.idpers
where ph.idorg = :IDORG and
cf.dt_rp = :DT_RP ";
            // The parameters are passed to FillTableNC as alternating name and value entries that
            // match the :IDORG and :DT_RP placeholders.
            DB.FillTableNC(table, s, new object[] {"IDORG", firm, "DT_RP", dtRp});
            return table;
        }
    }
}
