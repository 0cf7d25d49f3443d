/*
 * Keeps one monthly record: a vo code and an hours value for each of 31 day slots, a FactItem with
 * totals of worked days and hours, and a nested table of per-day entries keyed by NORM_HOUR. A
 * record is built empty, from arrays, or from a DataRow plus a BOARDBYDAY table, and is written
 * back with ToAddRow and ToAddRowByDay. The day setters keep FactTime in step with the arrays by
 * recounting it, unless FactTime carries a hand flag. Per-day entries are filled through
 * SetNormHour and read through the GetNormHour overloads, which find them by day of month only,
 * never by month.
 */
using PayData;
using System;
using System.Collections.Generic;
using System.Data;

namespace PayInterface.Envr
{
    [Serializable]
    public class BoardItem
    {        
        /// <summary>
        /// Fixed slot count for the day arrays. Day N of the month lives at index N-1, and in
        /// shorter months the trailing slots stay at whatever they were set to, normally zero.
        /// </summary>
        const byte COUNTDAYS = 31;

        /// <summary>
        /// Hours per day slot. A day counts as worked in getwrktime only when both its hours and
        /// its vo code are nonzero.
        /// </summary>
        double[] hours = new double[COUNTDAYS];
        /// <summary>
        /// Vo code per day slot, parallel to hours.
        /// </summary>
        int[] vos = new int[COUNTDAYS];

        /// <summary>
        /// Totals of days and hours plus the two hand flags. While either flag is true, set_day,
        /// set_days and set_hour leave it unchanged. It is a reference type that the DataRow
        /// constructor leaves null until its last line.
        /// </summary>
        public FactItem FactTime;

        int code;
            public int Code
            {
                get { return code; }
                set { code = value; }
            }

        long idpers;
            public long IdPers
            {
                get { return idpers; }
                set { idpers = value; }
            }
        
        DateTime dt_rp;
            public DateTime Dt_rp
            {
                get { return dt_rp; }
                set { dt_rp = value; }
            }

        short issum;
            public short IsSum
            {
                get { return issum; }
                set { issum = value; }
            }

        int cdvo;
            public int CdVo
            {
                get { return cdvo; }
                set { cdvo = value; }
            }

        int graphic;
            public int Graphic
            {
                get { return graphic; }
                set { graphic = value; }
            }

        int graphicplan;
            public int GraphicPlan
            {
                get { return graphicplan; }
                set { graphicplan = value; }
            }

        bool isrecalcmn;
            public bool IsRecalcMN
            {
                get { return isrecalcmn; }
                set { isrecalcmn = value; }
            }

        DateTime dt_edit;
            public DateTime Dt_edit
            {
                get { return dt_edit; }
                set { dt_edit = value; }
            }

        short ischange;
            public short Ischange
            {
                get { return ischange; }
                set { ischange = value; }
            }


        public WORK_TYPE WorkType;

        /// <summary>
        /// Outer key is the day of month (1..31) and inner key is the norm, so each day holds at
        /// most one entry per norm. Days with no entries have no outer key at all.
        /// </summary>
        Dictionary<short, Dictionary<NORM_HOUR, BoardByDayItem>> tab_byday = new Dictionary<short, Dictionary<NORM_HOUR, BoardByDayItem>>();
        
        public BoardItem(int pcode, long pidpers, DateTime pdt_rp, short pissum, int pcdvo, int pgraphic, bool pisrecalcmn, DateTime pdt_edit, int pgraphicplan)
        {
            code = pcode;
            idpers = pidpers;
            dt_rp = pdt_rp;

            issum = pissum;
            cdvo = pcdvo;
            graphic = pgraphic;
            isrecalcmn = pisrecalcmn;
            ischange = 0;
            dt_edit = pdt_edit;
            graphicplan = pgraphicplan;
            // Overwrites any values from the field initializers so the arrays start from zero in
            // every constructor.
            clear_days();
            FactTime = new FactItem(0, 0, false, false);
        }

