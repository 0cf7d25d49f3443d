/*
 * Builds yearly work calendars for schedules and counts days and hours in date ranges against
 * them. BuildCalendar turns a schedule row, its repeating cycle table, its per-date manual
 * overrides and the holiday reference table into one CALENDAR row per day, up to the 10th of
 * January of the following year. It can then shorten pre-holiday workdays and swap transferred
 * days. The GetCalendar overloads first look in the GraphicList cache and build and store a year
 * only on a miss. GetCountDaysPeriod loads those per-year calendars for a range and sums days and
 * hours by the chosen CALC_DAYS rule, while GetIntersectionDates and IsDateInPeriod give
 * day-by-day overlap of two periods.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using PayData;
using PayInterface;
using PayInterface.Envr;
using MELVILIA.Config;

namespace PayPublishedObjects.Envr
{
    /// <summary>
    /// Робота для графіками
    /// </summary>
    public class EnvrGraphic
    {
        /// <summary>
        /// Обчислення перетину дат
        /// </summary>
        /// <param name="dt_beg1">Дата початку періоду 1</param>
        /// <param name="dt_end1">Дата закінчення періоду 1</param>
        /// <param name="dt_beg2">Дата початку періоду 2</param>
        /// <param name="dt_end2">Дата закінчення періоду 2</param>
        /// <param name="Rdt_beg">Дата початку перетину дат періоду 1 та періоду 2</param>
        /// <param name="Rdt_end">Дата закінчення перетину дат періоду 1 та періоду 2</param>
        /// <returns>true - чи існує перетин періодів</returns>
        public bool GetIntersectionDates(DateTime dt_beg1, DateTime dt_end1, DateTime dt_beg2, DateTime dt_end2,
            out DateTime Rdt_beg, out DateTime Rdt_end)
        {
            // Walks period 1 one day at a time. The first day that falls inside period 2 becomes
            // the overlap start, and the first later day outside period 2 ends the overlap on the
            // day before. Example: period 1 runs from the 1st to the 10th of a month and period 2
            // from the 5th to the 20th. The start is the 5th, and since the walk never leaves
            // period 2, the end is set afterwards to the 10th.
            bool Result = false;
            bool start = false;
            // Both outs start at DateTime.MinValue, which the code uses as the not-yet-set marker,
            // so callers get MinValue back when there is no overlap.
            Rdt_beg = Rdt_end = DateTime.MinValue;

            // An inverted period 1 or period 2 returns false at once, without looping.
            if (dt_beg1 > dt_end1) return Result;
            if (dt_beg2 > dt_end2) return Result;

            // The number of steps equals the number of days in period 1, each costing one
            // IsDateInPeriod call. The time of day of dt_beg1 is kept on every step, and the
            // bounds are compared with their times.
            for (DateTime day = dt_beg1; day <= dt_end1; day = day.AddDays(1))
            {
                if (IsDateInPeriod(day, dt_beg2, dt_end2))
                {
                    if (!start)
                    {
                        start = true;
                        Rdt_beg = day;
                    }
                }
                else
                {
                    // Only the first exit after an entry matters. Period 2 is one contiguous
                    // range, so once the walk has left it, no later day of period 1 can enter it
                    // again.
                    if (start)
                    {
                        Rdt_end = day.AddDays(-1);
                        break;
                    }
                }
            }
            // If the walk reached the end of period 1 while still inside period 2, the overlap
            // runs up to dt_end1.
            if (start && Rdt_end == DateTime.MinValue) Rdt_end = dt_end1;
            // At this point Rdt_end is set whenever start is true, so the result is true exactly
            // when at least one overlapping day was found.
            if (start && Rdt_end != DateTime.MinValue) Result = true;

            return Result;
        }

        /// <summary>
        /// Обчислення перетину дат
        /// </summary>
        /// <param name="dt_beg1">Дата початку періоду 1</param>
        /// <param name="dt_end1">Дата закінчення періоду 1</param>
        /// <param name="dt_beg2">Дата початку періоду 2</param>
        /// <param name="dt_end2">Дата закінчення періоду 2</param>
        /// <param name="dt_rp">Рік, місяць за який обчислювати</param>
        /// <param name="Rdt_beg">Дата початку перетину дат періоду 1 та періоду 2</param>
        /// <param name="Rdt_end">Дата закінчення перетину дат періоду 1 та періоду 2</param>
        /// <returns>true - чи існує перетин періодів</returns>
        public bool GetIntersectionDates(DateTime dt_beg1, DateTime dt_end1, DateTime dt_beg2, DateTime dt_end2, DateTime dt_rp,
            out DateTime Rdt_beg, out DateTime Rdt_end)
        {
            // Uses the same day walk, but bounded by the calendar month of dt_rp: a day counts
            // only if it lies in both periods. Example: dt_rp in an April, period 1 from the 10th
            // of March to the 15th of April, and period 2 open from the 1st of April. The result
            // is the 1st to the 15th of April.
            bool Result = false;
            bool start = false;
            Rdt_beg = Rdt_end = DateTime.MinValue;

            // The month starts at midnight on the 1st, and the last day comes from
            // Period.GetLastDay. The walk therefore steps at midnight times, which matters for the
            // inclusive comparisons in IsDateInPeriod.
            DateTime dt_rp_beg = new DateTime(dt_rp.Year, dt_rp.Month, 1);
            DateTime dt_rp_end = Period.GetLastDay(dt_rp.Year, dt_rp.Month);

            for (DateTime day = dt_rp_beg; day <= dt_rp_end; day = day.AddDays(1))
            {
                if (IsDateInPeriod(day, dt_beg1, dt_end1) &&
                    IsDateInPeriod(day, dt_beg2, dt_end2))
                {
                    if (!start)
                    {
                        start = true;
                        Rdt_beg = day;
                        // The result is set on entry, so it becomes true as soon as one day of the
                        // month lies in both periods.
                        Result = true;
                    }
                }
                else
                {
                    if (start)
                    {
                        Rdt_end = day.AddDays(-1);
                        break;
                    }
                }
            }
            // An overlap still open when the walk ends is closed at the month's last day, not at
            // either period's own end.
            if (start && Rdt_end == DateTime.MinValue) Rdt_end = dt_rp_end;

            return Result;
        }

        /// <summary>
        /// Чи входить день в період
        /// </summary>
        /// <param name="day">день</param>
        /// <param name="dt_beg">Дата початку періоду</param>
        /// <param name="dt_end">Дата закінчення періоду</param>
        /// <returns>true - входить</returns>
        public bool IsDateInPeriod(DateTime day, DateTime dt_beg, DateTime dt_end)
        {
            // Both bounds are inclusive and compared with their time parts. A day on the same date
            // as dt_end but with a later time is therefore outside the period.
            if (day >= dt_beg && day <= dt_end)
                return true;
            return false;
        }

        /// <summary>
        /// Обчислення кількості днів періоду
        /// </summary>
        /// <param name="firm">Код підприємства</param>
        /// <param name="idpers">Код працівника</param>
        /// <param name="codegraphic">Код графіка</param>
        /// <param name="dt_beg">Дата початку періоду</param>
        /// <param name="dt_end">Дата закінчення періоду</param>
        /// <param name="type">Тип обчислення днів</param>
        /// <param name="cdvos">Коди видів відсутності для типів CALENDARNOVO та WRKNOVO</param>
        /// <param name="days">повертає кількість днів в періоді</param>
        /// <param name="hours">повертає кількість годин в періоді</param>
        public void GetCountDaysPeriod(long firm, long idpers, int codegraphic, DateTime dt_beg, DateTime dt_end, CALC_DAYS type,
            List<int> cdvos, string _UserID, out int days, out double hours)
        {
            // Delegates with isplangraphic true, so WRKPLAN and WRKNORM counts switch to the
            // planning schedule when the schedule row names one.
            GetCountDaysPeriod(firm, idpers, codegraphic, dt_beg, dt_end, type, true, cdvos, _UserID, out days, out hours);
        }
        
        /// <summary>
        /// Обчислення кількості днів періоду
        /// </summary>
        /// <param name="firm">Код підприємства</param>
        /// <param name="idpers">Код працівника</param>
        /// <param name="codegraphic">Код графіка</param>
        /// <param name="dt_beg">Дата початку періоду</param>
        /// <param name="dt_end">Дата закінчення періоду</param>
        /// <param name="type">Тип обчислення днів</param>
        /// <param name="isplangraphic">true - обчислювати по графіку планування</param>
        /// <param name="cdvos">Коди видів відсутності для типів CALENDARNOVO та WRKNOVO</param>
        /// <param name="days">повертає кількість днів в періоді</param>
        /// <param name="hours">повертає кількість годин в періоді</param>
        public void GetCountDaysPeriod(long firm, long idpers, int codegraphic, DateTime dt_beg, DateTime dt_end, CALC_DAYS type, bool isplangraphic,
            List<int> cdvos, string _UserID, out int days, out double hours)
        {
            // Outputs are zeroed first. An early return therefore reports 0 days and 0 hours,
            // while a caught error leaves whatever was summed before it.
            days = 0;
            hours = 0;
            double longday;
            DateTime dt;
            
            // The absence service is fetched from the environment's provider. Only the
            // CALENDARNOVO and WRKNOVO branches use it, to read the employee's absence rows.
            IPayBoards payBoards = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayBoards)) as IPayBoards;
            // Nothing is counted for an inverted range, for a range whose ends are both MinValue,
            // or for a range spanning more than 30 calendar years. This caps how many yearly
            // calendars are loaded below.
            if ((dt_beg > dt_end) ||
                ((dt_beg == DateTime.MinValue) && (dt_end == DateTime.MinValue)) ||
                (dt_end.Year - dt_beg.Year > 30)) return;

            // The firm's GraphicList supplies the schedule rows, the long-day lengths and the
            // cached yearly calendars used below.
            GraphicList graphic = EnvrManager.Instance().GetEnvr(firm)._Graphics;
            if (isplangraphic)
            {
                //визначення графіка по графікам планування
                if (type == CALC_DAYS.WRKPLAN || type == CALC_DAYS.WRKNORM)
                {
                    PayData.Graphic.GRAPHICRow drgraph = graphic.GetGraphic(codegraphic);
                    if (drgraph != null)
                    {
                        // A nonzero GRAPHICPLAN on the schedule row replaces codegraphic. From
                        // here on, the calendar lookup, the long-day value and the error message
                        // all use the planning schedule's code.
                        if (!drgraph.IsGRAPHICPLANNull() && drgraph.GRAPHICPLAN != 0)
                        {
                            codegraphic = drgraph.GRAPHICPLAN;
                        }
                    }
                }
            }

            // One CalendarItem per year from dt_beg.Year to dt_end.Year is loaded or built before
            // the try block. A BuildCalendar failure here therefore propagates to the caller
            // instead of being turned into a user message.
            Dictionary<int, CalendarItem> arr_calendar = GetCalendar(firm, codegraphic, dt_beg, dt_end, _UserID);

            try
            {
                // Each branch walks the range one day at a time. It skips years missing from the
                // dictionary and days with no row in that year's ArrDays, and adds one day plus
                // that day's hours when the branch's own test passes. A CALC_DAYS value with no
                // case here leaves 0 and 0.
                switch (type)
                {
                    // Every calendar day counts, whatever its type. A day stored with Hour 0
                    // contributes the schedule's long-day length instead. Example: a weekend row
                    // with Hour 0 and longday 8 adds 1 day and 8 hours.
                    case CALC_DAYS.CALENDAR:
                        //Кількість календарних днів
                        longday = graphic.GetLongDay(codegraphic);
                        for (dt = dt_beg; dt <= dt_end; dt = dt.AddDays(1))
                        {
                            // A year absent from the dictionary is skipped rather than failing the
                            // indexer lookup.
                            if (!arr_calendar.ContainsKey(dt.Year))
                            {
                                continue;
                            }
                            CalendarItem cl = arr_calendar[dt.Year];
                            // Only dates that have a row in the year's calendar count. A year
                            // built from a schedule that starts mid-year has no rows before that
                            // start.
                            if (cl.ArrDays.ContainsKey(dt))
                            {
                                days += 1;
                                hours += (cl.ArrDays[dt].Hour == 0 ? longday : cl.ArrDays[dt].Hour);
                            }
                        }
                        break;
                    // Excludes days stored as HOLIDAY and also any date IsHolidayDate finds in the
                    // holiday reference table. A holiday that BuildCalendar marked WORKDAY or
                    // WEEKEND under HOLISWORKDAY is therefore still excluded. IsHolidayDate reads
                    // the reference table again for each day that reaches it.
                    case CALC_DAYS.CALENDARNOHOLIDAYS:
                        //Кількість календарних днів без святкових і неробочих днів
                        longday = graphic.GetLongDay(codegraphic);
                        for (dt = dt_beg; dt <= dt_end; dt = dt.AddDays(1))
                        {
                            if (!arr_calendar.ContainsKey(dt.Year))
                            {
                                continue;
                            }
                            CalendarItem cl = arr_calendar[dt.Year];
                            if (cl.ArrDays.ContainsKey(dt) && cl.ArrDays[dt].Type != Period.DAY_TYPE.HOLIDAY &&
                                !IsHolidayDate(dt))
                            {
                                days += 1;
                                hours += (cl.ArrDays[dt].Hour == 0 ? longday : cl.ArrDays[dt].Hour);
                            }
                        }
                        break;
                    // Counts calendar days, except those covered by an absence whose code is in
                    // cdvos. The employee's absence rows for the whole range are read once before
                    // the loop and scanned for each day by IsIntersectVo. Hours follow the
                    // CALENDAR rule.
                    case CALC_DAYS.CALENDARNOVO:
                        //Кількість календарних днів з врахуванням відсутностей з представленим кодом
                        longday = graphic.GetLongDay(codegraphic);
                        DataTable dt_cvo = payBoards.GetCalcVoPeriodical(idpers, dt_beg, dt_end);
                        for (dt = dt_beg; dt <= dt_end; dt = dt.AddDays(1))
                        {
                            if (!arr_calendar.ContainsKey(dt.Year))
                            {
                                continue;
                            }
                            CalendarItem cl = arr_calendar[dt.Year];
                            if (cl.ArrDays.ContainsKey(dt) && !IsIntersectVo(dt_cvo, cdvos, dt))
                            {
                                days += 1;
                                hours += (cl.ArrDays[dt].Hour == 0 ? longday : cl.ArrDays[dt].Hour);
                            }
                        }
                        break;
                    // Counts WORKDAY rows only, and longday is not used. Hours come from NormHours
                    // when it is positive and from the stored Hour otherwise. Example: NormHours 7
                    // with Hour 8 adds 7, and NormHours 0 with Hour 8 adds 8.
                    case CALC_DAYS.WRKNORM:
                        //Кількість робочих днів за нормою приведення
                        for (dt = dt_beg; dt <= dt_end; dt = dt.AddDays(1))
                        {
                            if (!arr_calendar.ContainsKey(dt.Year))
                            {
                                continue;
                            }
                            CalendarItem cl = arr_calendar[dt.Year];
                            if (cl.ArrDays.ContainsKey(dt) && cl.ArrDays[dt].Type == Period.DAY_TYPE.WORKDAY)
                            {
                                days += 1;
                                hours += (cl.ArrDays[dt].NormHours <= 0 ? cl.ArrDays[dt].Hour : cl.ArrDays[dt].NormHours);
                            }
                        }
                        break;
                    // Combines the WORKDAY test with the cdvos absence filter. Hours follow the
                    // CALENDAR rule, with longday used when the stored Hour is 0.
                    case CALC_DAYS.WRKNOVO:
                        //Кількість робочих днів з врахуванням відсутностей з представленим кодом
                        longday = graphic.GetLongDay(codegraphic);
                        DataTable dt_cvo2 = payBoards.GetCalcVoPeriodical(idpers, dt_beg, dt_end);
                        for (dt = dt_beg; dt <= dt_end; dt = dt.AddDays(1))
                        {
                            if (!arr_calendar.ContainsKey(dt.Year))
                            {
                                continue;
                            }
                            CalendarItem cl = arr_calendar[dt.Year];
                            if (cl.ArrDays.ContainsKey(dt) && !IsIntersectVo(dt_cvo2, cdvos, dt) &&
                                cl.ArrDays[dt].Type == Period.DAY_TYPE.WORKDAY)
                            {
                                days += 1;
                                hours += (cl.ArrDays[dt].Hour == 0 ? longday : cl.ArrDays[dt].Hour);
                            }
                        }
                        break;
                    // Counts WORKDAY rows and adds their stored Hour unchanged, without long-day
                    // substitution. A workday stored with 0 hours adds a day but no hours.
                    case CALC_DAYS.WRKPLAN:
                        //Кількість робочих днів по графіку планування
                        for (dt = dt_beg; dt <= dt_end; dt = dt.AddDays(1))
                        {
                            if (!arr_calendar.ContainsKey(dt.Year))
                            {
                                continue;
                            }
                            CalendarItem cl = arr_calendar[dt.Year];
                            if (cl.ArrDays.ContainsKey(dt) && cl.ArrDays[dt].Type == Period.DAY_TYPE.WORKDAY)
                            {
                                days += 1;
                                hours += cl.ArrDays[dt].Hour;
                            }
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                // A failure inside the counting loops is sent to _UserID as a message with the
                // range and schedule code, and is not rethrown. The caller receives the partial
                // totals counted so far.
                string msg = 
                    PayPublishedObjects.Properties.ResourcesPablObj.ErrorCalcCountDay + " за період " +
                    dt_beg.ToShortDateString() + "-" + dt_end.ToShortDateString() + "\n" +
                    "по графіку " + codegraphic.ToString() + ":\n" + ex.Message;
                EnvrManager.Instance().GetEnvr(firm)._UserAccount.SendMsg(_UserID, msg, 0);
            }
        }

        /// <summary>
        /// Перевіряє чи є в списку святковий день з відповідною датою
        /// </summary>
        /// <param name="dt_beg">Дата для перевірки</param>
        public bool IsHolidayDate(DateTime dt_beg)
        {
            // Reads the holiday reference table afresh on every call and returns on the first
            // matching row. HOLIDAYCONST 0 or null means a one-off holiday matching only its exact
            // DT_BEG value. Any other value means a holiday that repeats on the same day and month
            // from DT_BEG onward, until DT_END when one is set.
            List<string> listfields = new List<string>();

            listfields.Add("CODE"); //1
            listfields.Add("DT_BEG"); //3
            listfields.Add("DT_END"); //6
            listfields.Add("NAME"); //12
            listfields.Add("HOLIDAYCONST"); //14

            IZrpInit init = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IZrpInit)) as IZrpInit;
            DataTable tabHoliday = init.GetHB("ZRPHBHOLIDAY", listfields, new Dictionary<string, string>());

            foreach (DataRow dr in tabHoliday.Rows)
            {
                // A null DT_BEG becomes MinValue, so a one-off row with no start never matches a
                // real date. A non-integer HOLIDAYCONST text makes int.Parse throw out of this
                // method.
                DateTime dt1 = (dr["DT_BEG"] == DBNull.Value) ? DateTime.MinValue : DateTime.Parse(dr["DT_BEG"].ToString());
                int holidayconst = (dr["HOLIDAYCONST"] == DBNull.Value) ? 0 : int.Parse(dr["HOLIDAYCONST"].ToString());

                if (holidayconst == 0)
                {
                    // The one-off comparison includes the time of day. A dt_beg whose time differs
                    // from the stored DT_BEG does not match, even on the same date.
                    if (dt_beg == dt1)
                    {
                        return true;
                    }
                }
                else
                {
                    // A recurring holiday whose DT_END is earlier than the checked day no longer
                    // applies, and the row is skipped.
                    if (dr["DT_END"] != DBNull.Value)
                    {
                        DateTime dt2 = DateTime.Parse(dr["DT_END"].ToString());
                        if (dt_beg > dt2)
                            continue;
                    }
                    // Example: DT_BEG on the 24th of August of some year matches the 24th of
                    // August of that year and of every later year, but not of any earlier year.
                    if (dt_beg >= dt1 && dt_beg.Day == dt1.Day && dt_beg.Month == dt1.Month)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Обчислення кількості днів періоду
        /// </summary>
        /// <param name="firm">Код підприємства</param>
        /// <param name="codegraphic">Код графіка</param>
        /// <param name="dt_beg">Дата початку періоду</param>
        /// <param name="dt_end">Дата закінчення періоду</param>
        /// <param name="type">Тип обчислення днів</param>
        /// <param name="days">повертає кількість днів в періоді</param>
        /// <param name="hours">повертає кількість годин в періоді</param>
        public void GetCountDaysPeriod(long firm, int codegraphic, DateTime dt_beg, DateTime dt_end, CALC_DAYS type, out int days, out double hours)
        {
            // This form has no employee: idpers 0, an empty absence code list and an empty user
            // id. With an empty cdvos, IsIntersectVo never matches, so CALENDARNOVO counts like
            // CALENDAR and WRKNOVO counts every WORKDAY row. Error messages go to the empty user
            // id.
            GetCountDaysPeriod(firm, 0, codegraphic, dt_beg, dt_end, type, true, new List<int>(), "", out days, out hours);
        }

        /// <summary>
        /// Обчислення кількості днів періоду
        /// </summary>
        /// <param name="firm">Код підприємства</param>
        /// <param name="codegraphic">Код графіка</param>
        /// <param name="dt_beg">Дата початку періоду</param>
        /// <param name="dt_end">Дата закінчення періоду</param>
        /// <param name="type">Тип обчислення днів</param>
        /// <param name="isplangraphic">true - обчислювати по графіку планування</param>
        /// <param name="days">повертає кількість днів в періоді</param>
        /// <param name="hours">повертає кількість годин в періоді</param>
        public void GetCountDaysPeriod(long firm, int codegraphic, DateTime dt_beg, DateTime dt_end, CALC_DAYS type, bool isplangraphic,
            out int days, out double hours)
        {
            // Same as the form above, but the caller chooses whether WRKPLAN and WRKNORM switch to
            // the linked planning schedule.
            GetCountDaysPeriod(firm, 0, codegraphic, dt_beg, dt_end, type, isplangraphic, new List<int>(), "", out days, out hours);
        }

        /// <summary>
        /// Чи перетинає відгул потрапляння у відповідний день
        /// </summary>
        /// <param name="tab">Таблиця відгулів</param>
        /// <param name="cdvos">коди яких шукати</param>
        /// <param name="period">перевіряюча дата</param>
        /// <returns>true - перетинаються</returns>
        private bool IsIntersectVo(DataTable tab, List<int> cdvos, DateTime period)
        {
            // Returns true at the first row whose CDVO is in cdvos and whose DT_BEG to DT_END
            // range covers period, both ends inclusive. Rows missing any of the three fields are
            // ignored. Values are parsed from their text form, so CDVO must be integer text and
            // the dates must be text DateTime.Parse accepts in the current culture.
            foreach (DataRow row in tab.Rows)
            {
                if (row["CDVO"] == DBNull.Value || row["DT_BEG"] == DBNull.Value || row["DT_END"] == DBNull.Value)
                    continue;
                int cdvo = int.Parse(row["CDVO"].ToString());
                DateTime dt_beg = DateTime.Parse(row["DT_BEG"].ToString());
                DateTime dt_end = DateTime.Parse(row["DT_END"].ToString());
                // A MinValue at either end disqualifies the row. The comparison keeps times, so a
                // DT_END with a midnight time does not cover a period value later on that same
                // date.
                if (cdvos.Contains(cdvo) && dt_beg != DateTime.MinValue && dt_beg <= period &&
                    dt_end != DateTime.MinValue && dt_end >= period)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Обайти або створити календар по графіку за рік
        /// </summary>
        /// <param name="firm">Код підприємства</param>
        /// <param name="codegraphic">Код графіка</param>
        /// <param name="year">Рік календарю</param>
        /// <returns>календар</returns>
        public CalendarItem GetCalendar(long firm, int codegraphic, int year, string _UserID)
        {
            // Looks up the firm's cached calendar for the schedule and year. On a miss it builds
            // one from the schedule row, cycle table and manual overrides, stores it through
            // setCalendar and returns what setCalendar gives back. BuildCalendar rethrows after
            // reporting, so a failed build stores nothing for that year.
            GraphicList graphic = EnvrManager.Instance().GetEnvr(firm)._Graphics;
            CalendarItem calendar = graphic.getCalendar(codegraphic, year);
            if (calendar == null)
            {
                // graphic.Firm is passed to BuildCalendar, so the build uses the firm recorded on
                // the GraphicList.
                PayData.Graphic.CALENDARDataTable dt = BuildCalendar(graphic.Firm, codegraphic, year, 
                    graphic.GetGraphic(codegraphic,false), graphic.GetGraphicCycle(codegraphic), graphic.GetGraphicHand(codegraphic), _UserID);
                calendar = graphic.setCalendar(codegraphic, year, dt);
                dt = null;
            }
            return calendar;
        }

        /// <summary>
        /// Обайти або створити календар по графіку за рік
        /// </summary>
        /// <param name="graphic">Планування</param>
        /// <param name="codegraphic">Код графіка</param>
        /// <param name="year">Рік календарю</param>
        /// <returns>календар</returns>
        public CalendarItem GetCalendar(GraphicList graphic, int codegraphic, int year, string _UserID)
        {
            // Same cache-or-build steps as the firm overload, for a caller that already holds the
            // GraphicList. Which firm is used comes from graphic.Firm.
            CalendarItem calendar = graphic.getCalendar(codegraphic, year);
            if (calendar == null)
            {
                PayData.Graphic.CALENDARDataTable dt = BuildCalendar(graphic.Firm, codegraphic, year,
                    graphic.GetGraphic(codegraphic, false), graphic.GetGraphicCycle(codegraphic), graphic.GetGraphicHand(codegraphic), _UserID);
                calendar = graphic.setCalendar(codegraphic, year, dt);
                dt = null;
            }
            return calendar;
        }

        /// <summary>
        /// Обайти або створити календар по графіку за рік
        /// </summary>
        /// <param name="firm">Код підприємства</param>
        /// <param name="codegraphic">Код графіка</param>
        /// <param name="dt_beg">Дата початку періоду</param>
        /// <param name="dt_end">Дата закінчення періоду</param>
        /// <returns>календар</returns>
        public Dictionary<int, CalendarItem> GetCalendar(long firm, int codegraphic, DateTime dt_beg, DateTime dt_end, string _UserID)
        {
            // Returns a map keyed by year, with one entry for every year from dt_beg.Year to
            // dt_end.Year inclusive, each cached or built on a miss. Example: a range from a
            // November to the following February gives two entries. An inverted range across years
            // gives an empty map.
            Dictionary<int, CalendarItem> result = new Dictionary<int, CalendarItem>();
            GraphicList graphic = EnvrManager.Instance().GetEnvr(firm)._Graphics;
            CalendarItem calendar;
            for (int year = dt_beg.Year; year <= dt_end.Year; year++)
            {
                calendar = graphic.getCalendar(codegraphic, year);
                if (calendar == null)
                {
                    PayData.Graphic.CALENDARDataTable dt = BuildCalendar(graphic.Firm, codegraphic, year, graphic.GetGraphic(codegraphic, false), graphic.GetGraphicCycle(codegraphic), graphic.GetGraphicHand(codegraphic), _UserID);
                    calendar = graphic.setCalendar(codegraphic, year, dt);
                    dt = null;
                }
                // The year loop visits each year once, so Add never meets a duplicate key here.
                result.Add(year, calendar);
            }
            return result;
        }

        /// <summary>
        /// Побудова календаря по графіку за рік
        /// </summary>
        /// <param name="firm">Код підприємства</param>
        /// <param name="codegraphic">Код графіка</param>
        /// <param name="year">Календарний рік</param>
        /// <returns>календар</returns>
        public PayData.Graphic.CALENDARDataTable BuildCalendar(long firm, int codegraphic, int year,
            PayData.Graphic.GRAPHICRow dr_graphic, PayData.Graphic.CYCLEDataTable dt_cycle, 
            PayData.Graphic.GRAPHICHANDDataTable dt_graphichand, string _UserID)
        {
            // The table starts empty and gets one row per day, ending on the 10th of January of
            // year + 1. It therefore runs ten days into the next year. A failure leaves no table,
            // since the catch below rethrows.
            PayData.Graphic.CALENDARDataTable calendar = new PayData.Graphic.CALENDARDataTable();
            try
            {
                List<string> listfields = new List<string>();

                listfields.Add("CODE"); //1
                listfields.Add("DT_BEG"); //3
                listfields.Add("DT_END"); //6
                listfields.Add("NAME"); //12
                listfields.Add("HOLIDAYCONST"); //14

                // The holiday reference table is read once here and reused by the standard-week
                // branch and by the cycle branch below.
                IZrpInit init = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IZrpInit)) as IZrpInit;
                DataTable tabHoliday = init.GetHB("ZRPHBHOLIDAY", listfields, new Dictionary<string, string>());

                // dtanomaly holds manual per-date overrides for this year, keyed by DT_RP. The
                // first row for a date wins and later ones are ignored. Keys are later compared
                // with the loop day exactly, time included.
                Dictionary<DateTime, DateItem> dtanomaly = new Dictionary<DateTime, DateItem>();

                foreach (PayData.Graphic.GRAPHICHANDRow row in dt_graphichand.Rows)
                {
                    if (year == row.DT_RP.Year && !dtanomaly.ContainsKey(row.DT_RP))
                    {
                        // The day type is left at the enum default. The cycle branch decides
                        // WORKDAY or WEEKEND from the hours when it applies the override.
                        DateItem dt = new DateItem(default(Period.DAY_TYPE), row.CNT_HOURS);
                        dt.NightBeg = row.NIGHTBEG;
                        dt.DayLen = row.DAYLEN;
                        dt.Evening = row.EVENING;
                        dt.NightEnd = row.NIGHTEND;
                        dt.CdVo = 0;
                        dtanomaly.Add(row.DT_RP, dt);
                    }
                }

                int count = 0;
                foreach (DataRow dr in tabHoliday.Rows)
                {
                    DateTime dt1 = (dr["DT_BEG"] == DBNull.Value) ? DateTime.MinValue : DateTime.Parse(dr["DT_BEG"].ToString());
                    int holidayconst = (dr["HOLIDAYCONST"] == DBNull.Value) ? 0 : int.Parse(dr["HOLIDAYCONST"].ToString());
                    if (holidayconst == 0 && dt1.Year == year)
                    {
                        count++;
                    }
                }
                // Wrapping the cycle table in a BindingSource gives a position cursor. The cycle
                // branch moves it one row per filled day and wraps to the first row after the
                // last.
                BindingSource bs = new BindingSource(); 
                bs.DataSource = dt_cycle;
                // Schedule code 0 or an empty cycle table falls back to a standard week for
                // January 1 through the 10th of January of year + 1. Saturday and Sunday are
                // WEEKEND, other days are WORKDAY with 8 hours, and a date matching a holiday row
                // becomes HOLIDAY with 0 hours.
                if (codegraphic == 0 || bs.Count == 0)
                {
                    //доповнювання календаря не розпочавши відверший цикл, по стандартним дням
                    for (DateTime day = new DateTime(year, 1, 1), dt = new DateTime(year + 1, 1, 10); day < dt; day = day.AddDays(1))
                    {
                        Period.DAY_TYPE Type;
                        if (day.DayOfWeek == DayOfWeek.Saturday || day.DayOfWeek == DayOfWeek.Sunday)
                        {
                            Type = Period.DAY_TYPE.WEEKEND;
                        }
                        else
                        {
                            Type = Period.DAY_TYPE.WORKDAY;
                        }
                        foreach (DataRow dr in tabHoliday.Rows)
                        {
                            DateTime dt1 = (dr["DT_BEG"] == DBNull.Value) ? DateTime.MinValue : DateTime.Parse(dr["DT_BEG"].ToString());
                            // In this branch every holiday row needs an exact date match, whatever
                            // its HOLIDAYCONST. A recurring holiday therefore marks only the year
                            // stored in its DT_BEG.
                            if (dt1.Date == day.Date)
                            {
                                if (dr["DT_END"] != DBNull.Value)
                                {
                                    DateTime dt2 = DateTime.Parse(dr["DT_END"].ToString());
                                    // A matching row whose DT_END is earlier than the day does not
                                    // apply, and the search moves on to the next row.
                                    if (day.Date > dt2) continue;
                                }
                                Type = Period.DAY_TYPE.HOLIDAY;
                                break;
                            }
                        }
                        PayData.Graphic.CALENDARRow row = calendar.NewRow() as PayData.Graphic.CALENDARRow;
                        row.DT_PER = day;
                        row.DAY_TYPE = (short)Type;
                        row.HOURS = (Type == Period.DAY_TYPE.WORKDAY) ? 8 : 0;
                        calendar.Rows.Add(row);
                        // AcceptChanges after each add marks the new row unchanged, so the
                        // returned table has no pending edits.
                        calendar.AcceptChanges();
                    }
                }
                else if (bs.Count == 0)
                {
                    return calendar;
                }
                else
                {
                    // bscalend is a cursor over the calendar being filled. The shortening pass
                    // uses it to walk backward, and the transfer pass uses it to find rows by
                    // DT_PER.
                    BindingSource bscalend = new BindingSource(); 
                    bscalend.DataSource = calendar;
                    // The schedule's DT_BEG anchors the cycle: the first cycle row belongs to that
                    // date. A null start becomes MinValue, and the rewind loop below then steps
                    // day by day from the first year of the calendar up to January 1.
                    DateTime dt_beg = (dr_graphic["DT_BEG"] == DBNull.Value) ? DateTime.MinValue : dr_graphic.DT_BEG;
                    DateTime dt_end = new DateTime(year + 1, 1, 10);
                    DateTime dt_wind;

                    //доповнювання календаря цикловим графіком 
                    DateTime day;
                    bool iispredyear = false;
                    // When the schedule starts after January 1, the walk passes through to the
                    // schedule's start and the cursor is reset afterwards. Filling then begins at
                    // DT_BEG with the first cycle row, and the year's earlier days get no rows.
                    // Otherwise the walk starts at DT_BEG and winds the cursor forward to January
                    // 1.
                    if (dt_beg > new DateTime(year, 1, 1))
                    {
                        day = new DateTime(year, 1, 1);
                        // Steps back from January 1 to the nearest Monday, or stays on January 1
                        // if that is already a Monday.
                        while (1 == 1)
                        {
                            if (day.DayOfWeek == DayOfWeek.Monday)
                            {
                                break;
                            }
                            day = day.AddDays(-1);
                        }
                        dt_wind = dt_beg;
                        iispredyear = true;
                    }
                    else
                    {
                        day = dt_beg;
                        dt_wind = new DateTime(year, 1, 1);
                    }
                    //Перемотування циклу на відповідний номер для календаря з подальшого року
                    bs.MoveFirst();
                    // Advances the cycle cursor one row per day until the window date, wrapping
                    // after the last row. Example: a 4-row cycle with the schedule starting 6 days
                    // before January 1 makes 6 moves, through positions 1, 2, 3, 0, 1 and 2.
                    // January 1 then uses row 2.
                    while (day < dt_wind)
                    {
                        if (bs.Position + 1 < bs.Count)
                        {
                            bs.MoveNext();
                        }
                        else
                        {
                            bs.MoveFirst();
                        }
                        day = day.AddDays(1);
                    }
                    // countVorotnenDays counts rest days owed when a holiday falls on a cycle rest
                    // day and TRANSWEEKEND is set. Each owed day turns a later ordinary workday
                    // into WEEKEND.
                    int countVorotnenDays = 0;
                    if (iispredyear == true)
                    {
                        bs.MoveFirst();
                    }
                    // Fills one row per day up to and including the 10th of January of year + 1.
                    // Both the override path and the normal path advance the cycle cursor once per
                    // day, which keeps the cycle aligned with the dates.
                    while (day <= dt_end)
                    {
                        bool isHoliday = false;
                        bool isvih = false;
                        Period.DAY_TYPE dtype = default(Period.DAY_TYPE);
                        System.Data.DataRowView rows_c = (bs.Current as System.Data.DataRowView);
                        // Without a current cycle row the day is skipped: no calendar row is
                        // written and the cursor does not move, so the next day reuses the same
                        // position.
                        if (rows_c == null)
                        {
                            day = day.AddDays(1); continue;
                        }
                        PayData.Graphic.CYCLERow row_c = (rows_c.Row as PayData.Graphic.CYCLERow);
                        if (row_c == null)
                        {
                            day = day.AddDays(1); continue;
                        }
                        // count_hours is this day's cycle hours. An owed rest day below can set it
                        // to 0.
                        double count_hours = row_c.CNT_HOURS;
                        // A manual override replaces the cycle day: 0 hours makes it WEEKEND, and
                        // any other value makes it WORKDAY. The override's part-of-day hours are
                        // kept only for a WORKDAY, and holidays and owed rest days are not applied
                        // to this date.
                        if (dtanomaly.Count != 0 && dtanomaly.ContainsKey(day))
                        {
                            DateItem dt = dtanomaly[day];
                            dtype = Period.DAY_TYPE.WORKDAY;
                            if (dt.Hour == 0)
                            {
                                dtype = Period.DAY_TYPE.WEEKEND;
                            }
                            Graphic.CALENDARRow row = calendar.NewRow() as Graphic.CALENDARRow;
                            row.DT_PER = day;
                            row.DAY_TYPE = (short)dtype;
                            row.HOURS = dt.Hour;
                            row.NIGHTBEG = (dtype == Period.DAY_TYPE.WORKDAY) ? dt.NightBeg : 0;
                            row.DAYLEN = (dtype == Period.DAY_TYPE.WORKDAY) ? dt.DayLen : 0;
                            row.EVENING = (dtype == Period.DAY_TYPE.WORKDAY) ? dt.Evening : 0;
                            row.NIGHTEND = (dtype == Period.DAY_TYPE.WORKDAY) ? dt.NightEnd : 0;
                            // Example: with LONGDAY 8 and an override of 6 hours, NORMHOURS is 8
                            // when NOTUSEDPLAN is 0 and 6 otherwise. A WEEKEND override stores 0
                            // either way.
                            if (dr_graphic.NOTUSEDPLAN == 0)
                            {
                                row.NORMHOURS = (dtype == Period.DAY_TYPE.WORKDAY) ? dr_graphic.LONGDAY : 0;
                            }
                            else
                            {
                                //при графіках які використовуються лише для планування норма часу = кількості годин графіка
                                //нормальний денний графік в листку непрацездатності і тд
                                row.NORMHOURS = (dtype == Period.DAY_TYPE.WORKDAY) ? dt.Hour : 0;
                            }
                            calendar.Rows.Add(row);
                            calendar.AcceptChanges();

                            // The cursor still advances on an override day, so the next date uses
                            // the following cycle row.
                            if (bs.Position + 1 < bs.Count)
                            {
                                bs.MoveNext();
                            }
                            else
                            {
                                bs.MoveFirst();
                            }
                            day = day.AddDays(1);
                            continue;
                        }
                        
                        // A cycle row with 0 hours marks a rest day.
                        if (row_c.CNT_HOURS == 0)
                        {
                            isvih = true;
                        }

                        // Here HOLIDAYCONST 1 makes a holiday recur on the same day and month from
                        // DT_BEG onward, until DT_END when set. Every other value, null included,
                        // needs an exact date match. IsHolidayDate instead treats any nonzero
                        // value as recurring.
                        foreach (DataRow dr in tabHoliday.Rows)
                        {
                            DateTime dt1 = (dr["DT_BEG"] == DBNull.Value) ? DateTime.MinValue : DateTime.Parse(dr["DT_BEG"].ToString());
                            int holidayconst = (dr["HOLIDAYCONST"] == DBNull.Value) ? 0 : int.Parse(dr["HOLIDAYCONST"].ToString());

                            if (holidayconst == 1)
                            {
                                if (dr["DT_END"] != DBNull.Value)
                                {
                                    DateTime dt2 = DateTime.Parse(dr["DT_END"].ToString());
                                    if (day > dt2)
                                        continue;
                                }
                                if (day >= dt1 && dt1.Day == day.Day && dt1.Month == day.Month)
                                {
                                    isHoliday = true;
                                    break;
                                }
                                else continue;
                            }
                            else
                            {
                                // The exact match compares dates only, so a time part on either
                                // side is ignored here.
                                if (dt1.Date == day.Date)
                                {
                                    isHoliday = true;
                                    break;
                                }
                            }
                        }
                        // A cycle day with hours is WORKDAY and a 0-hour cycle day is WEEKEND. A
                        // holiday becomes HOLIDAY when HOLISWORKDAY is 0; otherwise it stays
                        // WORKDAY if the cycle gives it hours and WEEKEND if not. HOURS keeps
                        // count_hours in every case, so a HOLIDAY row can still carry the cycle's
                        // hours.
                        if (isvih || isHoliday)
                        {
                            if (isvih)
                            {
                                dtype = Period.DAY_TYPE.WEEKEND;
                            }
                            if (isHoliday)
                            {
                                if (dr_graphic.HOLISWORKDAY == 0)
                                {
                                    dtype = Period.DAY_TYPE.HOLIDAY;
                                }
                                else
                                {
                                    if (count_hours != 0)
                                        dtype = Period.DAY_TYPE.WORKDAY;
                                    else
                                        dtype = Period.DAY_TYPE.WEEKEND;
                                }
                            }
                        }
                        else
                        {
                            dtype = Period.DAY_TYPE.WORKDAY;
                        }

                        // An owed rest day is used only on a day that is neither a cycle rest day
                        // nor a holiday. That day becomes WEEKEND with 0 hours, so its NORMHOURS
                        // and part-of-day fields are 0 too.
                        if (!isvih && !isHoliday && countVorotnenDays > 0)
                        {
                            dtype = Period.DAY_TYPE.WEEKEND;
                            count_hours = 0;
                            countVorotnenDays--;
                        }

                        Graphic.CALENDARRow row_ = calendar.NewRow() as Graphic.CALENDARRow;
                        row_.DT_PER = day;
                        row_.DAY_TYPE = (short)dtype;
                        row_.HOURS = count_hours;
                        // The night, day-length and evening parts are copied from the cycle row
                        // only for a WORKDAY. Every other type stores 0.
                        row_.NIGHTBEG = (dtype == Period.DAY_TYPE.WORKDAY) ? row_c.NIGHTBEG : 0;
                        row_.DAYLEN = (dtype == Period.DAY_TYPE.WORKDAY) ? row_c.DAYLEN : 0;
                        row_.EVENING = (dtype == Period.DAY_TYPE.WORKDAY) ? row_c.EVENING : 0;
                        row_.NIGHTEND = (dtype == Period.DAY_TYPE.WORKDAY) ? row_c.NIGHTEND : 0;
                        // Example: LONGDAY 8 with cycle hours 12 gives NORMHOURS 8 when
                        // NOTUSEDPLAN is 0 and 12 otherwise. A non-WORKDAY day stores 0.
                        if (dr_graphic.NOTUSEDPLAN == 0)
                        {
                            row_.NORMHOURS = (dtype == Period.DAY_TYPE.WORKDAY) ? dr_graphic.LONGDAY : 0;
                        }
                        else
                        {
                            //при графіках які використовуються лише для планування норма часу = кількості годин графіка
                            //нормальний денний графік в листку непрацездатності і тд
                            row_.NORMHOURS = (dtype == Period.DAY_TYPE.WORKDAY) ? count_hours : 0;
                        }
                        calendar.Rows.Add(row_);
                        calendar.AcceptChanges();

                        // A holiday on a cycle rest day owes one rest day when TRANSWEEKEND is
                        // positive. Example: a holiday on a Sunday rest day turns the next
                        // ordinary workday, often the Monday, into a WEEKEND.
                        if (dr_graphic.TRANSWEEKEND > 0 && isHoliday & isvih)
                        {
                            countVorotnenDays++;
                        }

                        // After the last cycle row the cursor returns to the first, so a 7-row
                        // cycle repeats weekly from its anchor date.
                        if (bs.Position + 1 < bs.Count)
                        {
                            bs.MoveNext();
                        }
                        else
                        {
                            bs.MoveFirst();
                        }
                        day = day.AddDays(1);
                    }

                    //скорочення передсвяткових днів
                    if (dr_graphic.SHORTENDAY > 0)
                    {
                        // Walks the calendar backward from its last row. is_holiday1 tells whether
                        // the row visited just before, the next date, is a HOLIDAY, and if so a
                        // WORKDAY is cut by SHORTENLONGDAY in HOURS and NORMHOURS. Example:
                        // SHORTENLONGDAY 1 on an 8-hour workday before a holiday gives HOURS 7.
                        bool is_holiday1 = false;
                        // This budget is refilled for each shortened pre-holiday day before its
                        // DAYLEN, EVENING, NIGHTBEG and NIGHTEND parts are cut.
                        double hours = dr_graphic.SHORTENLONGDAY;
                        //перейти в кінець календаря
                        bscalend.MoveLast();
                        // Rows were added in date order, so the last row is the latest day and
                        // each MovePrevious step reaches the previous date.
                        while (bscalend.Position > 0)
                        {
                            System.Data.DataRowView rows_c = (bscalend.Current as System.Data.DataRowView);
                            if (rows_c == null)
                            {
                                bscalend.MovePrevious(); continue;
                            }
                            Graphic.CALENDARRow row_c = (rows_c.Row as Graphic.CALENDARRow);
                            if (row_c == null)
                            {
                                bscalend.MovePrevious(); continue;
                            }
                            Period.DAY_TYPE dtype = (Period.DAY_TYPE)row_c.DAY_TYPE;
                            if (is_holiday1 && dtype == Period.DAY_TYPE.WORKDAY)
                            {
                                row_c.HOURS -= dr_graphic.SHORTENLONGDAY;
                                row_c.NORMHOURS -= dr_graphic.SHORTENLONGDAY;
                                hours = dr_graphic.SHORTENLONGDAY;
                                // The cut comes from DAYLEN when it is positive. If DAYLEN is
                                // smaller than the cut it drops to 0, and the rest of the cut is
                                // not taken from any other part.
                                if (row_c.DAYLEN > 0)
                                {
                                    if (row_c.DAYLEN >= hours)
                                    {
                                        row_c.DAYLEN -= hours;
                                        hours = 0;
                                    }
                                    else
                                    {
                                        hours -= row_c.DAYLEN;
                                        row_c.DAYLEN = 0;
                                    }
                                }
                                else
                                {
                                    // With DAYLEN at 0, the cut is taken in order from EVENING,
                                    // NIGHTBEG and NIGHTEND, each giving up what it holds.
                                    // Example: a cut of 1 with EVENING 0.5 and NIGHTBEG 2 leaves
                                    // EVENING 0 and NIGHTBEG 1.5. If none of the three had hours,
                                    // the user gets the ErrorShortenGraphic message.
                                    bool isnoSendMsg = true;
                                    if(hours > 0)
                                    {
                                        if (row_c.EVENING > 0)
                                        {
                                            if (row_c.EVENING >= hours)
                                            {
                                                row_c.EVENING -= hours;
                                                hours = 0;
                                            }
                                            else
                                            {
                                                hours -= row_c.EVENING;
                                                row_c.EVENING = 0;
                                            }
                                            isnoSendMsg = false;
                                        }
                                    }

                                    if (hours > 0)
                                    {
                                        if (row_c.NIGHTBEG > 0)
                                        {
                                            if (row_c.NIGHTBEG >= hours)
                                            {
                                                row_c.NIGHTBEG -= hours;
                                                hours = 0;
                                            }
                                            else
                                            {
                                                hours -= row_c.NIGHTBEG;
                                                row_c.NIGHTBEG = 0;
                                            }
                                            isnoSendMsg = false;
                                        }
                                    }
                                    
                                    if (hours > 0)
                                    {
                                        if (row_c.NIGHTEND > 0)
                                        {
                                            if (row_c.NIGHTEND >= hours)
                                            {
                                                row_c.NIGHTEND -= hours;
                                                hours = 0;
                                            }
                                            else
                                            {
                                                hours -= row_c.NIGHTEND;
                                                row_c.NIGHTEND = 0;
                                            }
                                            isnoSendMsg = false;
                                        }
                                    }

                                    if (isnoSendMsg && hours > 0)
                                    {
                                        EnvrManager.Instance().GetEnvr(firm)._UserAccount.SendMsg(_UserID, PayPublishedObjects.Properties.ResourcesPablObj.ErrorShortenGraphic, 0);
                                    }
                                }
                                // Each shortened row is committed at once, keeping the table free
                                // of pending edits.
                                row_c.AcceptChanges();
                            }
                            // Set after the row is processed, so when the loop moves to the
                            // earlier date it describes this one.
                            is_holiday1 = (dtype == Period.DAY_TYPE.HOLIDAY);
                            bscalend.MovePrevious();
                        }
                    }

                    // With USETRANSDAYS set, each row of the firm's day-transfer reference table
                    // can swap a workday with a rest day. The workday's type, hours, norm and
                    // part-of-day values move to the rest day, and the former workday takes the
                    // rest day's type with all hours set to 0. Any other pairing is left as it
                    // was.
                    if (dr_graphic.USETRANSDAYS > 0)
                    {
                        List<string> listfields1 = new List<string>();
                        listfields1.Add("CODE"); //0
                        listfields1.Add("DT_OLD"); //4
                        listfields1.Add("DT_NEW"); //5

                        Dictionary<string, string> filter = new Dictionary<string, string>();
                        // The transfer reference table is read only for this firm's code.
                        filter.Add("FIRM", firm.ToString());

                        DataTable tabHoliday1 = init.GetHB("ZRPHBCHWRKDAY", listfields1, filter);

                        foreach (DataRow dr in tabHoliday1.Rows)
                        {
                            double tmphours = 0;
                            Period.DAY_TYPE dtype = default(Period.DAY_TYPE);
                            if (dr["DT_OLD"] != DBNull.Value)
                            {
                                DateTime dt_old = DateTime.Parse(dr["DT_OLD"].ToString());
                                DateTime dt_new = (dr["DT_NEW"] == DBNull.Value) ? DateTime.MinValue : DateTime.Parse(dr["DT_NEW"].ToString());
                                
                                // Find matches DT_PER exactly, time included, against this year's
                                // table. A DT_OLD or DT_NEW outside it, or a row with no DT_NEW,
                                // changes nothing.
                                int place = bscalend.Find("DT_PER", dt_old);
                                if (place != -1)
                                {
                                    //перейти на знайдений рядок
                                    bscalend.Position = place;

                                    //найти стародатню дату
                                    System.Data.DataRowView rows_o = (bscalend.Current as System.Data.DataRowView);
                                    if (rows_o == null)
                                        continue;
                                    PayData.Graphic.CALENDARRow row_o = (rows_o.Row as PayData.Graphic.CALENDARRow);
                                    if (row_o == null)
                                        continue;
                                    if(dt_new != DateTime.MinValue)
                                    {
                                        //найти нову дату
                                        int placen = bscalend.Find("DT_PER", dt_new);
                                        if (placen != -1)
                                        {
                                            //перейти на знайдений рядок
                                            bscalend.Position = placen;

                                            //найти нову дату
                                            rows_o = (bscalend.Current as System.Data.DataRowView);
                                            if (rows_o == null)
                                                continue;
                                            PayData.Graphic.CALENDARRow row_n = (rows_o.Row as PayData.Graphic.CALENDARRow);
                                            if (row_n == null)
                                                continue;

                                            // Example: DT_OLD is a WORKDAY with 8 hours and DT_NEW
                                            // is a WEEKEND. DT_OLD becomes WEEKEND with every hour
                                            // field 0, and DT_NEW becomes a WORKDAY with 8 hours
                                            // and the old norm and part-of-day values.
                                            if ((row_o.DAY_TYPE == (short)Period.DAY_TYPE.WORKDAY && (row_n.DAY_TYPE == (short)Period.DAY_TYPE.HOLIDAY || row_n.DAY_TYPE == (short)Period.DAY_TYPE.WEEKEND)))
                                            {
                                                //зробити стародатню не робочою
                                                dtype = (Period.DAY_TYPE)row_o.DAY_TYPE;
                                                tmphours = row_o.HOURS;
                                                double nightbeg = row_o.NIGHTBEG;
                                                double nightend = row_o.NIGHTEND;
                                                double daylen = row_o.DAYLEN;
                                                double evening = row_o.EVENING;
                                                double norm = row_o.NORMHOURS;

                                                row_o.DAY_TYPE = row_n.DAY_TYPE;
                                                row_o.HOURS = 0;
                                                row_o.NIGHTBEG = 0;
                                                row_o.NIGHTEND = 0;
                                                row_o.DAYLEN = 0;
                                                row_o.EVENING = 0;
                                                row_o.NORMHOURS = 0;

                                                //нову зробити робочою
                                                row_n.DAY_TYPE = (short)dtype;
                                                row_n.HOURS = tmphours;
                                                row_n.NIGHTBEG = nightbeg;
                                                row_n.NIGHTEND = nightend;
                                                row_n.DAYLEN = daylen;
                                                row_n.EVENING = evening;
                                                row_n.NORMHOURS = norm;
                                            }
                                            else if (row_n.DAY_TYPE == (short)Period.DAY_TYPE.WORKDAY && (row_o.DAY_TYPE == (short)Period.DAY_TYPE.HOLIDAY || row_o.DAY_TYPE == (short)Period.DAY_TYPE.WEEKEND))
                                            {
                                                //зробити робочу не робочою
                                                dtype = (Period.DAY_TYPE)row_n.DAY_TYPE;
                                                tmphours = row_n.HOURS;
                                                double nightbeg = row_n.NIGHTBEG;
                                                double nightend = row_n.NIGHTEND;
                                                double daylen = row_n.DAYLEN;
                                                double evening = row_n.EVENING;
                                                double norm = row_n.NORMHOURS;

                                                row_n.DAY_TYPE = row_o.DAY_TYPE;
                                                row_n.HOURS = 0;
                                                row_n.NIGHTBEG = 0;
                                                row_n.NIGHTEND = 0;
                                                row_n.DAYLEN = 0;
                                                row_n.EVENING = 0;
                                                row_n.NORMHOURS = 0;

                                                //A стародатню зробити робочою
                                                row_o.DAY_TYPE = (short)dtype;
                                                row_o.HOURS = tmphours;
                                                row_o.NIGHTBEG = nightbeg;
                                                row_o.NIGHTEND = nightend;
                                                row_o.DAYLEN = daylen;
                                                row_o.EVENING = evening;
                                                row_o.NORMHOURS = norm;
                                            }
                                            else continue;
                                            // Both rows are committed only after a swap, since
                                            // pairs that match neither case leave through the
                                            // continue above.
                                            row_o.AcceptChanges();
                                            row_n.AcceptChanges();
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
                // A failure anywhere in the build is sent to _UserID with the year and then
                // rethrown. The GetCalendar overloads therefore never store a calendar for that
                // year.
                string msg = 
                    PayPublishedObjects.Properties.ResourcesPablObj.ErrorBuildCalendar + 
                    " за " + year.ToString() + " " + PayPublishedObjects.Properties.ResourcesPablObj.PeriodNameY + ":\n" + ex.Message;
                EnvrManager.Instance().GetEnvr(firm)._UserAccount.SendMsg(_UserID, msg, 0);
                throw;
            }
            return calendar;
        }
    }
}
