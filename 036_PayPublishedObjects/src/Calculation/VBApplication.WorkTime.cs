/*
 * Supplies payroll helpers on the shared VBApplication class: seniority text for sick pay,
 * unified-contribution and fund sums, working and calendar day counts, holiday checks, per-person
 * state flags from personal accounts, and a contribution calculation that caps income at a maximum
 * base. Most methods fetch a service from MELVILIAEnvironment.CurrEnvironment.Provider and combine
 * it with the running calculation state in Params, ParamsVo and Envr, which must already be set
 * up. When a requested period equals Params.dtCalcPeriod, several methods read data of the running
 * calculation, and for other periods they query stored history. getCalendarDays loads the holiday
 * table once and passes it to IsHolidayDate for each day, and IfFutureIsPartMonth builds on
 * getCalendarDays. CalcEV and CalcVZB may also write their amounts as tax rows through
 * IPayVBApplication.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

using ZvitInterface;
using ZvitData;
using ZvitServerData;
using MELVILIA.Config;
using ZvData;
using MELVILIA.Report;
using PayInterface;
using PayInterface.Envr;
using PayPublishedObjects.Envr;

#endregion
namespace PayPublishedObjects.Calculation
{
    public partial class VBApplication
    {
        /// <summary>
        /// Builds the seniority text for the current item and person, or an empty string. It
        /// returns empty when item parameter 207 is off, when no reference row qualifies, when the
        /// computed percent differs from ParamsVo.dPercent, or when anything inside the try throws,
        /// since the catch discards the exception.
        /// </summary>
        public String               //получить стаж для расчета з/п на больничном в 80% или 100%
            GetExplanSeniority(DateTime dtEnd)
        {
            String res = String.Empty;
            Double dbProcent = 0;
            DateTime dt_beg = DateTime.MinValue;
            int YEARS = 0, MOHTS = 0, DAYS = 0;

            if (!Envr._Vo.GetParamAsBool(ParamsVo.iCdVo, 207))
                return res;
            try
            {
                // The reference rows come from the organization's seniority book, and the person's
                // seniority records are looked up by each row's CODE.
                DataTable all = (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayVBApplication)) as
                    IPayVBApplication).GetHBSeniority(Envr.IDOrg);

                var dict = EnvrManager.Instance()
                    ._PersonService
                    .GetPersonSeniority(Envr, (int)Params.iPerson);

                // Only the first row with NUM equal to 1 whose CODE is in the person's dictionary
                // is used; both break statements below end the loop after that row, so later rows
                // are never examined.
                foreach (DataRow row in all.Rows)
                {
                    int num = row["NUM"] == DBNull.Value ? 0 : Int32.Parse(row["NUM"].ToString());
                    if (num != 1)
                        continue;
                    int cdperson_psr = row["CODE"] == DBNull.Value ? 0 : Int32.Parse(row["CODE"].ToString());
                    if (!dict.ContainsKey(cdperson_psr))
                        continue;

                    String strhelp = String.Empty;
                    // The seniority start date comes from the person's record for that code.
                    dt_beg = dict[cdperson_psr].Dt_beg;

                    if (dt_beg <= dtEnd)
                    {
                        // Years, months and days are split by the environment service; only full
                        // years and months feed the band check, while days appear only in the
                        // text.
                        EnvrManager.Instance()._EnvrService.GetSeniority(
                            dt_beg, dtEnd,
                            out YEARS, out MOHTS, out DAYS); //стаж

                        // Example: 6 years and 3 months gives 6*12+3 = 75 months, which lands in
                        // the 80 percent band.
                        int mohtsAll = YEARS * 12 + MOHTS; //месяацы +

                        // Seniority bands in months: under 60 gives 60%, 60 to 95 gives 80%, 96
                        // and over gives 100%.
                        if (mohtsAll < 60)//до 5 лет
                            dbProcent = 60;
                        if (mohtsAll >= 60 && mohtsAll < 96) //от 5 до 8 лет
                            dbProcent = 80;
                        if (mohtsAll >= 96)//более 8 лет
                            dbProcent = 100;
                        strhelp = "Загальний стаж на " + dtEnd.ToShortDateString() + " складає: " + YEARS.ToString() + " років "
                              + MOHTS.ToString() + " місяців " + DAYS.ToString() + " днів";
                        // The Chernobyl privilege note is appended only below the 100 percent
                        // band, when the person has the privilege and IsMedVo accepts the current
                        // item for the firm.
                        if (dbProcent < 100 && Params.bPrivChrn
                                 && EnvrManager.Instance()._EnvrService.IsMedVo(Params.iFirm, ParamsVo.iCdVo))
                        {
                            strhelp += "\nВраховується пільга на виплату допомоги постраждалим\n внаслідок Чорнобильської катастрофи";
                        }
                    }
                    else
                    {
                            // A start date after dtEnd gives no seniority; without the privilege
                            // dbProcent keeps its initial 0 and strhelp stays empty, so only an
                            // empty string can come back.
                            if (Params.bPrivChrn
                                && EnvrManager.Instance()._EnvrService.IsMedVo(Params.iFirm, ParamsVo.iCdVo))
                        {
                            dbProcent = 100;
                            strhelp = "Враховується пільга на виплату допомоги постраждалим\n внаслідок Чорнобильської катастрофи";
                        }
                    }
                    // The text is returned only when the computed percent matches the percent
                    // already set for the item in ParamsVo.dPercent; a mismatch leaves res empty.
                    if (dbProcent != ParamsVo.dPercent)
                        break;
                    res = strhelp;
                    break;
                }
            }
            catch { }
            return res;
        }

        /// <summary>
        /// Returns 0 for a num that is not a VO_NUM value; otherwise collects the item codes bound
        /// to that number's methods and sums them as a CALC_TYPE.VO sum through GetSumFotEV.
        /// </summary>
        public double GetSumVoEV(DateTime period, int num)
        {
            double sum = 0;
            if (Enum.IsDefined(typeof(VO_NUM), num))
                sum = GetSumFotEV(period, CALC_TYPE.VO, (VO_NUM)num, this.Envr._Vo.GetVoByMethod((VO_NUM)num,
                                                                     this.Envr._Methods.GetVOMethods((VO_NUM)num)));
            return sum;
        }

        /// <summary>
        /// Works like GetSumVoEV, but the codes come from the fund catalog and the sum is taken as
        /// CALC_TYPE.FUND.
        /// </summary>
        public double GetSumFundEV(DateTime period, int num)
        {
            double sum = 0;
            if (Enum.IsDefined(typeof(VO_NUM), num))
                sum = GetSumFotEV(period, CALC_TYPE.FUND, (VO_NUM)num, this.Envr._Funds.GetFundByMethod((VO_NUM)num,
                                                                       this.Envr._Methods.GetVOMethods((VO_NUM)num)));
            return sum;
        }

        /// <summary>
        /// For funds, sums amounts of the codes in lstEVZ; for any other type, returns one column
        /// of the period's CALCEV row chosen by num, and 0 when no row exists or num is not one of
        /// the three handled values.
        /// </summary>
        private double GetSumFotEV(DateTime period, CALC_TYPE type, VO_NUM num, List<int> lstEVZ)
        {
            double sum = 0;
            if (type == CALC_TYPE.FUND)
            {
                bool isTable = false;
                // Only the running calculation period has in-memory fund results; if any listed
                // code has entries there, stored rows are skipped entirely so amounts are not
                // counted twice.
                if (period == Params.dtCalcPeriod)
                {
                    foreach (int cdfd in lstEVZ)
                    {
                        Dictionary<long, CalculateItem> calc = this.Envr._Calculation.GetCalcAll(type, cdfd);
                        if (calc.Count > 0)
                        {
                            isTable = true;
                            sum += this.Envr._Calculation.GetRCalcSum(calc);
                        }
                    }
                }
                if (!isTable)
                {
                    IPayFunds pf = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayFunds)) as IPayFunds;

                    PayData.Funds.CALCFUNDDataTable tab = pf.GetCalcFunds((int)Params.iPerson, period);
                    // Keeps stored fund rows whose DT_RP equals DT_UP and, for each row, adds
                    // RSUMCALC once per matching code in lstEVZ, treating a null amount as 0.
                    sum += tab.Rows
                            .Cast<PayData.Funds.CALCFUNDRow>()
                            .Where(row => row.DT_RP == row.DT_UP).Select(row => lstEVZ.Where(cdfd => cdfd == row.CDFD).Sum(cdfd => row[tab.RSUMCALCColumn.ColumnName] == DBNull.Value ? 0 : row.RSUMCALC)).Sum();
                }
                return sum;
            }
            // получение сумм по ЕВ из таблицы CALCEV таблицы сумм ЕВ и их составляющих
            Params.SetSumEV(period, GetSumEVTab(period));

            PayData.Calculate.CALCEVRow rEV = Params.GetSumEV(period);
            if (rEV == null) return sum;

            switch (num)
            {
                case VO_NUM.EVZЕмп:         // нач. ЕВ внутренних суммируемых
                    sum = rEV.EVZ;
                    break;
                case VO_NUM.EVYМn:          // испр. ЕВ внутренних суммируемых
                    sum = rEV.EVY;
                    break;
                case VO_NUM.EVNЕвн:         // ЕВ
                    sum = rEV.EVN;
                    break;
            }
            return sum;
        }

        /// <summary>
        /// Forwards with isplangraphic set to true.
        /// </summary>
        public void getWorkTimes(DateTime dt_beg, DateTime dt_end, CALC_DAYS num, out Int32 days, out Double hours)
        {
            getWorkTimes(dt_beg, dt_end, num, true, out days, out hours);
        }
        /// <summary>
        /// Picks the alternate graphic from ParamsVo when IsAltSalary is true, else the person's
        /// graphic from Params, and lets the graphic service count days and hours between the dates
        /// in the num mode.
        /// </summary>
        public void getWorkTimes(DateTime dt_beg, DateTime dt_end, CALC_DAYS num, bool isplangraphic, out Int32 days, out Double hours)
        {
            Int32 iGraph = 0;
            if (IsAltSalary())
                iGraph = ParamsVo.iGraphicAlt;
            else
                iGraph = Params.iGraphic;
            EnvrManager.Instance()._EnvrGraphic.GetCountDaysPeriod(Envr.IDOrg, iGraph, dt_beg, dt_end, num, isplangraphic, out days, out hours);
            
        }

        /// <summary>
        /// Графики, отдельные для сотрудника, вероятность необходимости никода низкая, но логично ее участие
        /// </summary>
        public void getWorkTimes(Int64 idpers, DateTime dt_beg, DateTime dt_end, CALC_DAYS num, out Int32 days, out Double hours)
        {
            // When the chosen graphic is 0, the last board row whose item has parameter 108 on
            // supplies it, with Params.iGraphic as the fallback; this overload calls
            // GetCountDaysPeriod without the isplangraphic argument.
            int iGraph = IsAltSalary() ? ParamsVo.iGraphicAlt : Params.iGraphic;

            if (iGraph == 0)
            {
                // The board is requested for the first day of dt_beg's month.
                DateTime beg = new DateTime(dt_beg.Year, dt_beg.Month, 1);

                IPayBoards serv = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(
                    typeof(IPayBoards)) as IPayBoards;

                PayData.Boards.BOARDSDataTable tab = serv.GetBoard(beg, idpers, 0, 0);

                foreach (PayData.Boards.BOARDSRow row in tab.Rows.Cast<PayData.Boards.BOARDSRow>()
                                                                    .Where(item => this.Envr._Vo.GetParamAsBool(item.CDVO, 108)))
                    iGraph = row.GRAPHIC;

                if (iGraph == 0)
                    iGraph = Params.iGraphic;
            }
            EnvrManager.Instance()._EnvrGraphic.GetCountDaysPeriod(Envr.IDOrg, iGraph, dt_beg, dt_end, num, out days, out hours);
        }

        /// <summary>
        /// Passing null makes the overload load the holiday table on every call.
        /// </summary>
        public Boolean IsHolidayDate(DateTime dt_beg)
        {
            return this.IsHolidayDate(null, dt_beg);
        }
        // проверка даты пришедши по взормозоности, если это выходной день
        public Boolean IsHolidayDate(DataTable dtHolidays, DateTime dt_beg)
        {
            // A null or empty table makes the method load the holiday reference table itself, so
            // callers looping over dates should pass a loaded table to avoid one query per date.
            DataTable tab = dtHolidays;
            if (dtHolidays == null || dtHolidays.Rows.Count == 0)
            {
                List<String> fields = new List<String>() { "CODE", "DT_BEG", "DT_END", "NAME", "HOLIDAYCONST" };
                IZrpInit ser = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IZrpInit)) as IZrpInit;
                tab = ser.GetHB("ZRPHBHOLIDAY", fields, new Dictionary<String, String>());
            }

            foreach (DataRow row in tab.Rows)
            {
                // Rows with a null DT_BEG fall back to DateTime.MinValue.
                DateTime dt = row["DT_BEG"] == DBNull.Value ? DateTime.MinValue : DateTime.Parse(row["DT_BEG"].ToString());
                // A HOLIDAYCONST of 0 or null marks a one-time holiday that matches only its exact
                // DT_BEG, time part included.
                if ((row["HOLIDAYCONST"] == DBNull.Value ? 0 : Int32.Parse(row["HOLIDAYCONST"].ToString())) == 0)
                {
                     if (dt_beg == dt)
                        return true;
                    continue;
                }
                // A recurring holiday stops applying after its DT_END; a null DT_END sets no upper
                // bound.
                if (row["DT_END"] != DBNull.Value)
                {
                    DateTime dte = DateTime.Parse(row["DT_END"].ToString());
                    if (dt_beg > dte)
                        continue;
                }

                // A recurring holiday matches any date on or after its first DT_BEG with the same
                // day and month, so it repeats every year.
                if (dt_beg >= dt && dt_beg.Day == dt.Day && dt_beg.Month == dt.Month)
                {
                    // For methods 9 and 10 the reference date is ParamsVo.dtBegVo or
                    // ParamsVo.dtRegPeriod respectively; when the reference month starts on or
                    // before the month of the holiday's DT_BEG, the date is reported as not a
                    // holiday and no further rows are checked.
                    if (ParamsVo.iCdMethod == 9 || ParamsVo.iCdMethod == 10)
                    {
                        DateTime dbeg = ParamsVo.dtBegVo;
                        if (ParamsVo.iCdMethod != 9)
                                dbeg = ParamsVo.dtRegPeriod;
                        if (dbeg.AddDays(-dbeg.Day+1) <= dt.AddDays(-dt.Day + 1))  return false;
                    }
                    return true;
                }
            }
            return false;
        }

        // признак, что начиная с данного периода выборка(и) неполная
        // рекурсивно по будущим периода и проверка конкретного сотрудника по числу фактических часов
        public Int32 IfFutureIsPartMonth(DateTime period)
        {
            // Periods up to and including the calculation period count as complete (0); 1 means
            // the month is partial.
            if (Params.dtCalcPeriod >= period)
                return 0;
            // needdays counts non-holiday days from period to one millisecond before the same day
            // next month; with period on the first of a month that is the whole month, e.g. 31
            // calendar days less 2 holidays gives 29.
            Int32 needdays = getCalendarDays(period, period.AddMonths(+1).AddMilliseconds(-1), 2);
            IPayVBApplication ser = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(
                typeof(IPayVBApplication)) as IPayVBApplication;

            if (ser == null)
                return 1;
            // Adds the DAYS column of the person's calculation rows from the calculation period to
            // period; the unboxing cast needs the column to hold Int16 values.
            Int32 sum = ser.GetAllCalcForPeriod(Params.iPerson, Params.dtCalcPeriod, period)
                           .Rows.Cast<DataRow>().Aggregate(0, (current, calc) =>
                                            current + (Int16)calc["DAYS"]);

            // Example: needdays 21 and summed DAYS 19 returns 1; 21 or more returns 0.
            if (sum >= needdays)
                return 0;
            return 1;
        }

        // количество дней в переодный
        public Int32 getCalendarDays(DateTime dt_beg, DateTime dt_end, Int32 num)
        {
            // Counts days from dt_beg to dt_end inclusive in one-day steps; num 2 skips holidays,
            // any other num counts every day, e.g. the 1st to the 31st gives 31.
            DateTime current = dt_beg;
            Int32 days = 0;
            List<String> fields = new List<String>() { "CODE", "DT_BEG", "DT_END", "NAME", "HOLIDAYCONST" };
            IZrpInit ser = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IZrpInit)) as IZrpInit;
            // The holiday table is loaded once and reused for every date; if it comes back empty,
            // IsHolidayDate reloads it for each day.
            DataTable tab = ser.GetHB("ZRPHBHOLIDAY", fields, new Dictionary<String, String>());
            while (current <= dt_end)
            {
                if (num == 2)
                {
                    if (IsHolidayDate(tab, current) == false)
                        days++;
                }
                else
                    days++;
                current = current.AddDays(1);
            }
            return days;
        }

        /// <summary>
        /// Maps an item to a day-counting mode: calendar without holidays by default, the work plan
        /// when any of parameters 100, 101 or 102 is on, and plain calendar when 109 is on, which
        /// wins because it is checked last. For an item in GetParamAsBool's Num set past the
        /// cutoff, 101 and 109 are forced on, so the result is CALENDAR.
        /// </summary>
        private CALC_DAYS getCalcTimeType(Int32 cdvo)
        {
            CALC_DAYS num = CALC_DAYS.CALENDARNOHOLIDAYS;
            if (getParamBool(cdvo, 100)
                || getParamBool(cdvo, 101)
                || getParamBool(cdvo, 102))
                num = CALC_DAYS.WRKPLAN;
            if (this.GetParamAsBool(cdvo, 109))
                num = CALC_DAYS.CALENDAR;
            return num;
        }

        /// <summary>
        /// Reads a boolean item parameter: unknown codes give false, and items whose Num is 59, 8,
        /// 9, 39, 499 or 44 get fixed values for parameters 100, 101, 103 and 109 once their check
        /// date reaches the cutoff; every other case uses the stored value.
        /// </summary>
        private Boolean GetParamAsBool(Int32 cdvo, Int16 cdparam)
        {
            if (!Envr._Vo.TabVos.Keys.Contains(cdvo))
                return false;
            if (this.Envr._Vo.TabVos[cdvo].Num == 59
            || this.Envr._Vo.TabVos[cdvo].Num == 8
            || this.Envr._Vo.TabVos[cdvo].Num == 9
            || this.Envr._Vo.TabVos[cdvo].Num == 39
            || this.Envr._Vo.TabVos[cdvo].Num == 499
            || this.Envr._Vo.TabVos[cdvo].Num == 44)
            {
                // The check date comes from the stored checkDateBeginVo value; an unset one
                // (default DateTime) falls back to ParamsVo.dtBegVo.
                DateTime checkDate = this.GetDateParam2015("checkDateBeginVo");
                if (checkDate == new DateTime())
                    checkDate = ParamsVo.dtBegVo;
                if (checkDate >= new DateTime(2015, 7, 4))
                {
                    if (cdparam == 103) return true;
                    if (cdparam == 109) return true;
                    if (cdparam == 100) return false;
                    if (cdparam == 101) return true;
                }
            }
            return this.Envr._Vo.GetParamAsBool(cdvo, cdparam);
        }

        /// <summary>
        /// Goes through the private override, so the forced values there apply here too.
        /// </summary>
        internal Boolean getParamBool(Int32 cdvo, Int32 param)
        {
            return GetParamAsBool(cdvo, (Int16)param);
        }

        /// <summary>
        /// Reads the stored value directly, without the overrides that GetParamAsBool applies to
        /// booleans.
        /// </summary>
        public Int32 getParamInt(Int32 cdvo, Int32 param)
        {
            return this.Envr._Vo.GetParamAsInt(cdvo, (Int16)param);
        }

        /// <summary>
        /// Like getParamInt, the parameter number is narrowed to Int16 before the lookup.
        /// </summary>
        public Double getParamDbl(Int32 cdvo, Int32 param)
        {
            return this.Envr._Vo.GetParamAsDbl(cdvo, (Int16)param);
        }
        //Признак состояния: 1 – простой по вине предприятия; 2 – повременная, без учета ; 3 – повременная с учетом количества;4 – остаток, без учета; 5 – остаток с учетом количества
        private Int32 getSpSost(Int64 person, DateTime period)
        {
            // For the calculation period, the current person's state comes from Params.iSpSost and
            // any other person's from their personal accounts, where the last row read wins and
            // null counts as 0; for other periods the first history row is used, and no row gives
            // 0.
            Int32 spsost = 0;
            if (period == Params.dtCalcPeriod)
            {
                if (Params.iPerson == person)
                    spsost = Params.iSpSost;
                else
                {
                    IPayLicSchets serv = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(
                        typeof(IPayLicSchets)) as IPayLicSchets;
                    PayData.LicSchet.LICSCHETDataTable tab = serv.GetLicSchets(Params.iFirm, 0, person);
                    foreach (PayData.LicSchet.LICSCHETRow row in tab.Rows)
                        spsost = row[tab.SPSOSTColumn.ColumnName] == DBNull.Value ? 0 : row.SPSOST;
                }
            }
            else
            {
                IPayLicSchets serv = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(
                    typeof(IPayLicSchets)) as IPayLicSchets;
                PayData.LicSchet.LICSCHETDataTable tab = serv.GetLicHistory(Params.iFirm, period, 0, person);
                if (tab.Rows.Count > 0)
                    spsost = (tab.Rows[0] as PayData.LicSchet.LICSCHETRow).SPSOST;
            }
            return spsost;
        }

        /// <summary>
        /// Same lookup as getSpSost but on SPSOSTNUM, and for the calculation period it queries the
        /// accounts service even for the current person; the Double person id is truncated to
        /// Int64.
        /// </summary>
        public Int32 GetSpSostOnPeriod(Double person, DateTime period)
        {
            Int32 spsost = 0;
            if (period == Params.dtCalcPeriod)
            {
                IPayLicSchets serv = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(
                    typeof(IPayLicSchets)) as IPayLicSchets;
                PayData.LicSchet.LICSCHETDataTable tab = serv.GetLicSchets(Params.iFirm, 0, (Int64)person);
                foreach (PayData.LicSchet.LICSCHETRow row in tab.Rows)
                    spsost = row[tab.SPSOSTNUMColumn.ColumnName] == DBNull.Value ? 0 : row.SPSOSTNUM;
            }
            else
            {
                IPayLicSchets serv = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(
                    typeof(IPayLicSchets)) as IPayLicSchets;
                PayData.LicSchet.LICSCHETDataTable tab = serv.GetLicHistory(Params.iFirm, period, 0, (Int64)person);
                if (tab.Rows.Count > 0)
                {
                    PayData.LicSchet.LICSCHETRow first = tab.Rows[0] as PayData.LicSchet.LICSCHETRow;
                    spsost = first[tab.SPSOSTNUMColumn.ColumnName] == DBNull.Value ? 0 : first.SPSOSTNUM;
                }
            }
            return spsost;
        }

        /// <summary>
        /// Mirrors GetSpSostOnPeriod for the SPSOSTTYPE column, with the last row winning for the
        /// calculation period and the first row used for history.
        /// </summary>
        public Int32 GetSpSostTypeOnPeriod(Double person, DateTime period)
        {
            Int32 spsost = 0;
            if (period == Params.dtCalcPeriod)
            {
                IPayLicSchets serv = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(
                    typeof(IPayLicSchets)) as IPayLicSchets;
                PayData.LicSchet.LICSCHETDataTable tab = serv.GetLicSchets(Params.iFirm, 0, (Int64)person);
                foreach (PayData.LicSchet.LICSCHETRow row in tab.Rows)
                    spsost = row[tab.SPSOSTTYPEColumn.ColumnName] == DBNull.Value ? 0 : row.SPSOSTTYPE;
            }
            else
            {
                IPayLicSchets serv = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(
                    typeof(IPayLicSchets)) as IPayLicSchets;
                PayData.LicSchet.LICSCHETDataTable tab = serv.GetLicHistory(Params.iFirm, period, 0, (Int64)person);
                if (tab.Rows.Count > 0)
                {
                    PayData.LicSchet.LICSCHETRow first = tab.Rows[0] as PayData.LicSchet.LICSCHETRow;
                    spsost = first[tab.SPSOSTTYPEColumn.ColumnName] == DBNull.Value ? 0 : first.SPSOSTTYPE;
                }
            }
            return spsost;
        }

        // добавление записей в таблицу
        private void AddRec(DataTable tab, Dictionary<String, Object> attr)
        {
            // A null table or an empty attribute set adds nothing; keys without a matching column
            // are skipped, so the new row gets only known columns and defaults elsewhere.
            if (tab == null) return;
            if (attr.Count > 0)
            {
                DataRow row = tab.NewRow();
                foreach (KeyValuePair<String, Object> node in attr)
                {
                    if (!tab.Columns.Contains(node.Key)) continue;
                    row[node.Key] = node.Value;
                }
                row.Table.Rows.Add(row);
                // AcceptChanges commits every pending change in the table, so this row and any
                // earlier added rows no longer show as Added.
                row.Table.AcceptChanges();
            }
        }

        public Boolean IsVoPeriodical(Int32 cdvo)
        {
            return this.Envr._Vo.IsVoPeriodical(cdvo);
        }

        // период из переодных начислений
        public Int32 GetCountDaysVo(Double person, DateTime dt_beg, DateTime dt_end, Boolean period_type, Int32 cdvo)
        {
            // Sums the DAYS column of the service's time rows for the item and dates, with null
            // counted as 0; period_type is passed through unchanged.
            IPayVBApplication ser = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(
                typeof(IPayVBApplication)) as IPayVBApplication;
            DataTable tab = ser.GetTimeVo((Int64)person, dt_beg, dt_end, period_type, cdvo);
            return tab.Rows.Cast<DataRow>()
                      .Sum(row => row["DAYS"] == DBNull.Value ? 0 : Int32.Parse(row["DAYS"].ToString()));
        }

        // название не соответствует
        // подразумевается подсчет фактич по графику дней и часов переод тарифов/нач./таб.
        public void GetCountTimesVo(Double person, DateTime dt_beg, DateTime dt_end, List<Int32> lstCdVo, Int32 num, out Int32 days, out Double hours)
        {
            // Builds a set of distinct days covered by periodic accrual rows of the listed items,
            // gives each day a fixed 8 hours, and then counts only days inside dt_beg to dt_end.
            IPayVBApplication ser = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(
                typeof(IPayVBApplication)) as IPayVBApplication;
            DataTable tab = ser.GetCalcVoPeriodical((Int64)person, dt_beg, dt_end, lstCdVo);
            Dictionary<DateTime, Int32> days_dict = new Dictionary<DateTime, Int32>();
            days = 0;
            hours = 0;
            foreach (DataRow row in tab.Rows)
            {
                Int64 cdvo = row["CODE"] == DBNull.Value ? 0 : Int64.Parse(row["CODE"].ToString());
                DateTime start = row["DT_BEG"] == DBNull.Value ? DateTime.MinValue : DateTime.Parse(row["DT_BEG"].ToString());
                DateTime end = row["DT_END"] == DBNull.Value ? DateTime.MinValue : DateTime.Parse(row["DT_END"].ToString());
                // Rows flagged as storno (STORNOREC nonzero) contribute no days.
                Int32 flagStorno = row["STORNOREC"] == DBNull.Value ? 0 : Int32.Parse(row["STORNOREC"].ToString());
                // When the row's period has storno records, each day is checked on its own and
                // stornoed days are left out; otherwise every day from DT_BEG to DT_END is taken.
                Boolean isStornoPeriod = ser.IsStornoRecordPer((Int64)person, 0, 0, cdvo, start, end);
                if (flagStorno == 0)
                {
                    while (start <= end)
                    {
                        if (!isStornoPeriod || !ser.IsStornoRecord((Int64)person, 0, 0, cdvo, start))
                        {
                            // Overlapping rows add a day only once; e.g. rows covering days 1 to
                            // 10 and 5 to 15 with a range of days 1 to 12 give 12 days and 96
                            // hours.
                            if (!days_dict.ContainsKey(start))
                                days_dict.Add(start, 8);
                        }
                        start = start.AddDays(1);
                    }
                }
            }

            foreach (var day in days_dict.Where(day => day.Key >= dt_beg && day.Key <= dt_end && day.Value != 0))
            {
                days++;
                hours += day.Value;
            }
        }
        // получить сумму дней наиболее эффективным способом
        public Int32 GetCountDaysVos(Double person, DateTime dt_beg, DateTime dt_end, List<Int32> lstCdVo, Int32 num = 0)
        {
            // Runs the full day and hour count and returns only the days.
            Int32 days = 0;
            Double hours = 0;
            GetCountTimesVo(person, dt_beg, dt_end, lstCdVo, num, out days, out hours);
            return days;
        }
        // получить сумму часов
        public Double GetCountHoursVos(Double person, DateTime dt_beg, DateTime dt_end, List<Int32> lstCdVo, Int32 num = 0)
        {
            // Returns only the hours of the same count, so 12 counted days give 96 hours.
            Int32 days = 0;
            Double hours = 0;
            GetCountTimesVo(person, dt_beg, dt_end, lstCdVo, num, out days, out hours);
            return hours;
        }
        /// <summary>
        /// Hour counterpart of GetCountDaysVo: sums HOURS from the same service rows, with null
        /// counted as 0.
        /// </summary>
        public Double GetCountHoursVo(Double person, DateTime dt_beg, DateTime dt_end, Boolean period_type, Int32 cdvo)
        {
            IPayVBApplication ser = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(
                typeof(IPayVBApplication)) as IPayVBApplication;
            DataTable tab = ser.GetTimeVo((Int64)person, dt_beg, dt_end, period_type, cdvo);
            return tab.Rows.Cast<DataRow>()
                      .Sum(row => row["HOURS"] == DBNull.Value ? 0 : Double.Parse(row["HOURS"].ToString()));
        }
        // получить ставку по для сотрудника периодики -QuerySpravBankQT
        public Double GetHBSum(Int32 sprID, DateTime period)
        {
            // Returns the RSUM in effect on period, taken from the row with the latest DT_BEG not
            // after it; e.g. rows starting in months 1, 6 and 9 with period in month 7 give the
            // month 6 amount. A table without DT_BEG or RSUM gives 0, and among equal start dates
            // the later row wins.
            Double sum = 0;
            String colName;
            DataTable tab = (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(
                typeof(IRefBook)) as IRefBook).GetSpr(sprID, Params.iFirm, true,
                                                      false, out colName);
            if (!(tab.Columns.Contains("DT_BEG") && tab.Columns.Contains("RSUM")))
                return sum;
            DateTime dt_beg = DateTime.MinValue;
            foreach (DataRow row in tab.Rows)
            {
                DateTime dbeg = row["DT_BEG"] == DBNull.Value ? DateTime.MinValue : DateTime.Parse(row["DT_BEG"].ToString());
                if (dbeg <= period && dbeg >= dt_beg)
                {
                    dt_beg = dbeg;
                    sum = row["RSUM"] == DBNull.Value ? 0 : Double.Parse(row["RSUM"].ToString());
                }
            }
            return sum;
        }

        // получить дату пересчета для конкрентного сотрудника на период
        private DateTime getDateRecalc(Int64 person, DateTime period, TRecalc type)
        {
            // Returns DateTime.MinValue when the service has no recalculation entry for the person
            // in that period.
            DateTime dt_recalc = DateTime.MinValue;
            Dictionary<Int64, RecalcItem> dict = (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(
                typeof(IPayUni)) as IPayUni).GetRecalc(person, period);
            if (dict.ContainsKey(person))
                dt_recalc = dict[person].GetDate(type);
            return dt_recalc;
        }

        /// <summary>
        /// True when a recalculation date of the given type exists; the Int32 type is cast straight
        /// to TRecalc.
        /// </summary>
        public Boolean IsMonthRecalc(Double person, DateTime period, Int32 type)
        {
            Boolean isRecalc = false;
            if (getDateRecalc((Int64)person, period, (TRecalc)type) != DateTime.MinValue)
                isRecalc = true;
            return isRecalc;
        }


        private Boolean CalcVZB(PayData.Calculate.CALCPAPEREXTDataTable tab, Int64 code_in, Int32 cdvo_in, Double rsum_in, DateTime dt_up)
        {
            // Items outside entry range 3 to 15 need no charge and count as handled (true); false
            // means the item with Num 486 is missing or dt_up precedes its start.
            if (!IsVoInEntry(cdvo_in, 3, 15)) return true;

            Double dPercent = 0;
            PayInterface.Envr.VoItem vo = Envr._Vo.GetVoByNum(486);
            if (vo == null || dt_up < vo.Datebeg)
                return false;

            // The rate switches from 1.5 to 5 percent at a fixed dt_up cutoff; e.g. rsum_in 10000
            // gives 150 before it and 500 from it on.
            double percent = dt_up >= new DateTime(2024, 12, 1) ? 5 : 1.5;
            dPercent = rsum_in * percent / 100;

            if (dPercent != 0)
            {
                IPayVBApplication ser = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayVBApplication)) as IPayVBApplication;
                Boolean isTax, isTaxFirm;
                // An existing tax row for the income is updated, otherwise one is inserted only
                // when isTaxFirm allows it; with neither flag nothing is written.
                ser.CheckTax(code_in, vo.Code, out isTax, out isTaxFirm);
                if (isTax)
                    ser.UpdateTax(code_in, vo.Code, RoundEx(dPercent));
                else if (isTaxFirm)
                    ser.InsertTax(code_in, vo.Code, RoundEx(dPercent));
            }

            return true;
        }


        //расчет единого взноса
        private Boolean CalcEV(PayData.Calculate.CALCPAPEREXTDataTable tab, Int64 code_in, Int32 cdvo_in, Double rsum_in, DateTime dt_up,
                               VO_NUM type, ref Double rsum, ref Double sumFot)
        {
            // Computes the contribution for one income row so that income summed for the period
            // does not exceed the maximum base from GetSumMaxFot; the amount goes to rsum and the
            // accumulated base to sumFot.
            rsum = 0;

            Int32 min = 0, max = 0, cat = 0, cdvo = 0;
            Double sumMax = GetSumMaxFot(dt_up);
            Boolean b2 = false;

            // накопление в сумме выплаченного в периоде дохода первоначальных и переходящих объектов в пределах облагаемой выплаты
            // суммы такие суммируемые в разделе настройки параметрами объект
            // общий - EVZ, выборочный - EVY, несуммированный - EVN
            switch (type)
            {
                // Each type picks the entry range min to max that selects summed income and the
                // category whose percent is applied; any other type returns false at once.
                case VO_NUM.EVZЕмп: // нач. ЕВ внутренних суммируемых
                    min = 3;
                    max = 11;
                    cat = 1;
                    cdvo = (Int32)VO_NUM.EVZЕмп;
                    break;
                case VO_NUM.EVYМn: // испр. ЕВ внутренних суммируемых
                    min = 3;
                    max = 12;
                    cat = 5;
                    cdvo = (Int32)VO_NUM.EVYМn;
                    break;
                case VO_NUM.EVNЕвн: // ЕВ
                    min = 3;
                    max = 13;
                    cat = 3;
                    cdvo = (Int32)VO_NUM.EVNЕвн;
                    // For EVN, an income row whose item is the one with Num 39 is charged even
                    // when that item is outside the entry range.
                    b2 = this.Envr._Vo.GetVoByNum(39).Code == cdvo_in;
                    break;
                default:
                    return false;
            }
            PayInterface.Envr.VoItem v = this.Envr._Vo.GetVoByNum(cdvo);
            if (v == null)
                return false;
            foreach (PayData.Calculate.CALCPAPEREXTRow row in tab.Rows)  // перебираю таблицу расчета расчета
            {
                // The income row being charged is excluded by its CODE so it does not count toward
                // its own base.
                if ((row[tab.CODEColumn.ColumnName] == DBNull.Value ? 0 : row.CODE) == code_in) continue;     // исключить возможность суммирования текущего ВО                
                Int32 cdvoT = row[tab.CDVOColumn.ColumnName] == DBNull.Value ? 0 : row.CDVO;
                // Only rows whose own item cdvoT is in the entry range are summed. sumFot is
                // passed by ref and added to, so the caller's starting value carries over.
                if (IsVoInEntry(cdvoT, min, max))
                    sumFot += row[tab.RSUMColumn.ColumnName] == DBNull.Value ? 0 : row.RSUM;                          //приср сумму
            }
            if (IsVoInEntry(cdvo_in, min, max) | b2)
            {
                // Example: sumMax 10000, sumFot 8000, rsum_in 5000 and a 22 percent category give
                // (10000-8000)*22/100 = 440; with sumFot at 10000 or more the result is 0, and
                // below the cap the whole rsum_in is charged.
                if (sumFot >= sumMax)
                    rsum = 0;
                else if ((sumFot + rsum_in) > sumMax)
                    rsum = RoundEx((sumMax - sumFot) * GetCatZOPercent(dt_up, cat) / 100);
                else
                    rsum = RoundEx(rsum_in * GetCatZOPercent(dt_up, cat) / 100);

                // A tax row is written only for a nonzero amount when both dt_up and the
                // calculation period are before PERIOD_2016; otherwise the amount only comes back
                // through rsum.
                if ((rsum != 0) & dt_up < PERIOD_2016 & Params.dtCalcPeriod < PERIOD_2016)
                {
                    IPayVBApplication ser = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayVBApplication)) as IPayVBApplication;
                    if (ser.IsExistTax(code_in, v.Code))
                        ser.UpdateTax(code_in, v.Code, RoundEx(rsum));
                    else
                        ser.InsertTax(code_in, v.Code, RoundEx(rsum));
                }
                // True means the income was subject to the contribution, even when the capped
                // amount is 0.
                return true;
            }
            return false;
        }
    }
}