        public BoardItem(int pcode, long pidpers, DateTime pdt_rp, short pissum, int pcdvo, int pgraphic, bool pisrecalcmn, int[] cdvos, double[] hour, DateTime pdt_edit, int pgraphicplan, Boards.BOARDBYDAYDataTable tabbyday)
        {
            code = pcode;
            idpers = pidpers;
            dt_rp = pdt_rp;

            issum = pissum;
            cdvo = pcdvo;
            graphic = pgraphic;
            isrecalcmn = pisrecalcmn;
            dt_edit = pdt_edit;
            graphicplan = pgraphicplan;

            ischange = 0;
            clear_days();
            FactTime = new FactItem(0, 0, false, false); 
            // Must follow clear_days. set_days returns early on short arrays, and clearing first
            // guarantees zeros in that case. FactTime is assigned above, so set_days can read its
            // hand flags.
            set_days(cdvos, hour);
            // Adds one per-day entry for each BOARDBYDAY row. Each row goes to the day of month
            // taken from its DT_RP.
            SetExtendBrd(tabbyday);
        }

        public BoardItem(DateTime dt_rp, DataRow row, Boards.BOARDBYDAYDataTable tabbyday)
        {
            code = 0;
            idpers = 0;
            this.dt_rp = dt_rp;

            issum = 0;
            cdvo = 0;
            graphic = 0;
            isrecalcmn = false;
            dt_edit = DateTime.MinValue;
            ischange = 0;

            // Each column is optional. A missing column or a DBNull keeps the default set above,
            // so a row with only some columns still loads.
            if (row.Table.Columns.Contains("CODE"))
            {
                code = row["CODE"] == DBNull.Value ? 0 : int.Parse(row["CODE"].ToString());
            }
            if (row.Table.Columns.Contains("IDPERS"))
            {
                idpers = row["IDPERS"] == DBNull.Value ? 0 : int.Parse(row["IDPERS"].ToString());
            }
            if (row.Table.Columns.Contains("CDVO"))
            {
                cdvo = row["CDVO"] == DBNull.Value ? 0 : int.Parse(row["CDVO"].ToString());
            }
            if (row.Table.Columns.Contains("GRAPHIC"))
            {
                graphic = row["GRAPHIC"] == DBNull.Value ? 0 : int.Parse(row["GRAPHIC"].ToString());
            }
            if (row.Table.Columns.Contains("ISSUM"))
            {
                issum = row["ISSUM"] == DBNull.Value ? (short)0 : short.Parse(row["ISSUM"].ToString());
            }
            if (row.Table.Columns.Contains("ISRECALCMN"))
            {
                if (row["ISRECALCMN"] != DBNull.Value)
                {
                    isrecalcmn = bool.Parse(row["ISRECALCMN"].ToString());
                }
            }
            if (row.Table.Columns.Contains("DT_EDIT"))
            {
                dt_edit = row["DT_EDIT"] == DBNull.Value ? DateTime.MinValue : DateTime.Parse(row["DT_EDIT"].ToString());
            }
            if (row.Table.Columns.Contains("GRAPHICPLAN"))
            {
                graphicplan = row["GRAPHICPLAN"] == DBNull.Value ? 0 : int.Parse(row["GRAPHICPLAN"].ToString());
            }

            // The arrays are filled directly below rather than through set_day, because FactTime
            // is still null here and set_day reads its hand flags.
            clear_days();

            int day;
            string s_day, s_hour;
            for (int i = 0; i < COUNTDAYS; i++)
            {
                day = i + 1;
                // Builds column names with two digits, e.g. day 7 gives "D07" for the vo code and
                // "D07H" for its hours.
                s_day = day < 10 ? "D0" + day.ToString() : "D" + day.ToString(); 
                s_hour = s_day+"H";

                if (row.Table.Columns.Contains(s_day) && row[s_day] != DBNull.Value)
                {
                    vos[i] = int.Parse(row[s_day].ToString());
                }
                if (row.Table.Columns.Contains(s_hour) && row[s_hour] != DBNull.Value)
                {
                    hours[i] = double.Parse(row[s_hour].ToString());
                }
            }
            
            SetExtendBrd(tabbyday);
            // Runs after the arrays are filled, so when getwrktime falls back to counting, it
            // counts the days loaded above.
            FactTime = getwrktime(row);
        }

