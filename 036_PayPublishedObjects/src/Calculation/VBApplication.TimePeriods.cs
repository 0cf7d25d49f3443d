/*
 * Builds month-by-month tables and totals for payroll calculation scripts. It produces net
 * base-calculation sums for the months a recalculation covers, a pension rate row, and splits of a
 * date range into calendar months with worked days, hours and amounts. Many members get
 * IPayCalculate, IPayVBApplication or IPayLicSchets from the current environment's provider,
 * forward one call, and cast the script's double person number to long. The month-looping builders
 * read shared state from Params and Envr. On an exception they set VbExecute._IsError, log under
 * methodName and still return the rows gathered so far, wrapped as ZDataset over ZPlusDataSet.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using MELVILIA.Config;
using MELVILIA.Document.Script.VB;
using PayInterface;
using PayInterface.Envr;
using ZvitInterface;
using PayPublishedObjects.Envr;

namespace PayPublishedObjects.Calculation
{
    public partial class VBApplication
    {
	    /// <summary>
	    /// Returns a DT_UP/RSUM table of signed base-calculation sums per month other than period.
	    /// It first seeds zero rows for the months the recalculation flags select, then folds in
	    /// the items of the in-memory BASE tab: charges are added and every other vo type is
	    /// subtracted. Along the way it pushes GetSumEVTab results into Params.SetSumEV for each
	    /// month it touches. The person argument feeds only getDateRecalc; later lookups use
	    /// Params.iPerson.
	    /// </summary>
	    public ZDataset GetOtherMonthEx2004(double person, DateTime period)
        {
            // param4Rec is the single value source reused by every AddRec call, so DT_UP and RSUM
            // are both reassigned before each call.
            Dictionary<string, Object> param4Rec = new Dictionary<string, object>();
            // Caches getSpSost per month start, so each month is looked up once however many items
            // fall in it.
            var monthRecalcDictionarySnYtY = new Dictionary<DateTime, int>();
            // realDate is set in the seeding loop and carries over into the item loop below, where
            // it is reset per item.
            DateTime realDate = DateTime.MinValue;

            var tblCharge = new DataTable();
            tblCharge.Columns.Add("DT_UP", typeof(DateTime));
            tblCharge.Columns.Add("RSUM", typeof(double));
            param4Rec.Add("DT_UP", DateTime.MinValue);
            param4Rec.Add("RSUM", 0);

            try
            {
                // The three script flags together choose the first month the recalculation starts
                // from.
                bool blRecalc = ParamsVo.GetScriptParamAsBool("YearRecalc");
                bool blPriorMonthRecalc = ParamsVo.GetScriptParamAsBool("MonthRecalc");
                bool blWhatYearRecalc = ParamsVo.GetScriptParamAsBool("WhatYearRecalc");

                DateTime dtChargePriorMonth = DateTime.MinValue;

                // With YearRecalc off, dtChargePriorMonth stays MinValue and no months are seeded.
                // With MonthRecalc on, the start comes from getDateRecalc. Otherwise
                // WhatYearRecalc gives January of period's year, and its absence gives January of
                // the year before. Example: period 2021-04-01 with both off gives 2020-01-01.
                if (blRecalc)
                {
                    if (blPriorMonthRecalc) //розрахунок попереднього(чи поточного) місяця
                    {
                        dtChargePriorMonth = getDateRecalc((long) person, period, TRecalc.BY_PERSON);
                    }
                    else if (blWhatYearRecalc) //розрахунок поточного року з січня період розрахунку
                    {
                        dtChargePriorMonth = new DateTime(period.Year, 1, 1);
                    }
                    else // розрахунок попереднього року з січня
                    {
                        dtChargePriorMonth = new DateTime(period.Year - 1, 1, 1);
                    }
                }

                if (dtChargePriorMonth != DateTime.MinValue)
                {
                    // Walks month by month from the start up to, but not including, period. A
                    // start of 2021-01-01 with period 2021-04-01 visits January, February and
                    // March.
                    for (DateTime dtPriorMonthRecalc = dtChargePriorMonth;
                        dtPriorMonthRecalc < period;
                        dtPriorMonthRecalc = dtPriorMonthRecalc.AddMonths(1))
                    {
                        try
                        {
                            if (blRecalc)
                            {
                                // Without WhatYearRecalc, only months of the year before period
                                // are seeded. With it, months of period's year are seeded, or
                                // every visited month when MonthRecalc is also on. Example: start
                                // 2020-01-01 and period 2021-04-01 without WhatYearRecalc seeds 12
                                // rows for 2020 and none for January to March 2021.
                                if ((!blWhatYearRecalc && dtPriorMonthRecalc.Year == period.Year - 1)
                                    || (blWhatYearRecalc
                                        && (dtPriorMonthRecalc.Year == period.Year | blPriorMonthRecalc)))
                                {
                                    realDate = dtPriorMonthRecalc;

                                    if (Params.dtEmploy == dtPriorMonthRecalc)
                                    {
                                        realDate = Params.dtEmploy;
                                    }
                                    if (Params.dtDismiss == dtPriorMonthRecalc)
                                    {
                                        realDate = Params.dtDismiss;
                                    }

                                    // A zero row is seeded only when IsDateInPeriod places
                                    // realDate within Params.dtEmploy to Params.dtDismiss.
                                    if (EnvrManager.Instance()._EnvrGraphic.IsDateInPeriod(realDate, Params.dtEmploy, Params.dtDismiss))
                                    {
                                        param4Rec["DT_UP"] = dtPriorMonthRecalc;
                                        param4Rec["RSUM"] = 0;
                                        AddRec(tblCharge, param4Rec);
                                    }
                                }
                            }
                            else
                            {
                                param4Rec["DT_UP"] = dtPriorMonthRecalc;
                                param4Rec["RSUM"] = 0;
                                AddRec(tblCharge, param4Rec);
                            }
                            // Получаем суммы отчислений ЕВ по налоговым группам за каждый месяц
                            Params.SetSumEV(dtPriorMonthRecalc, GetSumEVTab(dtPriorMonthRecalc));
                        }
                        catch (Exception ex)
                        {
                            // A failure in one month flags the script error and logs that month's
                            // date, and the loop goes on with the next month.
                            VbExecute._IsError = true;
                            Logger.LogError(methodName,
                                "---------- РОЗРАХУНОК СКРИПТА: помилка розрахунку функції GetOtherMonthEx2004 для періоду " +
                                dtPriorMonthRecalc.ToShortDateString() + " -\n   ----------<" + ex.Message +
                                ">\n");
                        }
                    }
                }

                var dictValueBankDayBrutto = new Dictionary<DateTime, double>();

                //Получаем все основные начисления
                foreach (
                    KeyValuePair<long, Dictionary<long, CalculateItem>> vo in
                    this.Envr._Calculation.GetTab(CALC_TYPE.BASE))
                {
                    // Groups whose vo code has no VoItem contribute nothing.
                    VoItem objAccItem = this.Envr._Vo.GetVo((int) vo.Key);
                    if (objAccItem == null)
                        continue;

                    foreach (var voValue in vo.Value)
                    {
                        // After this step, dtMonDayInclude is always the first day of the item's
                        // Dt_up month. realDate is kept only when its month start already equals
                        // Dt_up. Example: Dt_up 2020-05-01 with realDate 2020-05-17 keeps
                        // realDate, and both cases yield 2020-05-01.
                        if (new DateTime(realDate.Year, realDate.Month, 1) != voValue.Value.Dt_up)
                            realDate = voValue.Value.Dt_up;

                        DateTime dtMonDayInclude = new DateTime(realDate.Year, realDate.Month, 1);

                        // Items of period's own month are left out, so the table covers only other
                        // months.
                        if (dtMonDayInclude == period)
                            continue;
                        // Items whose vo code equals the code GetCodeVoByNum returns for 39 are
                        // excluded.
                        if (objAccItem.Code == GetCodeVoByNum(39))
                            continue;

                        int iSpSost;

                        // Only the first item of a month calls getSpSost; later items of that
                        // month read the cached value.
                        if (monthRecalcDictionarySnYtY.ContainsKey(dtMonDayInclude))
                        {
                            iSpSost = monthRecalcDictionarySnYtY[dtMonDayInclude];
                        }
                        else
                        {
                            iSpSost = this.getSpSost(Params.iPerson, dtMonDayInclude);
                            monthRecalcDictionarySnYtY.Add(dtMonDayInclude, iSpSost);
                        }

                        // An item counts only if its vo is listed in the entries-table part in
                        // force for that month. It is added once for each subpart that lists it.
                        int iPartDox = this.Envr._TableEntriece.GetPartDox(dtMonDayInclude);
                        TabEntrPartItem part = this.Envr._TableEntriece.GetPartItem(iPartDox);

                        if (part != null)
                        {
                            foreach (KeyValuePair<int, string> kvp in part.SubParts)
                            {
                                if (this.Envr._TableEntriece.GetVoInTE(iPartDox, kvp.Key, vo.Key) != null)
                                {
                                    bool boolContitnue = false;

                                    // Finds the row of the item's month and applies the signed
                                    // sum. Example: a seeded row at 0 that receives a 1000 charge
                                    // and a 200 deduction ends at 800.
                                    foreach (DataRow rw4Charge in tblCharge.Rows)
                                    {
                                        if (Convert.ToDateTime(rw4Charge["DT_UP"]) == dtMonDayInclude)
                                        {
                                            if (objAccItem.Vo_type == VO_TYPE.CHARGE)
                                            {
                                                rw4Charge["RSUM"] = Convert.ToDouble(rw4Charge["RSUM"])
                                                                    + voValue.Value.RSum;
                                            }
                                            else
                                            {
                                                rw4Charge["RSUM"] = Convert.ToDouble(rw4Charge["RSUM"])
                                                                    - voValue.Value.RSum;
                                            }
                                            boolContitnue = true;
                                            // Stops at the first matching row, so one subpart
                                            // applies the item to at most one row.
                                            break;
                                        }
                                    }
                                    // The month had no row because it was not seeded, so a new row
                                    // starts with the signed sum, and that month's EV sums are set
                                    // as in the seeding loop.
                                    if (!boolContitnue)
                                    {
                                        param4Rec["DT_UP"] = dtMonDayInclude;
                                        if (objAccItem.Vo_type == VO_TYPE.CHARGE)
                                        {
                                            param4Rec["RSUM"] = voValue.Value.RSum;
                                        }
                                        else
                                        {
                                            param4Rec["RSUM"] = voValue.Value.RSum * -1;
                                        }
                                        AddRec(tblCharge, param4Rec);
                                        Params.SetSumEV(dtMonDayInclude, GetSumEVTab(dtMonDayInclude));
                                    }
                                }
                            }
                        }
                    }
                }

                foreach (var itemBankDayBrutto in dictValueBankDayBrutto)
                {
                    foreach (DataRow row in
                        tblCharge.Rows.Cast<DataRow>().Where(
                            row => Convert.ToDateTime(row["DT_UP"]) == itemBankDayBrutto.Key))
                    {
                        row["RSUM"] = Convert.ToDouble(row["RSUM"]) + itemBankDayBrutto.Value;
                    }
                }
            }
            catch (Exception ex)
            {
                // An error outside the per-month loop stops all further processing. The rows
                // collected up to that point are still returned.
                VbExecute._IsError = true;
                Logger.LogError(methodName,
                                "---------- РОЗРАХУНОК СКРИПТА: помилка розрахунку функції GetOtherMonthEx2004 -\n   ----------<" +
                                ex.Message + ">\n");
            }

            return new ZDataset(new ZPlusDataSet(tblCharge));
        }

        /// <summary>
        /// Returns a one- or two-row table of the pension rate for period. Before
        /// CalculationList.PERIOD_EV, the rate is a PENS_STRAX percent from _HotSpr. From that date
        /// on, it is the KoefNar of the ChevItem chosen by Params.iStStrax. Bound is 1 when the
        /// rate takes effect exactly on period.
        /// </summary>
        public ZDataset GetChargePensOnPeriod(DateTime period)
        {
            int iBound = 0;
            double dKoef = 0;

            DateTime dtBeginPeriod;
            DataRow rw;

            DataTable tbl = new DataTable();

            tbl.Columns.Add("DateBegin", typeof(DateTime));
            tbl.Columns.Add("Month", typeof(int));
            tbl.Columns.Add("Year", typeof(int));
            tbl.Columns.Add("Percent", typeof(double));
            tbl.Columns.Add("Bound", typeof(int));

            if (period < CalculationList.PERIOD_EV)
            {
                // dtBeginPeriod receives the date the found rate took effect. Example: period
                // 2015-03-01 with a rate starting that same day gives Bound 1.
                double rez = this.Envr._HotSpr.GetPercent(SPR_NUM.PENS_STRAX, period, out dtBeginPeriod);
                dKoef = rez;
                iBound = period == dtBeginPeriod ? 1 : 0;

                // For a rate starting mid-month, the rate in force on that month's first day is
                // also looked up. If one is found, it is written as an extra row ahead of the main
                // row. Both rows carry DateBegin = period, and dtBeginPeriod is overwritten by
                // this second lookup.
                if (dtBeginPeriod.Day != 1)
                {
                    DateTime dtBeginMonth = new DateTime(dtBeginPeriod.Year, dtBeginPeriod.Month, 1);
                    rez = this.Envr._HotSpr.GetPercent(SPR_NUM.PENS_STRAX, dtBeginMonth, out dtBeginPeriod);

                    if (dtBeginPeriod != DateTime.MinValue)
                    {
                        rw = tbl.NewRow();
                        rw["DateBegin"] = period;
                        rw["Month"] = period.Month;
                        rw["Year"] = period.Year;
                        rw["Percent"] = rez;
                        rw["Bound"] = dtBeginMonth == dtBeginPeriod ? 1 : 0;
                        rw.Table.Rows.Add(rw);
                        rw.Table.AcceptChanges();
                    }
                }
            }
            else
            {
                // When no ChevItem is found, the main row gets Percent 0 and Bound 0.
                ChevItem objNar = this.Envr._HotSpr.GetChevByNum(period, Params.iStStrax, out dtBeginPeriod);
                if (objNar != null)
                {
                    dKoef = objNar.KoefNar;
                    iBound = period == dtBeginPeriod ? 1 : 0;
                }
            }

            // The main row is added on every path, so the table always has at least one row.
            rw = tbl.NewRow();
            rw["DateBegin"] = period;
            rw["Month"] = period.Month;
            rw["Year"] = period.Year;
            rw["Percent"] = dKoef;
            rw["Bound"] = iBound;
            rw.Table.Rows.Add(rw);
            rw.Table.AcceptChanges();

            return new ZDataset(new ZPlusDataSet(new DataSet { Tables = { tbl } }));
        }

        /// <summary>
        /// Forwards to IPayCalculate.GetAllCalc. The cast to long drops any fraction of the person
        /// number.
        /// </summary>
        public double GetSumCalc(double person, DateTime dt_rp, int vo_type, int allperiod)
        {
            return
                (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof (IPayCalculate)) as IPayCalculate).GetAllCalc
                    ((long) person, dt_rp, vo_type, allperiod);
        }

        /// <summary>
        /// Total of charges through getChargeDeducate; GetDeducate below does the same for
        /// VO_TYPE.DEDUCATION.
        /// </summary>
        public double GetCharge(double person, DateTime dt_rp, int allperiod)
        {
            return getChargeDeducate((long) person, dt_rp, allperiod, VO_TYPE.CHARGE);
        }

        public double GetDeducate(double person, DateTime dtRp, int allperiod)
        {
            return getChargeDeducate((long) person, dtRp, allperiod, VO_TYPE.DEDUCATION);
        }

        /// <summary>
        /// Opening balance: the sum of RSUM over GetHandSaldo rows for the vo codes with the
        /// BALANCE method. When no such codes exist, it returns 0 without querying.
        /// </summary>
        public double GetBeginSaldo(double person, DateTime dtRp)
        {
            double res = 0;
            List<int> listCDVO = this.Envr._Vo.GetVoByMethod(VO_NUM.BALANCE, this.Envr._Methods.GetVOMethods(VO_NUM.BALANCE));
            if (listCDVO.Count == 0) {
                return res;
            }
            // A null RSUM counts as 0; any other value is parsed from its string form.
            return
                ((MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof (IPayCalculate)) as IPayCalculate).
                    GetHandSaldo((long) person, dtRp, listCDVO).Rows.Cast<DataRow>().Sum(
                        row => row["RSUM"] == DBNull.Value ? 0 : double.Parse(row["RSUM"].ToString())));
        }

        /// <summary>
        /// In PREDVIDRAHUNOK mode with PeriodPayment 0, the total comes from the in-memory BASE
        /// tab, summing RSum over every item whose vo type matches type; person, dt_rp and
        /// allperiod are then ignored. In every other case, the stored total from GetAllCalc is
        /// returned.
        /// </summary>
        private double getChargeDeducate(long person, DateTime dt_rp, int allperiod, VO_TYPE type)
        {
            double spent = 0;

            IPayCalculate objPayCalculate =
                MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof (IPayCalculate)) as IPayCalculate;

            if (Params._EScrType == EXECUTE_SCRIPT_TYPE.PREDVIDRAHUNOK && this.Envr._Params.PeriodPayment == 0)
            {
                foreach (KeyValuePair<long, Dictionary<long, CalculateItem>> @group in this.Envr._Calculation.GetTab(CALC_TYPE.BASE))
                {
                    VoItem objAccItem = this.Envr._Vo.GetVo((int)@group.Key);
                    if (objAccItem == null || objAccItem.Vo_type != type)
                        continue;

                    spent += @group.Value.Sum(item_vo => item_vo.Value.RSum);
                }
            }
            else spent = objPayCalculate.GetAllCalc(person, dt_rp, (int) type, allperiod);

            return spent;
        }

        /// <summary>
        /// Thin wrapper over IPayCalculate.GetNotPaySum; the public GetSumNotPay below only
        /// converts the person number.
        /// </summary>
        private double getSumNotPay(long person, DateTime dt_rp, int withoutTax)
        {
            return
                (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof (IPayCalculate)) as IPayCalculate).GetNotPaySum
                    (person, dt_rp, withoutTax);
        }

        public double GetSumNotPay(double person, DateTime dt_rp, int withoutTax)
        {
            return getSumNotPay((long) person, dt_rp, withoutTax);
        }

        /// <summary>
        /// Returns 0 without any query when periodPayment is 0. Otherwise it takes each non-zero
        /// GROUPPAY of the person's pay-period groups and sums RSUM over that group's rows whose
        /// CDVO belongs to a vo with the PRESENTONCE method.
        /// </summary>
        public double GetSumPayExc(double person, DateTime dt_rp, int periodPayment)
        {
            double rez = 0;

            if (periodPayment != 0)
            {
                long ll;
                IPayVBApplication objPayVBApplication =
                    MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof (IPayVBApplication)) as IPayVBApplication;

                DataTable tb1 = objPayVBApplication.GetGroupPayPeriod((long) person, dt_rp);
                long a;
                List<int> listCDVO = this.Envr._Vo.GetVoByMethod(VO_NUM.PRESENTONCE,
                                                                 this.Envr._Methods.GetVOMethods(VO_NUM.PRESENTONCE));

                foreach (DataRow rws in tb1.Rows)
                {
                    // A null GROUPPAY reads as 0, and that group is skipped.
                    ll = rws["GROUPPAY"] == DBNull.Value ? 0 : long.Parse(rws["GROUPPAY"].ToString());
                    if (ll != 0)
                    {
                        foreach (DataRow rw in
                            objPayVBApplication.GetSumPayPeriod((long) person, dt_rp, ll).Rows)
                        {
                            // A null CDVO reads as 0 and counts only if 0 is in listCDVO.
                            a = rw["CDVO"] == DBNull.Value ? 0 : long.Parse(rw["CDVO"].ToString());

                            if (listCDVO.Contains((int) a))
                            {
                                rez += rw["RSUM"] == DBNull.Value ? 0 : double.Parse(rw["RSUM"].ToString());
                            }
                        }
                    }
                }
            }

            return rez;
        }

        /// <summary>
        /// Sums RSUM over the GetSumListVos rows for the person, date range and entries-table part
        /// and subpart, with a null RSUM counting as 0.
        /// </summary>
        public double GetSumTE(double person, DateTime dt_beg, DateTime dt_end, int part, int subpart)
        {
            return
                (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof (IPayVBApplication)) as IPayVBApplication).
                    GetSumListVos((long) person, dt_beg, dt_end, part, subpart).Rows.Cast<DataRow>().Sum(
                        row => row["RSUM"] == DBNull.Value ? 0 : double.Parse(row["RSUM"].ToString()));
        }

        /// <summary>
        /// Splits dt_beg..dt_end into calendar months and returns one row per month. Each row holds
        /// the month's sub-range, the work days and hours for the vo's calculation type, and the
        /// WRKPLAN days and hours in TMPDAYS/TMPHOURS. RSUM is midsum times days when ismiddays is
        /// set, otherwise times hours, rounded to 2 places.
        /// </summary>
        public ZDataset GetTimePeriod(int cdvo, DateTime dt_beg, DateTime dt_end, double midsum, bool ismiddays)
        {
            int iWorkDays, iWorkDaysEx;
            double iWorkHours, iWorkHoursEx, Rsum;
            DateTime dtCalcDt, dtCalcMonth, dtCalcDay, dtMBeg, dtMEnd;
            CALC_DAYS enCalcDays;
            DataTable tb = null;

            tb = new DataTable();
            tb.Columns.Add("DT_UP", typeof (DateTime));
            tb.Columns.Add("DT_BEG", typeof (DateTime));
            tb.Columns.Add("DT_END", typeof (DateTime));
            tb.Columns.Add("DAYS", typeof (int));
            tb.Columns.Add("HOURS", typeof (double));
            tb.Columns.Add("TMPDAYS", typeof (int));
            tb.Columns.Add("TMPHOURS", typeof (double));
            tb.Columns.Add("RSUM", typeof (double));

            // All three dates are month starts. dtCalcDt walks the months, dtCalcMonth marks the
            // first month of the range and dtCalcDay the last.
            dtCalcDt = new DateTime(dt_beg.Year, dt_beg.Month, 1);
            dtCalcMonth = new DateTime(dt_beg.Year, dt_beg.Month, 1);
            dtCalcDay = new DateTime(dt_end.Year, dt_end.Month, 1);
            enCalcDays = getCalcTimeType(cdvo);

            // When the two years are more than 30 apart, the empty table is returned without any
            // calculation.
            if (Math.Abs(dt_beg.Year - dt_end.Year) > 30)
                return new ZDataset(new ZPlusDataSet(tb));

            try
            {
                // If dt_end falls in an earlier month than dt_beg, the loop never runs and the
                // table stays empty.
                while (dtCalcDt <= dtCalcDay)
                {
                    try
                    {
                        // Each month's sub-range is the full month by default. The first month
                        // starts at dt_beg, the last ends at dt_end, and a single month uses both.
                        // Example: 2021-01-15..2021-03-10 gives 15–31 Jan, 1–28 Feb and 1–10 Mar.
                        dtMBeg = dtCalcDt;
                        dtMEnd = GetLastDay(dtCalcDt);

                        if (dtCalcDt == dtCalcMonth)
                        {
                            dtMBeg = dt_beg;
                            dtMEnd = GetLastDay(dtCalcDt);
                        }

                        if (dtCalcDt == dtCalcDay)
                        {
                            dtMBeg = dtCalcDt;
                            dtMEnd = dt_end;
                        }

                        if (dtCalcMonth == dtCalcDay)
                        {
                            dtMBeg = dt_beg;
                            dtMEnd = dt_end;
                        }

                        // The branches differ only in the getWorkTimes overload used for the vo's
                        // own type; the TMP counts are always taken with WRKPLAN.
                        if (CALC_DAYS.WRKPLAN != enCalcDays)
                        {
                            getWorkTimes(dtMBeg, dtMEnd, enCalcDays, out iWorkDays, out iWorkHours);
                            getWorkTimes(dtMBeg, dtMEnd, CALC_DAYS.WRKPLAN, false, out iWorkDaysEx, out iWorkHoursEx);
                        }
                        else
                        {
                            getWorkTimes(dtMBeg, dtMEnd, enCalcDays, false, out iWorkDays, out iWorkHours);
                            getWorkTimes(dtMBeg, dtMEnd, CALC_DAYS.WRKPLAN, false, out iWorkDaysEx, out iWorkHoursEx);
                        }

                        // Example: midsum 100 with 12 work days gives RSUM 1200.00.
                        if (ismiddays)
                        {
                            Rsum = CalcService.FrmSum(midsum * iWorkDays, 2);
                        }
                        else
                        {
                            Rsum = CalcService.FrmSum(midsum * iWorkHours, 2);
                        }

                        DataRow rw = tb.NewRow();
                        rw["DT_UP"] = dtCalcDt;
                        rw["DT_BEG"] = dtMBeg;
                        rw["DT_END"] = dtMEnd;
                        rw["DAYS"] = iWorkDays;
                        rw["HOURS"] = iWorkHours;
                        rw["TMPDAYS"] = iWorkDaysEx;
                        rw["TMPHOURS"] = iWorkHoursEx;
                        rw["RSUM"] = Rsum;

                        rw.Table.Rows.Add(rw);
                        rw.Table.AcceptChanges();
                    }

                    catch (Exception ex)
                    {
                        // A failing month is logged with its date and gets no row; the loop
                        // continues.
                        VbExecute._IsError = true;
                        Logger.LogError(methodName,
                                        "---------- РОЗРАХУНОК СКРИПТА: помилка розрахунку функції GetTimePeriod для періоду " +
                                        dtCalcDt.ToShortDateString() + " -\n   ----------<" + ex.Message + ">\n");
                    }
                    // The advance sits after the catch, so a failing month still moves the loop
                    // forward.
                    dtCalcDt = dtCalcDt.AddMonths(1);
                }
            }
            catch (Exception ex)
            {
                VbExecute._IsError = true;
                Logger.LogError(methodName,
                                "---------- РОЗРАХУНОК СКРИПТА: помилка розрахунку функції GetTimePeriod -\n   ----------<" +
                                ex.Message + ">\n");
            }

            return new ZDataset(new ZPlusDataSet(tb));
        }

        /// <summary>
        /// Uses the same monthly split as GetTimePeriod, but takes the amount from the person's
        /// account rate (SALARY) and schedule group (GRAPHIC) for each month. It also writes an
        /// Explain text showing the arithmetic. procent is applied to RSUM only when calcProcent is
        /// set. Months whose planned days and hours are both 0 get no row.
        /// </summary>
        public ZDataset GetTimePeriodPRS(int cdvo, DateTime dt_beg, DateTime dt_end, double procent, bool calcProcent)
        {
            IPayLicSchets objPayLicSchets =
                MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof (IPayLicSchets)) as IPayLicSchets;

            int iWorkDays, iWorkDaysEx;
            double iWorkHours, iWorkHoursEx, Rsum;
            DateTime dtCalcDt, dtCalcMonth, dtCalcDay, dtMBeg, dtMEnd;
            CALC_DAYS enCalcDays;
            DataTable tb = null;

            tb = new DataTable();
            tb.Columns.Add("DT_UP", typeof (DateTime));
            tb.Columns.Add("DT_BEG", typeof (DateTime));
            tb.Columns.Add("DT_END", typeof (DateTime));
            tb.Columns.Add("DAYS", typeof (int));
            tb.Columns.Add("HOURS", typeof (double));
            tb.Columns.Add("PLANDAYS", typeof (int));
            tb.Columns.Add("PLANHOURS", typeof (double));
            tb.Columns.Add("TMPDAYS", typeof (int));
            tb.Columns.Add("TMPHOURS", typeof (double));
            tb.Columns.Add("RSUM", typeof (double));
            tb.Columns.Add("RSUMCALC", typeof (double));
            tb.Columns.Add("Explain", typeof (string));

            dtCalcDt = new DateTime(dt_beg.Year, dt_beg.Month, 1);
            dtCalcMonth = new DateTime(dt_beg.Year, dt_beg.Month, 1);
            dtCalcDay = new DateTime(dt_end.Year, dt_end.Month, 1);
            enCalcDays = getCalcTimeType(cdvo);

            if (Math.Abs(dt_beg.Year - dt_end.Year) > 30)
                return new ZDataset(new ZPlusDataSet(tb));

            try
            {
                while (dtCalcDt <= dtCalcDay)
                {
                    try
                    {
                        dtMBeg = dtCalcDt;
                        dtMEnd = GetLastDay(dtCalcDt);

                        if (dtCalcDt == dtCalcMonth)
                        {
                            dtMBeg = dt_beg;
                            dtMEnd = GetLastDay(dtCalcDt);
                        }

                        if (dtCalcDt == dtCalcDay)
                        {
                            dtMBeg = dtCalcDt;
                            dtMEnd = dt_end;
                        }

                        if (dtCalcMonth == dtCalcDay)
                        {
                            dtMBeg = dt_beg;
                            dtMEnd = dt_end;
                        }

                        try
                        {
                            if (CALC_DAYS.WRKPLAN != enCalcDays)
                            {
                                getWorkTimes(dtMBeg, dtMEnd, enCalcDays, out iWorkDays, out iWorkHours);
                                getWorkTimes(dtMBeg, dtMEnd, CALC_DAYS.WRKPLAN, false, out iWorkDaysEx,
                                             out iWorkHoursEx);
                            }
                            else // Для перерасчетов
                            {
                                // For WRKPLAN, the person-specific overload is used. The first
                                // count runs to the last day of dtMEnd's month; the second runs
                                // only to dtMEnd.
                                getWorkTimes(Params.iPerson, dtMBeg, GetLastDay(dtMEnd), CALC_DAYS.WRKPLAN,
                                             out iWorkDays, out iWorkHours);
                                getWorkTimes(Params.iPerson, dtMBeg, dtMEnd, CALC_DAYS.WRKPLAN, out iWorkDaysEx,
                                             out iWorkHoursEx);
                            }
                        }
                        catch (Exception e)
                        {
                            // Logs the exception and rethrows it, so the per-month catch below
                            // flags the error and skips the month.
                            Logger.LogException(e);
                            throw;
                        }

                        PayData.LicSchet.LICSCHETDataTable LicTable;

                        // The current calculation month reads the live account records; any other
                        // month reads history at that month's first day.
                        if (Params.dtCalcPeriod == dtCalcDt)
                        {
                            LicTable = objPayLicSchets.GetLicSchets(Params.iFirm, 0, Params.iPerson);
                        }
                        else
                        {
                            LicTable = objPayLicSchets.GetLicHistory(Params.iFirm, dtCalcDt, 0, Params.iPerson);
                        }

                        if (LicTable.Count == 0)
                        {
                            // For a month after dtCalcPeriod that has no history, walks back one
                            // month at a time until a record turns up. The last month tried is two
                            // months before dtCalcPeriod. Example: with dtCalcPeriod in March and
                            // dtCalcDt in May, it tries April, March, February and January.
                            if (dtCalcDt > Params.dtCalcPeriod)
                            {
                                // Ищем любую запись за предыдущие периоды
                                DateTime buf = dtCalcDt.AddMonths(-1);
                                LicTable = objPayLicSchets.GetLicHistory(Params.iFirm, buf, 0, Params.iPerson);
                                while (LicTable.Count == 0 &&
                                       buf >= Params.dtCalcPeriod.AddMonths(-1))
                                    // в pay_licschet history есть запись на первое число предыдущего месяца для EV_DTUP
                                {
                                    buf = buf.AddMonths(-1);
                                    LicTable = objPayLicSchets.GetLicHistory(Params.iFirm, buf, 0, Params.iPerson);
                                }
                            }
                            else if (dtCalcDt == Params.dtCalcPeriod)
                            {
                                LicTable = objPayLicSchets.GetLicSchets(Params.iFirm, 0, Params.iPerson);
                            }
                        }

                        // Group and rate stay 0 when the account row has a null or zero GRAPHIC or
                        // SALARY. Planned days and hours start from
                        // GetPlanDaysOnPeriod/GetPlanHoursOnPeriod and are replaced by the
                        // schedule group's PLANTIME row when one exists.
                        int iGroup = 0;
                        double debildStavka = 0;
                        double plantHoursRazn = GetPlanHoursOnPeriod(dtCalcDt);
                        //Запланованих днів у місяці
                        double plantDaysRazn = GetPlanDaysOnPeriod(dtCalcDt);

                        if (LicTable.Count != 0)
                        {
                            if (LicTable[0]["SALARY"] != DBNull.Value &&
                                Convert.ToDouble(LicTable[0]["SALARY"]) != 0)
                                debildStavka = Convert.ToDouble(LicTable[0]["SALARY"]);

                            if (LicTable[0]["GRAPHIC"] != DBNull.Value &&
                                Convert.ToDouble(LicTable[0]["GRAPHIC"]) != 0)
                                iGroup = Convert.ToInt16(LicTable[0]["GRAPHIC"]);
                        }

                        PayData.Graphic.PLANTIMERow planTimeRow =
                            EnvrManager.Instance()._EnvrBoard.GetPlanTime(iGroup, dtCalcDt, Envr._Graphics,
                                                                          Params._UserID);
                        if (planTimeRow != null)
                        {
                            plantDaysRazn = planTimeRow.DAYS;
                            plantHoursRazn = planTimeRow.HOURS;
                        }

                        // continue jumps straight to the while test and would skip the advance at
                        // the loop's end, so the month is advanced here first. No row is written
                        // for this month.
                        if (plantDaysRazn == 0 && plantHoursRazn == 0)
                        {
                            dtCalcDt = dtCalcDt.AddMonths(1);
                            continue;
                        }

                        string s1 = "";
                        string s2 = "";
                        string s3 = "";
                        string s4 = "";
                        Rsum = 0;

                        // When GetSysPaymentType of the account's CDVO is 0, SALARY is treated as
                        // a monthly rate and divided over the month's days or hours. Any other
                        // value treats SALARY as a per-day or per-hour rate that is multiplied
                        // directly.
                        if (GetSysPaymentType(Convert.ToInt16(LicTable[0]["CDVO"])) == 0)
                        {
                            // Part-time branch. The monthly rate is scaled by actual over planned
                            // for the whole month, then divided by actual and multiplied by the
                            // count for the sub-range.
                            if (GetNotFullWorkDayForPerson(Params.iPerson))
                            {
                                // iTypeCalcGraphic 1 works in days; any other value works in
                                // hours.
                                if (Params.iTypeCalcGraphic == 1)
                                {
                                    // The count of days worked is taken over this month's part of
                                    // the dt_beg..dt_end range, and it replaces the count computed
                                    // above.
                                    iWorkDaysEx =
                                        Convert.ToInt32(GetCountDaysEx(Params.iPerson, iGroup, dtMBeg,
                                                                       dtMEnd, 1, true));

                                    //фактично відпрацьовані дні
                                    double month_work_days_fact = GetCountDaysEx(Params.iPerson, iGroup, dtCalcDt,
                                                                                 GetLastDay(dtCalcDt), 1, true);

                                    //заплановані дні
                                    double month_work_days = GetCountDaysEx(Params.iPerson, iGroup, dtCalcDt, GetLastDay(dtCalcDt), 1,
                                                       false);

                                    // Example: rate 10000, 20 planned and 10 actual days gives
                                    // 5000, then 500 per day, and 4 days in range give 2000.
                                    // Scaling then dividing by actual returns the full-time daily
                                    // rate, apart from rounding.
                                    debildStavka = CalcService.FrmSum(debildStavka / month_work_days * month_work_days_fact, 2);

                                    Rsum =
                                        CalcService.FrmSum((debildStavka / month_work_days_fact) * iWorkDaysEx, 2);

                                    s1 =
                                        "( " + CalcService.FrmSum(debildStavka, 2).ToString() + " / " +
                                        CalcService.FrmSum(month_work_days_fact, 2).ToString() +
                                        " ) * " + iWorkDaysEx.ToString();
                                    s4 = "днів для розрахунку: " + iWorkDaysEx.ToString();
                                    s2 = "- Заробiток за день: " + 
                                        CalcService.FrmSum((debildStavka / month_work_days_fact), 2).ToString() +
                                    " = " + CalcService.FrmSum(debildStavka, 2).ToString() + " / " +
                                         month_work_days_fact.ToString();
                                }
                                else
                                {
                                    // Same as the day branch, but with hours; the sub-range count
                                    // is truncated to an int.
                                    iWorkHoursEx = Convert.ToInt32(GetCountHoursEx(Params.iPerson, iGroup, dtMBeg,
                                                                                 dtMEnd, 1, true));

                                    //фактично відпрацьовані
                                    double month_work_hour_fact = GetCountHoursEx(Params.iPerson, iGroup, dtCalcDt,
                                                                                  GetLastDay(dtCalcDt), 1, true);
                                    //заплановані
                                    double month_work_hour = GetCountHoursEx(Params.iPerson, iGroup, dtCalcDt, GetLastDay(dtCalcDt), 1,
                                                       false);

                                    debildStavka = CalcService.FrmSum(debildStavka / month_work_hour * month_work_hour_fact, 2);

                                    Rsum = CalcService.FrmSum((debildStavka / month_work_hour_fact) * iWorkHoursEx, 2);

                                    s1 = "( " + CalcService.FrmSum(debildStavka, 2).ToString() + " / " 
                                        + CalcService.FrmSum(month_work_hour_fact, 2).ToString()+ " ) * " + iWorkHoursEx.ToString();
                                    s4 = "годин для розрахунку: " + iWorkHoursEx.ToString();
                                    s2 = "- Заробiток за годину: " + 
                                        CalcService.FrmSum((debildStavka / month_work_hour_fact), 2).ToString() +
                                    " = " + CalcService.FrmSum(debildStavka, 2).ToString() + " / " +
                                         month_work_hour_fact.ToString();
                                }

                                s3 = "- " + LicTable[0]["CDVONAME"].ToString();
                            }
                            else
                            {
                                // Full-time branch. The monthly rate is divided by the month's
                                // planned days, then multiplied by the WRKPLAN day count from
                                // getWorkTimes. Example: 10000 / 20 × 5 = 2500.
                                if (Params.iTypeCalcGraphic == 1)
                                {
                                    double month_work_days = GetCountDaysEx(Params.iPerson, iGroup, dtCalcDt, GetLastDay(dtCalcDt), 1,
                                                       false);
                                    Rsum = CalcService.FrmSum((debildStavka/month_work_days)*iWorkDaysEx, 2);

                                    s1 = "( " + CalcService.FrmSum(debildStavka, 2).ToString() + " / " +
                                         CalcService.FrmSum(month_work_days, 2).ToString() + " ) * " + 
                                         iWorkDaysEx.ToString();
                                    s4 = "днів для розрахунку: " + iWorkDaysEx.ToString();
                                    s2 = "- Заробiток за день: " + CalcService.FrmSum(debildStavka / month_work_days, 2).ToString() +
                                    " = " + CalcService.FrmSum(debildStavka, 2).ToString() + " / " +
                                         month_work_days.ToString();
                                }
                                else
                                {
                                    double month_work_hour = GetCountHoursEx(Params.iPerson, iGroup, dtCalcDt, GetLastDay(dtCalcDt), 1,
                                                       false);
                                    Rsum = CalcService.FrmSum((debildStavka/month_work_hour)*iWorkHoursEx, 2);

                                    s1 = "( " + CalcService.FrmSum(debildStavka, 2).ToString() + " / " +
                                         CalcService.FrmSum(month_work_hour, 2).ToString() + " ) * " +
                                         iWorkHoursEx.ToString();
                                    s4 = "годин для розрахунку: " + iWorkHoursEx.ToString();
                                    s2 = "- Заробiток за годину: " + 
                                        CalcService.FrmSum(debildStavka / month_work_hour, 2).ToString() +
                                    " = " + CalcService.FrmSum(debildStavka, 2).ToString() + " / " +
                                         month_work_hour.ToString();
                                }

                                s3 = "- " + LicTable[0]["CDVONAME"].ToString();
                            }
                        }
                        else
                        {
                            // Per-unit rate: the days or hours in the sub-range come from
                            // GetCountDaysEx/GetCountHoursEx and are multiplied by the rate.
                            // Example: 300 × 7 = 2100. The per-unit line s2 stays empty here.
                            if (Params.iTypeCalcGraphic == 1)
                            {
                                iWorkDaysEx =
                                    Convert.ToInt32(GetCountDaysEx(Params.iPerson, iGroup, dtMBeg,
                                                                   dtMEnd, 1, true));
                                Rsum = CalcService.FrmSum(debildStavka * iWorkDaysEx, 2);
                                s1 = CalcService.FrmSum(debildStavka, 2).ToString() + " * " + iWorkDaysEx.ToString();
                                s4 = "днів для розрахунку: " + iWorkDaysEx.ToString();
                            }
                            else
                            {
                                iWorkHoursEx = Convert.ToInt32(GetCountHoursEx(Params.iPerson, iGroup, dtMBeg,
                                                                             dtMEnd, 1, true));
                                Rsum = CalcService.FrmSum(debildStavka * iWorkHoursEx, 2);
                                s1 = CalcService.FrmSum(debildStavka, 2).ToString() + " * " +
                                     iWorkHoursEx.ToString();
                                s4 = "годин для розрахунку: " + iWorkHoursEx.ToString();
                            }

                            s3 = "- " + LicTable[0]["CDVONAME"].ToString();
                        }

                        string s5 = "";
                        // The sub-range line is written only when the whole range spans more than
                        // one month.
                        if (dtCalcMonth != dtCalcDay)
                        {
                            s5 = "\n \n Період: " + dtMBeg.Day.ToString() + " по " +
                                 dtMEnd.Day.ToString() + " " + GetNameMonthR(dtMEnd.Month);
                        }

                        s5 = s5 + "\n " + s3 + ": " +
                             debildStavka.ToString();
                        s5 = s5 + "\n " + s2;
                        s5 = s5 + "\n - Кількість " + s4;
                        // The total line always shows the percent-applied sum, even when
                        // calcProcent leaves RSUM without it.
                        s5 = s5 + "\n - Всього: " + CalcService.FrmSum(Rsum*(procent/100.0), 2).ToString() +
                             " = " + s1 + " * " +
                             CalcService.FrmSum(procent/100.0, 4).ToString();

                        // Example: Rsum 2500 with procent 50 gives 1250.00.
                        if (calcProcent)
                        {
                            Rsum = CalcService.FrmSum(Rsum*(procent/100.0), 2);
                        }

                        DataRow rw = tb.NewRow();
                        rw["DT_UP"] = dtCalcDt;
                        rw["DT_BEG"] = dtMBeg;
                        rw["DT_END"] = dtMEnd;
                        // DAYS/HOURS repeat the TMPDAYS/TMPHOURS counts. RSUMCALC holds the rate
                        // after any part-time scaling, and PLANDAYS/PLANHOURS the planned amounts
                        // chosen above.
                        rw["DAYS"] = iWorkDaysEx;
                        rw["HOURS"] = iWorkHoursEx;
                        rw["TMPDAYS"] = iWorkDaysEx;
                        rw["TMPHOURS"] = iWorkHoursEx;
                        rw["RSUM"] = Rsum;
                        rw["RSUMCALC"] = debildStavka;
                        rw["PLANDAYS"] = plantDaysRazn;
                        rw["PLANHOURS"] = plantHoursRazn;
                        rw["Explain"] = s5;

                        rw.Table.Rows.Add(rw);
                        rw.Table.AcceptChanges();
                    }

                    catch (Exception ex)
                    {
                        VbExecute._IsError = true;
                        Logger.LogError(methodName,
                                        "---------- РОЗРАХУНОК СКРИПТА: помилка розрахунку функції GetTimePeriod для періоду " +
                                        dtCalcDt.ToShortDateString() + " -\n   ----------<" + ex.Message + ">\n");
                    }
                    dtCalcDt = dtCalcDt.AddMonths(1);
                }
            }
            catch (Exception ex)
            {
                // Reached only for errors outside the per-month try; the rows written so far are
                // returned.
                VbExecute._IsError = true;
                Logger.LogError(methodName,
                                "---------- РОЗРАХУНОК СКРИПТА: помилка розрахунку функції GetTimePeriod -\n   ----------<" +
                                ex.Message + ">\n");
            }

            return new ZDataset(new ZPlusDataSet(tb));
        }

        /// <summary>
        /// Four-argument form that always computes amounts by days.
        /// </summary>
        public ZDataset GetTimePeriod(int cdvo, DateTime dt_beg, DateTime dt_end, double midsum)
        {
            return GetTimePeriod(cdvo, dt_beg, dt_end, midsum, true);
        }

        /// <summary>
        /// Returns IPayCalculate.GetAssociatedNext for the firm in Params.iFirm.
        /// </summary>
        public double GetAssociated()
        {
            return
                (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof (IPayCalculate)) as IPayCalculate).
                    GetAssociatedNext(Params.iFirm);
        }

        /// <summary>
        /// Returns IPayCalculate.GetGroupCDNext for the firm in Params.iFirm.
        /// </summary>
        public double GetCodeGroup()
        {
            return
                (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof (IPayCalculate)) as IPayCalculate).
                    GetGroupCDNext(Params.iFirm);
        }
    }
}
