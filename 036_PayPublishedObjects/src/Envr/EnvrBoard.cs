/*
 * Builds, reads and stores monthly timesheets (BoardItem) for a person, payment type and schedule,
 * using schedule calendars, stored board rows and periodical payment records obtained from the
 * environment's service provider. The main GetBoard clips the month to the employment, dismissal
 * and payment-type dates and turns a calendar from GetVirtualBoard into a board through
 * CalendarToBoard. It then spreads hours above plan, overlays periodical payment types day by day,
 * and stores the board row before its per-day rows via SaveBoardByDay. GetPersonBoards repeats
 * this per qualifying charge and prunes stale boards. The class keeps no fields of its own.
 */
using System;
using System.Collections.Generic;
using PayInterface;
using PayInterface.Envr;
using PayData;
using static PayData.Graphic;
using MELVILIA.Config;
namespace PayPublishedObjects.Envr
{
    public class EnvrBoard
    {
        /// <summary>
        /// Формирование табеля, или табель есть в базе
        /// </summary>
        /// <param name="firm"></param>
        /// <param name="idpers">Идентификатор записи в таблице LICSCHET</param>
        /// <param name="dtEmploy"></param>
        /// <param name="dtDismiss"></param>
        /// <param name="period">Период, за который необходимо сформировать/вычитать табель</param>
        /// <param name="cdvo">Код вида оплаты</param>
        /// <param name="graphic">Код графика</param>
        /// <param name="recalc">
        /// RB_TYPE.NONE=0, //Получить из базы
        /// RB_TYPE.FULL=1, //Перезаписать полных
        /// RB_TYPE.NOTUSERHAND=2, //Перезаписать только ручные НЕПОЛНЫЕ
        /// RB_TYPE.ALL=3, //Перезаписать полных и неполных (оставить ручные полные)
        /// RB_TYPE.IMPORT=4 //Перезаписать только неручные, кроме ручных неполных
        /// </param>
        /// <param name="showlog">Признак - показывать лог</param>
        /// <param name="_UserID">Идентификатор пользователя</param>
        /// <returns>null - ошибка формирования/вычитки табеля</returns>
        public BoardItem GetBoard(long firm, long idpers, DateTime dtEmploy, DateTime dtDismiss, DateTime period, int cdvo, int graphic, PayInterface.Envr.RB_TYPE recalc, bool showlog, string _UserID, int tn)
        {
            // Passes MinValue for both payment-type bounds, which makes the main overload look
            // them up through IsCalcBoardVO, and zero for syscdvo and sysgraphic.
            return GetBoard(firm, idpers, dtEmploy, dtDismiss, period, cdvo, graphic, recalc, showlog, _UserID, tn, DateTime.MinValue, DateTime.MinValue, 0, 0);
        }
        public BoardItem GetBoard(long firm, long idpers, DateTime dtEmploy, DateTime dtDismiss, DateTime period, int cdvo, int graphic, PayInterface.Envr.RB_TYPE recalc, bool showlog, string _UserID, int tn, int syscdvo, int sysgraphic)
        {
            // Same as the overload above but forwards the caller's syscdvo and sysgraphic, which
            // the main overload hands to IsCalcBoardVO both when pruning stale boards and when
            // finding the payment-type date range.
            return GetBoard(firm, idpers, dtEmploy, dtDismiss, period, cdvo, graphic, recalc, showlog, _UserID, tn, DateTime.MinValue, DateTime.MinValue, syscdvo, sysgraphic);
        }
        /// <summary>
        /// Reads a stored board by its own code with no rebuild: MinValue and zeros are passed for
        /// the period, person, cdvo and graphic arguments together with idboard, and null is
        /// returned when no row comes back.
        /// </summary>
        public BoardItem GetBoard(long idboard)
        {
            BoardItem retVal = null;
            IPayBoards payBoards = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayBoards)) as IPayBoards;
            var board = payBoards.GetBoard(DateTime.MinValue, 0, 0, 0, idboard);
            if (board.Rows.Count != 0)
            {
                // Each row's day rows are read by that row's DT_RP and CODE; if several rows come
                // back, retVal ends up holding the board built from the last one.
                foreach (PayData.Boards.BOARDSRow br in board.Rows)
                {
                    var boardDays = payBoards.GetBoardByDays(br.DT_RP, br.CODE);
                    retVal = new BoardItem(br.DT_RP, br, boardDays);
                }
            }
            return retVal;
        }

        /// <summary>
        /// Main builder. It returns null when no board is stored and recalc is ALL, when graphic is
        /// 0 and has no schedule row, or when the clipped start passes the end date; after a caught
        /// exception it returns whatever retVal holds. dt_beg_vo and dt_end_vo narrow the month to
        /// the payment type's own range, and MinValue in both asks IsCalcBoardVO to supply them.
        /// </summary>
        public BoardItem GetBoard(long firm, long idpers, DateTime dtEmploy, DateTime dtDismiss, DateTime period, int cdvo, int graphic, PayInterface.Envr.RB_TYPE recalc, bool showlog, string _UserID, int tn, DateTime dt_beg_vo, DateTime dt_end_vo, int syscdvo, int sysgraphic)
        {
            // calc_off true means the stored board is only read and overlaid in memory in the
            // final else branch; false means it is rebuilt from the calendar and written back.
            bool calc_off = false;
            WORK_TYPE worktype = WORK_TYPE.NONE;
            BoardItem retVal = null;
            // graphlan starts as graphic and becomes the schedule's GRAPHICPLAN, or graphic when
            // that is null, once gr is known; comparing it with graphic decides how plan hours are
            // obtained below.
            int graphlan = graphic;
            try
            {
                IPayEnvr envr = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayEnvr)) as IPayEnvr;
                IPayBoards payBoards = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayBoards)) as IPayBoards;
                // Only in the firm's current calculation period: each stored board of the person
                // for which IsCalcBoardVO, given the sys payment type and schedule, returns false
                // for that board's CDVO and GRAPHIC pair is deleted before the requested board is
                // looked up.
                if (EnvrManager.Instance().GetEnvr(firm)._Params.CalcPeriod == period)
                {
                    foreach (PayData.Boards.BOARDSRow p in payBoards.GetBoard(period, idpers, 0, 0).Rows)
                    {
                        if (!envr.IsCalcBoardVO(firm, idpers, syscdvo, sysgraphic, period, p.CDVO, p.GRAPHIC))
                            payBoards.DelBoard(p.CODE);
                    }
                }
                // Looks up the stored board for exactly this period, person, cdvo and graphic; its
                // row count steers every later branch.
                var board = payBoards.GetBoard(period, idpers, cdvo, graphic);
                if (board.Rows.Count == 0)
                {
                    // With no stored board, ALL returns null at once, so ALL never creates a
                    // board; every other mode goes on to build one.
                    if (recalc == PayInterface.Envr.RB_TYPE.ALL)
                        return retVal;
                    calc_off = false;
                }
                else
                {
                    // With a stored board, FULL, NOTUSERHAND and ALL rebuild it, while NONE,
                    // IMPORT and any other value only read it.
                    switch (recalc)
                    {
                        case RB_TYPE.FULL:
                        case RB_TYPE.NOTUSERHAND:
                        case RB_TYPE.ALL:
                            calc_off = false;
                            break;
                        default:
                            calc_off = true;
                            break;
                    }
                }
                var gr = envr.GetEnvr(firm)._Graphics.GetGraphic(graphic);
                // A zero graphic with no schedule row ends with null before any date work is done.
                if (gr == null && graphic == 0) return null;
                if (!calc_off)
                {
                    long vonum, vocode; DateTime dbeg, dend; int stornorec = 0;
                    // dt and dtend start as the first and last day of the month and are narrowed
                    // step by step: payment-type range, then employment date, then dismissal date.
                    // Example: a month from the 1st to the 30th, dt_beg_vo on the 5th, hire on the
                    // 10th and dismissal on the 20th give dt the 10th with EMPLOYEE, then dtend
                    // the 20th with DISMISS.
                    DateTime dt = period, dtend = Period.GetLastDay(period);
                    // Hired after the month ends: all of the person's boards fetched for the
                    // period are deleted and an unsaved NOTEXISTS board is returned, with its
                    // GraphicPlan taken from the schedule row.
                    if (dtEmploy > dtend)
                    {
                        foreach (PayData.Boards.BOARDSRow p in payBoards.GetBoard(period, idpers, 0, 0).Rows)
                        {
                            payBoards.DelBoard(p.CODE);
                        }
                        retVal = new BoardItem() { IdPers = idpers, Graphic = graphic, CdVo = cdvo, Dt_rp = period, WorkType = WORK_TYPE.NOTEXISTS, GraphicPlan = gr.IsGRAPHICPLANNull() ? graphic : gr.GRAPHICPLAN };
                        return retVal;
                    }
                    // Both bounds at MinValue means the caller gave no range, so IsCalcBoardVO
                    // fills them through its out parameters; a bound still at MinValue afterwards
                    // leaves that side of the month unclipped.
                    if (dt_beg_vo == DateTime.MinValue && dt_end_vo == DateTime.MinValue)
                        envr.IsCalcBoardVO(firm, idpers, syscdvo, sysgraphic, period, cdvo, graphic, out dt_beg_vo, out dt_end_vo);
                    //при выдаче больничного - 1го табель первый день текущего месяца для запуска расценки (если не переехали)
                    if (dt_beg_vo != DateTime.MinValue && dt_beg_vo > dt) dt = dt_beg_vo;
                    if (dt_end_vo != DateTime.MinValue && dt_end_vo < dtend) dtend = dt_end_vo;
                    // The employment date only moves dt forward when it falls after dt and no
                    // later than dtend; an earlier hire leaves dt and worktype unchanged.
                    if (dtEmploy > dt && dtEmploy <= dtend)
                    {
                        dt = dtEmploy;
                        worktype = WORK_TYPE.EMPLOYEE;
                    }
                    // Dismissed before the clipped start: the board is stored with no day data
                    // under WORK_TYPE.DISMISSED. It is inserted when none exists, or overwrites
                    // the first stored row otherwise.
                    if (dtDismiss < dt)
                    {
                        retVal = new BoardItem() { IdPers = idpers, Graphic = graphic, CdVo = cdvo, Dt_rp = period, WorkType = WORK_TYPE.DISMISSED, GraphicPlan = gr.IsGRAPHICPLANNull() ? graphic : gr.GRAPHICPLAN };
                        if (board.Rows.Count == 0)
                        {
                            // AddBoard returns the new row's code, and SaveBoardByDay runs after
                            // it because it writes day rows under retVal.Code.
                            retVal.Code = payBoards.AddBoard(0, idpers, period, retVal.IsSum, cdvo, graphic, retVal.IsRecalcMN, retVal.get_vos(), retVal.get_hours(), retVal.FactTime.Days, retVal.FactTime.Hours, retVal.FactTime.HandDays, retVal.FactTime.HandHours, retVal.GraphicPlan);
                            SaveBoardByDay(retVal);
                        }
                        else
                        {
                            retVal.Code = (board.Rows[0] as PayData.Boards.BOARDSRow).CODE;
                            payBoards.UpdBoard((board.Rows[0] as PayData.Boards.BOARDSRow).CODE, idpers, period, retVal.IsSum, cdvo, graphic, retVal.IsRecalcMN, retVal.get_vos(), retVal.get_hours(), retVal.FactTime.Days, retVal.FactTime.Hours, retVal.FactTime.HandDays, retVal.FactTime.HandHours, retVal.GraphicPlan);
                            SaveBoardByDay(retVal);
                        }
                        return retVal;

                    }
                    // A dismissal on dtend itself or later leaves dtend and worktype as they are;
                    // only a date strictly before dtend cuts the range and marks DISMISS.
                    if(dtDismiss >= dt && dtDismiss < dtend)
                    {
                        dtend = dtDismiss;
                        worktype = WORK_TYPE.DISMISS;
                    }
                    // dt can pass dtend, for instance when the payment type's range starts after
                    // the month ends. The error goes to the user when showlog is set, otherwise to
                    // the debug log, and null is returned.
                    if (dt > dtend)
                    {
                        if(showlog)
                            EnvrManager.Instance().GetEnvr(firm)._UserAccount.SendMsg(_UserID,"Помилка формування табелю: дата початку розрахункового періоду більше дати його закінчення",0);
                        else
                            Logger.LogDebug("GetBoard", "\nРозрахунок не виконується: дата початку розрахункового періоду більше дати його закінчення");
                        return null;
                    }
                    {
                        // Periodical payment records of the person for the month; they are applied
                        // over the calendar-built days further down.
                        var vos = payBoards.GetCalcVoPeriodical(idpers, period);

                        {
                            // Virtual calendar for the whole month with every day tagged with
                            // cdvo. is_calc_pervo false skips the periodical-payment overlay
                            // inside GetVirtualBoard; the overlay is applied here from vos
                            // instead.
                            CalendarItem calvirt = EnvrManager.Instance()._EnvrBoard.GetVirtualBoard(firm, idpers, graphic, period, Period.GetLastDay(period), showlog, _UserID, tn, cdvo, false);
                            // The board itself is built only when gr exists. CalendarToBoard
                            // receives the full virtual month but keeps only the days between dt
                            // and dtend, and it is given graphlan so that it recomputes
                            // GraphicPlan from the schedule row.
                            if (gr != null)
                            {
                                graphlan = gr.IsGRAPHICPLANNull() ? graphic : gr.GRAPHICPLAN;
                                retVal = EnvrManager.Instance()._EnvrBoard.CalendarToBoard(idpers, period, dt, dtend, cdvo, graphic, calvirt, true, gr.USETRANSDAYS==1, firm, graphlan);
                                retVal.WorkType = worktype;
                            }
                            // For NOTUSERHAND on schedules whose HOLISWORKDAY is 1, each holiday
                            // in dt..dtend that still carries cdvo gets a MANUAL_COUNT norm equal
                            // to that day's hours.
                            if (recalc == RB_TYPE.NOTUSERHAND && gr != null && gr.HOLISWORKDAY == 1)
                            {
                                DateTime dttemp = dt; var holidays = GetHoliday();
                                for (; dttemp <= dtend; dttemp = dttemp.AddDays(1))
                                {
                                    long volong = retVal.get_vo(dttemp.Day);
                                    bool isdateholiday = IsHolidayDate(dttemp, holidays);
                                    if (volong == cdvo & isdateholiday)
                                    {
                                        retVal.SetNormHour(dttemp, 0, NORM_HOUR.MANUAL_COUNT, retVal.get_hour(dttemp.Day));
                                    }
                                }
                            }
                            // Rebuilding a stored board: FULL and ALL discard all its stored day
                            // rows and recompute, while NOTUSERHAND keeps the hand-entered day
                            // rows and copies them onto the rebuilt board.
                            if (board.Rows.Count > 0)
                            {
                                if (recalc == RB_TYPE.FULL || recalc == RB_TYPE.ALL)
                                {
                                    foreach (PayData.Boards.BOARDSRow p in board.Rows)
                                    {
                                        payBoards.DelBoardByDays(p.CODE, period);
                                    }
                                    // facttime is the board's fact hours and factgraphplan the
                                    // plan hours for the same dt..dtend range. With a separate
                                    // nonzero plan schedule, the plan comes from a second board
                                    // built from that schedule. With no plan schedule, or one
                                    // equal to graphic, and NOTUSEDPLAN 0, it is graphic's
                                    // working-norm hours. Otherwise both stay 0 and nothing is
                                    // redistributed.
                                    double facttime = 0, factgraphplan = 0;
                                    if (graphlan != graphic && graphlan != 0 && graphic != 0)
                                    {
                                        CalendarItem calvirtplan = EnvrManager.Instance()._EnvrBoard.GetVirtualBoard(firm, idpers, graphlan, period, Period.GetLastDay(period), showlog, _UserID, tn, cdvo, false);
                                        BoardItem planboard = EnvrManager.Instance()._EnvrBoard.CalendarToBoard(idpers, period, dt, dtend, cdvo, graphlan, calvirtplan, true, gr.USETRANSDAYS==1, firm, graphic);
                                        // The plan board is built from graphlan with graphic
                                        // passed as its graphicplan, so inside CalendarToBoard its
                                        // GraphicPlan is looked up from graphlan's schedule row.
                                        facttime = retVal.FactTime.Hours;
                                        factgraphplan = planboard.FactTime.Hours;
                                    }
                                    else if ((graphlan != graphic && graphlan == 0 && gr.NOTUSEDPLAN == 0) || (graphlan == graphic && graphlan != 0 && gr.NOTUSEDPLAN == 0))
                                    {
                                        facttime = retVal.FactTime.Hours;
                                        int countdaysplan = 0; double norm_days_plan = 0;
                                        // This norm runs over the same dt..dtend range as the
                                        // fact hours.
                                        EnvrManager.Instance()._EnvrGraphic.GetCountDaysPeriod(firm, graphic, dt, dtend, CALC_DAYS.WRKNORM, out countdaysplan, out norm_days_plan);
                                        factgraphplan = norm_days_plan;
                                    }
                                    // Hours above plan are spread evenly over FactTime.Days,
                                    // excluding holidays that still carry cdvo with positive hours
                                    // when HOLISWORKDAY is 1; hhh sums their hours and cc counts
                                    // them. Example: fact 180, plan 168 and 22 days with no such
                                    // holiday give 12/22, about 0.55 per day. With one 8-hour
                                    // holiday the result is (180-168-8)/(22-1), about 0.19.
                                    if (facttime > factgraphplan)
                                    {
                                        var actualdays = retVal.FactTime.Days;
                                        if (actualdays != 0)
                                        {
                                            double hhh = 0;
                                            int cc = 0;var listdates = new List<int>();
                                            // listdates keeps the day numbers of the excluded
                                            // holidays, so that the loop below gives them no share
                                            // of the excess.
                                            if (gr != null && gr.HOLISWORKDAY == 1)
                                            {
                                                DateTime dttemp = dt; var holidays = GetHoliday();
                                                for (; dttemp <= dtend; dttemp = dttemp.AddDays(1))
                                                {
                                                    long volong = retVal.get_vo(dttemp.Day);
                                                    bool isdateholiday = IsHolidayDate(dttemp, holidays);
                                                    if (volong == cdvo & isdateholiday)
                                                    {
                                                        double dayhour = retVal.get_hour(dttemp.Day);
                                                        if (dayhour > 0)
                                                        {
                                                            cc++; listdates.Add(dttemp.Day);
                                                            hhh += dayhour;
                                                        }
                                                    }
                                                }
                                            }
                                            double factplandays = facttime - factgraphplan - hhh;
                                            // When actualdays equals cc the divisor would be zero,
                                            // so hours falls back to 0.
                                            double hours = actualdays - (double)cc != 0 ? factplandays / (actualdays - (double)cc) : 0;
                                            int[] arrvo = retVal.get_vos();double[] arrhours = retVal.get_hours();
                                            // g is the schedule row of retVal.Graphic; its USEDOP,
                                            // read as 1 when null, decides whether the excess
                                            // share is written.
                                            GRAPHICRow g = envr.GetEnvr(firm)._Graphics.GetGraphic(retVal.Graphic);
                                            // Walks 31 day slots, touching only slots that carry
                                            // cdvo, have nonzero hours and no WRK_COUNT norm. Each
                                            // touched slot gets WRK_NIGHT set to the excess share,
                                            // or 0 when USEDOP is not 1, the day is a listed
                                            // holiday or the share is not positive. NORMP is set
                                            // to the slot's own hours with the hand flag, and the
                                            // board gets Ischange 2.
                                            for (int i = 0; i < 31; i++)
                                            {
                                                double bhour = 0;
                                                if (arrvo[i] == Convert.ToInt32(cdvo) && retVal.GetNormHour((Int16)(i + 1), NORM_HOUR.WRK_COUNT) == 0 && arrhours[i] != 0)
                                                {
                                                    bhour = arrhours[i];
                                                    retVal.set_hour((Int16)(i + 1), bhour);
                                                    int validusedop = !g.IsUSEDOPNull() ? g.USEDOP : 1;
                                                    if (validusedop==1 && !listdates.Contains(i + 1))
                                                    {
                                                        if (hours > 0)
                                                            retVal.SetNormHour((Int16)(i + 1), 0, NORM_HOUR.WRK_NIGHT, hours, true);
                                                        else
                                                            retVal.SetNormHour((Int16)(i + 1), 0, NORM_HOUR.WRK_NIGHT, 0);
                                                    }
                                                    else
                                                    {
                                                        retVal.SetNormHour((Int16)(i + 1), 0, NORM_HOUR.WRK_NIGHT, 0);
                                                    }
                                                    retVal.SetNormHour((Int16)(i + 1), 0, NORM_HOUR.NORMP, bhour, true);
                                                    retVal.Ischange = 2;
                                                }
                                            }
                                        }
                                    }

                                }
                                else if (recalc == RB_TYPE.NOTUSERHAND)
                                {
                                    foreach (PayData.Boards.BOARDSRow p in board.Rows)
                                    {
                                        foreach (PayData.Boards.BOARDBYDAYRow d in payBoards.GetBoardByDays(period, p.CODE).Rows)
                                        {
                                            if (d.HANDVO)
                                            {
                                                if (d.DT_RP > dtend)
                                                {
                                                    payBoards.UpdBoardByDay(d.CODE, 0, false);
                                                }
                                                else if (d.DTYPE != (int)NORM_HOUR.WRK_COUNT && d.DTYPE != (int)NORM_HOUR.MANUAL_NIGHT)
                                                {
                                                    retVal.SetNormHour((Int16)d.DT_RP.Day, d.CODE, (NORM_HOUR)d.DTYPE, d.DHOUR, d.HANDVO);
                                                    if (d.DTYPE == (int)NORM_HOUR.NORMP)
                                                    {
                                                        retVal.set_hour((Int16)d.DT_RP.Day, d.DHOUR);
                                                        if (d.DHOUR > 0)
                                                            retVal.set_vo(d.DT_RP.Day, cdvo);
                                                    }
                                                }
                                                else
                                                {
                                                    retVal.ClearNormHour((Int16)d.DT_RP.Day);
                                                    retVal.SetNormHour((Int16)d.DT_RP.Day, d.CODE, (NORM_HOUR)d.DTYPE, d.DHOUR, true);
                                                    retVal.set_hour((Int16)d.DT_RP.Day, 0);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            //Перезаписать все кроме ручного
                            if (vos.Rows.Count != 0)
                            {
                                // Overlays periodical payment types on the built days. Each record
                                // is clipped to dt..dtend, and a record with nonzero STORNOREC,
                                // zero CDVO or a missing date is skipped whole. Single days are
                                // skipped when IsStornoRecordPer reports a reversal in the range
                                // and IsStornoRecord confirms it for that day.
                                if (board.Rows.Count == 0 || recalc == RB_TYPE.FULL || recalc == RB_TYPE.NOTUSERHAND || recalc == RB_TYPE.ALL)
                                {
                                    IPayVBApplication lpvbapp = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayVBApplication)) as IPayVBApplication;
                                    VoList vlist = envr.GetEnvr(firm)._Vo;
                                    // HOLISWORKDAY is read inside try so that a null gr, or a
                                    // typed-row getter throwing on a DBNull value, yields 0.
                                    short holidayIsWorkDay = 0;try { holidayIsWorkDay = gr.HOLISWORKDAY; } catch { holidayIsWorkDay = 0; }
                                    var holidays = GetHoliday();
                                    foreach (System.Data.DataRow vo in vos.Rows)
                                    {
                                        // Values are read by column name and parsed from their
                                        // string form; DBNull maps to 0 or MinValue, and a
                                        // MinValue date makes the record skipped below.
                                        vocode = vo["CODE"] == DBNull.Value ? 0 : long.Parse(vo["CODE"].ToString());
                                        vonum = vo["CDVO"] == DBNull.Value ? 0 : long.Parse(vo["CDVO"].ToString());
                                        dbeg = vo["DT_BEG"] == DBNull.Value ? DateTime.MinValue : DateTime.Parse(vo["DT_BEG"].ToString());
                                        dend = vo["DT_END"] == DBNull.Value ? DateTime.MinValue : DateTime.Parse(vo["DT_END"].ToString());
                                        stornorec = vo["STORNOREC"] == DBNull.Value ? 0 : int.Parse(vo["STORNOREC"].ToString());
                                        if (vonum != 0 && dbeg != DateTime.MinValue && dend != DateTime.MinValue)
                                        {
                                            // Clipping rebuilds each bound from year, month and
                                            // day only, which drops any time of day carried by dt
                                            // or dtend.
                                            if (dbeg < dt) dbeg = new DateTime(dt.Year, dt.Month, dt.Day);
                                            if (dend > dtend) dend = new DateTime(dtend.Year, dtend.Month, dtend.Day);
                                            // The range-level reversal check runs once per record;
                                            // the per-day IsStornoRecord call below happens only
                                            // when it returns true.
                                            bool storno = lpvbapp.IsStornoRecordPer(idpers, 0, 0, vocode, dbeg, dend);
                                            // Parameter 101 of the record's payment type selects
                                            // between the day rules in the branches below.
                                            bool holidayWorkedVo = vlist.GetParamAsBool((int)vonum, 101);
                                            for (; dbeg <= dend; dbeg = dbeg.AddDays(1))
                                            {
                                                if (stornorec == 0 && (!storno || !lpvbapp.IsStornoRecord(idpers, 0, 0, vocode, dbeg)))
                                                {
                                                    long volong = retVal.get_vo(dbeg.Day);
                                                    bool isdateholiday = IsHolidayDate(dbeg,holidays);
                                                    DateItem dtitem=null;
                                                    if (calvirt.ArrDays.ContainsKey(dbeg)) dtitem = calvirt.ArrDays[dbeg];
                                                    // With parameter 101 set on a non-holiday, a day
                                                    // already on cdvo or vonum is taken over: it is set
                                                    // to vonum with 0 hours, and its hand flag and norm
                                                    // hours are cleared. Any other day of that kind
                                                    // falls through to the else branch below and gets
                                                    // the same rules as holidays.
                                                    if (holidayWorkedVo && !isdateholiday)
                                                    {
                                                        if (volong == cdvo || volong == vonum)
                                                        {
                                                            retVal.set_day(dbeg.Day, (int)vonum, 0);
                                                            retVal.SetNormHand((Int16)dbeg.Day, false);
                                                            retVal.ClearNormHour((Int16)dbeg.Day);
                                                            continue;
                                                        }
                                                    }
                                                    //2. получим b101=false и volong!=dbholiday
                                                    if (!holidayWorkedVo && !isdateholiday)
                                                    {
                                                        // With parameter 101 clear on a non-holiday, the day
                                                        // is taken over whatever payment type it holds.
                                                        retVal.set_day(dbeg.Day, (int)vonum, 0);
                                                        retVal.SetNormHand((Int16)dbeg.Day, false);
                                                        retVal.ClearNormHour((Int16)dbeg.Day);
                                                    }
                                                    else
                                                    {
                                                        //3. получим b101=true и validholiday и volong==dbholiday
                                                        if (holidayIsWorkDay == 1 && (volong == cdvo || volong == vonum))
                                                        {
                                                            // This branch handles holidays and the fall-through
                                                            // above. With HOLISWORKDAY 1, a day on cdvo or vonum
                                                            // is taken over; otherwise the virtual calendar's
                                                            // day type decides.
                                                            retVal.set_day(dbeg.Day, (int)vonum, 0);
                                                            retVal.SetNormHand((Int16)dbeg.Day, false);
                                                            retVal.ClearNormHour((Int16)dbeg.Day);
                                                            continue;
                                                        }
                                                        // A WORK day in the virtual calendar is taken over.
                                                        // A day missing from the calendar, or of a type
                                                        // other than WORK or OFF, keeps its value.
                                                        if(dtitem!=null && dtitem.Type== Period.DAY_TYPE.WORK)
                                                        {
                                                            retVal.set_day(dbeg.Day, (int)vonum, 0);
                                                            retVal.SetNormHand((Int16)dbeg.Day, false);
                                                            retVal.ClearNormHour((Int16)dbeg.Day);                                                            
                                                        }
                                                        //4. получим b101=true m8 m38 and vo=vo
                                                        else if (dtitem!=null && dtitem.Type == Period.DAY_TYPE.OFF)
                                                        {
                                                            // On an OFF calendar day the takeover happens only
                                                            // when vonum is among the payment types
                                                            // GetVoByMethod returns for VO_NUM.OB or VO_NUM.NB
                                                            // and their methods; both lists are fetched again
                                                            // for every such day.
                                                            var methods = envr.GetEnvr(firm)._Methods;
                                                            List<int> vosbydaydayoff = envr.GetEnvr(firm)._Vo.GetVoByMethod(VO_NUM.OB, methods.GetVOMethods(VO_NUM.OB));
                                                            List<int> vosbydaynightoff = envr.GetEnvr(firm)._Vo.GetVoByMethod(VO_NUM.NB, methods.GetVOMethods(VO_NUM.NB));
                                                            if (vosbydaydayoff.Contains((int)vonum) || vosbydaynightoff.Contains((int)vonum))
                                                            {
                                                                retVal.set_day(dbeg.Day, (int)vonum, 0);
                                                                retVal.SetNormHand((Int16)dbeg.Day, false);
                                                                retVal.ClearNormHour((Int16)dbeg.Day);
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            // New board: FULL and NOTUSERHAND run the same excess-hours spread as
                            // the FULL/ALL rebuild above, then insert the row. ALL never gets here
                            // without a stored board. With NONE or IMPORT the built board is
                            // returned without being stored.
                            if (board.Rows.Count == 0)
                            {
                                if (recalc == RB_TYPE.ALL || recalc == RB_TYPE.FULL || recalc == RB_TYPE.NOTUSERHAND)
                                {
                                    // Same computation as in the FULL/ALL rebuild, applied here to
                                    // a board that has no stored day rows yet.
                                    double facttime = 0, factgraphplan = 0;
                                    if (graphlan != graphic && graphlan != 0 && graphic != 0)
                                    {
                                        CalendarItem calvirtplan = EnvrManager.Instance()._EnvrBoard.GetVirtualBoard(firm, idpers, graphlan, period, Period.GetLastDay(period), showlog, _UserID, tn, cdvo, false);
                                        BoardItem planboard = EnvrManager.Instance()._EnvrBoard.CalendarToBoard(idpers, period, dt, dtend, cdvo, graphlan, calvirtplan, true, gr.USETRANSDAYS == 1, firm, graphic);
                                        facttime = retVal.FactTime.Hours;
                                        factgraphplan = planboard.FactTime.Hours;
                                    }
                                    else if ((graphlan != graphic && graphlan == 0 && gr.NOTUSEDPLAN == 0) || (graphlan == graphic && graphlan != 0 && gr.NOTUSEDPLAN == 0))
                                    {
                                        facttime = retVal.FactTime.Hours;
                                        int countdaysplan = 0; double norm_days_plan = 0;
                                        EnvrManager.Instance()._EnvrGraphic.GetCountDaysPeriod(firm, graphic, dt, dtend, CALC_DAYS.WRKNORM, out countdaysplan, out norm_days_plan);
                                        factgraphplan = norm_days_plan;
                                    }
                                    if (facttime > factgraphplan)
                                    {
                                        var actualdays = retVal.FactTime.Days;
                                        if (actualdays!=0)
                                        {
                                            double hhh = 0;
                                            int cc = 0; var listdates = new List<int>();
                                            if(gr!=null && gr.HOLISWORKDAY == 1)
                                            {
                                                DateTime dttemp = dt; var holidays = GetHoliday();
                                                for (; dttemp <= dtend; dttemp = dttemp.AddDays(1))
                                                {
                                                    long volong = retVal.get_vo(dttemp.Day);
                                                    bool isdateholiday = IsHolidayDate(dttemp, holidays);
                                                    if (volong == cdvo & isdateholiday)
                                                    {
                                                        double dayhour = retVal.get_hour(dttemp.Day);
                                                        if (dayhour > 0)
                                                        {
                                                            cc++; listdates.Add(dttemp.Day);
                                                            hhh += dayhour;
                                                        }
                                                    }
                                                }
                                            }
                                            double factplandays = facttime- factgraphplan- hhh;
                                            double hours = actualdays - (double)cc != 0 ? factplandays / (actualdays - (double)cc) : 0;
                                            int[] arrvo = retVal.get_vos();double[] arrhours = retVal.get_hours();
                                            GRAPHICRow g = envr.GetEnvr(firm)._Graphics.GetGraphic(retVal.Graphic);
                                            for (int i = 0; i < 31; i++)
                                            {
                                                double bhour = 0;
                                                if (arrvo[i] == Convert.ToInt32(cdvo) && retVal.GetNormHour((Int16)(i + 1), NORM_HOUR.WRK_COUNT) == 0 && arrhours[i] != 0)
                                                {
                                                    bhour = arrhours[i];
                                                    retVal.set_hour((Int16)(i + 1), bhour);
                                                    int validusedop = !g.IsUSEDOPNull() ? g.USEDOP : 1;
                                                    if (validusedop == 1 && !listdates.Contains(i + 1))
                                                    {
                                                        if (hours > 0)
                                                            retVal.SetNormHour((Int16)(i + 1), 0, NORM_HOUR.WRK_NIGHT, hours, true);
                                                        else
                                                            retVal.SetNormHour((Int16)(i + 1), 0, NORM_HOUR.WRK_NIGHT, 0);
                                                    }
                                                    else
                                                    {
                                                        retVal.SetNormHour((Int16)(i + 1), 0, NORM_HOUR.WRK_NIGHT, 0);
                                                    }
                                                    retVal.SetNormHour((Int16)(i + 1), 0, NORM_HOUR.NORMP, bhour, true);
                                                    retVal.Ischange = 2;
                                                }
                                            }
                                        }
                                    }
                                    // As in the dismissed case, Code comes from AddBoard before
                                    // the day rows are saved, since SaveBoardByDay writes under
                                    // that code.
                                    retVal.Code = payBoards.AddBoard(0, idpers, period, retVal.IsSum, cdvo, graphic, retVal.IsRecalcMN, retVal.get_vos(), retVal.get_hours(), retVal.FactTime.Days, retVal.FactTime.Hours, retVal.FactTime.HandDays, retVal.FactTime.HandHours, retVal.GraphicPlan);
                                    SaveBoardByDay(retVal);
                                }
                            }
                            else
                            {
                                // Rebuilt stored board: the first stored row keeps its code and is
                                // overwritten, then its day rows are inserted or updated one by
                                // one. FULL and ALL removed the old day rows earlier; NOTUSERHAND
                                // did not.
                                retVal.Code = (board.Rows[0] as PayData.Boards.BOARDSRow).CODE;
                                payBoards.UpdBoard((board.Rows[0] as PayData.Boards.BOARDSRow).CODE, idpers, period, retVal.IsSum, cdvo, graphic, retVal.IsRecalcMN, retVal.get_vos(), retVal.get_hours(), retVal.FactTime.Days, retVal.FactTime.Hours, retVal.FactTime.HandDays, retVal.FactTime.HandHours, retVal.GraphicPlan);
                                SaveBoardByDay(retVal);
                            }
                        }
                    }
                }
                else
                {
                    // Read-only path taken when calc_off is true: the stored board is loaded from
                    // its first row and its day rows, and nothing is written back.
                    PayData.Boards.BOARDBYDAYDataTable donorboards = payBoards.GetBoardByDays(period, (board.Rows[0] as PayData.Boards.BOARDSRow).CODE);
                    retVal = new BoardItem(period, board.Rows[0] as PayData.Boards.BOARDSRow, donorboards);
                    // The virtual calendar here uses the stored board's own graphic and CdVo
                    // rather than the method arguments.
                    CalendarItem calvirt = EnvrManager.Instance()._EnvrBoard.GetVirtualBoard(firm, idpers, retVal.Graphic, period, Period.GetLastDay(period), showlog, _UserID, tn, retVal.CdVo, false);
                    // IMPORT returns the stored board as read. Other modes overlay periodical
                    // payment types with the same day rules as the build path, except that OFF
                    // calendar days are never taken over.
                    if(recalc!=RB_TYPE.IMPORT)
                    {
                        //формирование из виртуального табеля
                        var vos = payBoards.GetCalcVoPeriodical(idpers, period);
                        if (vos.Rows.Count != 0)
                        {
                            long vocode;
                            int stornorec;
                            // Unlike the build path, the range here is the full month rather than
                            // the clipped employment range.
                            var dt = period;
                            var dtend = Period.GetLastDay(period);
                            DateTime dbeg; DateTime dend;
                            IPayVBApplication lpvbapp = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayVBApplication)) as IPayVBApplication;
                            VoList vlist = envr.GetEnvr(firm)._Vo;
                            short holidayIsWorkDay = 0; try { holidayIsWorkDay = gr.HOLISWORKDAY; } catch { holidayIsWorkDay = 0; }
                            var holidays = GetHoliday();
                            foreach (System.Data.DataRow vo in vos.Rows)
                            {
                                vocode = vo["CODE"] == DBNull.Value ? 0 : long.Parse(vo["CODE"].ToString());
                                long vonum = vo["CDVO"] == DBNull.Value ? 0 : long.Parse(vo["CDVO"].ToString());
                                dbeg = vo["DT_BEG"] == DBNull.Value ? DateTime.MinValue : DateTime.Parse(vo["DT_BEG"].ToString());
                                dend = vo["DT_END"] == DBNull.Value ? DateTime.MinValue : DateTime.Parse(vo["DT_END"].ToString());
                                stornorec = vo["STORNOREC"] == DBNull.Value ? 0 : int.Parse(vo["STORNOREC"].ToString());
                                if (vonum != 0 && dbeg != DateTime.MinValue && dend != DateTime.MinValue)
                                {
                                    if (dbeg < dt) dbeg = new DateTime(dt.Year, dt.Month, dt.Day);
                                    if (dend > dtend) dend = new DateTime(dtend.Year, dtend.Month, dtend.Day);
                                    bool storno = lpvbapp.IsStornoRecordPer(idpers, 0, 0, vocode, dbeg, dend);
                                    bool holidayWorkedVo = vlist.GetParamAsBool((int)vonum, 101);
                                    for (; dbeg <= dend; dbeg = dbeg.AddDays(1))
                                    {
                                        if (stornorec == 0 && (!storno || !lpvbapp.IsStornoRecord(idpers, 0, 0, vocode, dbeg)))
                                        {
                                            long volong = retVal.get_vo(dbeg.Day);
                                            bool isdateholiday = IsHolidayDate(dbeg, holidays);
                                            DateItem dtitem = null;
                                            if (calvirt.ArrDays.ContainsKey(dbeg)) dtitem = calvirt.ArrDays[dbeg];
                                            if (holidayWorkedVo && !isdateholiday)
                                            {
                                                if (volong == cdvo || volong == vonum)
                                                {
                                                    retVal.set_day(dbeg.Day, (int)vonum, 0);
                                                    retVal.SetNormHand((Int16)dbeg.Day, false);
                                                    retVal.ClearNormHour((Int16)dbeg.Day);
                                                    continue;
                                                }
                                            }
                                            //2. получим b101=false и volong!=dbholiday
                                            if (!holidayWorkedVo && !isdateholiday)
                                            {
                                                retVal.set_day(dbeg.Day, (int)vonum, 0);
                                                retVal.SetNormHand((Int16)dbeg.Day, false);
                                                retVal.ClearNormHour((Int16)dbeg.Day);
                                            }
                                            else
                                            {
                                                //3. получим b101=true и validholiday и volong==dbholiday
                                                if (holidayIsWorkDay == 1 && (volong == cdvo || volong == vonum))
                                                {
                                                    retVal.set_day(dbeg.Day, (int)vonum, 0);
                                                    retVal.SetNormHand((Int16)dbeg.Day, false);
                                                    retVal.ClearNormHour((Int16)dbeg.Day);
                                                    continue;
                                                }
                                                if(dtitem!=null && dtitem.Type==Period.DAY_TYPE.WORK)
                                                {
                                                    retVal.set_day(dbeg.Day, (int)vonum, 0);
                                                    retVal.SetNormHand((Int16)dbeg.Day, false);
                                                    retVal.ClearNormHour((Int16)dbeg.Day);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors anywhere in the method end up here; retVal may be null or partly built
                // and is still returned after the message.
                string msg = PayPublishedObjects.Properties.ResourcesPablObj.ErrorBuildVirtualBoard + " за період " + period.ToShortDateString() + "-"
                + Period.GetLastDay(period).ToShortDateString() + "\nпо графіку " + graphic.ToString() + ":\n   -----<" + ex.Message + ">";
                if(showlog)
                    EnvrManager.Instance().GetEnvr(firm)._UserAccount.SendMsg(_UserID, msg, 0);
                else
                    Logger.LogError("GetBoard", "\n" + msg);
            }
            return retVal;
        }

        /// <summary>
        /// Формирование табеля из строки таблицы LICSCHET
        /// </summary>
        /// <param name="person"></param>
        /// <param name="period">Период, за который необходимо сформировать/вычитать табель</param>
        /// <param name="cdvo">Код вида оплаты</param>
        /// <param name="graphic">Код графика</param>
        /// <param name="recalc">
        /// RB_TYPE.NONE=0, //Получить из базы
        /// RB_TYPE.FULL=1, //Перезаписать полных
        /// RB_TYPE.NOTUSERHAND=2, //Перезаписать только ручные НЕПОЛНЫЕ
        /// RB_TYPE.ALL=3, //Перезаписать полных и неполных (оставить ручные полные)
        /// RB_TYPE.IMPORT=4 //Перезаписать только неручные, кроме ручных неполных
        /// </param>
        /// <returns>null - ошибка формирования/вычитки табеля</returns>
        public BoardItem GetBoard(PayData.LicSchet.LICSCHETRow person, DateTime period, int cdvo, int graphic,RB_TYPE recalc)
        {
            // A null DATEADD becomes MinValue, so no hire limit applies, and a null DATEEND
            // becomes MaxValue, so the person counts as not dismissed. Messages go to the user
            // with an empty user ID, and the sys payment type and schedule are 0.
            PayData.LicSchet.LICSCHETDataTable lics = person.Table as PayData.LicSchet.LICSCHETDataTable;
            DateTime dt_employ = person[lics.DATEADDColumn.ColumnName] == DBNull.Value ? DateTime.MinValue: person.DATEADD;
            DateTime dt_dismiss = person[lics.DATEENDColumn.ColumnName] == DBNull.Value ? DateTime.MaxValue : person.DATEEND;
            return GetBoard(person.IDORG, person.CODE, dt_employ, dt_dismiss, period, cdvo, graphic, recalc, true, string.Empty, person.TN);
        }
        public BoardItem GetBoard(PayInterface.Units.LicSchetItem person, DateTime period, int cdvo, int graphic, RB_TYPE recalc)
        {
            // A DateEnd of MinValue is read as not dismissed; the person's own CdVo and Graphic go
            // in as syscdvo and sysgraphic.
            return GetBoard(person.IdOrg, person.Code, person.DateAdd, person.DateEnd == DateTime.MinValue ? DateTime.MaxValue : person.DateEnd, period, cdvo,
                graphic, recalc, true, string.Empty, person.Tn, person.CdVo, person.Graphic);
        }

        /// <summary>
        /// Получить списки формирования/вычитанных табелей сотрудника
        /// </summary>
        /// <param name="firm"></param>
        /// <param name="idpers">Идентификатор записи в таблице LICSCHET</param>
        /// <param name="dtEmploy"></param>
        /// <param name="dtDismiss"></param>
        /// <param name="period">Период, за который необходимо сформировать/вычитать табель</param>
        /// <param name="recalc">
        /// RB_TYPE.NONE=0, //Получить из базы
        /// RB_TYPE.FULL=1, //Перезаписать полных
        /// RB_TYPE.NOTUSERHAND=2, //Перезаписать только ручные НЕПОЛНЫЕ
        /// RB_TYPE.ALL=3, //Перезаписать полных и неполных (оставить ручные полные)
        /// RB_TYPE.IMPORT=4 //Перезаписать только неручные, кроме ручных неполных
        /// </param>
        /// <param name="showlog">Признак - показывать лог</param>        
        /// <returns>null - ошибка формирования/вычитки табеля</returns>
        public List<BoardItem> GetPersonBoards(long firm, long idpers, int tn, int syspayment, int graphic, DateTime dtEmploy, DateTime dtDismiss,
            DateTime period, PayInterface.Envr.RB_TYPE recalc, bool showlog, string _UserID)
        {
            // Builds one board per charge whose payment type has parameter 300 set and whose
            // Iscalcall is true. In the firm's current calculation period it then deletes stored
            // boards of the person whose CDVO and GRAPHIC pair matches none of the returned
            // boards.
            List<BoardItem> boards = new List<BoardItem>();
            var voList = EnvrManager.Instance().GetEnvr(firm)._Vo;
            var charge
            = EnvrManager.Instance()._PersonService.GetPersonCharge(firm, idpers, syspayment);
            foreach (KeyValuePair<int, PayInterface.Units.LicChargeItem> p in charge)
            {

                if (voList.GetParamAsBool(p.Value.Cdvo, 300) && p.Value.Iscalcall)
                {
                    // bg is the last day of the month when period is its first day. A charge
                    // starting after bg or ending before period is skipped, and MinValue in either
                    // charge date leaves that side open.
                    DateTime bg = period.AddMonths(1).AddDays(-1);
                    if (p.Value.Dt_beg != DateTime.MinValue && p.Value.Dt_beg > bg) continue;
                    if (p.Value.Dt_end != DateTime.MinValue && p.Value.Dt_end < period) continue;
                    // dtcbeg and dtcend clip the month to the charge dates. Example: for a month
                    // from the 1st to the 31st, a charge from the 12th with no end gives the 12th
                    // to the 31st, which is passed to GetBoard as the payment-type range.
                    DateTime dtcbeg = period, dtcend = period.AddMonths(1).AddDays(-1);
                    if (p.Value.Dt_beg != DateTime.MinValue && p.Value.Dt_beg > period && p.Value.Dt_beg <= bg)
                        dtcbeg = p.Value.Dt_beg;
                    if (p.Value.Dt_end != DateTime.MinValue && p.Value.Dt_end >= period && p.Value.Dt_end <= dtcend)
                        dtcend = p.Value.Dt_end;
                    // codegraphic is the charge's own schedule. The sys payment type's charge with
                    // schedule 0 borrows graphic when that is nonzero, and the board is built, and
                    // later matched, under that borrowed code.
                    int codegraphic = p.Value.Graphic;
                    //перепроводка у которой код графика отличается от графика по умолчанию в регионе (на больничном)
                    if (p.Value.Cdvo == syspayment && graphic != 0 && codegraphic == 0) codegraphic = graphic;
                    // A null result from GetBoard drops the charge from the list. A non-null board
                    // gets FactTime recomputed over just the charge range.
                    var board = GetBoard(firm, idpers, dtEmploy, dtDismiss, period, p.Value.Cdvo, codegraphic, recalc, showlog, _UserID, tn, dtcbeg, dtcend, syspayment, graphic);
                    if (board != null)
                    {
                        board.FactTime = board.getwrktime(dtcbeg, dtcend);
                        boards.Add(board);
                    }
                }
            }
            IPayBoards payBoards = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayBoards)) as IPayBoards;
            // Pruning runs after all boards are built, so a board returned above always finds its
            // own CDVO and GRAPHIC pair and is kept.
            if(EnvrManager.Instance().GetEnvr(firm)._Params.CalcPeriod==period)
            {
                foreach (PayData.Boards.BOARDSRow p in payBoards.GetBoard(period, idpers, 0, 0).Rows)
                {
                    bool valid = false;
                    foreach (BoardItem b in boards)
                    {
                        if (b.CdVo == p.CDVO && b.Graphic == p.GRAPHIC)
                        {
                            valid = true;
                        }
                    }
                    if(!valid)
                        payBoards.DelBoard(p.CODE);
                }

            }
            return boards;
        }
        /// <summary>
        /// Получить списки формирования/вычитанных табелей сотрудника из строки таблицы LICSCHET
        /// </summary>
        /// <param name="person"></param>
        /// <param name="period">Период, за который необходимо сформировать/вычитать табель</param>
        /// <param name="recalc">
        /// RB_TYPE.NONE=0, //Получить из базы
        /// RB_TYPE.FULL=1, //Перезаписать полных
        /// RB_TYPE.NOTUSERHAND=2, //Перезаписать только ручные НЕПОЛНЫЕ
        /// RB_TYPE.ALL=3, //Перезаписать полных и неполных (оставить ручные полные)
        /// RB_TYPE.IMPORT=4 //Перезаписать только неручные, кроме ручных неполных
        /// </param>
        /// <param name="showlog">Признак - показывать лог</param>        
        /// <returns>null - ошибка формирования/вычитки табеля</returns>
        public List<BoardItem> GetPersonBoards(PayData.LicSchet.LICSCHETRow person, DateTime period, PayInterface.Envr.RB_TYPE recalc, bool showlog, string _UserID)
        {
            PayData.LicSchet.LICSCHETDataTable lics = person.Table as PayData.LicSchet.LICSCHETDataTable;
            // Null TN, CDVO and GRAPHIC become 0; the person's CDVO and GRAPHIC are passed as
            // syspayment and graphic.
            var tn = person[lics.TNColumn.ColumnName] == DBNull.Value ? 0 : person.TN;
            DateTime dt_employ = person[lics.DATEADDColumn.ColumnName] == DBNull.Value ? DateTime.MinValue : person.DATEADD;
            DateTime dt_dismiss = person[lics.DATEENDColumn.ColumnName] == DBNull.Value ? DateTime.MaxValue : person.DATEEND;
            var cdvo = person["CDVO"] == DBNull.Value ? 0 : person.CDVO;
            var graph = person["GRAPHIC"] == DBNull.Value ? 0 : person.GRAPHIC;
            return GetPersonBoards(person.IDORG, person.CODE, tn, cdvo, graph, dt_employ, dt_dismiss, period, recalc, showlog, _UserID);
        }
        public List<BoardItem> GetPersonBoards(PayData.LicSchet.LICSCHETRow person, DateTime period)
        {
            // Read-only convenience form: RB_TYPE.NONE, with messages shown to an empty user ID.
            return GetPersonBoards(person, period, PayInterface.Envr.RB_TYPE.NONE, true, string.Empty);
        }
        public List<BoardItem> GetPersonBoards(PayData.LicSchet.LICSCHETRow person, DateTime period, string _UserID)
        {
            // Same as above but messages go to the given user.
            return GetPersonBoards(person, period, PayInterface.Envr.RB_TYPE.NONE, true, _UserID);
        }
        public List<BoardItem> GetPersonBoards(PayInterface.Units.LicSchetItem person, DateTime period, PayInterface.Envr.RB_TYPE recalc, bool showlog, string _UserID)
        {
            // A DateEnd of MinValue is read as not dismissed; the person's CdVo and Graphic become
            // syspayment and graphic.
            return GetPersonBoards(person.IdOrg, person.Code, person.Tn, person.CdVo, person.Graphic, person.DateAdd, person.DateEnd == DateTime.MinValue ? DateTime.MaxValue : person.DateEnd,
                period, recalc, showlog, _UserID);
        }
        public List<BoardItem> GetPersonBoards(PayInterface.Units.LicSchetItem person, DateTime period)
        {
            // Read-only convenience form for LicSchetItem with RB_TYPE.NONE and messages shown.
            return GetPersonBoards(person, period, PayInterface.Envr.RB_TYPE.NONE, true, string.Empty);
        }



        /// <summary>
        /// Поиск табеля для совместного получения(совмещения, перепроводки) в списке по параметрам вида оплаты и графика
        /// </summary>
        /// <param name="lst"></param>
        /// <param name="cdvo"></param>
        /// <param name="graphic"></param>
        /// <returns></returns>
        public BoardItem GetBoardBySP(List<BoardItem> lst, int cdvo, int graphic)
        {
            // Returns the first board matching both CdVo and graphic, or null when nothing matches
            // or the list is null.
            if (lst == null) return null;
            foreach (BoardItem b in lst)
            {
                if (b.CdVo == cdvo && b.Graphic == graphic)
                {
                    return b;
                }
            }
            return null;
        }

        /// <summary>
        /// Получение виртуального табеля, на основании справочника по дням
        /// </summary>
        /// <param name="firm"></param>
        /// <param name="idpers"></param>
        /// <param name="cd_graphic"></param>
        /// <param name="dt_beg"></param>
        /// <param name="dt_end"></param>
        /// <param name="is_calc_pervo"></param>
        /// <returns></returns>
        public CalendarItem GetVirtualBoard(long firm, long idpers, int cd_graphic, DateTime dt_beg, DateTime dt_end, bool showlog, string _UserID, int tn, int syspayment, bool is_calc_pervo)
        {
            // Returns the CalendarItem created here even after a caught exception, holding
            // whatever days were added before it.
            CalendarItem retVal = new CalendarItem();
            var boardcalendars = EnvrManager.Instance().GetEnvr(firm)._Graphics;
            try
            {
                IPayBoards payBoards = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayBoards)) as IPayBoards;
                //заполняем календарь по дням
                CalendarItem ci = EnvrManager.Instance()._EnvrGraphic.GetCalendar(firm, cd_graphic, dt_beg.Year, _UserID);
                // ci starts as the calendar of dt_beg's year. A date not in it triggers a reload
                // for that date's year, so a range that crosses into a new year is covered. A date
                // found in neither gets a NODATA item with 0.
                for (DateTime dt = dt_beg; dt <= dt_end; dt = dt.AddDays(1))
                {
                    DateItem di = new DateItem(Period.DAY_TYPE.NODATA, 0);
                    if(ci.ArrDays.ContainsKey(dt))
                        di = ci.ArrDays[dt];
                    else
                    {
                        ci = EnvrManager.Instance()._EnvrGraphic.GetCalendar(firm, cd_graphic, dt.Year, _UserID);
                        if (ci.ArrDays.ContainsKey(dt))
                            di = ci.ArrDays[dt];
                    }
                    // DateItem is a reference type, since its CdVo is assigned through the
                    // dictionary indexer below. This therefore sets CdVo on the object ci holds,
                    // which is the same object added to retVal.
                    di.CdVo = syspayment;
                    retVal.AddItem(dt, di);
                }
                //ограничения по вторичным вида оплаты по графику по датам (процесса добавления и процесса расчета табелей)
                if (!is_calc_pervo) return retVal;
                // When is_calc_pervo is false the method has already returned, with syspayment on
                // every day. Otherwise only periodical payment types with a zero CD_STORNO re-tag
                // days, and a missing DT_BEG or DT_END means an open end. Each day in the overlap
                // from GetIntersectionDates that IsStornoRecord does not mark takes voNum, and a
                // later record overrides an earlier one on the same day.
                var vos = payBoards.GetSumCalcByPeriod(idpers, dt_beg, dt_end);
                if (vos.Rows.Count != 0)
                {
                    IPayVBApplication lpvbapp = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayVBApplication)) as IPayVBApplication;
                    foreach (System.Data.DataRow vo in vos.Rows)
                    {
                        long voWork = vo["CODE"] == DBNull.Value ? 0 : long.Parse(vo["CODE"].ToString());
                        int voNum = vo["CDVO"] == DBNull.Value ? 0 : int.Parse(vo["CDVO"].ToString());
                        int stornorec = vo["CD_STORNO"] == DBNull.Value ? 0 : int.Parse(vo["CD_STORNO"].ToString());
                        if (EnvrManager.Instance().GetEnvr(firm)._Vo.IsVoPeriodical(voNum) && stornorec == 0)
                        {
                            DateTime bb, ee;
                            DateTime beg = vo["DT_BEG"] == DBNull.Value ? DateTime.MinValue : DateTime.Parse(vo["DT_BEG"].ToString());
                            DateTime end = vo["DT_END"] == DBNull.Value ? DateTime.MaxValue : DateTime.Parse(vo["DT_END"].ToString());
                            if (EnvrManager.Instance()._EnvrGraphic.GetIntersectionDates(dt_beg, dt_end, beg, end, out bb, out ee))
                            {
                                for (; bb <= ee; bb = bb.AddDays(1))
                                {
                                    if (retVal.ArrDays.ContainsKey(bb) && !lpvbapp.IsStornoRecord(idpers, 0, 0, voWork, bb))
                                    {
                                        retVal.ArrDays[bb].CdVo = voNum;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The message names the tab number, the range and the schedule; showlog chooses
                // between a user message and the error log.
                string msg = PayPublishedObjects.Properties.ResourcesPablObj.ErrorBuildVirtualBoard + " Тн " + tn.ToString() + " за період " + dt_beg.ToShortDateString() + "-" + dt_end.ToShortDateString() + "\nпо графіку " + cd_graphic.ToString() + ":\n" + ex.Message;
                if(showlog)
                    EnvrManager.Instance().GetEnvr(firm)._UserAccount.SendMsg(_UserID, msg, 0);
                else
                    Logger.LogError("GetVirtualBoard", "\n" + msg);
            }
            return retVal;
        }

        /// <summary>
        /// Преобразовать календарь в табель
        /// </summary>
        /// <param name="idpers">Идентификатор записи в таблице LICSCHET</param>
        /// <param name="period">Период, за который необходимо сформировать/вычитать табель</param>
        /// <param name="dtBeg"></param>
        /// <param name="dtEnd"></param>
        /// <param name="pcdvo">Основной вид оплаты</param>
        /// <param name="codegraphic">Код графика</param>        
        /// <param name="calendar"></param>
        /// <param name="ishormhour">Признак расчета ночных, вечерних</param>
        /// <param name="usetransday">Признак расчета больше нормы за неполный период с переработками в двойном размере за первые два часа</param>
        /// <param name="firm"></param>
        /// <param name="graphicplan"></param>
        /// <returns></returns>
        public BoardItem CalendarToBoard(long idpers, DateTime period, DateTime dtBeg, DateTime dtEnd, int pcdvo, int codegraphic, CalendarItem calendar, bool ishormhour, bool usetransday, long firm, int graphicplan)
        {
            // With a nonzero graphicplan and firm, the argument only works as a switch: it is
            // replaced by codegraphic's GRAPHICPLAN, or by codegraphic when that is null. With
            // firm 0 or graphicplan 0 the value is used as given.
            BoardItem board = null;
            if (graphicplan != 0 && firm!=0)
            {
                IPayEnvr envr = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayEnvr)) as IPayEnvr;
                graphicplan = envr.GetEnvr(firm)._Graphics.GetGraphic(codegraphic).IsGRAPHICPLANNull() ? codegraphic : envr.GetEnvr(firm)._Graphics.GetGraphic(codegraphic).GRAPHICPLAN;
            }
            board = new BoardItem(0, idpers, period, 0, pcdvo, codegraphic, false, DateTime.MinValue, graphicplan);
            foreach (KeyValuePair<DateTime, DateItem> d in calendar.ArrDays)
            {
                //основное ограничение для пересчета табеля - чтобы не затрагивались дни до даты "ДатаНачалаПериода" и после "ДатаОкончанияПериода"
                if(EnvrManager.Instance()._EnvrGraphic.IsDateInPeriod(d.Key, dtBeg, dtEnd))
                {
                    int vo = 0;double hour=0;
                    // Non-working day types store the DAY_TYPE value itself as the day's payment
                    // type with 0 hours. WORK days take the calendar's CdVo and hours, and any
                    // other type stores 0 and 0.
                    switch (d.Value.Type)
                    {
                        case Period.DAY_TYPE.NODATA:
                        case Period.DAY_TYPE.OFF:
                        case Period.DAY_TYPE.EXISTS:
                            vo = (int)d.Value.Type;
                            hour = 0;
                            break;
                        case Period.DAY_TYPE.WORK:
                            vo = d.Value.CdVo;
                            hour = d.Value.Hour;
                            break;
                        default:
                            vo = (int)0;
                            hour = (double)0;
                            break;
                    }
                    board.set_day(d.Key.Day, vo, hour);
                    // Night-start, evening and night-end norms go in as kinds 1, 2 and 3, each
                    // capped at the day's hours. Example: an 8-hour day with NightBeg 2 stores 2,
                    // and a 1.5-hour day with Evening 4 stores 1.5. Non-working days have 0 hours,
                    // so any such norm there is 0.
                    if (ishormhour)
                    {
                        //Только для календарных
                        if(d.Value.NightBeg>0)
                            board.SetNormHour(d.Key, 0, (short)1, hour < d.Value.NightBeg ? hour : d.Value.NightBeg, false);
                        if (d.Value.Evening > 0)
                            board.SetNormHour(d.Key, 0, (short)2, hour < d.Value.Evening ? hour : d.Value.Evening, false);
                        if (d.Value.NightEnd > 0)
                            board.SetNormHour(d.Key, 0, (short)3, hour < d.Value.NightEnd ? hour : d.Value.NightEnd, false);
                    }
                }
            }
            // Days outside dtBeg..dtEnd keep whatever the BoardItem constructor set; FactTime is
            // filled only after all days are in place.
            board.FillFactTime();
            return board;
        }
        /// <summary>
        /// Преобразовать календарь в табель
        /// </summary>
        /// <param name="idpers">Идентификатор записи в таблице LICSCHET</param>
        /// <param name="period">Период, за который необходимо сформировать/вычитать табель</param>
        /// <param name="dtBeg"></param>
        /// <param name="dtEnd"></param>
        /// <param name="pcdvo">Основной вид оплаты</param>
        /// <param name="codegraphic">Код графика</param>        
        /// <param name="calendar"></param>
        /// <returns></returns>
        public BoardItem CalendarToBoard(long idpers, DateTime period, DateTime dtBeg, DateTime dtEnd, int pcdvo, int codegraphic, CalendarItem calendar, bool ishormhour)
        {
            // firm 0 and graphicplan 0 skip the schedule lookup, so GraphicPlan stays 0.
            return CalendarToBoard(idpers, period, dtBeg, dtEnd, pcdvo, codegraphic, calendar, ishormhour, true, 0, 0);
        }
        /// <summary>
        /// Получить для даты номер дня в Кыргызстане
        /// </summary>
        /// <param name="period"></param>
        /// <returns></returns>
        public int DayOfWeekKyr(DateTime period)
        {
            // DayOfWeek numbers Sunday as 0. Here Sunday becomes 7, and Monday through Saturday
            // keep 1 to 6.
            if ((int)period.DayOfWeek == 0) return 7;
            return (int)period.DayOfWeek;
        }
        /// <summary>
        /// Проверка на существование в массиве записи с заданным видом оплаты
        /// </summary>
        /// <param name="lst"></param>
        /// <param name="cdvo"></param>
        /// <returns></returns>
        public bool IsExistSP(List<BoardItem> lst, int cdvo)
        {
            // Returns true on the first board with that CdVo, whatever its graphic.
            foreach (BoardItem b in lst)
            {
                if (b.CdVo == cdvo)
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Запомнить календарь
        /// </summary>
        /// <param name="board"></param>
        public void SaveBoardByDay(BoardItem board)
        {
            // Writes every norm-hour entry of the board as a day row under board.Code, so the
            // board row must already be stored and Code set. An existing row, found when
            // ExistBoardByDay returns nonzero, is updated with the hours and hand flag; otherwise
            // a new row is inserted. Stored rows absent from the board are left untouched.
            int caboard; IPayBoards payBoards = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayBoards)) as IPayBoards;
            foreach (KeyValuePair<Int16, Dictionary<NORM_HOUR, BoardByDayItem>> h in board.GetNormHour())
            {
                foreach (KeyValuePair<NORM_HOUR, BoardByDayItem> b in h.Value)
                {
                    // The day check runs before a DateTime is built from Dt_rp's year and month
                    // and the day key; new DateTime throws for a day the month does not have.
                    if (Period.IsValidDay(board.Dt_rp, h.Key))
                    {
                        caboard = payBoards.ExistBoardByDay(board.Code, new DateTime(board.Dt_rp.Year, board.Dt_rp.Month, h.Key), board.DayType(b.Key));
                        if (caboard == 0)
                            payBoards.AddBoardByDay(board.Code, new DateTime(board.Dt_rp.Year, board.Dt_rp.Month, h.Key), board.DayType(b.Key), b.Value.Dhour, b.Value.Handvo);
                        else
                            payBoards.UpdBoardByDay(caboard, b.Value.Dhour, b.Value.Handvo);
                    }
                }
            }
        }

        /// <summary>
        /// Получить план времени по графику по месяцам года
        /// </summary>
        /// <param name="firm"></param>
        /// <param name="codegraphic">Код графика, если =-1 то вывести все, =0 - 0</param>
        /// <param name="year"></param>
        /// <param name="refreshPlan">Новый план времени</param>
        /// <param name="refreshCalendar">Новый календарь времени</param>
        /// <param name="_UserID"></param>
        /// <returns>PLANTIMEDataTable - массив записей плана календаря(если =-1 то все графики), GraphicList - кешированные табеля</returns>
        public (PayData.Graphic.PLANTIMEDataTable, GraphicList) GetPlanYear(long firm, int codegraphic, int year, bool refreshPlan, bool refreshCalendar, ref GraphicList graphic, string _UserID)
        {
            // With refreshPlan, the empty new table forces a rebuild below; otherwise the cached
            // plan is used. refreshCalendar rebuilds the calendar from the schedule, its cycle and
            // its hand entries, and caches it in graphic before any plan rebuild reads it.
            PayData.Graphic.PLANTIMEDataTable retVal = new PayData.Graphic.PLANTIMEDataTable();
            if (!refreshPlan) retVal = graphic.getPlanYear(codegraphic, year);
            if (refreshCalendar)
            {
                var calendar = EnvrManager.Instance()._EnvrGraphic.BuildCalendar(firm, codegraphic, year, graphic.GetGraphic(codegraphic,false), graphic.GetGraphicCycle(codegraphic), graphic.GetGraphicHand(codegraphic), _UserID);
                graphic.setCalendar(codegraphic, year, calendar);
            }
            // An empty plan is rebuilt by RefreshPlanTime and read again. The returned GraphicList
            // is the same object the caller passed by ref.
            if (retVal.Count == 0)
            {
                RefreshPlanTime(codegraphic, year, graphic, _UserID);
                retVal = graphic.getPlanYear(codegraphic, year);
            }
            return (retVal, graphic);
        }

        /// <summary>
        /// Получить план времени по графику по месяцу(если плана нет, то построить)
        /// </summary>
        /// <param name="codegraphic"></param>
        /// <param name="dt_rp"></param>
        /// <returns></returns>
        public PayData.Graphic.PLANTIMERow GetPlanTime(int codegraphic, DateTime dt_rp, GraphicList graphic, string _UserID)
        {
            // A MinValue date gives null. A missing month triggers a rebuild of the whole year and
            // a second lookup, which can still return null.
            if (dt_rp == DateTime.MinValue) return null;
            PayData.Graphic.PLANTIMERow retVal = graphic.getPlanTime(codegraphic, dt_rp);
            if(retVal==null)
            {
                RefreshPlanTime(codegraphic, dt_rp.Year, graphic, _UserID);
                retVal = graphic.getPlanTime(codegraphic, dt_rp);
            }
            return retVal;
        }

        /// <summary>
        /// Обновить план времени для графика по месяцам года
        /// </summary>
        /// <param name="codegraphic"></param>
        /// <param name="year"></param>
        public void RefreshPlanTime(int codegraphic, int year, GraphicList graphic, string _UserID)
        {
            try
            {
                // The calendar is fetched before the code 0 check. Code 0 clears all rows of
                // TabPlanTime, not only that schedule's rows.
                CalendarItem calendar = EnvrManager.Instance()._EnvrGraphic.GetCalendar(graphic, codegraphic, year, _UserID);
                if(codegraphic == 0)
                {
                    graphic.TabPlanTime.Clear();//если id = 0, всегда возвращаем пустую таблицу
                    return;
                }
                int validMonthBeg = 1;
                // A missing schedule row only sends a message; the plan is still rebuilt starting
                // from January.
                GRAPHICRow graph = graphic.GetGraphic(codegraphic, false);
                if (graph == null)
                {
                    EnvrManager.Instance().GetEnvr(graphic.Firm)._UserAccount.SendMsg(_UserID, PayPublishedObjects.Properties.ResourcesPablObj.ErrorBuidPlanTime + ":\n" + PayPublishedObjects.Properties.ResourcesPablObj.ErrorBuidPlanTime1, 0);
                }
                else
                {
                    // A schedule starting in a later year clears the table. One starting in the
                    // requested year stores only the months from its start month on.
                    if (graph.DT_BEG.Year > year)
                    {
                        graphic.TabPlanTime.Clear();//если год начала графика больше текущего - вернуть пустую таблицу
                        return;
                    }
                    if (graph.DT_BEG.Year == year) validMonthBeg = graph.DT_BEG.Month;//если год начала графика = год запроса - посмотреть месяц на который начинается график
                }
                IPayGraphics payGraphs= MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayGraphics)) as IPayGraphics;
                // The year's stored plan rows for this schedule are deleted before the new ones
                // are added.
                payGraphs.DelPlan(codegraphic, year, 0);
                double normaclear = 0; Int16 normadays = 0;
                // Totals go to the month when the month number changes. The calendar runs to
                // 10 January of the next year, so December is written when that January
                // begins and the next year's days are not stored. Months before the graph's start
                // month are not stored.
                int mthprev = 1;
                foreach(KeyValuePair<DateTime, DateItem> d in calendar.ArrDays)
                {
                    //если переключил месяц, и следующий месяц - не то что требуется - не вычислять тотал времени по нему
                    if (mthprev != d.Key.Month)
                    {
                        if (mthprev >= validMonthBeg)
                        {
                            // Each month row is dated the first of its month in the requested year
                            // and carries the day count and hours summed since the previous month
                            // change.
                            payGraphs.AddPlan(graphic.Firm, codegraphic, new DateTime(year, mthprev, 1), normadays, normaclear);
                        }
                        normaclear = 0; normadays = 0; mthprev = d.Key.Month;
                    }
                    // Only WORK days count, each adding one day and its hours to the running month
                    // totals. Example: 21 working days of 8 hours give a month row of 21 days and
                    // 168 hours.
                    if (d.Value.Type == PayInterface.Period.DAY_TYPE.WORK) { normadays++; normaclear += d.Value.Hour; }
                }
                // TabPlanTime is reloaded from the store after writing, with 0, MinValue and false
                // as the filter arguments.
                graphic.TabPlanTime = payGraphs.GetPlanTime(graphic.Firm, 0, DateTime.MinValue, false);
            }
            catch (Exception ex)
            {
                EnvrManager.Instance().GetEnvr(graphic.Firm)._UserAccount.SendMsg(_UserID, PayPublishedObjects.Properties.ResourcesPablObj.ErrorBuidPlanTime + ":\n" + ex.Message, 0);
            }
        }

        /// <summary>
        /// Формирование плановых табелей
        /// </summary>
        /// <param name="firm"></param>
        /// <param name="idpers"></param>
        /// <param name="dtEmploy"></param>
        /// <param name="dtDismiss"></param>
        /// <param name="period"></param>
        /// <param name="cdvo"></param>
        /// <param name="graphic"></param>
        /// <param name="showlog"></param>
        /// <param name="_UserID"></param>
        /// <returns></returns>
        public BoardItem GetPlanBoard(long firm, long idpers, DateTime dtEmploy, DateTime dtDismiss, DateTime period, int cdvo, int graphic,bool ishormhour, bool usetransday, bool showlog, string _UserID, int tn)
        {            
            WORK_TYPE worktype = WORK_TYPE.NONE;
            BoardItem retVal = null;
            try
            {
                // Uses the same date clipping as GetBoard but without payment-type bounds and
                // without touching stored boards. A MinValue dismissal date counts as never
                // dismissed.
                DateTime dt = period, ev = Period.GetLastDay(period), dtd = dtDismiss == DateTime.MinValue ? DateTime.MaxValue : dtDismiss;                
                // Hired after the month: a bare board with only identity fields and
                // WORK_TYPE.NOTEXISTS is returned, with no day data.
                if (dtEmploy > ev)
                {
                    retVal = new BoardItem();
                    retVal.IdPers = idpers;
                    retVal.Graphic = graphic;
                    retVal.CdVo = cdvo;
                    retVal.Dt_rp = period;
                    retVal.WorkType = WORK_TYPE.NOTEXISTS;
                    return retVal;
                }
                if (dtEmploy > dt && dtEmploy <= ev)
                {
                    dt = dtEmploy;
                    worktype = WORK_TYPE.EMPLOYEE;
                }
                // Dismissed before the clipped start: a bare DISMISSED board with only identity
                // fields is returned.
                if (dtd < dt)
                {
                    retVal = new BoardItem();
                    retVal.IdPers = idpers;
                    retVal.Graphic = graphic;
                    retVal.CdVo = cdvo;
                    retVal.Dt_rp = period;
                    retVal.WorkType = WORK_TYPE.DISMISSED;
                    return retVal;

                }
                if (dtd >= dt && dtd < ev)
                {
                    ev = dtd;
                    worktype = WORK_TYPE.DISMISS;
                }
                // A start past the end gives null after the user message or the debug log.
                if (dt > ev)
                {
                    if(showlog)
                        EnvrManager.Instance().GetEnvr(firm)._UserAccount.SendMsg(_UserID,"Помилка формування табелю: дата початку розрахункового періоду більше дати його закінчення",0);
                    else
                        Logger.LogDebug("GetPlanBoard","\nРозрахунок не виконується: дата початку розрахункового періоду більше дати його закінчення");
                    return null;
                }
                //получить ид. плана графика
                GRAPHICRow graphrow = (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayEnvr)) as IPayEnvr).GetEnvr(firm)._Graphics.GetGraphic(graphic);
                // The board is built from the plan schedule: GRAPHICPLAN when set and nonzero,
                // otherwise graphic itself.
                int cdgraphic = graphrow.IsGRAPHICPLANNull() ? graphic : graphrow.GRAPHICPLAN;
                if (cdgraphic == 0) cdgraphic = graphic;
                //формирование виртуального табеля по графику
                CalendarItem calvirt = EnvrManager.Instance()._EnvrBoard.GetVirtualBoard(firm, idpers, cdgraphic, period, Period.GetLastDay(period),  showlog, _UserID, tn, cdvo, true);
                // firm passed with graphicplan 0 leaves GraphicPlan at 0. Graphic is reset to the
                // requested schedule afterwards, so the board reports graphic even though its days
                // come from cdgraphic.
                retVal = EnvrManager.Instance()._EnvrBoard.CalendarToBoard(idpers, period, dt, ev, cdvo, cdgraphic, calvirt, ishormhour, usetransday, firm, 0);
                retVal.WorkType = worktype;
                retVal.Graphic = graphic;
            }
            catch (Exception ex)
            {
                string msg = PayPublishedObjects.Properties.ResourcesPablObj.ErrorBuildVirtualBoard + " за період " + period.ToShortDateString() + "-"
                + Period.GetLastDay(period).ToShortDateString() + "\nпо графіку " + graphic.ToString() + ":\n   -----<" + ex.Message + ">";
                if(showlog)
                    EnvrManager.Instance().GetEnvr(firm)._UserAccount.SendMsg(_UserID, msg, 0);
                else
                    Logger.LogError("GetPlanBoard", "\n" + msg);
            }
            return retVal;
        }
        /// <summary>
        /// Формирование плановых табелей
        /// </summary>
        /// <param name="firm"></param>
        /// <param name="idpers"></param>
        /// <param name="dtEmploy"></param>
        /// <param name="dtDismiss"></param>
        /// <param name="period"></param>
        /// <param name="cdvo"></param>
        /// <param name="graphic"></param>
        /// <returns></returns>
        public BoardItem GetPlanBoard(long firm, long idpers, DateTime dtEmploy, DateTime dtDismiss, DateTime period, int cdvo, int graphic, bool ishormhour, int tn)
        {
            // Errors go to the log rather than to a user, and usetransday is passed as true.
            return GetPlanBoard(firm, idpers, dtEmploy, dtDismiss, period, cdvo, graphic, ishormhour, true, false, string.Empty,tn);
        }

        /// <summary>
        /// Fetches the holiday reference table on every call. For repeated checks, GetHoliday
        /// combined with the two-argument overload reads the table once.
        /// </summary>
        public bool IsHolidayDate(DateTime dt_beg)
        {
            List<string> lstFields = new List<string>();
            lstFields.Add("CODE");lstFields.Add("DT_BEG");lstFields.Add("DT_END");lstFields.Add("NAME");lstFields.Add("HOLIDAYCONST");
            var fields = (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IZrpInit)) as IZrpInit).GetHB("ZRPHBHOLIDAY", lstFields, new Dictionary<string, string>());
            foreach(System.Data.DataRow row in fields.Rows)
            {
                DateTime r_beg = row["DT_BEG"] == DBNull.Value ? DateTime.MinValue : DateTime.Parse(row["DT_BEG"].ToString());
                int r_const = row["HOLIDAYCONST"] == DBNull.Value ? 0 : int.Parse(row["HOLIDAYCONST"].ToString());
                // HOLIDAYCONST 0 marks a one-off holiday, matched only on its exact DT_BEG. Any
                // other value repeats every year on DT_BEG's day and month from DT_BEG onward,
                // stopping after DT_END when one is set. Example: a recurring row starting on day
                // 1 of month 5 matches that day in its first year and in every later year, but not
                // in earlier years.
                if (r_const == 0)
                {

                    if (dt_beg == r_beg)
                    {
                        return true;
                    }
                }
                else
                {
                    if (row["DT_END"] != DBNull.Value)
                    {
                        DateTime r_end = DateTime.Parse(row["DT_END"].ToString());
                        if (dt_beg > r_end) continue;
                    }
                    if (dt_beg >= r_beg && dt_beg.Day == r_beg.Day && dt_beg.Month == r_beg.Month)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        public bool IsHolidayDate(DateTime dt_beg, System.Data.DataTable dt_holiday)
        {
            // Same matching rules as the one-argument overload, applied to a table the caller
            // already holds, as GetBoard does with GetHoliday.
            foreach (System.Data.DataRow row in dt_holiday.Rows)
            {
                DateTime r_beg = row["DT_BEG"] == DBNull.Value ? DateTime.MinValue : DateTime.Parse(row["DT_BEG"].ToString());
                int r_const = row["HOLIDAYCONST"] == DBNull.Value ? 0 : int.Parse(row["HOLIDAYCONST"].ToString());
                if (r_const == 0)
                {

                    if (dt_beg == r_beg)
                    {
                        return true;
                    }
                }
                else
                {
                    if (row["DT_END"] != DBNull.Value)
                    {
                        DateTime r_end = DateTime.Parse(row["DT_END"].ToString());
                        if (dt_beg > r_end) continue;
                    }
                    if (dt_beg >= r_beg && dt_beg.Day == r_beg.Day && dt_beg.Month == r_beg.Month)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Reads CODE, DT_BEG, DT_END, NAME and HOLIDAYCONST of the holiday reference with an empty
        /// filter dictionary; the resulting table feeds the two-argument IsHolidayDate.
        /// </summary>
        public System.Data.DataTable GetHoliday()
        {
            List<string> lstFields = new List<string>();
            lstFields.Add("CODE"); lstFields.Add("DT_BEG"); lstFields.Add("DT_END"); lstFields.Add("NAME"); lstFields.Add("HOLIDAYCONST");
            var fields = (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IZrpInit)) as IZrpInit).GetHB("ZRPHBHOLIDAY", lstFields, new Dictionary<string, string>());
            return fields;
        }
    }
}