        public BoardItem()
        {
            code = 0;
            idpers = 0;
            dt_rp = DateTime.MinValue;
            issum = 0;
            cdvo = 0;
            graphic = 0;
            isrecalcmn = false;
            dt_edit = DateTime.MinValue;
            graphicplan = 0;
            ischange = 0;

            clear_days();
            FactTime = new FactItem(0, 0, false, false);
        }

        #region инициализация массива рабочего месяца

        public void clear_days()
        {
            for (int i = 0; i < COUNTDAYS; i++)
            {
                vos[i] = 0;
                hours[i] = 0;
            }
        }

        public void set_day(int dayofmonth, int cdvo, double hour)
        {
            // Out-of-range days are ignored without error, e.g. 0 or 32.
            if (dayofmonth < 1 || dayofmonth > COUNTDAYS) return;
            else
            {
                vos[dayofmonth - 1] = cdvo;
                hours[dayofmonth - 1] = hour;

                // An automatic FactTime is recounted from the arrays, and a hand-set one is kept.
                // The recount produces a FactItem with both hand flags false.
                if (!FactTime.HandDays && !FactTime.HandHours)
                {
                    FactTime = getwrktime();
                }
            }
        }

        public void set_days(int[] cdvo, double[] hour)
        {
            // Both arrays need at least 31 elements. A shorter array leaves every slot and
            // FactTime as they were, and extra elements past 31 are ignored.
            if (cdvo.Length < COUNTDAYS || hour.Length < COUNTDAYS) return;
            else
            {
                for (int i = 0; i < COUNTDAYS; i++)
                {
                    vos[i] = cdvo[i];
                    hours[i] = hour[i];
                }

                if (!FactTime.HandDays && !FactTime.HandHours)
                {
                    FactTime = getwrktime();
                }
            }
        }

        /// <summary>
        /// An invalid day gives 0 and 0, the same as a day with nothing set.
        /// </summary>
        public void get_day(int dayofmonth, out int cdvo, out double hour)
        {
            if (dayofmonth < 1 || dayofmonth > COUNTDAYS)
            {
                cdvo = 0;
                hour = 0;
                return;
            }
            else
            {
                cdvo = vos[dayofmonth - 1];
                hour = hours[dayofmonth - 1];
            }
        }

        /// <summary>
        /// Returns the live array, not a copy. Writes through it change this record but do not
        /// recount FactTime.
        /// </summary>
        public int[] get_vos()
        {
            return vos;
        }

        /// <summary>
        /// Returns 0 for a day outside 1..31, so callers cannot tell an invalid day from an empty
        /// one.
        /// </summary>
        public int get_vo(int dayofmonth)
        {
            int vo = 0;
            if (dayofmonth > 0 && dayofmonth <= COUNTDAYS)
            {
                vo = vos[dayofmonth - 1];
            }
            return vo;
        }

        /// <summary>
        /// Unlike set_day and set_hour, this does not recount FactTime, even when no hand flag is
        /// set.
        /// </summary>
        public void set_vo(int dayofmonth, int cdvo)
        {
            if (dayofmonth < 1 || dayofmonth > COUNTDAYS) return;
            else
            {
                vos[dayofmonth - 1] = cdvo;
            }
        }

        /// <summary>
        /// Returns the live array. Changes made through it skip the FactTime recount done by
        /// set_hour.
        /// </summary>
        public double[] get_hours()
        {
            return hours;
        }

        public double get_hour(int dayofmonth)
        {
            double hour = 0;
            if (dayofmonth > 0 && dayofmonth <= COUNTDAYS)
            {
                hour = hours[dayofmonth - 1];
            }
            return hour;
        }

