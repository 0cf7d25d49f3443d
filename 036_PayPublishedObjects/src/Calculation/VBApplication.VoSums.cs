/*
 * Supplies the calculation-script host with aggregate figures. These are net sums of pay types
 * picked through part/subpart entry tables or explicit code lists, monthly sums read from
 * ZRPCALCVO, plan income from card documents, fund sums and percentage coefficients by period and
 * category, plus helpers for a first-working-day test and month-name period strings. The GetSumVo
 * family adds accruals and subtracts withholdings. It takes each pay type from stored calculation
 * results where they exist and, while ParamsVo.iResult is nonzero and none exist, estimates it
 * with CallGetSumVo over the person's active ListCalcVo entries. Each of these methods rewrites
 * the shared _sTmpExplan text that GetTmpExplan returns, so that text must be read right after the
 * sum it belongs to. Failures are logged and set VbExecute._IsError instead of being thrown.
 */
using System;
using System.Data;
using System.Collections.Generic;

using MELVILIA.Config;
using static PayData.Calculate;
using PayInterface;
using PayInterface.Envr;
using PayInterface.Units;
using PayPublishedObjects.Envr;
using ZvitInterface;
using MELVILIA.VbScript;
using System.Linq;

namespace PayPublishedObjects.Calculation
{
    public partial class VBApplication
    {
        /// <summary>
        /// Tells whether the employment date counts as the first working day of its month. Day 1
        /// always qualifies. Any other day qualifies only when IsVacation is set and no working day
        /// of the person's schedule falls before it. Example: employed on the 3rd, with the 1st and
        /// 2nd as days off and the 3rd a working day, the loop stops at the 3rd and the result is
        /// true; employed on the 4th, it is false.
        /// </summary>
        public bool IsFirstWorkDay(bool IsVacation)
        {
            MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayVBApplication));

            // The current schedule is the default. When the employment date differs from the
            // calculation period, the schedule in force on the first day of the employment month
            // is used instead, so the calendar matches that month.
            int sysGraphic = Params.iGraphic;
            if (Params.dtEmploy != Params.dtCalcPeriod)
                sysGraphic = GetSysGraphicEx(Params.iPerson, new DateTime(Params.dtEmploy.Year, Params.dtEmploy.Month, 1));

            if (Params.dtEmploy.Day == 1)
                return true;

            // Without the vacation flag a start after the 1st never counts.
            if (!IsVacation)
                return false;

            // The calendar is loaded for the employment year only; days missing from ArrDays are
            // passed over by the ContainsKey check.
            PayInterface.Envr.CalendarItem cal = EnvrManager.Instance()._EnvrGraphic.GetCalendar(Params.iFirm, sysGraphic, Params.dtEmploy.Year, Params._UserID);
            DateTime dt = new DateTime(Params.dtEmploy.Year, Params.dtEmploy.Month, 1);
            // Walks day by day from the first of the employment month and stops at the first day
            // marked RABOCH_DAY, or at the first day of the month after the calculation period if
            // none is found.
            while (dt < Params.dtCalcPeriod.AddMonths(1))
            {
                if (cal.ArrDays.ContainsKey(dt) && (PayInterface.Period.DAY_TYPE)cal.ArrDays[dt].Type == PayInterface.Period.DAY_TYPE.RABOCH_DAY)
                    break;

                dt = dt.AddDays(1);
            }

