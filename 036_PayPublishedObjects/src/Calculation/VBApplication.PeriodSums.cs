/*
 * Computes payroll sums for kinds of pay (ВО) over months for script-side calculations: period
 * totals read through the IPayVBApplication service, premium amounts moved between months,
 * per-name totals, planned sums and times from the calculation paper, and the chain of
 * contribution and income-tax steps for each income document. Most period functions build a
 * readable formula in the shared field _sTmpExplan as they go. GetSumPremiumPeriod saves and
 * restores that field, so GetSumListVoPeriod can call it for each month without losing its own
 * lines. Services are fetched from the environment's provider on each call, and in-memory lists in
 * Envr (entry tables, postings, kinds of pay) are read and, for postings, extended. Small helpers
 * round numbers and format them with a dot as the decimal separator for these explanations.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using PayInterface;
using static PayData.Calculate;
using ZvitInterface;
using MELVILIA.VbScript;
using PayInterface.Envr;
// The file names the payroll environment's enums by their kinds: Tus (time units), Doc (documents), Vo (kinds of pay).
using Tus = PayInterface.Envr;
using Doc = PayInterface.Envr;
using Vo = PayInterface.Envr;

namespace PayPublishedObjects.Calculation {
    public partial class VBApplication {

        #region Функции сумм ВО за период
        /// <summary>
        /// Сумма доходов ВО за период из расчетов за предыдущий период
        /// </summary>
        /// <param name="period">период перехода</param>
        /// <param name="excludeSubPart">вх.табл., исключенная из расчета</param>
        /// <returns>сумма в период в расчетах за предыдущий период</returns>
        public double GetSumVoDox(DateTime period, int excludeSubPart) {
            double rS = 0;
            string tmpExplan = string.Empty;
            List<int> alllVO = new List<int>();
            List<int> excludeVO = new List<int>();
            // Subpart 140 is always excluded, and the caller's subpart is added only if it
            // differs, so passing 140 leaves a single exclusion.
            List<int> excludeSP = new List<int>() { 140 };
            if (!excludeSP.Contains(excludeSubPart))
                excludeSP.Add(excludeSubPart);
            // The entry-table part is chosen from the period, and its subparts, minus the excluded
            // ones, decide which VO codes are summed.
            int part = Envr._TableEntriece.GetPartDox(period);
            DateTime period_beg;
            period_beg = Envr._TableEntriece.GetPeriodDox(period);              // определить период перехода
                      
            foreach (var sub in Envr._TableEntriece.GetPartItem(part).SubParts) {
                if (excludeSP.Contains(sub.Key) == false) {
                    int subpart = sub.Key;
                    // Each subpart contributes the VO codes of its TabEntrVo rows for this part,
                    // and the Contains check keeps each code once even when several subparts list
                    // it.
                    foreach (TabEntrVo te in Envr._TableEntriece.TabEntrVo.FindAll(item1 => item1.Part == part && item1.Subpart == subpart)) {
                        if (!alllVO.Contains(te.CdVo) && !excludeVO.Contains(te.CdVo))
                            alllVO.Add(te.CdVo);
                    }
                }                    
            }
            // All collected codes are summed in one GetSumVo call, so a code shared by two
            // subparts is counted once.
            double rSTemp = GetSumVo(alllVO);
            rS += rSTemp;
            // строка для вывода формулы расчета НАЧИСЛ
            if (!string.IsNullOrEmpty(_sTmpExplan)) {// чтоб не затереть данные
                tmpExplan += "  - Дохід: " + FrmNum(rSTemp) + "\n"
                                + "    - Таблиця входжень: " + part + " \n";
                tmpExplan += _sTmpExplan;
            }
            _sTmpExplan = tmpExplan;
            return rS;
        }
        
        /// <summary>
        /// Получить премию от ЗП за период расчета и предыдущий период,
        /// перемещенных в предыдущий период (компенсира переноса)
        /// </summary>
        /// <param name="person">работник</param>
        /// <param name="dt_pr"> следующий после перемещения период (начисления)</param>
        /// <param name="part">вх.табл.зп.</param>
        /// <param name="subpart">вх.табл.ВО</param>
        /// <returns></returns>
        public double GetSumPremiumPeriod(double person, DateTime dt_pr, int part, int subpart) {
            double dRet = 0;
            // The explanation text at entry is saved here and put back before returning, so the
            // nested time and premium calls cannot change what the caller has already written.
            string tmpExplan = _sTmpExplan;
            int days; double hours;
            // days is a SHORT unit-time count over dt_pr alone, and it is the multiplier used
            // whenever a premium row's own worked days are zero.
            getUnitTimes((long)person, dt_pr, dt_pr, part, subpart, (int)Tus.TU_PARAMS.SHORT, out days, out hours, true);
            int workDays; double workHours;
            // workDays are the worked days in the whole month of dt_pr, and they are the numerator
            // of each proration ratio that uses worked days.
            getWorkTimeTn((long)person, dt_pr, GetLastDay(dt_pr), part, subpart, true, out workDays, out workHours, true);
            IPayVBApplication payvbapp = MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayVBApplication)) as IPayVBApplication;
            // When the current VO's method is BTKT_R and dt_pr is the period being calculated, the
            // premiums listed for dt_pr are taken whole, with no proration and no look-back to
            // earlier months.
            if (GetMethodVoEx(Convert.ToInt32(ParamsVo.iCdVo)) == (int)Doc.DOCUMENT_TYPE.BTKT_R && Params.dtCalcPeriod == dt_pr) {
                foreach (DataRow row in payvbapp.GetPremiumListVoPeriod((long)person, dt_pr, part, subpart).Rows) {
                    dRet += Convert.ToDouble(row["RSUM"]);
                }
            }
            else {
                // Otherwise premiums listed for dt_pr are prorated, and rows without both
                // DT_BEGNEXT and DT_ENDNEXT are skipped entirely.
                foreach (DataRow row in payvbapp.GetPremiumListVoPeriod((long)person, dt_pr, part, subpart).Rows) {
                    if (row["DT_BEGNEXT"] != DBNull.Value && row["DT_ENDNEXT"] != DBNull.Value) {
                        // A row whose range begins and ends on the same date is scaled by the
                        // month of DT_BEGNEXT as RSUM × workDays / worked days of that month; e.g.
                        // RSUM 1000 with 20 worked days in that month and workDays 10 gives 500.
                        if (Convert.ToDateTime(row["DT_BEGNEXT"]) == Convert.ToDateTime(row["DT_ENDNEXT"])) {
                            DateTime dt_beg = Convert.ToDateTime(row["DT_BEGNEXT"]);
                            int workDays_; double workHours_;
                            getWorkTimeTn((long)person, dt_beg, GetLastDay(dt_beg), part, subpart, true, out workDays_, out workHours_, true);
                            // With no worked days in the row's month the ratio falls back to SHORT
                            // unit days, and the row adds nothing if those are zero too, so no
                            // division by zero occurs.
                            if (workDays_ == 0) {
                                int days_; double hours_;
                                getUnitTimes((long)person, dt_beg, dt_beg, part, subpart, (int)Tus.TU_PARAMS.SHORT, out days_, out hours_, true);
                                if (days_ > 0)
                                    dRet += Convert.ToDouble(row["RSUM"]) / days_ * days;
                            }
                            else
                                dRet += Convert.ToDouble(row["RSUM"]) / workDays_ * workDays;
                        }
                        else {
                            // A range over distinct dates is prorated over worked days from
                            // DT_BEGNEXT to the last day of DT_ENDNEXT's month; e.g. RSUM 3000
                            // over 60 worked days with workDays 20 adds 1000.
                            DateTime dt_beg = Convert.ToDateTime(row["DT_BEGNEXT"]);
                            DateTime dt_end = Convert.ToDateTime(row["DT_ENDNEXT"]);
                            int workDays_; double workHours_;
                            getWorkTimeTn((long)person, dt_beg, GetLastDay(dt_end), part, subpart, true, out workDays_, out workHours_, true);
                            if (workDays_ == 0) {
                                int days_; double hours_;
                                getUnitTimes((long)person, dt_beg, dt_end, part, subpart, (int)Tus.TU_PARAMS.SHORT, out days_, out hours_, true);
                                if (days_ > 0)
                                    dRet += Convert.ToDouble(row["RSUM"]) / days_ * days;
                            }
                            else
                                dRet += Convert.ToDouble(row["RSUM"]) / workDays_ * workDays;
                        }
                    }
                }
                // Premiums listed one month earlier count only when their range spans distinct
                // dates, so single-date rows of that month are left out.
                foreach (DataRow row in payvbapp.GetPremiumListVoPeriod((long)person, dt_pr.AddMonths(-1), part, subpart).Rows) {
                    if (row["DT_BEGNEXT"] != DBNull.Value && row["DT_ENDNEXT"] != DBNull.Value && Convert.ToDateTime(row["DT_BEGNEXT"]) != Convert.ToDateTime(row["DT_ENDNEXT"])) {
                        DateTime dt_beg = Convert.ToDateTime(row["DT_BEGNEXT"]);
                        DateTime dt_end = Convert.ToDateTime(row["DT_ENDNEXT"]);
                        int workDays_; double workHours_;
                        getWorkTimeTn((long)person, dt_beg, GetLastDay(dt_end), part, subpart, true, out workDays_, out workHours_, true);
                        if (workDays_ == 0) {
                            int days_; double hours_;
                            getUnitTimes((long)person, dt_beg, dt_end, part, subpart, (int)Tus.TU_PARAMS.SHORT, out days_, out hours_, true);
                            if (days_ > 0)
                                dRet += Convert.ToDouble(row["RSUM"]) / days_ * days;
                        }
                        else
                            dRet += Convert.ToDouble(row["RSUM"]) / workDays_ * workDays;
                    }
                }
                // The same distinct-dates rule applies to premiums listed two months before dt_pr.
                foreach (DataRow row in payvbapp.GetPremiumListVoPeriod((long)person, dt_pr.AddMonths(-2), part, subpart).Rows) {
                    if (row["DT_BEGNEXT"] != DBNull.Value && row["DT_ENDNEXT"] != DBNull.Value && Convert.ToDateTime(row["DT_BEGNEXT"]) != Convert.ToDateTime(row["DT_ENDNEXT"])) {
                        DateTime dt_beg = Convert.ToDateTime(row["DT_BEGNEXT"]);
                        DateTime dt_end = Convert.ToDateTime(row["DT_ENDNEXT"]);
                        int workDays_; double workHours_;
                        getWorkTimeTn((long)person, dt_beg, GetLastDay(dt_end), part, subpart, true, out workDays_, out workHours_, true);
                        if (workDays_ == 0) {
                            int days_; double hours_;
                            getUnitTimes((long)person, dt_beg, dt_end, part, subpart, (int)Tus.TU_PARAMS.SHORT, out days_, out hours_, true);
                            if (days_ > 0)
                                dRet += Convert.ToDouble(row["RSUM"]) / days_ * days;
                        }
                        else
                            dRet += Convert.ToDouble(row["RSUM"]) / workDays_ * workDays;
                    }
                }
                // Months three through eleven back (nine months, i from -3 to -11) add only rows
                // whose range starts in January and ends in December, judged by month numbers
                // alone.
                for (int i = -3; i > -12; i--) {
                    foreach (DataRow row in payvbapp.GetPremiumListVoPeriod((long)person, dt_pr.AddMonths(i), part, subpart).Rows) {
                        if (row["DT_BEGNEXT"] != DBNull.Value && row["DT_ENDNEXT"] != DBNull.Value) {
                            DateTime dt_beg = Convert.ToDateTime(row["DT_BEGNEXT"]);
                            DateTime dt_end = Convert.ToDateTime(row["DT_ENDNEXT"]);
                            if (dt_beg.Month == 1 && dt_end.Month == 12) {
                                int workDays_; double workHours_;
                                getWorkTimeTn((long)person, dt_beg, GetLastDay(dt_end), part, subpart, true, out workDays_, out workHours_, true);
                                if (workDays_ == 0) {
                                    int days_; double hours_;
                                    getUnitTimes((long)person, dt_beg, dt_end, part, subpart, (int)Tus.TU_PARAMS.SHORT, out days_, out hours_, true);
                                    if (days_ > 0)
                                        dRet += Convert.ToDouble(row["RSUM"]) / days_ * days;
                                }
                                else
                                    dRet += Convert.ToDouble(row["RSUM"]) / workDays_ * workDays;
                            }
                        }
                    }
                }
            }
            _sTmpExplan = tmpExplan;
            return dRet;
        }

        /// <summary>
        /// Возвращает сумму по ВО за период
        /// </summary>
        /// <param name="person">Сотрудник : Код Сотрудника</param>
        /// <param name="dt_beg">Период, с : НачПериод</param>
        /// <param name="dt_end">Период, по : КонПериод</param>
        /// <param name="part">Ссылка на Входную таблицу : Входная таблица</param>
        /// <param name="subpart">Вх.таблица ВО : Вх.таблица</param>
        /// <param name="usemaxFOT">Использовать максимальную базу начисления ЕСВ</param>
        /// <param name="periodType">Признак периода :  [1- месяц; 2- квартал; 3- год]</param>
        /// <returns>Сумма</returns>
        public double GetSumListVoPeriod(double person, DateTime dt_beg, DateTime dt_end, int part, int subpart, bool usemaxFOT, bool periodType) {
            // Delegates with dateExplain false, so no per-month day counts appear in the
            // explanation.
            return GetSumListVoPeriod(person, dt_beg, dt_end, part, subpart, usemaxFOT, periodType, false);
        }

        /// <summary>
        /// Возвращает сумму по ВО за период
        /// </summary>
        /// <param name="person">Сотрудник : Код Сотрудника</param>
        /// <param name="dt_beg">Период, с : НачПериод</param>
        /// <param name="dt_end">Период, по : КонПериод</param>
        /// <param name="part">Ссылка на Входную таблицу : Входная таблица</param>
        /// <param name="subpart">Вх.таблица ВО : Вх.таблица</param>
        /// <param name="usemaxFOT">Использовать максимальную базу начисления ЕСВ</param>
        /// <param name="periodType">Признак периода :  [1- месяц; 2- квартал; 3- год]</param>
        /// <param name="dateExplain">[0- нет; 1- есть] Подробная расшифровка дат в рассчетах, в которых даты пересекаются </param>
        /// <returns>Сумма</returns>        
        public double GetSumListVoPeriod(double person, DateTime dt_beg, DateTime dt_end, int part, int subpart, bool usemaxFOT, bool periodType, bool dateExplain) {
            // rS only grows as rows are processed, so if an exception is thrown midway the catch
            // logs it and the sum of the months already handled is returned.
            double rS = 0;
            #region 1. На випадок, якщо потрібно доповнити розрахунок ВО складовими  - _sTmpExplan = some_code;  ...   
            try {
                // VO parameter 306 chooses between the coefficient branch and the plain branch,
                // and both read monthly rows from the service with the same month-start bounds.
                bool is_zrpmiddle = getParamBool(ParamsVo.iCdVo, 306);
                // Both bounds are cut to the first of their months, because the service rows and
                // the coefficient keys are keyed by month start.
                DateTime dtBegOld = new DateTime(dt_beg.Year, dt_beg.Month, 1);
                DateTime dtEndOld = new DateTime(dt_end.Year, dt_end.Month, 1);
                IPayVBApplication payvboperations = MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayVBApplication)) as IPayVBApplication;
                double dS = 0, dS0;
                string strZero = string.Empty;
                string monthName, premiumNote, esvCapNote;
                DateTime date1, date20, date2;
                int days; string expl;
                double premiumSum;
                double maxFotSum;
                if (is_zrpmiddle) {
                    // Coefficient records are loaded for this person and keyed by the month of
                    // DT_BEG; two records in one month make Dictionary.Add throw, which ends the
                    // method through the catch with a sum of 0.
                    DataTable dtres = (MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IZrpInit)) as IZrpInit).GetHB("ZRPMIDDLEZPCOEFF", new List<string> { "*" }, new Dictionary<string, string> { { "IDPERS", person.ToString() } });
                    Dictionary<DateTime, double> dictRes = new Dictionary<DateTime, double>();
                    foreach (DataRow dr in dtres.Rows) {
                        DateTime date = (DateTime)dr["DT_BEG"];
                        date = new DateTime(date.Year, date.Month, 1);
                        dictRes.Add(date, double.Parse(dr["RSUM"].ToString()));
                    }
                    // The explanation is reset here, so GetSumListVoPeriod replaces any earlier
                    // text rather than extending it.
                    _sTmpExplan = string.Empty;
                    DateTime dt = dtEndOld;
                    // With VO parameter 323 set, the walk starts one month after the end month, so
                    // a coefficient recorded in that month also applies.
                    if (getParamBool(ParamsVo.iCdVo, 323)) {
                        dt = dt.AddMonths(1);
                    }
                    Dictionary<DateTime, coeffStruct> dictCoef = new Dictionary<DateTime, coeffStruct>();
                    double coeff = 0;
                    string coeffInfo = "";
                    // Walks back a month at a time and stores, under the previous month, the
                    // running product of all coefficients met so far; e.g. end March, begin
                    // January and coefficients March 1.1, January 1.2 give Feb 1.1, Jan 1.1, Dec
                    // 1.32 and nothing for March.
                    while (dt >= dtBegOld) {
                        // Going 15 days back from the first of a month always lands in the
                        // previous month, and the next step snaps to its first day.
                        date20 = dt.AddDays(-15);
                        date20 = new DateTime(date20.Year, date20.Month, 1);
                        if (dictRes.ContainsKey(dt)) {
                            coeff = (coeff == 0 ? dictRes[dt] : coeff * dictRes[dt]);
                            coeffInfo = coeffInfo + " * " + dictRes[dt];
                            coeffStruct coef = new coeffStruct() { coeff = coeff, info = coeffInfo };
                            dictCoef.Add(date20, coef);
                        } else if (coeff != 0) {
                            coeffStruct coef = new coeffStruct() { coeff = coeff, info = coeffInfo };
                            dictCoef.Add(date20, coef);
                        }    
                        dt = dt.AddDays(-15);
                        dt = new DateTime(dt.Year, dt.Month, 1);
                    }
                    // The service returns one row per month; a null RSUM counts as zero and a null
                    // PERIOD skips the row.
                    foreach (DataRow dr in payvboperations.GetSumListVoPeriod((long)person, dtBegOld, dtEndOld, part, subpart, periodType, null).Rows) {
                        esvCapNote = string.Empty;
                        dS = (dr["RSUM"] == DBNull.Value) ? 0 : Double.Parse(dr["RSUM"].ToString());
                        dS0 = dS;
                        date20 = (dr["PERIOD"] == DBNull.Value) ? DateTime.MinValue : DateTime.Parse(dr["PERIOD"].ToString());
                        date1 = date20;
                        date2 = GetLastDay(date1);
                        if (date1 != DateTime.MinValue) {
                            monthName = GetNameMonth(date1.Month);
                            days = 0;
                            expl = string.Empty;
                            // With dateExplain, the first and last months are clipped to the exact
                            // dt_beg and dt_end days, and the shown day count is calendar days
                            // minus days covered by UST, BTKT_R and BZK documents; it only feeds
                            // the text, not the sum.
                            if (dateExplain) {
                                if (dtBegOld == date1) {
                                    date20 = dt_beg;
                                }
                                if (dtEndOld == date1) {
                                    date2 = dt_end;
                                }
                                days = getCalendarDays(date20, date2, (int)Tus.TU_PARAMS.ALL) - GetDaysVo(person, date20, date2, (int)Doc.DOCUMENT_TYPE.UST) -
                                GetDaysVo(person, date20, date2, (int)Doc.DOCUMENT_TYPE.BTKT_R) - GetDaysVo(person, date20, date2, (int)Doc.DOCUMENT_TYPE.BZK);
                                expl = days + " дн. ";
                            }
                            // For VO method BTKT_R, the premium VO's sum from subpart 43 for this
                            // month is added before coefficients and moved premiums are applied.
                            if (GetMethodVoEx(Convert.ToInt32(ParamsVo.iCdVo)) == (int)Doc.DOCUMENT_TYPE.BTKT_R) {
                                dS0 += GetSumVoOnPeriod1(person, date1, date1, "43", GetCodeVoByNum((int)Vo.VO_NUM.PREMIUM).ToString(), true);
                                dS = dS0;
                            }
                            strZero = string.Empty;
                            // The month's coefficient multiplies the sum, and strZero keeps the
                            // unscaled value and the chain of factors for the explanation.
                            if (dictCoef.ContainsKey(date1)) {
                                strZero = " = " + dS + dictCoef[date1].info;
                                dS *= dictCoef[date1].coeff;
                                dS0 = dS;
                            }
                            premiumNote = string.Empty;
                            // Moved premiums are added after the coefficient, so they are not
                            // scaled by it; GetSumPremiumPeriod restores _sTmpExplan, so the lines
                            // already built survive the call.
                            premiumSum = GetSumPremiumPeriod(person, date1, part, subpart);
                            if (premiumSum > 0) {
                                premiumNote = " (в т.ч. премія " + FrmNum(premiumSum) + ")";
                                dS = dS + premiumSum;
                                dS0 = dS;
                            }
                            // The cap at the maximum contribution base is applied per month after
                            // premiums, and dS0 keeps the uncapped figure so both values appear in
                            // the explanation.
                            if (usemaxFOT) {
                                maxFotSum = GetSumMaxFot(date1);
                                if (dS > maxFotSum) {
                                    dS = maxFotSum;
                                    esvCapNote = " (в межах макс. бази нарах. ЄСВ) ";
                                }
                            }
                            rS = rS + dS;
                            // Each month writes two lines: the source amount with days and
                            // factors, and the amount used, with notes about the cap and premium.
                            _sTmpExplan = _sTmpExplan + "  - " + monthName + "`" + date1.Year + " - " + expl + FrmNum(dS0) + strZero + "\n"
                                            + "    - для розрахунку : " + FrmNum(dS) + esvCapNote + premiumNote + "\n";
                        }
                    }
                } else {
                    _sTmpExplan = string.Empty;
                    int excludeCode = -100;
                    // The plain branch repeats the same steps without coefficients and passes -100
                    // as the only excluded code to the service query.
                    foreach (DataRow dr in payvboperations.GetSumListVoPeriod((long)person, dtBegOld, dtEndOld, part, subpart, periodType, new int[] { excludeCode }).Rows) {
                        esvCapNote = string.Empty;
                        dS = (dr["RSUM"] == DBNull.Value) ? 0 : Double.Parse(dr["RSUM"].ToString());
                        dS0 = dS;
                        date20 = (dr["PERIOD"] == DBNull.Value) ? DateTime.MinValue : DateTime.Parse(dr["PERIOD"].ToString());
                        date1 = date20;
                        date2 = GetLastDay(date1);
                        if (date1 != DateTime.MinValue) {
                            monthName = GetNameMonth(date1.Month);
                            days = 0;
                            expl = string.Empty;
                            if (dateExplain) {
                                if (dtBegOld == date1) {
                                    date20 = dt_beg;
                                }
                                if (dtEndOld == date1) {
                                    date2 = dt_end;
                                }
                                days = getCalendarDays(date20, date2, (int)Tus.TU_PARAMS.ALL) - GetDaysVo(person, date20, date2, (int)Doc.DOCUMENT_TYPE.UST) -
                                GetDaysVo(person, date20, date2, (int)Doc.DOCUMENT_TYPE.BTKT_R) - GetDaysVo(person, date20, date2, (int)Doc.DOCUMENT_TYPE.BZK);
                                expl = days + " дн. ";
                            }
                            if (GetMethodVoEx(Convert.ToInt32(ParamsVo.iCdVo)) == (int)Doc.DOCUMENT_TYPE.BTKT_R) {
                                dS0 += GetSumVoOnPeriod1(person, date1, date1, "43", GetCodeVoByNum((int)Vo.VO_NUM.PREMIUM).ToString(), true);
                                dS = dS0;
                            }
                            premiumNote = string.Empty;
                            premiumSum = GetSumPremiumPeriod(person, date1, part, subpart);
                            if (premiumSum > 0) {
                                premiumNote = " (в т.ч. премія " + FrmNum(premiumSum) + ")";
                                dS = dS + premiumSum;
                                dS0 = dS;
                            }
                            if (usemaxFOT) {
                                maxFotSum = GetSumMaxFot(date1);
                                if (dS > maxFotSum) {
                                    dS = maxFotSum;
                                    esvCapNote = " (в межах макс. бази нарах. ЄСВ) ";
                                }
                            }
                            rS = rS + dS;
                            _sTmpExplan = _sTmpExplan + "  - " + monthName + "`" + date1.Year + " - " + expl + FrmNum(dS0) + "\n"
                                            + "    - для розрахунку : " + FrmNum(dS) + esvCapNote + premiumNote + "\n";
                        }
                    }
                }
            }
            catch (Exception ex) {
                // Errors are logged and swallowed, so the caller gets the partial sum and whatever
                // explanation was built so far.
                MELVILIA.Config.Logger.LogException("GetSumListVoPeriod", ex);
            }
            #endregion 1
            return rS;
        }
        
        /// <summary>
        /// Возвращает сумму для НАЧИСЛ по ВО по наименованию ВО за Период с по
        /// </summary>
        /// <param name="person">Код усотрудника</param>
        /// <param name="dt_beg">начало периода расчета для учета данных</param>
        /// <param name="dt_end">конец периода расчета</param>
        /// <param name="part">Вх.таблица за зп</param>
        /// <param name="subpart">Вх.таблица ВО</param>
        /// <returns>Сумма принята к расчету для ВО за период</returns>
        public double GetSumListVoNamePeriod(double person, DateTime dt_beg, DateTime dt_end, int part, int subpart) {
            double rS = 0;
            double localsum = 0;
            #region 1. На випадок, якщо потрібно доповнити розрахунок ВО складовими  - _sTmpExplan = some_code;
            // The explanation is cleared before the try, so it is empty even when the query fails.
            _sTmpExplan = string.Empty;
            try {
                DateTime dtBegOld = new DateTime(dt_beg.Year, dt_beg.Month, 1);   //начало расчетного периода
                DateTime dtEndOld = new DateTime(dt_end.Year, dt_end.Month, 1);    //конец расчетного периода
                IPayVBApplication payvboperations = MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayVBApplication)) as IPayVBApplication;
                // Month-start bounds are passed to the service, which returns rows with NAME, RSUM
                // and CDVO.
                DataTable dt = payvboperations.GetSumListVoNamePeriod((long)person, dtBegOld, dtEndOld, part, subpart);
                int iCdVO;
                Dictionary<int, Dictionary<string, double>> dTmp = new Dictionary<int, Dictionary<string, double>>();
                foreach (DataRow dr in dt.Rows) {
                    iCdVO = 0;
                    double rsum = 0;
                    string strVoName = dr["NAME"] == DBNull.Value ? "" : dr["NAME"].ToString();
                    // An unparsable RSUM or CDVO becomes 0, so such a row is summed as zero or
                    // filed under VO code 0.
                    double.TryParse(dr["RSUM"].ToString(), out rsum);
                    int.TryParse(dr["CDVO"].ToString(), out iCdVO);
                    // Each VO code keeps one entry: the first row adds it, and later rows replace
                    // it with the latest row's name and the running total; e.g. (5, A, 100) then
                    // (5, B, 50) leave {B: 150} under 5.
                    if (!dTmp.Keys.Contains(iCdVO)) {
                        dTmp.Add(iCdVO, new Dictionary<string, double>());
                        dTmp[iCdVO].Add(strVoName, rsum);
                    } else {
                        localsum = dTmp[iCdVO].Values.Sum();
                        rsum += localsum;
                        dTmp[iCdVO].Clear();
                        dTmp[iCdVO].Add(strVoName, rsum);
                    }
                }
                // The total is the sum of all entries, and each VO code contributes one
                // explanation line.
                foreach (var de in dTmp) {
                    foreach (var dev in de.Value) {
                        rS += dev.Value;
                        _sTmpExplan += "        -  " + dev.Key + " : " + FrmNum(dev.Value) + System.Environment.NewLine;
                    }
                }
            }
            catch (Exception) {
            }
            #endregion 1          
            // Any exception is swallowed without logging, and the partial total is returned.
            return rS;
        }
        #endregion Функции сумм ВО за период

        #region Функции для тестов VBA
        /// <summary>
        /// формирует отладочное сообщение, вывод не выполняется
        /// </summary>
        /// <param name="message">текст сообщения</param>
        public void DebugWriteLine(string message) {
            if (ParamsVo != null && !string.IsNullOrEmpty(ParamsVo.sNameVo))
                message = "REPORTTEST" + ParamsVo.sNameVo + ": " + message;
        }
        #endregion Функции для тестов VBA

        #region Функции ВДР
        /// <summary>
        /// Возвращает сумму в для выплаты ВДР 
        /// </summary>
        /// <param name="dtPeriod">Дата периода</param>
        /// <returns>ВДР</returns>
        public double GetPlanIndexForVDR(DateTime dtPeriod) {
            double rS = 0;
            // The base is the minimum-income sum at GetLastDay(dtPeriod).
            double doxPmin = GetSumPMin(GetLastDay(dtPeriod));
            double doxCof = GetFactorIndPrices(dtPeriod);
            // The price factor is capped at 100, so the result never exceeds the base; e.g. a base
            // of 6000 with factor 2.5 gives 150.00, and with factor 120 it gives 6000.00 after
            // rounding to two decimals.
            if (doxCof > 100) doxCof = 100;
            double doxSum = RoundEx(doxPmin * doxCof / 100);
            rS += doxSum;
            return rS;
        }
        #endregion Функции ВДР

        #region Вспомогательные

        /// <summary>
        /// получить код счета пл\пл по номеру счета в пл\пл
        /// </summary>
        /// <param name="schet">номер счета</param>
        /// <returns>код счета</returns>
        public int GetSchetCD(string schet) {
            int rS = 0;
            // Looks up the chart of accounts by firm and account number; single quotes in the
            // number are doubled inside the filter literal, and null is treated as an empty
            // number.
            Dictionary<string, object> dtvo = (MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(ZvitInterface.IRefBook)) as ZvitInterface.IRefBook)
.GetRecordByFilter((int)PayData.System.ENVR.PLAN_ACC, "FIRM = " + Params.iFirm + " AND NUM = '" + (schet ?? string.Empty).Replace("'", "''") + "'");
            // Only a record with more than one field counts as found; otherwise 0 is returned.
            if (dtvo.Count > 1) {
                rS = int.Parse(dtvo["CODE"].ToString());
            }

            return rS;
        }
        /// <summary>
        /// Returns the code of the posting with this debit, credit and name from Envr._Postings;
        /// when none exists it is created through AddPostingHB if add is true, otherwise 0 is
        /// returned, and both account codes must be positive or 0 is returned without any lookup.
        /// </summary>
        public double GetPostingCD(int debet, int kredit, string name, bool add) {
            double rS = 0;
            if (debet > 0 && kredit > 0) {
                PostingItem posting = Envr._Postings.GetItemByCodes(debet, kredit, name);
                if (posting == null) {
                    if (add) {
                        rS = AddPostingHB(debet, kredit, name);
                    }
                } else {
                    rS = posting.Code;
                }
            }
            return rS;
        }

        /// <summary>
        /// добавить проводку
        /// </summary>
        /// <param name="debet">дебет</param>
        /// <param name="kredit">кредит</param>
        /// <param name="name">название</param>
        /// <returns>код добавленной проводки</returns>
        public double AddPostingHB(int debet, int kredit, string name) {
            // A zero debit or credit returns 0 before anything is created; negative codes are not
            // checked here.
            if (debet == 0 || kredit == 0) return 0;
            // The posting is created in storage first with type HOZR, group DF and the value 30,
            // and its new code is what the method returns.
            long new_code = (MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(PayInterface.IPayPosting)) as PayInterface.IPayPosting)
.AddPostingHB(Params.iFirm, debet, kredit, name, (int)PayData.System.Enums.POSTINGTYPE.HOZR, 0, (int)PayData.System.Enums.POSTING_GROUPS.DF, 30);
            int schetdCode = 0;
            string schetdNum = string.Empty;
            string schetkNum = string.Empty;
            IRefBook refBook = MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(ZvitInterface.IRefBook)) as ZvitInterface.IRefBook;
            // The firm account record for the new code supplies NUM, which is parsed as an
            // integer, so a non-numeric NUM throws.
            Dictionary<string, object> dtvo = refBook.GetRecord((int)PayData.System.ENVR.PLAN_ACC_FIRM, new_code);
            if (dtvo.Count > 1 && dtvo.ContainsKey("NUM")) {
                schetdCode = int.Parse(dtvo["NUM"].ToString());
            }
            // Debit and credit account numbers are read from the chart of accounts, and missing
            // ones stay empty strings.
            dtvo = refBook.GetRecord((int)PayData.System.ENVR.PLAN_ACC, debet);
            if (dtvo.Count > 1 && dtvo.ContainsKey("NUM")) {
                schetdNum = dtvo["NUM"].ToString();
            }
            dtvo = refBook.GetRecord((int)PayData.System.ENVR.PLAN_ACC, kredit);
            if (dtvo.Count > 1 && dtvo.ContainsKey("NUM")) {
                schetkNum = dtvo["NUM"].ToString();
            }
            // The new posting is also added to Envr._Postings, so a later GetPostingCD with the
            // same codes and name can find it in memory.
            Envr._Postings.AddItem((int)new_code, schetdCode, debet, schetdNum, kredit, schetkNum, name, (short)PostingItem.POST_TYPE_CODE.HOZR, 0, (short)PostingItem.GROUP_TYPE_CODE.DF, 30);
            return new_code;
        }

        /// <summary>
        /// получить интегрированность (например, признак пенсионера)
        /// </summary>
        /// <returns>код интегрированности</returns>
        public int GetIntt() {
            return ParamsVo.iIntt;
        }

        /// <summary>
        /// получить код льготы
        /// </summary>
        /// <returns>код льготы</returns>
        public int GetPrivilage() {
            return ParamsVo.iPrivilage;
        }
        /// <summary>
        /// получить наименование льготы по личной
        /// </summary>
        /// <returns>наименование льготы или пустую строку</returns>
        public string GetPrivilageName() {
            string strVal = string.Empty;
            int iPriv = ParamsVo.iPrivilage;
            Dictionary<string, object> dtvo = new Dictionary<string, object>();
            // Reads the privilege record by ParamsVo.iPrivilage, replacing the dictionary created
            // above; a record with one field or fewer gives an empty name.
            dtvo = (MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(ZvitInterface.IRefBook)) as ZvitInterface.IRefBook)
.GetRecord((int)PayData.System.ENVR.PRIVILAGELSOC_V2, iPriv);
            if (dtvo.Count > 1) {
                strVal = dtvo["NAME"].ToString();
            }
            return strVal;
        }
        /// <summary>
        /// получить основание льготы по личной
        /// </summary>
        /// <returns>основание льготы или пустую строку</returns>
        public string GetPrivilageReason() {
            string strVal = string.Empty;
            int iPriv = ParamsVo.iPrivilage;
            Dictionary<string, object> dtvo = new Dictionary<string, object>();
            // Same lookup as GetPrivilageName, returning the REASON field instead.
            dtvo = (MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(ZvitInterface.IRefBook)) as ZvitInterface.IRefBook)
.GetRecord((int)PayData.System.ENVR.PRIVILAGELSOC_V2, iPriv);
            if (dtvo.Count > 1) {
                strVal = dtvo["REASON"].ToString();
            }
            return strVal;
        }

        /// <summary>
        /// Возвращает плановую сумму ВО за переданный период
        /// </summary>
        /// <param name="person"></param>
        /// <param name="period"></param>
        /// <param name="cdvo">Код ВО</param>
        /// <returns></returns>
        public double GetUnitPlanSumByPeriod(double person, DateTime period, int cdvo) {
            double planSum = 0;
            DataTable dt = (MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayCalculate)) as IPayCalculate).GetCalcPaper((long)person, period);
            // Each calculation-paper row of the VO adds its planned revenue, or its calculated sum
            // when the plan is zero; e.g. rows (plan 0, calc 500) and (plan 800, calc 700) give
            // 1300.
            foreach (CALCPAPERRow row in dt.Rows) {
                if (row.CDVO == cdvo) {
                    if (row.PLANREVENUE == 0) {
                        planSum += row.RSUMCALC;
                    }
                    else {
                        planSum += row.PLANREVENUE;
                    }
                }
            }
            return planSum;
        }

        /// <summary>
        /// Возвращает количество плановых дней по заданному ВО за период
        /// </summary>
        /// <param name="person"></param>
        /// <param name="period"></param>
        /// <param name="cdvo">Код ВО</param>
        /// <returns></returns>
        public int GetUnitPlanDaysByPeriod(double person, DateTime period, int cdvo) {
            int planDays;
            double planHours;
            // Runs the full plan-time computation and keeps only the days;
            // GetUnitPlanHoursByPeriod does the same and keeps the hours.
            getUnitPlanTimeByPeriod((long)person, period, cdvo, out planDays, out planHours);
            return planDays;
        }
        /// <summary>
        /// Возвращает количество плановых часов по заданному ВО за период
        /// </summary>
        /// <param name="person"></param>
        /// <param name="period"></param>
        /// <param name="cdvo">Код ВО</param>
        /// <returns></returns>
        public double GetUnitPlanHoursByPeriod(double person, DateTime period, int cdvo) {
            int planDays;
            double planHours;
            getUnitPlanTimeByPeriod((long)person, period, cdvo, out planDays, out planHours);
            return planHours;
        }

        private void getUnitPlanTimeByPeriod(long person, DateTime period, int cdvo, out int plandays, out double planhours) {
            plandays = 0;
            planhours = 0;
            // VO code 0 means the person's total plan time for the period, taken from
            // getPlanTimeOnPeriod instead of the calculation paper.
            if (cdvo == 0) {
                getPlanTimeOnPeriod(person, period, out plandays, out planhours);
                return;
            }
            DataTable dt = (MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayCalculate)) as IPayCalculate).GetCalcPaper(person, period);
            foreach (CALCPAPERRow row in dt.Rows) {
                // Only rows whose DT_RP equals DT_UP count, and the choice between planned and
                // actual time depends on PLANDAYS alone, so with nonzero planned days the planned
                // hours are used even if PLANHOURS is zero.
                if (row.CDVO == cdvo && row.DT_RP == row.DT_UP) {
                    if (row.PLANDAYS == 0) {
                        plandays += row.DAYS;
                        planhours += row.HOURS;
                    }
                    else {
                        plandays += row.PLANDAYS;
                        planhours += row.PLANHOURS;
                    }
                }
            }

        }

        /// <summary>
        /// получить код АХП
        /// </summary>
        /// <returns>код АХП</returns>
        public double GetLicCD(bool fss) {
            // fss picks the FSS kind of pay and otherwise EVN is used; the result is that VO's
            // code, or 0 when no VO has that number.
            VoItem voItem = null;
            if (fss) {
                voItem = Envr._Vo.GetVoByNum((int)Vo.VO_NUM.FSS);
            } else {
                voItem = Envr._Vo.GetVoByNum((int)Vo.VO_NUM.EVN);
            }
            if (voItem != null) {
                return voItem.Code;
            }
            return 0;
        }

        /// <summary>
        /// вычисляет НАЧИСЛ для ВО для ЕСВ, объединяет с НАЧИСЛ предыдущего вызова
        /// </summary>        
        /// <param name="idpers">Код сотрудника</param>
        /// <param name="pcode">Код документа</param>
        /// <param name="pcdvo">код ВО</param>
        /// <param name="prsum">сумма начис. для ВО</param>
        /// <param name="dt_up">дата расчета</param>
        /// <returns>всегда 0</returns>
        public int CalcTax(double idpers, double pcode, double pcdvo, double prsum, DateTime dt_up) {
            double matHelp50 = 0;
            // matHelp50 starts at zero here, and whatever CalcPDFO leaves in it is discarded; the
            // person and document codes are truncated to long and the VO code to int.
            CalcTax((long)idpers, (long)pcode, (int)pcdvo, prsum, dt_up, ref matHelp50);
            return 0;
        }

        private void CalcTax(long idpers, long code_in, int cdvo_in, double prsum, DateTime dt_up, ref double matHelp50) {
            double dRaznica = 0;
            PayData.Calculate.CALCPAPEREXTDataTable docs;
            // VO parameter 309 gates the whole chain, and without it nothing is calculated.
            if (!getParamBool(cdvo_in, 309))
                return;
            // Contribution calculation-paper rows at dt_up are loaded once and shared by every
            // step that follows.
            docs = (MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayUni)) as IPayUni).GetCalcPaperExtU(idpers, dt_up, PayInterface.Envr.VO_TYPE.ESV);
            int type = 1;
            bool flag = false;
            PayPublishedObjects.Envr.EnvrManager.Instance()._EnvrService.IsMedVo(Params.iFirm, cdvo_in);
            double ev = 0;
            // ВЗБ
            CalcVZB(docs, code_in, cdvo_in, prsum, dt_up);
            // Contribution kinds are tried in the order ESV, FSS, EVN, and the first CalcEV that
            // returns true stops the chain; type stays 1 for ESV, becomes 5 or 3 otherwise, and is
            // 3 even if all three fail.
            flag = CalcEV(docs, code_in, cdvo_in, prsum, dt_up, PayInterface.Envr.VO_NUM.ESV, ref dRaznica, ref ev);
            if (!flag) {
                type = 5;
                flag = CalcEV(docs, code_in, cdvo_in, prsum, dt_up, PayInterface.Envr.VO_NUM.FSS, ref dRaznica, ref ev);
            }
            if (!flag) {
                type = 3;
                flag = CalcEV(docs, code_in, cdvo_in, prsum, dt_up, PayInterface.Envr.VO_NUM.EVN, ref dRaznica, ref ev);
            }
            // With VO parameter 310, income tax receives the difference and type left by the last
            // CalcEV call and gets matHelp50 by reference.
            if (getParamBool(cdvo_in, 310)) {
                CalcPDFO(docs, code_in, cdvo_in, prsum, dt_up, dRaznica, type, ref matHelp50);
            }
        }

        /// <summary>
        /// вычисляет НАЧИСЛ для всех по Типам для ВО, объединяет с НАЧИСЛ предыдущего вызова
        /// </summary>
        /// <param name="idpers">код сотрудника</param>
        public void CalcTaxAll(long idpers, DateTime dt_up) {
            int iCdvo = 0;
            long Code;
            double prsum;
            DateTime dt_docs = dt_up;
            // Codes of VOs flagged for ESV and for NDFL are merged into one list without
            // duplicates, with the ESV codes first.
            List<int> docsesv = Envr._Vo.GetVoByParam((short)(VoItem.VO_PARAMS.ESV), 1);
            List<int> docsndfl = Envr._Vo.GetVoByParam((short)(VoItem.VO_PARAMS.NDFL), 1);
            List<long> listCodesVo = new List<long>();
            foreach (int docDoh in docsesv) {
                if (!listCodesVo.Contains(docDoh)) {
                    listCodesVo.Add(docDoh);
                }
            }
            foreach (int docDoh in docsndfl) {
                if (!listCodesVo.Contains(docDoh)) {
                    listCodesVo.Add(docDoh);
                }
            }
            // The person's income documents for these codes at dt_up are loaded once and read in
            // two passes.
            PayData.Calculate.CALCPAPEREXTDataTable tabExtDoxs = (MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayUni)) as IPayUni).GetDocExt(Params.iFirm, idpers, dt_up, listCodesVo, false);

            // matHelp50 is the sum of two INCOME_NDFL monthly totals that differ only in their
            // last argument.
            double matHelp50 = GetSumVoMonth(idpers, dt_up, (int)Vo.VO_NUM.INCOME_NDFL, 1, 1);
            double dtmp = GetSumVoMonth(idpers, dt_up, (int)Vo.VO_NUM.INCOME_NDFL, 1, 0);
            matHelp50 += dtmp;
            // whole is the minimum-income sum on the first day of dt_up's year.
            double whole = GetSumPMin(new DateTime(dt_up.Year, 1, 1));
            double matHelp11 = 0;
            double matHelp = 0, matHelp3 = 0;
            bool isMil = false;
            // cdprivMy is GetCancelSocPriv only when the privilege code is neither NONE nor 0;
            // otherwise it is 0.
            int cdprivMy = GetCodePrivilage() != (int)Vo.VO_LOCS.NONE && GetCodePrivilage() != 0 ? GetCancelSocPriv() : 0;
            // In the first pass matHelp3 totals the sums of documents whose VO has parameter 310,
            // and isMil ends up with the military flag of the last such document.
            foreach (PayData.Calculate.CALCPAPEREXTRow item in tabExtDoxs.Rows) {
                iCdvo = item[tabExtDoxs.CDVOColumn.ColumnName] == DBNull.Value ? 0 : item.CDVO;
                prsum = item[tabExtDoxs.RSUMColumn.ColumnName] == DBNull.Value ? 0 : item.RSUM;
                // для НДФЛ
                if (getParamBool(iCdvo, 310)) { // НДФЛ
                    isMil = Envr._Vo.GetParamAsBool(iCdvo, (short)PayData.System.Enums.VO_PARAM_PAY.MILITARY);
                    matHelp3 += prsum;
                }
            }
            double lsPrivilageV = GetLsPrivilage(idpers, dt_up);
            double taxDecrPercentV = Params.dTaxDecrPercent;
            // When cdprivMy is 0, both the privilege value and the tax-decrease percent are raised
            // by one before the checks that follow.
            if (cdprivMy == 0) {
                lsPrivilageV += 1;
                taxDecrPercentV += 1;
            }
            // The privilege amount is computed only with a privilege code other than NONE and both
            // factors positive; otherwise matHelp stays 0.
            if (GetCodePrivilage() != (int)Vo.VO_LOCS.NONE && lsPrivilageV > 0 && taxDecrPercentV > 0) {
                matHelp11 = whole * 1.4 * taxDecrPercentV;
                // Rounds up to the next multiple of 10; e.g. whole 2093 with factor 1 gives
                // 2930.2, which is raised to 2940, while 2800 stays as it is.
                matHelp11 = (matHelp11 % 10) == 0 ? matHelp11 : matHelp11 + 10 - (matHelp11 % 10);   //округлили до 10 рублей в большую сторону 
                // matHelp is half of whole times the privilege value, rounded to two decimals, and
                // it drops to zero when matHelp50 exceeds the integer part of matHelp11.
                matHelp = CalcService.RoundEx((whole * lsPrivilageV) / 2, 2);
                if (matHelp50 > (int)matHelp11) {
                    matHelp = 0;
                }
                // For a military document the amount is scaled by the share matHelp3 / matHelp50,
                // or by 1 when matHelp50 is 0; e.g. 700 with 3000 of 6000 gives 350.
                if (isMil) {
                    double part;
                    if (matHelp50 == 0)
                        part = 1;
                    else
                        part = matHelp3 / matHelp50;
                    matHelp = matHelp * part;
                }
                else {
                    // Otherwise it is reduced by the amount by which matHelp50 exceeds matHelp3
                    // and floored at zero; e.g. 700 with matHelp50 6000 and matHelp3 5500 gives
                    // 200.
                    if (matHelp > 0) {
                        if (matHelp50 > matHelp3) {
                            matHelp = matHelp - (matHelp50 - matHelp3);
                        }
                        if (matHelp < 0) {
                            matHelp = 0;
                        }
                    }
                }
            }
            // In the second pass each document with a nonzero code, VO and sum runs CalcTax at its
            // own DT_UP, or at dt_up when that is null; matHelp is passed by reference, so each
            // call receives what the previous one left.
            foreach (PayData.Calculate.CALCPAPEREXTRow item in tabExtDoxs.Rows) {
                iCdvo = item[tabExtDoxs.CDVOColumn.ColumnName] == DBNull.Value ? 0 : item.CDVO;
                Code = item[tabExtDoxs.CODEColumn.ColumnName] == DBNull.Value ? 0 : item.CODE;
                prsum = item[tabExtDoxs.RSUMColumn.ColumnName] == DBNull.Value ? 0 : item.RSUM;
                dt_docs = item[tabExtDoxs.DT_UPColumn.ColumnName] == DBNull.Value ? dt_up : item.DT_UP;
                if (Code != 0 && iCdvo != 0 && prsum != 0) {
                    CalcTax(idpers, Code, iCdvo, prsum, dt_docs, ref matHelp);
                }
            }
        }
        public int IsUTOG() {
            // Asks the service with the current firm and returns its answer unchanged.
            return (MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayVBApplication)) as IPayVBApplication).IsUTOG(Params.iFirm);
        }
        public double GetSumFixIndexing(double person, DateTime period, double rsumperiod, int part, int subpart) {
            double result = 0;
            {
                for (DateTime date = period.AddMonths(-1), date1 = new DateTime(2012, 7, 1); date >= date1; date = date.AddMonths(-1))                
                {

                }
            }
            return result;
        }
        /// <summary>
        /// получить текущее событие
        /// </summary>
        /// <returns>текущее событие</returns>
        public DateTime GetDateTimeNow() {
            // Local time of the machine running the calculation.
            return DateTime.Now;
        }

        /// <summary>
        /// получить разницу в миллисекундах между текущим временем и другим временем
        /// </summary>
        /// <param name="dt">время, с которым нужно сравнивать</param>
        /// <returns>разница в миллисекундах</returns>
        public double GetDiffTimeNow(DateTime dt) {
            // The result is negative when dt lies in the future.
            return (DateTime.Now - dt).TotalMilliseconds;
        }

        /// <summary>
        /// округляет по модулю
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        public double RoundEx(double val) {
            // Converting to decimal first rounds the decimal form, so 2.675 gives 2.68 and -2.675
            // gives -2.68 with midpoints away from zero; NaN or out-of-range values make
            // Convert.ToDecimal throw.
            return (double)Decimal.Round(Convert.ToDecimal(val), 2, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// округляет в меньшую сторону дробную часть
        /// </summary>
        /// <param name="val">округляемое значение</param>
        /// <returns>округленное значение</returns>
        public double RoundToLess(double val) {
            // Floors to one decimal, so 3.79 gives 3.7 and -3.71 gives -3.8.
            return Math.Floor(val * 10) / 10;
        }

        /// <summary>
        /// округляет значение до половинок
        /// </summary>
        /// <param name="val">округляемое значение</param>
        /// <returns>округленное значенеи</returns>
        public double RoundToHalf(double val) {
            // Floors to a multiple of 0.5, so 7.9 gives 7.5, 7.4 gives 7.0 and -0.2 gives -0.5.
            return Math.Floor(val / 0.5) * 0.5;
        }

        /// <summary>
        /// округляет значение
        /// </summary>
        /// <param name="val">округляемое значение</param>
        /// <param name="roundPart">частть, которую нужно добавить к округляемому значению</param>
        /// <param name="roundNumber">точность округления (количество знаков после запятой в конечном значении)</param>
        /// <returns>округленное значенеи</returns>
        public double RoundEx(double val, double roundPart, int roundNumber) {
            // Math.Round without a mode rounds midpoints to even, so 2.5 with roundPart 0 and 0
            // digits gives 2 while 3.5 gives 4.
            return Math.Round((double)val + (double)roundPart, roundNumber);
        }

        /// <summary>
        /// форматирует дробь по  2 знака после запятой
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        private string FrmNum(double? val) {
            string ret = string.Empty;
            // Null and NaN give an empty string, so a missing value leaves a blank in the
            // explanation.
            if (!val.HasValue) {
                return ret;
            }
            if (double.IsNaN(val.Value))
                return ret;
            // The format follows the current culture, and a comma separator is replaced by a dot;
            // e.g. 1234.5 becomes 1234.50.
            ret = string.Format("{0:0.00}", val);
            ret = ret.Replace(',', '.');
            return ret;
        }

        /// <summary>
        /// форматирует дробь по  2 знака после запятой
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        public string FrmNum(double val) {
            // Every FrmNum call in this class passes a plain double, so each one resolves to this
            // overload rather than the nullable one.
            string ret = string.Format("{0:0.00}", val);
            ret = ret.Replace(',', '.');
            return ret;
        }
        #endregion Вспомогательные
    }
}