        public void set_hour(int dayofmonth, double hour)
        {
            if (dayofmonth < 1 || dayofmonth > COUNTDAYS) return;
            else
            {
                hours[dayofmonth - 1] = hour;

                if (!FactTime.HandDays && !FactTime.HandHours)
                {
                    FactTime = getwrktime();
                }
            }
        }

        /// <summary>
        /// Wraps the counting overload below and always returns a FactItem with both hand flags
        /// false.
        /// </summary>
        public FactItem getwrktime()
        {
            int days;
            double dhours;

            getwrktime(out days, out dhours);

            return new FactItem((short)days, dhours, false, false);
        }

        /// <summary>
        /// Uses the stored DAYS and HOURS only when all four columns exist and both values are
        /// nonzero. Otherwise it counts from the arrays, and the row's hand flags are not kept. For
        /// example, DAYS=0, HOURS=8 and HANDHOURS=true yields counted totals with HandHours false.
        /// </summary>
        public FactItem getwrktime(DataRow row)
        {
            FactItem tmpF = null;

            if (row.Table.Columns.Contains("DAYS") && row.Table.Columns.Contains("HOURS") && row.Table.Columns.Contains("HANDDAYS") && row.Table.Columns.Contains("HANDHOURS"))
            {
                short pdays = 0;
                double phours = 0;
                bool phanddays = false;
                bool phandhours = false;

                pdays = row["DAYS"] == DBNull.Value ? (short)0 : short.Parse(row["DAYS"].ToString());
                phours = row["HOURS"] == DBNull.Value ? 0 : double.Parse(row["HOURS"].ToString());
                phanddays = row["HANDDAYS"] == DBNull.Value ? false : bool.Parse(row["HANDDAYS"].ToString());
                phandhours = row["HANDHOURS"] == DBNull.Value ? false : bool.Parse(row["HANDHOURS"].ToString());

                if (pdays != 0 && phours != 0)
                {
                    tmpF = new FactItem(pdays, phours, phanddays, phandhours);
                }
                else
                {
                    tmpF = getwrktime();
                }
            }
            else
            {
                tmpF = getwrktime();
            }


            return tmpF;
        }

        /// <summary>
        /// Same as the month-wide version, limited to a date range that is clamped to this record's
        /// month.
        /// </summary>
        public FactItem getwrktime(DateTime dt_beg, DateTime dt_end)
        {
            int days;
            double dhours;

            getwrktime(dt_beg, dt_end, out days, out dhours);

            return new FactItem((short)days, dhours, false, false);
        }

        /// <summary>
        /// Recounts FactTime even when a hand flag is set, which is the way to discard hand-entered
        /// totals.
        /// </summary>
        public void FillFactTime()
        {
            FactTime = getwrktime();
        }

        /// <summary>
        /// Counts each slot whose vo code and hours are both nonzero and sums those hours. A slot
        /// with hours but a zero vo code adds nothing.
        /// </summary>
        public void getwrktime(out int days, out double dhours)
        {
            days = 0;
            dhours = 0;
            for (int i = 0; i < COUNTDAYS; i++)
            {
                if (vos[i] != 0 && hours[i] != 0)
                {
                    days++;
                    dhours += hours[i];
                }
            }
            // Math.Round rounds midpoints to even, and adding 0.0001 first pushes them up and
            // absorbs float drift. For example, 2.125 becomes 2.1251 and rounds to 2.13 rather
            // than 2.12, and 7.99499999 becomes 7.99509999 and rounds to 8.0.
            dhours = Math.Round(dhours + 0.0001, 2);
        }