            // dt is either the first working day found or the loop bound, and an employment date
            // on or before it counts as the first working day.
            return Params.dtEmploy <= dt;
        }

        /// <summary>
        /// Lists each month from the month of _dFirstDate through the month of _dLastDate
        /// inclusive, each as a Ukrainian month name, an apostrophe and the four-digit year,
        /// followed by a space; days are ignored. Example: November of year Y to February of Y+1
        /// gives "Листопад'Y Грудень'Y Січень'Y+1 Лютий'Y+1 " with a trailing space. A later first
        /// year, or a later first month within one year, gives an empty string.
        /// </summary>
        public string CalcPeriodFromTime(DateTime _dFirstDate, DateTime _dLastDate)
        {
            int Year = System.Convert.ToInt16(_dFirstDate.ToString("yyyy"));
            int YearT = System.Convert.ToInt16(_dLastDate.ToString("yyyy"));

            int Month = System.Convert.ToInt16(_dFirstDate.ToString("MM"));
            int MonthT = System.Convert.ToInt16(_dLastDate.ToString("MM"));

            // Indexed by month number minus one, so January is index 0.
            string[] s = { "Січень", "Лютий", "Березень", "Квітень", "Травень", "Червень", "Липень", "Серпень", "Вересень", "Жовтень", "Листопад", "Грудень" };
            string strPeriod = "";
            if (Year == YearT)
            {
                for (int i = Month; i <= MonthT; i++)
                {
                    strPeriod += s[i - 1] + "'" + Year.ToString() + " ";
                }
            }
            else if (Year < YearT)
            {
                // Across years, the first year contributes its start month through December, the
                // last year contributes January through its end month, and each year in between
                // contributes all twelve months.
                for (int j = Year; j <= YearT; j++)
                {
                    if (j == Year)
                    {
                        for (int i = Month; i <= 12; i++)
                        {
                            strPeriod += s[i - 1] + "'" + j.ToString() + " ";
                        }
                    }
                    if (j == YearT)
                    {
                        for (int i = 1; i <= MonthT; i++)
                        {
                            strPeriod += s[i - 1] + "'" + j.ToString() + " ";
                        }
                    }
                    if ((j != YearT) && (j != Year))
                    {
                        for (int i = 1; i <= 12; i++)
                        {
                            strPeriod += s[i - 1] + "'" + j.ToString() + " ";
                        }
                    }
                }
            }
            return strPeriod;
        }

        /// <summary>
        /// Reads a monthly amount for one person from ZRPCALCVO, limited to pay types listed in
        /// ZRPLISTENTERVO under part and subpart for the person's organisation. type decides which
        /// records count by comparing the DT_RP and DT_UP columns with the period. Types 0 and 1
        /// are summed in SQL. Types 2 to 5 and 7 return rows that CalcSumVoMonth turns into a
        /// number using type and cdvo_sys. Any other type returns 0.
        /// </summary>
        private double GetSumVoMonth(double person, DateTime period, int part, int subpart, int type, long cdvo_sys)
        {
            double sum = 0;
            DataTable dt = null;
            string query = string.Empty, in_rp = string.Empty;
            IPayReports data = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayReports)) as IPayReports;

            // Every query binds person, period, part and subpart as named parameters; person
            // arrives as double and is cast to long for the key.
            switch (type)
            {
                case 0: //утримання в поточному періоді
                case 1: //нарахування в поточному періоді
                    // Type 0 keeps rows whose DT_RP differs from DT_UP and type 1 keeps rows where
                    // they match; both fix DT_RP to the given period.
                    in_rp = (type == 0) ? " <> " : " = ";
                    // VO_TYPE 51 rows add and every other type subtracts. Since DT_RP is fixed,
                    // grouping by it yields at most one row, so only the first row is read, and a
                    // NULL sum or an empty result gives 0.
                    query = "SELECT ZRPCALCVO.DT_RP, " +
                                 " SUM (CASE ZRPCALCVO.VO_TYPE WHEN 51 THEN RSUM ELSE -1 * RSUM END) AS RSUM " +
                            " FROM PHYSPERSONS, ZRPCALCVO, ZRPLISTENTERVO " +
                            " WHERE PHYSPERSONS.CODE = :PERSON  " +
                                " AND ZRPCALCVO.IDPERS = PHYSPERSONS.CODE  " +
                                "   AND ZRPCALCVO.DT_RP = :DT  " +
                                "   AND ZRPCALCVO.DT_RP" + in_rp + "ZRPCALCVO.DT_UP  " +
                                "   AND ZRPCALCVO.CDVO = ZRPLISTENTERVO.CDVO  " +
                                "   AND ZRPLISTENTERVO.FIRM = PHYSPERSONS.IDORG  " +
                                "   AND ZRPLISTENTERVO.ENT_PART = :PART  " +
                                "   AND ZRPLISTENTERVO.ENT_SUBPART = :SUBPART " +
                            " GROUP BY ZRPCALCVO.DT_RP";
                    Dictionary<string, object> Parameters1 = new Dictionary<string, object>();
                    Parameters1.Add("DT", period);
                    Parameters1.Add("PERSON", (long)person);
                    Parameters1.Add("PART", part);
                    Parameters1.Add("SUBPART", subpart);

                    dt = data.GetData(query, Parameters1);
                    if ((dt != null) && (dt.Rows.Count > 0))
                        sum = (dt.Rows[0]["RSUM"] == System.DBNull.Value) ? 0 : double.Parse(dt.Rows[0]["RSUM"].ToString());
                    break;

                case 2: //нарахування, утримання минулого періоду (за попередній)
                case 5: //нарахування, утримання попередніх періодів (по поточний включно)
                    // Clears the shared explanation so GetTmpExplan does not return text from an
                    // earlier sum.
                    _sTmpExplan = string.Empty;
                    // Type 5 also caps DT_RP at the environment's calculation period, while type 2
                    // accepts any DT_RP for the given DT_UP.
                    if (type == 5) 
                        in_rp = " AND ZRPCALCVO.DT_RP <= :DTCalc ";
                    // Rows are grouped per DT_UP and pay type code and handed to CalcSumVoMonth
                    // together with type and cdvo_sys.
                    query = "SELECT ZRPCALCVO.DT_UP, ZRPCALCVO.CDVO, " +
                                 " SUM (CASE ZRPCALCVO.VO_TYPE WHEN 51 THEN RSUM ELSE -1 * RSUM END) AS RSUM " +
                            " FROM PHYSPERSONS, ZRPCALCVO, ZRPLISTENTERVO " +
                            " WHERE PHYSPERSONS.CODE = :PERSON  " +
                                " AND ZRPCALCVO.IDPERS = PHYSPERSONS.CODE  " +
                                "   AND ZRPCALCVO.DT_UP = :DT " + in_rp + " " +
                                "   AND ZRPCALCVO.CDVO = ZRPLISTENTERVO.CDVO  " +
                                "   AND ZRPLISTENTERVO.FIRM = PHYSPERSONS.IDORG  " +
                                "   AND ZRPLISTENTERVO.ENT_PART = :PART  " +
                                "   AND ZRPLISTENTERVO.ENT_SUBPART = :SUBPART " +
                            " GROUP BY ZRPCALCVO.DT_UP, ZRPCALCVO.CDVO";
                    Dictionary<string, object> Parameters2 = new Dictionary<string, object>();
                    Parameters2.Add("DTCalc", Envr._Params.CalcPeriod);
                    Parameters2.Add("DT", period);
                    Parameters2.Add("PERSON", (long)person);
                    Parameters2.Add("PART", part);
                    Parameters2.Add("SUBPART", subpart);
                    dt = data.GetData(query, Parameters2);
                    sum = CalcSumVoMonth(dt, type, cdvo_sys);
                    break;

                case 3: //нарахування - без повернення у періоді заборгованності
                case 4: //утримання  - без обліку повернення у періоді авансу
                    _sTmpExplan = string.Empty;
                    // Part 3, subpart 25 is answered by CallGetSumVoMonthDox for the person and
                    // period instead of by this query.
                    if (part == 3 && subpart == 25)
                        sum = CallGetSumVoMonthDox((long)person, period);
                    else
                    {
                        // Unlike types 0 and 1, these rows are neither signed nor grouped: the raw
                        // RSUM of each record whose DT_RP equals both the period and DT_UP.
                        query = "SELECT ZRPCALCVO.DT_RP, ZRPCALCVO.CDVO, ZRPCALCVO.RSUM " +
                                "FROM PHYSPERSONS, ZRPCALCVO, ZRPLISTENTERVO " +
                                "WHERE PHYSPERSONS.CODE = :PERSON " +
                                " AND ZRPCALCVO.IDPERS = PHYSPERSONS.CODE " +
                                "   AND ZRPCALCVO.DT_RP = :DT " +
                                "   AND ZRPCALCVO.DT_RP = ZRPCALCVO.DT_UP " +
                                "   AND ZRPCALCVO.CDVO = ZRPLISTENTERVO.CDVO " +
                                "   AND ZRPLISTENTERVO.FIRM = PHYSPERSONS.IDORG " +
                                "   AND ZRPLISTENTERVO.ENT_PART = :PART " +
                                " AND ZRPLISTENTERVO.ENT_SUBPART = :SUBPART";
                        Dictionary<string, object> Parameters3 = new Dictionary<string, object>();
                        Parameters3.Add("DT", period);
                        Parameters3.Add("PERSON", (long)person);
                        Parameters3.Add("PART", part);
                        Parameters3.Add("SUBPART", subpart);
                        dt = data.GetData(query, Parameters3);
                        sum = CalcSumVoMonth(dt, type, cdvo_sys);
                    }
                    break;

                case 7: //тільки нарахування серед періодів раніше періоду (як контроль Виплата мин. з.п.)
                    // Keeps only records with DT_UP equal to the period and an earlier DT_RP.
                    query = "SELECT ZRPCALCVO.DT_RP, ZRPCALCVO.CDVO, ZRPCALCVO.RSUM " +
                                " FROM PHYSPERSONS, ZRPCALCVO, ZRPLISTENTERVO " +
                                " WHERE PHYSPERSONS.CODE = :PERSON " +
                                " AND ZRPCALCVO.IDPERS = PHYSPERSONS.CODE " +
                                "   AND ZRPCALCVO.DT_UP = :DT " +
                                "   AND ZRPCALCVO.DT_RP < ZRPCALCVO.DT_UP " +
                                "   AND ZRPCALCVO.CDVO = ZRPLISTENTERVO.CDVO " +
                                "   AND ZRPLISTENTERVO.FIRM = PHYSPERSONS.IDORG " +
                                "   AND ZRPLISTENTERVO.ENT_PART = :PART " +
                                "   AND ZRPLISTENTERVO.ENT_SUBPART = :SUBPART";
                    Dictionary<string, object> ParametersR = new Dictionary<string, object>();
                    ParametersR.Add("DT", period);
                    ParametersR.Add("PERSON", (long)person);
                    ParametersR.Add("PART", part);
                    ParametersR.Add("SUBPART", subpart);
                    dt = data.GetData(query, ParametersR);
                    sum = CalcSumVoMonth(dt, type, cdvo_sys);
                    break;
            }

            return sum;
        }

        /// <summary>
        /// Public entry with no pay type filter, passing cdvo_sys as 0.
        /// </summary>
        public double GetSumVoMonth(double person, DateTime period, int part, int subpart, int type)
        {
            return (GetSumVoMonth(person, period, part, subpart, type, 0));
        }
        /// <summary>
        /// Same monthly sum, but cdvo_sys is passed through to CalcSumVoMonth for the row-based
        /// types.
        /// </summary>
        public double GetSumVoMonthBySP(double person, DateTime period, int part, int subpart, int type, long cdvo_sys)
        {
            return (GetSumVoMonth(person, period, part, subpart, type, cdvo_sys));
        }

        /// <summary>
        /// Sums the part/subpart entry group for the current calculation period in mode 0, with
        /// period selector 0 and no cdvoSys filter.
        /// </summary>
        public double GetSumVo(int part, int subpart)
        {
            return (GetSumVo(part, subpart, Params.dtCalcPeriod, 0, 0));
        }
        /// <summary>
        /// param is used directly as the GetSumVoExec mode (0, 1 or 2).
        /// </summary>
        public double GetSumVo(int part, int subpart, int param)
        {
            return (GetSumVoExec(part, subpart, Params.dtCalcPeriod, 0, 0, param));
        }
        public double GetSumVo(List<int> lstVO)
        {
            return (GetSumVo(lstVO, Params.dtCalcPeriod, 0, 0));
        }
        /// <summary>
        /// cdvo arrives as double and is truncated to long for the cdvoSys filter.
        /// </summary>
        public double GetSumVoBySP(int part, int subpart, double cdvo)
        {
            return (GetSumVo(part, subpart, Params.dtCalcPeriod, 0, (long)cdvo));
        }
        public double GetSumVo(int part, int subpart, DateTime period, int periodVo, long cdvoSys)
        {
            return GetSumVoExec(part, subpart, period, periodVo, cdvoSys, 0);
        }
        /// <summary>
        /// Mode 1 leaves out negative accruals and all withholdings and never estimates from card
        /// entries, so only stored non-negative accruals count.
        /// </summary>
        public double GetSumVoWithoutStorno(int part, int subpart, DateTime period, int periodVo, long cdvoSys)
        {
            return GetSumVoExec(part, subpart, period, periodVo, cdvoSys, 1);
        }
        /// <summary>
        /// Net sum of the pay types entered under part and subpart: accruals add and withholdings
        /// subtract. In mode 0 only card entries that are not liquidated are estimated, mode 1 is
        /// as described for GetSumVoWithoutStorno, and mode 2 also estimates liquidated entries. An
        /// empty group returns 0. If an error escapes the loop, the amount accumulated so far is
        /// returned.
        /// </summary>
        public double GetSumVoExec(int part, int subpart, DateTime period, int periodVo, long cdvoSys, int type = 0)
        {
            //type   0 - в 1й - так, в 2й - ні
            //type   1 - в 1й - ні, в 2й - так
            //type   2 - в 1й - так, в 2й - так
            VoItem voItem = null;
            // isCheck makes the self-reference error log only once per call, even if several
            // entries hit it.
            bool isCheck = true;
            double resSum = 0, nach = 0, uder = 0, sum = 0;

            string tmp = string.Empty, explan = string.Empty, narah = string.Empty, uderg = string.Empty;

            // Entries must match both part and subpart exactly; no match returns 0 with an empty
            // explanation.
            List<TabEntrVo> lstTabEntrVo = Envr._TableEntriece.TabEntrVo.FindAll(p => p.Part == part && p.Subpart == subpart);
            int iCurrVo = 0;
            try
            {
                foreach (TabEntrVo item in lstTabEntrVo)
                {
                    // With a cdvoSys filter, pay types whose parameter 300 is set count only when
                    // they are that very code, while pay types without the flag always count.
                    // cdvoSys 0 turns the filter off.
                    if ((cdvoSys == 0) || (!Envr._Vo.GetParamAsBool(item.CdVo, 300)) || (item.CdVo == cdvoSys))
                    {
                        bool isOk = false;
                        sum = 0;
                        iCurrVo = item.CdVo;
                        try
                        {
                            voItem = Envr._Vo.GetVo(iCurrVo);
                            if (voItem == null)
                                continue;

                            // The pay type currently being calculated (ParamsVo.iCdVo) is skipped
                            // so it is never summed into its own value.
                            if (iCurrVo == ParamsVo.iCdVo)
                            {
                                if (isCheck)
                                    Logger.LogError(methodName, "---------- РОЗРАХУНОК СКРИПТА - Помилка :\n   -----<вид оплати не може бути розрахований сам для себе - необхідне коригування таблиці входжень "
                                        + part.ToString() + "." + subpart.ToString() + ".>");
                                isCheck = false;
                                continue;
                            }
                            // When iResult is 0 only stored calculations count. A pay type with
                            // none contributes 0 but is still marked as valid.
                            if (ParamsVo.iResult == 0)
                            {
                                Dictionary<long, CalculateItem> calcVo = Envr._Calculation.GetCalcAll(CALC_TYPE.CALC_VO, (long)iCurrVo);
                                if (calcVo.Count == 0)
                                {
                                    sum = 0;
                                    isOk = true;
                                }
                                else
                                    sum = Envr._Calculation.GetRSumByPeriod(calcVo, period, periodVo, out isOk);
                            }
                            else
                            {
                                // Otherwise stored calculations for the given period come first,
                                // and only when there are none is the value estimated from the
                                // person's card entries in ListCalcVo.
                                Dictionary<long, CalculateItem> calcVo = Envr._Calculation.GetCalcAll(CALC_TYPE.CALC_VO, (long)iCurrVo, period);
                                if (calcVo.Count == 0)
                                {
                                    foreach (KeyValuePair<int, LicVoItem> itemVo in ListCalcVo)
                                    {
                                        if (itemVo.Value.Cdvo == iCurrVo)
                                        {
                                            // An entry qualifies when mode 2 is requested or it
                                            // has no liquidation record, when it is marked
                                            // Iscalcall, and when the calculation period lies
                                            // within its dates. MinValue on either side, or
                                            // MaxValue as the end, means no bound.
                                            if ((type == 2 || !Envr._Calculation.IsCalc(CALC_TYPE.LIKVID_VO, (long)iCurrVo, itemVo.Value.CodeRec)))
                                            {
                                                if (itemVo.Value.Iscalcall && (itemVo.Value.Dt_beg == DateTime.MinValue || itemVo.Value.Dt_beg <= Params.dtCalcPeriod)
                                                    && (itemVo.Value.Dt_end == DateTime.MinValue || itemVo.Value.Dt_end == DateTime.MaxValue || itemVo.Value.Dt_end >= Params.dtCalcPeriod))
                                                {
                                                    // When several card entries qualify, each one
                                                    // overwrites sum and isOk, so the last qualifying
                                                    // entry decides the value.
                                                    if (type != 1)
                                                    {
                                                        sum = CallGetSumVo(voItem, itemVo.Value);
                                                        isOk = true;
                                                        // With periodVo 0 the estimate is discarded whenever
                                                        // a stored calculation exists for the same post and
                                                        // constant, whatever its Dt_up.
                                                        if (periodVo == 0)
                                                        {
                                                            CalculateItem item6 = Envr._Calculation.GetCalcByCDPost(CALC_TYPE.CALC_VO, (long)voItem.Code, itemVo.Value.Code, itemVo.Value.Vo_const);
                                                            if ((item6 != null) && (item6.Dt_up != period))
                                                                isOk = false;
                                                            else if (item6 != null)
                                                                isOk = false;
                                                        }
                                                    }
                                                }
                                            }

                                        }
                                    }
                                }
                                else
                                    sum = Envr._Calculation.GetRSumByPeriod(calcVo, period, periodVo, out isOk);
                            }
                            // isOk comes from GetRSumByPeriod or from the estimate; when it is
                            // false the pay type adds nothing.
                            if (isOk)
                            {
                                switch (voItem.Vo_type)
                                {
                                    case VO_TYPE.NARAHUVANNJA:
                                        // Mode 1 drops negative accruals. Zero accruals reach the
                                        // totals but write no explanation line, because the
                                        // continue moves straight to the next entry.
                                        if ((type == 1) && (sum < 0))
                                            continue;
                                        resSum += sum;
                                        nach += sum;
                                        if (sum == 0)
                                            continue;
                                        narah += getExplanItem(voItem, sum);
                                        break;

                                    case VO_TYPE.UTRYMANNJA:
                                        // Withholdings are subtracted only in modes 0 and 2, and
                                        // uder holds them as a negative total. Example: accruals
                                        // of 150 and a withholding of 30 give resSum 120, nach 150
                                        // and uder -30.
                                        if (type != 1)
                                        {
                                            resSum -= sum;
                                            uder -= sum;
                                            if (sum != 0)
                                                uderg += getExplanItem(voItem, sum);
                                        }
                                        break;
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // A failure in one pay type is logged with its code and name and
                            // flagged, and the loop goes on with the next entry.
                            VbExecute._IsError = true;
                            string iCode = string.Empty;
                            string sName = string.Empty;
                            if (voItem != null)
                            {
                                iCode = voItem.Charcode;
                                sName = voItem.Name;
                            }
                            tmp = "---------- РОЗРАХУНОК СКРИПТА: помилка розрахунку виду оплати (" + iCurrVo.ToString() + ") " + iCode + " " + sName
                            + " -\n   ----------<" + ex.Message + ">\n";
                            Logger.LogError(methodName, tmp);
                        }
                    }
                }
                // The explanation is rebuilt only after the whole loop. Totals are shown with two
                // decimals and a dot as separator. If the outer catch fires, the previous text
                // stays.
                _sTmpExplan = string.Empty;
                if (!string.IsNullOrEmpty(narah))
                    _sTmpExplan = _sTmpExplan + "      - Нарахування: " + String.Format("{0:0.00}", nach).Replace(",", ".") + "\n" + narah;
                if (!string.IsNullOrEmpty(uderg))
                    _sTmpExplan = _sTmpExplan + "      - Утримання: " + String.Format("{0:0.00}", uder).Replace(",", ".") + "\n" + uderg;
            }
            catch (Exception ex)
            {
                VbExecute._IsError = true;
                Logger.LogError(methodName, "---------- РОЗРАХУНОК СКРИПТА: помилка розрахунку функції GetSumVo -\n   ----------<" + ex.Message + ">\n");
            }

            return resSum;
        }
        /// <summary>
        /// Same net sum as GetSumVoExec in mode 0, but over an explicit list of pay type codes
        /// instead of an entries group; a code listed twice is added twice.
        /// </summary>
        public double GetSumVo(List<int> lstVO, DateTime period, int period_vo, long cdvo_sys)
        {
            VoItem voItem = null;
            bool isCheck = true, isOk;
            double resSum = 0, nach = 0, sum = 0, uder = 0;
            string tmp = string.Empty, explan = string.Empty, narah = string.Empty, uderg = string.Empty;
            int ivo = 0;

            try
            {
                foreach (int cdvo in lstVO)
                {
                    // Same parameter-300 filter against cdvo_sys as in GetSumVoExec.
                    if ((cdvo_sys == 0) || (!Envr._Vo.GetParamAsBool(cdvo, 300)) || (cdvo == cdvo_sys))
                    {
                        isOk = false;
                        sum = 0;
                        ivo = cdvo;
                        try
                        {
                            voItem = Envr._Vo.GetVo(ivo);
                            if (voItem == null)
                                continue;

                            if (ivo == ParamsVo.iCdVo)
                            {
                                if (isCheck)
                                    Logger.LogError(methodName, "---------- РОЗРАХУНОК СКРИПТА - Помилка :\n   -----<вид оплати не може бути розрахований сам для себе - необхідне коригування таблиці входжень .>");
                                isCheck = false;
                                continue;
                            }
                            if (ParamsVo.iResult == 0)
                            {
                                Dictionary<long, CalculateItem> calcVo = Envr._Calculation.GetCalcAll(CALC_TYPE.CALC_VO, (long)ivo);
                                if (calcVo.Count == 0)
                                {
                                    sum = 0;
                                    isOk = true;
                                }
                                else
                                    sum = Envr._Calculation.GetRSumByPeriod(calcVo, period, period_vo, out isOk);
                            }
                            else
                            {
                                Dictionary<long, CalculateItem> calcVo = Envr._Calculation.GetCalcAll(CALC_TYPE.CALC_VO, (long)ivo, period);
                                if (calcVo.Count == 0)
                                {
                                    foreach (KeyValuePair<int, LicVoItem> item in ListCalcVo)
                                    {
                                        // Here liquidated card entries are always skipped, and
                                        // there is no mode that includes them.
                                        if (item.Value.Cdvo == ivo && !Envr._Calculation.IsCalc(CALC_TYPE.LIKVID_VO, (long)ivo, item.Value.CodeRec)
                                            && item.Value.Iscalcall && (item.Value.Dt_beg == DateTime.MinValue || item.Value.Dt_beg <= Params.dtCalcPeriod)
                                            && (item.Value.Dt_end == DateTime.MinValue || item.Value.Dt_end == DateTime.MaxValue || item.Value.Dt_end >= Params.dtCalcPeriod))
                                        {
                                            // As in GetSumVoExec, the last qualifying entry sets
                                            // sum and isOk.
                                            sum = CallGetSumVo(voItem, item.Value);
                                            isOk = true;
                                            if (period_vo == 0)
                                            {
                                                CalculateItem item6 = Envr._Calculation.GetCalcByCDPost(CALC_TYPE.CALC_VO, (long)voItem.Code, item.Value.Code, item.Value.Vo_const);
                                                if ((item6 != null) && (item6.Dt_up != period))
                                                    isOk = false;
                                                else if (item6 != null)
                                                    isOk = false;
                                            }
                                        }
                                    }
                                }
                                else
                                    sum = Envr._Calculation.GetRSumByPeriod(calcVo, period, period_vo, out isOk);
                            }
                            if (isOk)
                            {
                                switch (voItem.Vo_type)
                                {
                                    case VO_TYPE.NARAHUVANNJA:
                                        resSum += sum;
                                        nach += sum;
                                        if (sum == 0)
                                            continue;
                                        narah += getExplanItem(voItem, sum);
                                        break;

                                    case VO_TYPE.UTRYMANNJA:
                                        resSum -= sum;
                                        uder -= sum;
                                        if (sum != 0)
                                            uderg += getExplanItem(voItem, sum);
                                        break;
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            VbExecute._IsError = true;
                            string iCode = string.Empty;
                            string sName = string.Empty;
                            if (voItem != null)
                            {
                                iCode = voItem.Charcode;
                                sName = voItem.Name;
                            }
                            tmp = "---------- РОЗРАХУНОК СКРИПТА: помилка розрахунку виду оплати (" + ivo.ToString() + ") " + iCode + " " + sName
                            + " -\n   ----------<" + ex.Message + ">\n";
                            Logger.LogError(methodName, tmp);
                        }
                    }
                }
                // Rebuilt only after the loop, with the same format as in GetSumVoExec.
                _sTmpExplan = string.Empty;
                if (!string.IsNullOrEmpty(narah))
                    _sTmpExplan = _sTmpExplan + "      - Нарахування: " + String.Format("{0:0.00}", nach).Replace(",", ".") + "\n" + narah;
                if (!string.IsNullOrEmpty(uderg))
                    _sTmpExplan = _sTmpExplan + "      - Утримання: " + String.Format("{0:0.00}", uder).Replace(",", ".") + "\n" + uderg;
            }
            catch (Exception ex)
            {
                VbExecute._IsError = true;
                Logger.LogError(methodName, "---------- РОЗРАХУНОК СКРИПТА: помилка розрахунку функції GetSumVo -\n   ----------<" + ex.Message + ">\n");
            }

            return resSum;
        }

        /// <summary>
        /// Delegates to the IPayVBApplication service, with dt_rp as both ends of the date range.
        /// </summary>
        public double GetSumFond(double person, DateTime dt_rp, int part, int subpart)
        {
            return (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayVBApplication)) as IPayVBApplication).GetSumFond((long)person, dt_rp, dt_rp, part, subpart);
        }
        /// <summary>
        /// Adds GetCalcVoByNum for dt_begvo and num to the same fund sum.
        /// </summary>
        public double GetSumFond(double person, DateTime dt_rp, int part, int subpart, DateTime dt_begvo, int num)
        {
            return (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayVBApplication)) as IPayVBApplication).GetSumFond((long)person, dt_rp, dt_rp, part, subpart) +
                GetCalcVoByNum(person, dt_rp, dt_begvo, num);
        }

        /// <summary>
        /// получение суммы дохода, определенного в личной карточке и не включенного в рассчитанные Вв / Невкл конкретного вида оплаты
        /// </summary>
        /// <param name="numVO">код начислений</param>
        /// <param name="dt_rp">дата расчета периода</param>
        /// <param name="typeRes">типа результата (0-сумма, 1-дней, 2-часов)</param>
        public double GetSumDHPlanVD(int numVO, DateTime dt_rp, int typeRes)
        {
            double resSum = 0, sum = 0, hours = 0;
            int days = 0;

            // An unknown pay type number gives 0 for every typeRes.
            VoItem voItem = Envr._Vo.GetVoByNum(numVO);
            if (voItem == null)
                return 0;

            IPayUni Uni = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayUni)) as IPayUni;
            long firm = Params.iFirm;
            long idpers = Params.iPerson;
            DateTime dt_pers = dt_rp;
            List<long> lstIdVo = new List<long>();
            lstIdVo.Add(voItem.Code);

            // Only document rows whose DT_UP equals dt_rp are added up; other rows returned for
            // the person are ignored.
            foreach (CALCPAPEREXTRow rowRec in Uni.GetDocExt(firm, idpers, dt_pers, lstIdVo, true).Rows)
            {
                if (rowRec.DT_UP == dt_rp)
                {
                    sum += rowRec.RSUM;
                    days += rowRec.DAYS;
                    hours += rowRec.HOURS;
                }
            }

            // Any typeRes other than 0, 1 or 2 leaves the result at 0.
            switch (typeRes)
            {
                case 0:
                    resSum = sum;
                    break;
                case 1:
                    resSum = days;
                    break;
                case 2:
                    resSum = hours;
                    break;
            }

            return resSum;
        }

        /// <summary>
        /// Net sum over the codes in lstVO, built in two passes. The first pass takes every stored
        /// calculation record of the period whose code is listed, each record on its own. The
        /// second estimates listed codes that had no stored record from active, non-liquidated card
        /// entries, adding every qualifying entry. Errors are caught only around the whole method,
        /// so one failure ends both passes and returns the total reached so far.
        /// </summary>
        public double GetSumVo_(List<int> lstVO, DateTime period, int period_vo, long cdvo_sys)
        {
            VoItem voItem = null;
            bool isOk;
            double resSum = 0, nach = 0, sum = 0, uder = 0;
            string tmp = string.Empty, explan = string.Empty, narah = string.Empty, uderg = string.Empty;
            List<long> lstDoneVo = new List<long>();
            try
            {
                // lstData is reused as a one-entry dictionary so that GetRSumByPeriod evaluates
                // each record separately.
                Dictionary<long, CalculateItem> lstData = new Dictionary<long, CalculateItem>();
                //если есть уже рассчитанные начисления
                foreach (KeyValuePair<long, CalculateItem> item in Envr._Calculation.GetCalcAll(CALC_TYPE.CALC_VO, period))
                {
                    isOk = false;
                    sum = 0;
                    // Records of unlisted codes keep isOk false and are skipped below, so a voItem
                    // left from an earlier record is never applied to them.
                    if (lstVO.Contains((int)(item.Value.CdVo)))
                    {
                        voItem = Envr._Vo.GetVo((int)item.Value.CdVo);
                        if (voItem == null)
                            continue;

                        lstData.Clear();
                        lstData.Add(item.Key, item.Value);
                        sum = Envr._Calculation.GetRSumByPeriod(lstData, period, period_vo, out isOk);
                        // Each listed code with a known pay type is marked done here, even when
                        // its sum is zero or rejected, so the second pass never estimates it.
                        if (!lstDoneVo.Contains(item.Value.CdVo))
                            lstDoneVo.Add(item.Value.CdVo);
                    }
                    // Zero sums are skipped entirely and write no explanation line.
                    if (isOk && sum != 0)
                    {
                        switch (voItem.Vo_type)
                        {
                            case VO_TYPE.NARAHUVANNJA:
                                nach += sum;
                                resSum += sum;
                                if (sum == 0)
                                    continue;

                                narah += getExplanItem(voItem, sum);
                                break;

                            case VO_TYPE.UTRYMANNJA:
                                uder -= sum;
                                resSum -= sum;
                                if (sum != 0)
                                    uderg += getExplanItem(voItem, sum);
                                break;
                        }
                    }
                }
                // Unlike GetSumVo, a code with several active card entries adds every one of them,
                // because nothing overwrites the sum between entries.
                foreach (KeyValuePair<int, LicVoItem> item in ListCalcVo)
                {
                    if (!lstDoneVo.Contains(item.Value.Cdvo) && lstVO.Contains(item.Value.Cdvo))
                    {
                        voItem = Envr._Vo.GetVo(item.Value.Cdvo);
                        // Pay types numbered 48, 49 and 50 are never estimated in this pass.
                        if (voItem != null && voItem.Num != 50 && voItem.Num != 49 && voItem.Num != 48)
                        {
                            sum = 0;
                            isOk = false;

                            if (!Envr._Calculation.IsCalc(CALC_TYPE.LIKVID_VO, (long)item.Value.Cdvo, item.Value.CodeRec))
                            {
                                if (item.Value.Iscalcall && (item.Value.Dt_beg == DateTime.MinValue || item.Value.Dt_beg <= Params.dtCalcPeriod)
                                    && (item.Value.Dt_end == DateTime.MinValue || item.Value.Dt_end == DateTime.MaxValue || item.Value.Dt_end >= Params.dtCalcPeriod))
                                {
                                    sum = CallGetSumVo(voItem, item.Value);
                                    isOk = true;
                                    // With period_vo 0, a stored calculation for the same post and
                                    // constant cancels the estimate.
                                    if (period_vo == 0)
                                    {
                                        CalculateItem item6 = Envr._Calculation.GetCalcByCDPost(CALC_TYPE.CALC_VO, (long)voItem.Code, item.Value.Code, item.Value.Vo_const);
                                        if ((item6 != null) && (item6.Dt_up != period))
                                            isOk = false;
                                        else if (item6 != null)
                                            isOk = false;
                                    }
                                }
                            }
                            if (isOk && sum != 0)
                            {
                                switch (voItem.Vo_type)
                                {
                                    case VO_TYPE.NARAHUVANNJA:
                                        nach += sum;
                                        resSum += sum;
                                        if (sum == 0)
                                            continue;

                                        narah += getExplanItem(voItem, sum);
                                        break;

                                    case VO_TYPE.UTRYMANNJA:
                                        uder -= sum;
                                        resSum -= sum;
                                        if (sum != 0)
                                            uderg += getExplanItem(voItem, sum);
                                        break;
                                }
                            }
                        }
                    }
                }
                _sTmpExplan = string.Empty;
                if (!string.IsNullOrEmpty(narah))
                    _sTmpExplan = _sTmpExplan + "      - Нарахування: " + String.Format("{0:0.00}", nach).Replace(",", ".") + "\n" + narah;
                if (!string.IsNullOrEmpty(uderg))
                    _sTmpExplan = _sTmpExplan + "      - Утримання: " + String.Format("{0:0.00}", uder).Replace(",", ".") + "\n" + uderg;
            }
            catch (Exception ex)
            {
                VbExecute._IsError = true;
                Logger.LogError(methodName, "---------- РОЗРАХУНОК СКРИПТА: помилка розрахунку функції GetSumVo -\n   ----------<" + ex.Message + ">\n");
            }

            return resSum;
        }

        /// <summary>
        /// Returns the explanation from the last GetSumVo-family call, or the text cleared by
        /// GetSumVoMonth types 2 to 5; read it right after the sum it should describe.
        /// </summary>
        public string GetTmpExplan()
        {
            return _sTmpExplan;
        }

        public int GetCatPens()
        {
            return Params.iCatPens;
        }

        /// <summary>
        /// Maps strax to a Chevs code for the given type and returns that code with its reference
        /// entry, also writing both through the ref parameters. Types 0 and 1 return strax itself
        /// and the incoming item. Types 2 and 3 choose among the listed KOD constants. Types 4 and
        /// 5 give KOD_38 or KOD_26 and leave item as it came. Any other type gives 0.
        /// </summary>
        public (int, ChevItem) getNumByType(int type, ref int num, ref ChevItem item, DateTime period, int strax)
        {
            switch (type)
            {
                case 0:
                case 1:
                    num = strax;
                    break;
                case 2:
                case 3:
                    if (strax == Consts.Strax.S02 || strax == Consts.Strax.S32)
                        num = Consts.Chevs.KOD_36;
                    else if (strax == Consts.Strax.S27 || strax == Consts.Strax.S30)
                        num = Consts.Chevs.KOD_37;
                    else if (strax == Consts.Strax.S28)
                        num = Consts.Chevs.KOD_39;
                    else if (strax == Consts.Strax.S41)
                        num = Consts.Chevs.KOD_41;
                    else
                        num = Consts.Chevs.KOD_29;

                    // For a specific code the reference entry must exist for the period. If it
                    // does not, num falls back to KOD_29 while item stays null, so callers that
                    // need the entry must look it up again.
                    if (num != Consts.Chevs.KOD_29)
                    {
                        item = Envr._HotSpr.GetChevByNum(period, num);
                        if (item == null)
                            num = Consts.Chevs.KOD_29;
                    }
                    else
                        item = Envr._HotSpr.GetChevByNum(period, num);
                    break;
                case 4:
                case 5:
                    // S27 maps to KOD_38 and every other value to KOD_26; a strax already equal to
                    // KOD_38 is passed through unchanged.
                    num = strax == Consts.Strax.S27 ? Consts.Chevs.KOD_38 : Consts.Chevs.KOD_26;
                    if (strax == Consts.Chevs.KOD_38)
                        num = strax;
                    break;
                default:
                    num = 0;
                    break;
            }
            return (num, item);
        }

        /// <summary>
        /// Applies the correcting coefficient by default.
        /// </summary>
        public double GetCatZOPercent(DateTime period, int type)
        {
            return GetCatZOPercent(period, type, 1);
        }

        /// <summary>
        /// Returns a percentage coefficient for the period. Types 0, 2 and 4 read the KoefNar side
        /// and other types read KoefUtr. Before PERIOD_EV only types 0 and 2 get a value, taken
        /// from reference SPR_818. From PERIOD_EV on, the value comes from the Chevs entry chosen
        /// by getNumByType from the person's strax, unless a fixed 22 applies.
        /// </summary>
        public double GetCatZOPercent(DateTime period, int type, int useCorrCoef)
        {
            double koef = 0;
            ChevItem chItem = null;
            IPayUnits srv = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayUnits)) as IPayUnits;
            // Codes compared with the chosen entry's number inside the PERIOD_2016 to PERIOD_2019
            // window.
            var lstSt27 = new List<int>() { Consts.Strax.S02, Consts.Strax.S201, Consts.Strax.S32, Consts.Strax.S36, Consts.Strax.S43, 
                Consts.Strax.S27, Consts.Strax.S30, Consts.Strax.S37, Consts.Strax.S38, Consts.Strax.S44, Consts.Strax.S41, Consts.Strax.S28, Consts.Strax.S39, Consts.Strax.S45, Consts.Strax.S66 };

            srv.GetCatZo(Params.iFirm, Consts.APPLICANT.INT32_0, System.Convert.ToInt32(Params.iPerson));
            if (period < CalculationList.PERIOD_EV)
            {
                // Publishes the person's strax as the script parameter "strax"; in the later
                // branch the chosen entry's number is published instead.
                Vba2015.SetParam2015("strax", Params.iStStrax);

                if (type == 0 ||
                    type == 2)
                    koef = Envr._HotSpr.GetPercent(SPR_NUM.SPR_818, period);
            }
            else
            {
                // num starts at 0 and is written by getNumByType for the person's strax.
                int num = 0;
                (num, chItem) = getNumByType(type, ref num, ref chItem, period, Params.iStStrax);

                // The entry is fetched again by num and replaces the one from getNumByType, so a
                // KOD_29 fallback also gets its entry.
                chItem = Envr._HotSpr.GetChevByNum(period, num);

                if (!IsCurrFirmJur() && period >= PERIOD_2016 && period < PERIOD_2019) //СПОД ФОП - Телебачення и радіомовлення
                    koef = 22;
                else if (chItem != null)
                {
                    Vba2015.SetParam2015("strax", chItem.Num);
                    if (type == 0 || type == 2 || type == 4)
                    {
                        // Inside the PERIOD_2016 to PERIOD_2019 window, an entry whose number is
                        // not in lstSt27 gets a fixed 22 instead of its own KoefNar.
                        if (!lstSt27.Contains(chItem.Num) && period >= PERIOD_2016 && period < PERIOD_2019)
                            koef = 22;
                        else
                            koef = chItem.KoefNar;
                    }
                    else
                        koef = chItem.KoefUtr;
                }
            }

            //корректирующий коэф-т за обобщенного работника (если еще не использовался). 
            //Если вид сбора есть в списке спецкорректирующих коэф-тов - то в место KOEF беретеся STPD_COR
            if (useCorrCoef == 1 && period < PERIOD_2016)
                koef = UseCorrCoef(koef, type, Params.dtCalcPeriod, Params.iStStrax);

            // Before PERIOD_2016 and with useCorrCoef 1, koef has already passed through
            // UseCorrCoef, which is keyed to Params.dtCalcPeriod and the person's strax rather
            // than to the period argument and the chosen entry.
            return koef;
        }
    }
}