        public void getwrktime(DateTime dt_beg, DateTime dt_end, out int days, out double dhours)
        {
            days = 0;
            dhours = 0;
            // Clamps the range to the span from dt_rp to one day before the same date next month.
            // For dt_rp on 1 March, a range of 20 February to 10 April becomes 1 to 31 March. If
            // the adjusted dt_beg is after dt_end, the loop does not run and both totals are 0.
            if (dt_beg < dt_rp)
            {
                dt_beg = dt_rp;
            }
            if (dt_end > dt_rp.AddMonths(1).AddDays(-1))
            {
                dt_end = dt_rp.AddMonths(1).AddDays(-1);
            }

            // Drops the time of day from the start, so a start of 5 March 18:00 still includes 5
            // March. Slots are indexed by calendar day, so this relies on dt_rp being the first of
            // its month.
            DateTime dt_curr = new DateTime(dt_beg.Year, dt_beg.Month, dt_beg.Day);
            while (dt_curr <= dt_end)
            {
                if (vos[dt_curr.Day-1] != 0 && hours[dt_curr.Day-1] != 0)
                {
                    days++;
                    dhours += hours[dt_curr.Day-1];
                }
                dt_curr = dt_curr.AddDays(1);
            }
            dhours = Math.Round(dhours + 0.0001, 2);
        }
        #endregion

        #region по дням
                
        public void SetExtendBrd(Boards.BOARDBYDAYDataTable tabbyday)
        {
            // Only the day of month of each row's DT_RP is used, so rows for the same day in
            // different months fall into the same entry, and the later row overwrites the earlier.
            // The short DTYPE overload skips rows whose type is not a defined NORM_HOUR.
            foreach (Boards.BOARDBYDAYRow row in tabbyday.Rows)
            {
                this.SetNormHour(row.DT_RP, row.CODE, row.DTYPE, row.DHOUR, row.HANDVO);
            }
        }
        
        /// <summary>
        /// Plain cast with no check, so an undefined number becomes an unnamed NORM_HOUR value. The
        /// DateTime/short overload of SetNormHour checks before calling this.
        /// </summary>
        public NORM_HOUR DayType(short type)
        {
            return (NORM_HOUR)type;
        }

        public short DayType(NORM_HOUR norm)
        {
            return (short)norm;
        }

        /// <summary>
        /// True only if some entry on that day has nonzero hours. A day whose entries were zeroed
        /// by ClearNormHour returns false.
        /// </summary>
        public bool IsNormHour(short day)
        {
            if (tab_byday.ContainsKey(day))
            {
                if (tab_byday[day].Count > 0)
                {
                    foreach (KeyValuePair<NORM_HOUR, BoardByDayItem> pair in tab_byday[day])
                    {
                        if (pair.Value.Dhour != 0)
                        return true;
                    }
                }
            }
            return false;
        }

        public bool IsNormHour(DateTime day)
        {
            return IsNormHour((short)day.Day);
        }

        /// <summary>
        /// Unlike IsNormHour, this ignores the hours value, so an entry zeroed by ClearNormHour
        /// still counts as existing when its Handvo matches.
        /// </summary>
        public bool ExistNormHour(DateTime period, NORM_HOUR norm, bool handvo)
        {
            if (tab_byday.ContainsKey((short)period.Day))
            {
                if (tab_byday[(short)period.Day].Count > 0)
                {
                    foreach (KeyValuePair<NORM_HOUR, BoardByDayItem> pair in tab_byday[(short)period.Day])
                    {
                        if (pair.Key == norm && pair.Value.Handvo == handvo)
                            return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// все исключение доплаты по всему периоду
        /// </summary>
        public List<NORM_HOUR> GetUniNormHour(bool handvo)
        {
            // Each norm appears once, in the order it is first met while walking the days. Entries
            // with zero hours or a different Handvo are left out.
            List<NORM_HOUR> norms = new List<NORM_HOUR>();
            foreach (KeyValuePair<short, Dictionary<NORM_HOUR, BoardByDayItem>> dict in tab_byday)
            {
                foreach (KeyValuePair<NORM_HOUR, BoardByDayItem> pair in dict.Value)
                {
                    if (pair.Value.Dhour != 0 && pair.Value.Handvo == handvo && !norms.Contains(pair.Key))
                        norms.Add(pair.Key);
                }
            }
            return norms;
        }

        /// <summary>
        /// Returns the live inner dictionary, so changes to it alter this record. Returns null, not
        /// an empty dictionary, for a day with no entries.
        /// </summary>
        public Dictionary<NORM_HOUR, BoardByDayItem> GetNormHour(DateTime pday)
        {
            short day = (short)pday.Day;

            if (tab_byday.ContainsKey(day))
            {
                return tab_byday[day];
            }

            return null;
        }

        /// <summary>
        /// Exposes the internal table itself, not a copy.
        /// </summary>
        public Dictionary<short, Dictionary<NORM_HOUR, BoardByDayItem>> GetNormHour()
        {
            return tab_byday;
        }

        /// <summary>
        /// If the day has any entry for norm_excl, the result is 0 whatever its hours. For example,
        /// with H_NIGHT_BEG=3 and H_HOLIDAY=8 on day 5, asking for H_NIGHT_BEG while excluding
        /// H_HOLIDAY returns 0. An entry for norm whose Handvo differs also gives 0.
        /// </summary>
        public double GetNormHour(short day, NORM_HOUR norm, NORM_HOUR norm_excl, bool handvo)
        {
            double result = 0;
            double tmpres = 0;
            bool isexcl = false;

            if (tab_byday.ContainsKey(day))
            {
                foreach (KeyValuePair<NORM_HOUR, BoardByDayItem> pair in tab_byday[day])
                {
                    if (pair.Key == norm_excl)
                    {
                        isexcl = true;
                    }
                    if (pair.Key == norm && pair.Value.Handvo == handvo)
                    {
                        tmpres = pair.Value.Dhour;
                    }
                }

                if (!isexcl)
                {
                    result = tmpres;
                }
            }

            return result;
        }

        /// <summary>
        /// Same exclusion rule as above, but the Handvo of the entry is not checked.
        /// </summary>
        public double GetNormHour(short day, NORM_HOUR norm, NORM_HOUR norm_excl)
        {
            double result = 0;
            double tmpres = 0;
            bool isexcl = false;

            if (tab_byday.ContainsKey(day))
            {
                foreach (KeyValuePair<NORM_HOUR, BoardByDayItem> pair in tab_byday[day])
                {
                    if (pair.Key == norm_excl)
                    {
                        isexcl = true;
                    }
                    if (pair.Key == norm)
                    {
                        tmpres = pair.Value.Dhour;
                    }
                }

                if (!isexcl)
                {
                    result = tmpres;
                }
            }

            return result;
        }

        public double GetNormHour(DateTime day, NORM_HOUR norm, NORM_HOUR norm_excl)
        {
            return GetNormHour((short)day.Day, norm, norm_excl);
        }

        /// <summary>
        /// Direct lookup: 0 when the day or norm is absent, or when the entry's Handvo differs from
        /// the one asked for.
        /// </summary>
        public double GetNormHour(short day, NORM_HOUR norm, bool handvo)
        {
            double result = 0;

            if (tab_byday.ContainsKey(day))
            {
                if (tab_byday[day].ContainsKey(norm))
                {                    
                    if (tab_byday[day][norm].Handvo == handvo)
                    {
                        result = tab_byday[day][norm].Dhour;
                    }
                }
            }
            return result;
        }

        public double GetNormHour(DateTime day, NORM_HOUR norm, bool handvo)
        {
            return GetNormHour((short)day.Day, norm, handvo);
        }

        public double GetNormHour(short day, NORM_HOUR norm)
        {
            double result = 0;

            if (tab_byday.ContainsKey(day))
            {
                if (tab_byday[day].ContainsKey(norm))
                {
                    result = tab_byday[day][norm].Dhour;
                }
            }

            return result;
        }

        public double GetNormHour(DateTime day, NORM_HOUR norm)
        {
            return GetNormHour((short)day.Day, norm);
        }

        /// <summary>
        /// Updates an existing entry in place. Hours and Handvo are always replaced, but the code
        /// is replaced only when nonzero, so passing 0 keeps the stored code. A new entry takes the
        /// code as given, 0 included.
        /// </summary>
        public void SetNormHour(short day, int code, NORM_HOUR norm, double hour, bool phandvo)
        {
            Dictionary<NORM_HOUR, BoardByDayItem> tmp;
            if (tab_byday.ContainsKey(day))
            {
                tmp = tab_byday[day];

                if (tmp.ContainsKey(norm))
                {
                    tmp[norm].Dhour = hour;
                    tmp[norm].Handvo = phandvo;
                    if (code != 0)
                    {
                        tmp[norm].Code = code;
                    }
                }
                else
                {                  
                    tmp.Add(norm, new BoardByDayItem(code, hour, phandvo));
                }
            }
            else
            {              
                // Creates the day's dictionary on first use, which keeps the rule that a day key
                // exists only when it has at least one entry.
                tmp = new Dictionary<NORM_HOUR, BoardByDayItem>();
                tmp.Add(norm, new BoardByDayItem(code, hour, phandvo));
                tab_byday.Add(day, tmp);
            }
        }
        
        /// <summary>
        /// Overloads without a flag store Handvo as false, and they also clear a true flag on an
        /// existing entry.
        /// </summary>
        public void SetNormHour(short day, int code, NORM_HOUR norm, double hour)
        {
            SetNormHour(day, code, norm, hour, false);
        }

        public void SetNormHour(DateTime day, int code, NORM_HOUR norm, double hour, bool phandvo)
        {
            SetNormHour((short)day.Day, code, norm, hour, phandvo);
        }

        public void SetNormHour(DateTime day, int code, NORM_HOUR norm, double hour)
        {
            SetNormHour((short)day.Day, code, norm, hour, false);
        }

        public void SetNormHour(DateTime day, int code, short type, double hour, bool phandvo)
        {
            // Numbers that are not defined NORM_HOUR values are skipped without error.
            if (Enum.IsDefined(typeof(NORM_HOUR), (int)type))
            {
                SetNormHour((short)day.Day, code, DayType(type), hour, phandvo);
            }
        }

        /// <summary>
        /// Applies the flag to every entry of the day and does nothing for a day without entries.
        /// </summary>
        public void SetNormHand(short day, bool phandvo)
        {
            if (tab_byday.ContainsKey(day))
            {
                foreach (KeyValuePair<NORM_HOUR, BoardByDayItem> pair in tab_byday[day])
                {
                    pair.Value.Handvo = phandvo;
                }
            }
        }

        /// <summary>
        /// Zeroes hours but keeps the entries, with their codes and Handvo. H_OVERWORK keeps its
        /// hours.
        /// </summary>
        public void ClearNormHour(short day)
        {
            if (tab_byday.ContainsKey(day))
            {
                foreach (KeyValuePair<NORM_HOUR, BoardByDayItem> pair in tab_byday[day])
                {
                    if (pair.Key != NORM_HOUR.H_OVERWORK)
                    {
                        pair.Value.Dhour = 0;
                    }
                }
            }
        }

        #endregion по дням

        #region выгрузить в datarow

        public void ToAddRow(Boards.BOARDSDataTable tab)
        {
            int day;
            string s_day, s_hour;
            // A typed row from this table. The record's fields are copied in, and FactTime
            // supplies the totals and hand flags.
            Boards.BOARDSRow row = tab.NewRow() as Boards.BOARDSRow;
            row.CODE = code;
            // Narrowed to int for the column, so an IdPers outside the int range would not fit.
            row.IDPERS = (int)idpers;
            row.DT_RP = dt_rp;
            row.ISSUM = issum;
            row.CDVO = cdvo;
            row.GRAPHIC = graphic;
            row.ISRECALCMN = isrecalcmn;
            row.DT_EDIT = dt_edit;
            row.DAYS = (short)FactTime.Days;
            row.HOURS = FactTime.Hours;
            row.HANDDAYS = FactTime.HandDays;
            row.HANDHOURS = FactTime.HandHours;

            for (int i = 0; i < COUNTDAYS; i++)
            {
                day = i + 1;
                s_day = day < 10 ? "D0" + day.ToString() : "D" + day.ToString(); 
                s_hour = s_day + "H";

                // Only day columns that the table defines are written, so a table with fewer day
                // columns takes a partial month.
                if (tab.Columns.Contains(s_day))
                {
                    row[s_day] = vos[i];
                }
                if (tab.Columns.Contains(s_hour))
                {
                    row[s_hour] = hours[i];
                }
            }
            row.Table.Rows.Add(row);
            // Marks the added row as Unchanged right away, so the table holds no pending insert
            // for it.
            row.Table.AcceptChanges();
        }

        public void ToAddRowByDay(Boards.BOARDBYDAYDataTable tab)
        {
            // Writes one row for each day-and-norm pair, including entries whose hours are zero.
            foreach (KeyValuePair<short, Dictionary<NORM_HOUR, BoardByDayItem>> pairday in tab_byday)
            {
                foreach (KeyValuePair<NORM_HOUR, BoardByDayItem> pairnorm in pairday.Value)
                {
                    Boards.BOARDBYDAYRow row = tab.NewRow() as Boards.BOARDBYDAYRow;

                    row.CODE = pairnorm.Value.Code;
                    // IDBOARD takes the sheet's code. DT_RP carries the entry's day within the
                    // sheet's month, so reading back through SetExtendBrd maps each row to its
                    // day. Handvo is not written.
                    row.IDBOARD = code;
                    row.DT_RP = dt_rp.AddDays(pairday.Key - dt_rp.Day);
                    row.DTYPE = DayType(pairnorm.Key);
                    row.DHOUR = pairnorm.Value.Dhour;

                    row.Table.Rows.Add(row);
                    row.Table.AcceptChanges();
                }
            }
        }

        #endregion выгрузить в datarow

        /// <summary>
        /// Maps a norm to its vo number. Both night norms map to DOP_NIGHT, and H_ABSENT and any
        /// other norm give UNKNOWN.
        /// </summary>
        public VO_NUM ConvertNorm(NORM_HOUR norm)
        {
            VO_NUM vo = VO_NUM.UNKNOWN;

            switch (norm)
            {
                case NORM_HOUR.H_DOP:
                    vo = VO_NUM.DOP_DOP;
                    break;
                case NORM_HOUR.H_EVENING:
                    vo = VO_NUM.DOP_EVENING;
                    break;
                case NORM_HOUR.H_HOLIDAY:
                    vo = VO_NUM.DOP_HOLIDAY;
                    break;
                case NORM_HOUR.H_NIGHT_BEG:
                    vo = VO_NUM.DOP_NIGHT;
                    break;
                case NORM_HOUR.H_NIGHT_END:
                    vo = VO_NUM.DOP_NIGHT;
                    break;
                case NORM_HOUR.H_WEEKEND:
                    vo = VO_NUM.DOP_WEEKEND;
                    break;
                case NORM_HOUR.H_ABSENT:
                    break;
                default:
                    break;
            }
            return vo;
        }
    }

    /// <summary>
    /// One per-day entry: a code, an hours value, and the Handvo flag. BoardItem changes these in
    /// place through SetNormHour, SetNormHand and ClearNormHour.
    /// </summary>
    [Serializable]
    public class BoardByDayItem
    {
        int code;
        public int Code
        {
            get { return code; }
            set { code = value; }
        }

        double dhour;
        public double Dhour
        {
            get { return dhour; }
            set { dhour = value; }
        }

        

        bool handvo;
        public bool Handvo
        {
            get { return handvo; }
            set { handvo = value; }
        }
                
        public BoardByDayItem(int pcode, double pdhour, bool phandvo)
        {
            code = pcode;
            dhour = pdhour;
            handvo = phandvo;
        }                
    }
}
