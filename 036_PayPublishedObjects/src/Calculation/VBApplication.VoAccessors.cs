/*
 * Gives calculation code per-person payroll values as accessor methods on VBApplication. Many of
 * them read the current calculation state in Params (the person's account) and ParamsVo (the
 * accrual being calculated). Others get services from the MELVILIA provider and query ZRPCALCVO,
 * account history, reference books or the calculation unit. Several ...Ex methods answer from
 * Params when the person and period match the current calculation, and otherwise read history rows
 * and then current account rows. The indexing methods form a chain: GetFactorIndPrices takes its
 * starting month from GetIndPricesPerBase and then compounds a percentage month by month.
 */
using PayData;
using static PayData.Calculate;
using static PayData.LicSchet;
using PayInterface;
using PayInterface.Envr;
using PayInterface.Units;
using PayPublishedObjects.Envr;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using static PayInterface.Envr.CalculationList;

namespace PayPublishedObjects.Calculation
{
    public partial class VBApplication
    {
        /// <summary>
        /// Приводит список кодов методов к виду, безопасному для вставки в запрос
        /// </summary>
        private static string ToSqlIdList(string vos)
        {
            // Null or empty input gives an empty list string.
            if (string.IsNullOrEmpty(vos))
                return string.Empty;

            List<string> ids = new List<string>();
            // Splits on commas and keeps only the parts that parse as a long after spaces and
            // single quotes are trimmed. Each kept part is rewritten from the parsed number, so
            // "'12', 7,abc" becomes "12,7" and non-numeric parts are dropped without notice.
            foreach (string part in vos.Split(','))
            {
                long id;
                if (long.TryParse(part.Trim().Trim('\''), out id))
                    ids.Add(id.ToString());
            }
            return string.Join(",", ids);
        }

        /// <summary>
        /// Totals the ZRPCALCVO rows for one person where DT_UP is on or after dt_beg and DT_END is
        /// on or before dt_end, limited to the method codes in vos. flag selects rows with rsum20
        /// equal to 1 instead of 0. Days, hours and sum come back through the out parameters.
        /// </summary>
        public bool GetComand(double person, DateTime dt_beg, DateTime dt_end, String vos, Boolean flag, out int days1, out double hours1, out double sum1)
        {
            int count = 0;
            hours1 = 0;
            count = 0;
            sum1 = 0;
            days1 = 0;
            DataTable QueryTable = null;
            string strQuery = string.Empty;
            // The service is fetched by type from the environment provider, and the query itself
            // runs through IPayReports.GetData.
            IPayReports iPayReports = MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayReports)) as IPayReports;

            if (flag)
            {
                // vos passes through ToSqlIdList before it is placed in the IN list, while the
                // person and the dates are sent as bind parameters.
                strQuery = @"select sum(DAYS) as DAYS, sum(HOURS) as HOURS, sum(RSUM) as RSUM, count(*) as COUNTNUMBER from ZRPCALCVO
                    where (IDPERS = :IDPERS) AND (DT_UP >= :DT_BEG) AND (DT_END <= :DT_END) AND rsum20=1 and cdmethod in(" + ToSqlIdList(vos) + ")";
            }
            else
            {
                strQuery = @"select sum(DAYS) as DAYS, sum(HOURS) as HOURS, sum(RSUM) as RSUM, count(*) as COUNTNUMBER from ZRPCALCVO
                    where (IDPERS = :IDPERS) AND (DT_UP >= :DT_BEG) AND (DT_END <= :DT_END) AND rsum20=0 and cdmethod in(" + ToSqlIdList(vos) + ")";
            }

            // Keys must match the :IDPERS, :DT_BEG and :DT_END placeholders in the query text.
            Dictionary<string, object> args = new Dictionary<string, object>();
            args.Add("IDPERS", person);
            args.Add("DT_BEG", dt_beg);
            args.Add("DT_END", dt_end);
            // If GetData returns null or no rows, every output stays 0 and the method returns
            // false.
            QueryTable = iPayReports.GetData(strQuery, args);
            if (QueryTable != null && QueryTable.Rows.Count > 0)
            {
                // Aggregate columns are DBNull when nothing matched. Turning them into an empty
                // string makes TryParse fail and set its out value to 0, so a person with no
                // matching rows gets count, days, hours and sum all equal to 0.
                if (int.TryParse(QueryTable.Rows[0]["COUNTNUMBER"] == DBNull.Value ? "" : QueryTable.Rows[0]["COUNTNUMBER"].ToString(), out count));
                if (int.TryParse(QueryTable.Rows[0]["DAYS"] == DBNull.Value ? "" : QueryTable.Rows[0]["DAYS"].ToString(), out days1)) ;
                if (double.TryParse(QueryTable.Rows[0]["HOURS"] == DBNull.Value ? "" : QueryTable.Rows[0]["HOURS"].ToString(), out hours1)) ;
                if (double.TryParse(QueryTable.Rows[0]["RSUM"] == DBNull.Value ? "" : QueryTable.Rows[0]["RSUM"].ToString(), out sum1)) ;
            }
            // COUNTNUMBER alone decides the result, so matching rows whose totals are zero still
            // return true.
            if (count > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public Double GetCommandPlanSumInPeriod(DateTime dtRp)
        {
            double dRes = 0;
            IPayVos iPayVos = MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayVos)) as IPayVos;
            // The result is SUMPLAN from the first row this lookup returns for the current person
            // and dtRp, or 0 when there are no rows or the value is DBNull.
            DataTable dtVos = iPayVos.FindCommandsInPerios(this.Params.iPerson, dtRp);
            if (dtVos.Rows.Count != 0)
            {
                if (dtVos.Rows[0]["SUMPLAN"] != DBNull.Value)
                    dRes = Convert.ToDouble(dtVos.Rows[0]["SUMPLAN"]);
            }

            return dRes;
        }

        /// <summary>
        /// Works like the ranged GetComand but for a single date: DT_UP must equal dt_rp exactly,
        /// and only days and hours are returned. The rsum20 choice through flag and the count rule
        /// for the result are the same.
        /// </summary>
        public bool GetComand(double person, DateTime dt_rp, string vos, Boolean flag, out int days1, out double hours1)
        {
            int count = 0;
            hours1 = 0;
            count = 0;
            days1 = 0;
            DataTable QueryTable = null;
            string strQuery = string.Empty;
            IPayReports iPayReports = MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayReports)) as IPayReports;

            if (flag)
            {
                strQuery = @"select sum(DAYS) as DAYS, sum(HOURS) as HOURS, sum(RSUM) as RSUM, count(*) as COUNTNUMBER from ZRPCALCVO
                    where (IDPERS = :IDPERS) AND (DT_UP = :DTRP) AND rsum20=1 and cdmethod in(" + ToSqlIdList(vos) + ")";
            }
            else
            {
                strQuery = @"select sum(DAYS) as DAYS, sum(HOURS) as HOURS, sum(RSUM) as RSUM, count(*) as COUNTNUMBER from ZRPCALCVO
                    where (IDPERS = :IDPERS) AND (DT_UP = :DTRP) AND rsum20=0 and cdmethod in(" + ToSqlIdList(vos) + ")";
            }

            Dictionary<string, object> args = new Dictionary<string, object>();
            args.Add("IDPERS", person);
            // Only DTRP is bound here, matching the single date placeholder in this query.
            args.Add("DTRP", dt_rp);
            QueryTable = iPayReports.GetData(strQuery, args);
            if (QueryTable != null && QueryTable.Rows.Count > 0)
            {
                if (int.TryParse(QueryTable.Rows[0]["COUNTNUMBER"] == DBNull.Value ? "" : QueryTable.Rows[0]["COUNTNUMBER"].ToString(), out count));
                if (int.TryParse(QueryTable.Rows[0]["DAYS"] == DBNull.Value ? "" : QueryTable.Rows[0]["DAYS"].ToString(), out days1)) ;
                if (double.TryParse(QueryTable.Rows[0]["HOURS"] == DBNull.Value ? "" : QueryTable.Rows[0]["HOURS"].ToString(), out hours1)) ;
            }
            if (count > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public Double GetRSum()
        {
            return ParamsVo.dRSum;
        }


        public Double GetStartSum()
        {
            return ParamsVo.dStartSum;
        }


        public Boolean UseHandMidSum()
        {
            // A manual average sum counts as in use whenever ParamsVo.dStartSum is non-zero, so an
            // entered value of exactly 0 reads as not set.
            return ParamsVo.dStartSum == 0 ? false : true;
        }

        public Boolean UseHandRSum()
        {
            // Uses the same non-zero test on ParamsVo.dRSum.
            return ParamsVo.dRSum == 0 ? false : true;
        }

        /// <summary>
        /// Получает заработную плату для расчета
        /// </summary>
        /// <returns>Заработная плата для расчета</returns>
        public Double GetSalary(Boolean altsum)
        {
            // The non-short-circuit | evaluates IsAltSalary even when altsum is true. Either
            // condition selects the accrual's own sum ParamsVo.dRSum instead of the account salary
            // Params.dSalary.
            if (IsAltSalary() | altsum)
            {
                return ParamsVo.dRSum;
            }
            else
            {
                return Params.dSalary;
            }
        }


        public Double GetAltSalary(Boolean altsum)
        {
            // Makes the same selection as GetSalary(Boolean).
            if (IsAltSalary() | altsum)
            {
                return ParamsVo.dRSum;
            }
            else
            {
                return Params.dSalary;
            }
        }

        /// <summary>
        /// Получает заработную плату для расчета
        /// </summary>
        /// <returns>Заработная плата для расчета</returns>
        public Double GetSalary()
        {
            return GetSalary(false);
        } 

        /// <summary>
        /// Проверяет, что расчет выполняется по альтернативной заработной плате.
        /// </summary>
        /// <returns>Тру - если расчет выполняется по альтернативной заработной плате.</returns>
        public Boolean IsAltSalary()
        {
            // Alternative salary applies when the accrual is flagged bIsSysPayment but its code
            // iCdVo differs from the person's own system payment code.
            return ParamsVo.bIsSysPayment && ParamsVo.iCdVo != Params.iSysPayment;
        }

        /// <summary>
        /// Проверяет, является ли данный вид начисления - основным
        /// </summary>
        /// <returns>Тру - если начисление является основным</returns>
        public Boolean IsContinueVo()
        {
            return ParamsVo.iGroupContinue != 0;
        }

        /// <summary>
        /// Получает сумму начисления по приобретенному sysPayment
        /// </summary>
        /// <param name="cdvo">kod начисления по приобреденному sysPayment</param>
        /// <returns>сумма</returns>
        public double GetSalaryEx(int cdvo)
        {
            // When cdvo is the person's system payment, the salary already in Params is returned
            // without a service call.
            if (Params.iSysPayment == cdvo)
            {
                return Params.dSalary;
            }
            else
            {
                // Otherwise the person's charges under their system payment are fetched, and the
                // method returns the Rsum of the first entry whose Cdvo matches. FirstOrDefault
                // gives 0.0 when no entry matches.
                return EnvrManager.Instance()._PersonService.GetPersonCharge(Envr, Params.iPerson, Params.iSysPayment, null).
                            Where(item => item.Value.Cdvo == cdvo).Select(item => item.Value.Rsum).FirstOrDefault();
            }
        }

        public String GetExplan()
        {
            return ParamsVo.sExplan;
        }

        public Double GetCodeRec()
        {
            return ParamsVo.iRecCode;
        }


        public CALCPERIODDataTable GetTabVo()
        {
            return ParamsVo.tabVo;
        }


        public Int32 GetCodePostVo()
        {
            return (Int32)ParamsVo.iCodePostVo;
        }

        public Int32 GetUsedPlan()
        {
            // Plan days follow the same switch as GetSalary: ParamsVo.iPlanDaysAlt under
            // alternative salary, otherwise Params.iPlanDays.
            return IsAltSalary() ? ParamsVo.iPlanDaysAlt : Params.iPlanDays;
        }

        public String GetNameVo()
        {
            return ParamsVo.sNameVo;
        }

        public String GetNameMonth(int month)
        {
            // month is 1-based and the name arrays are 0-based, hence month - 1. Months that fail
            // Period.IsValidMonth return an empty string instead of indexing the array.
            return Period.IsValidMonth(month) ? Period.MON_PER_NM[month - 1] : String.Empty;
        }

        public String GetNameMonthR(int month)
        {
            return Period.IsValidMonth(month) ? Period.MON_PER_NM_R[month - 1] : String.Empty;
        }

        public String GetNameMonthD(int month)
        {
            return Period.IsValidMonth(month) ? Period.MON_PER_NM_D[month - 1] : String.Empty;
        }

        public String GetNameMonthM(int month)
        {
            return Period.IsValidMonth(month) ? Period.MON_PER_NM_M[month - 1] : String.Empty;
        }

        public String GetNameKV(int month)
        {
            // (month + 2) / 3 - 1 uses integer division to map a month to a 0-based quarter index:
            // month 1 gives 3/3-1 = 0, month 5 gives 7/3-1 = 1 and month 12 gives 14/3-1 = 3.
            return Period.IsValidMonth(month) ? Period.QR_PER_NM[(month + 2) / 3 - 1] : String.Empty;
        }

        public String GetNameTableEntrance(Int32 part, Int32 subpart)
        {
            return Envr._TableEntriece.GetFullTEName(part, subpart);
        }

        public DateTime GetPeriodEV()
        {
            return CalculationList.PERIOD_EV;
        }

        public DateTime GetLsDateBegin()
        {
            return Params.dtEmploy;
        }

        public DateTime GetLsDateEnd()
        {
            return Params.dtDismiss;
        }

        public DateTime GetDateBeginVo()
        {
            return ParamsVo.dtBegVo;
        }
        public DateTime GetDateBeginVoInPeriod(DateTime period)
        {
            var dt = period;
            // The accrual start replaces period only when it is set (not MinValue), falls strictly
            // after period and is no later than GetLastDay(period). Example: with period on the
            // 1st and a start on the 10th of the same month, the result is the 10th; a start in
            // the next month leaves period.
            if (ParamsVo.dtBegVo != DateTime.MinValue && ParamsVo.dtBegVo > period 
                && ParamsVo.dtBegVo <= GetLastDay(period))
            {
                dt = ParamsVo.dtBegVo;
            }
            return dt;
        }
        public DateTime GetDateEndVo()
        {
            // A MinValue end means no end was set. It is reported as MaxValue so that comparisons
            // treat the accrual as open-ended.
            return ParamsVo.dtEndVo == DateTime.MinValue ? DateTime.MaxValue : ParamsVo.dtEndVo;
        }
        public DateTime GetDateEndVoInPeriod(DateTime period)
        {
            var dt = GetLastDay(period);
            // A set end date inside the period replaces the last day of the period. An end falling
            // exactly on the period's first day is taken as well.
            if (ParamsVo.dtEndVo != DateTime.MinValue && ParamsVo.dtEndVo >= period
                && ParamsVo.dtEndVo <= GetLastDay(period))
            {
                dt = ParamsVo.dtEndVo;
            }
            return dt;
        }
        public DateTime GetDateBeginNextVo()
        {
            return ParamsVo.dtBegNextVo;
        }

        public DateTime GetDateEndNextVo()
        {
            // Uses the same MinValue-to-MaxValue mapping as GetDateEndVo, applied to the next
            // accrual.
            return ParamsVo.dtEndNextVo == DateTime.MinValue ? DateTime.MaxValue : ParamsVo.dtEndNextVo;
        }

        public Int32 GetSysTax()
        {
            return Params.iSysTax;
        }

        public Int32 GetSysPayment()
        {
            return Params.iSysPayment;
        }

        /// <summary>
        /// Возвращает SysPayment для заданного периода
        /// </summary>
        /// <param name="person">Л.с</param>
        /// <param name="period"></param>
        /// <returns></returns>
        public Int32 GetSysPaymentEx(double person, DateTime period)
        {
            int sysPayment = 0;
            // The current person in the current calculation period is answered from Params. person
            // arrives as a double and is truncated to long, both for this comparison and for the
            // service calls.
            if (period == Params.dtCalcPeriod && (long)person == Params.iPerson)
            {
                sysPayment = Params.iSysPayment;
            }
            else
            {
                IPayLicSchets pILic = MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayLicSchets)) as IPayLicSchets;
                // History rows for the period are checked first, and the CDVO of the first row is
                // taken.
                LICSCHETDataTable dt = pILic.GetLicHistory(Envr.IDOrg, period, 0, (long)person);
                if (dt.Rows.Count > 0)
                {
                    sysPayment = (dt.Rows[0] as LICSCHETRow).CDVO;
                }
                else
                {
                    // Without history for that period, the first current account row is used. If
                    // there is neither, the method returns 0.
                    dt = pILic.GetLicSchets(Envr.IDOrg, 0, (long)person);
                    if (dt.Rows.Count > 0)
                    {
                        sysPayment = (dt.Rows[0] as LICSCHETRow).CDVO;
                    }
                }
            }
            return sysPayment;
        }

        /// <summary>
        /// Recalculates the person's accruals from scratch (CALC_ENTER.NEW) for period and returns
        /// the total RSum of all items under accrual code cdvo. The explanations of those items are
        /// left in _sTmpExplan.
        /// </summary>
        public double GetNewCalcVoSum(double person, DateTime period, int cdvo)
        {
            IPayLicSchets pILic = MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayLicSchets)) as IPayLicSchets;
            Dictionary<Int32, LicVoItem> vosLicDictionary = new Dictionary<Int32, LicVoItem>();
            if (pILic == null)
                 return 0;

            // Each account row of the person is calculated in turn. vosLicDictionary is passed by
            // ref and also replaced by the returned value, so its state carries from one account
            // into the next call.
            foreach (LICSCHETRow ls in pILic.GetLicSchets(Envr.IDOrg, 0, (long)person).Rows)
            {
                var res = CalcUnits.CalculateList(
                    Params.iFirm,
                    Environment.MachineName,
                    new LicSchetItem(ls), period,
                    ref vosLicDictionary,
                    CALC_ENTER.NEW);

                var calculateDictionary = res.Item1;
                vosLicDictionary = res.Item2;


                foreach (KeyValuePair<long, Dictionary<long, CalculateItem>> item in calculateDictionary)
                {
                    // The first account whose result contains cdvo ends the search, and later
                    // accounts are not calculated. _sTmpExplan is reset only here, so it keeps its
                    // previous text when no account produces cdvo.
                    if (item.Key == cdvo)
                    {
                        double allSum = 0;
                        _sTmpExplan = "";
                        foreach (var it in item.Value)
                        {
                            allSum += it.Value.RSum;
                            // Append: _sTmpExplan collects every item's explanation.
                            _sTmpExplan += it.Value.Explain + Environment.NewLine + Environment.NewLine;
                        }
                        return allSum;
                    }
                }
            }
            // Also the result when the person has no account rows.
            return 0;
        }

        (Dictionary<long, Dictionary<long, CalculateItem>>, Dictionary<Int32, LicVoItem>) CalculateList(
            LICSCHETRow lsCurr, DateTime dtRp, 
            ref Dictionary<Int32, LicVoItem> item, CALC_ENTER etype)
        {

            // Passes the call to the IPayCalcUnit service with the current firm and machine name.
            // item is updated through ref and also returned in the tuple.
            IPayCalcUnit iCalcunit = MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayCalcUnit)) as IPayCalcUnit;
            if (iCalcunit != null)
            {
                var dicts = iCalcunit.CalculateList(Params.iFirm, Environment.MachineName, new LicSchetItem(lsCurr), dtRp, ref item, etype);
                var calculateDictionary = dicts.Item1;
                 item = dicts.Item2;
                return (calculateDictionary, item);

            }


            // Without the service, the method returns an empty result together with the unchanged
            // item dictionary.
            return (new Dictionary<long, Dictionary<long, CalculateItem>>(), item);
        }

        /// <summary>
        /// Возвращает GRAPHIC для заданного периода
        /// </summary>
        /// <param name="person">Л.с</param>
        /// <param name="period"></param>
        /// <returns></returns>
        public Int32 GetSysGraphicEx(double person, DateTime period)
        {
            int sysGraphic = 0;
            // Follows the same lookup order as GetSysPaymentEx but reads GRAPHIC instead of CDVO.
            if (period == Params.dtCalcPeriod && (long)person == Params.iPerson)
            {
                sysGraphic = Params.iGraphic;
            }
            else
            {
                IPayLicSchets pILic = MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayLicSchets)) as IPayLicSchets;
                LICSCHETDataTable dt = pILic.GetLicHistory(Envr.IDOrg, period, 0, (long)person);
                // Unlike GetSysPaymentEx, history is skipped when period equals the environment's
                // CalcPeriod. For another person in that period, the current account row supplies
                // the value.
                if (dt.Rows.Count > 0 && Envr._Params.CalcPeriod != period)
                {
                    sysGraphic = (dt.Rows[0] as LICSCHETRow).GRAPHIC;
                }
                else
                {
                    dt = pILic.GetLicSchets(Envr.IDOrg, 0, (long)person);
                    if (dt.Rows.Count > 0)
                    {
                        sysGraphic = (dt.Rows[0] as LICSCHETRow).GRAPHIC;
                    }
                }
            }
            return sysGraphic;
        }

        public Int32 GetSysPaymentType(int cdvo)
        {
            // The order of this list defines the result, because the returned type is the index of
            // the matching group: ZAR 0, DOG 1, GOD 2, DR_TRUD 3, UCH_NAS 4.
            List<VO_NUM> listVoNum = new List<VO_NUM>() { VO_NUM.ZAR, VO_NUM.DOG, VO_NUM.GOD, VO_NUM.DR_TRUD, VO_NUM.UCH_NAS };

            // A cdvo of 0 means the person's own system payment.
            var sysPayment = cdvo == 0 ? Params.iSysPayment : cdvo;

            // For each group, collects the accrual codes whose method belongs to that group's
            // methods.
            var vosList = listVoNum.Select(num => Envr._Vo.GetVoByMethod(num, Envr._Methods.GetVOMethods(num))).ToList();
            int i = 0;
            // The loop stops at the first group that contains the code, so a code present in
            // several groups gets the lowest index. A match in ZAR and no match both return 0.
            foreach (var vos in vosList)
            {
                if (vos.Contains(sysPayment))
                {
                    break;
                }
                i++;
            }

            return (i < vosList.Count) ? i : 0;  // TypeVO = 0 - если ничего не нашлось (используется как "другое", не зарплата)
        }

        public Int32 GetSysPaymentType()
        {
            return GetSysPaymentType(0);
        }

        /// <summary>
        /// Возвращает количество знаков, до которого округляется Сумма Сдельного Заработка
        /// </summary>
        /// <returns>количество знаков до которого округляется Сумма Сдельного Заработка</returns>
        public Int32 GetRound()
        {
            return Envr._Params.RoundWorker;
        }

        /// <summary>
        /// Возвращает количество знаков для округления суммы при увольнении сотрудника
        /// </summary>
        /// <returns></returns>
        public Int32 GetRoundDismiss()
        {
            return Envr._Params.RoundDiscard;
        }

        public Int32 GetPeriodPayment()
        {
            return Envr._Params.PeriodPayment;
        }

        public Int32 GetMethodNum(Int32 cdvo)
        {
            Int32 methodNum = 0;
            Int32 method;
            VoItem vo;

            // The accrual being calculated takes its method code from ParamsVo; any other code is
            // looked up in the accrual reference.
            if (cdvo == ParamsVo.iCdVo)
                method = (Int32)ParamsVo.iCdMethod;
            else
            {
                vo = Envr._Vo.GetVo(cdvo);
                // An unknown accrual code gives 0, and so does a method missing from the method
                // reference.
                if (vo == null)
                    return methodNum;
                method = vo.Method;
            }

            MethodItem methodItem = Envr._Methods.GetItem(method);
            if (methodItem != null)
                methodNum = methodItem.Num;

            return methodNum;
        }
        public String GetMethodName(Int32 cdvo)
        {
            Int32 method;
            String methodName = String.Empty;
            VoItem vo;

            // Performs the same lookup as GetMethodNum but returns the method name, or an empty
            // string.
            if (cdvo == ParamsVo.iCdVo)
                method = (Int32)ParamsVo.iCdMethod;
            else
            {
                vo = Envr._Vo.GetVo(cdvo);
                if (vo == null)
                    return methodName;
                method = vo.Method;
            }

            MethodItem methodItem = Envr._Methods.GetItem(method);
            if (methodItem != null)
                methodName = methodItem.Name;

            return methodName;
        }

        public Int32 GetAccExpenses()
        {
            return Params.iAccExpenses;
        }

        public String GetAccExpensesNum()
        {
            String accountNum = string.Empty;
            Dictionary<string, object> record = (MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(ZvitInterface.IRefBook)) as ZvitInterface.IRefBook).GetRecord(435, Params.iAccExpenses);
            // NUM is read only when the reference-book record holds more than one field; otherwise
            // the method returns an empty string.
            if (record.Count > 1)
            {
                accountNum = record["NUM"].ToString();
            }
            return accountNum;
        }

        public void InitFillTn(Int32 cdvo)
        {
        }

        /// <summary>
        /// Предназначен для определения расчитывается ВО с учетом индексирования
        /// </summary>
        /// <returns>Признак отмены индексации</returns>
        public Boolean IsNotIndexing(DateTime period)
        {
            Boolean notIndexing = false;
            // In the current calculation period the flag comes from Params; other periods read the
            // account history.
            if (period == Params.dtCalcPeriod)
            {
                notIndexing = Params.bNotIndexing;
            }
            else
            {
                IPayLicSchets pILic = MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayLicSchets)) as IPayLicSchets;
                LICSCHETDataTable dt = pILic.GetLicHistory(Params.iFirm, period, 0, Params.iPerson);
                // Each history row overwrites notIndexing, so the last row decides. With no rows
                // the result stays false, and DBNull or 0 in NOTINDEXING also means false.
                foreach (LICSCHETRow licRow in dt.Rows)
                {
                    notIndexing = (licRow[dt.NOTINDEXINGColumn.ColumnName] == DBNull.Value) ? false : (licRow.NOTINDEXING == 0) ? false : true;
                }
            }
            return notIndexing;
        }

        public Boolean IsBaseIndexing(DateTime period)
        {
            // True when the indexing journal holds a base period for the person, which the lookup
            // signals by returning something other than MinValue.
            return Envr._Units.GetIndPricesPer(Params.iPerson, period) != DateTime.MinValue;
        }

        /// <summary>
        /// Получает базовый период по данным документа
        /// </summary>
        /// <returns></returns>
        public DateTime GetIndPricesPerBase(DateTime period)
        {
            // Инициализация базового периода
            DateTime bPeriod = new DateTime(Params.dtEmploy.Year, Params.dtEmploy.Month, 1);

            //Принимаем сведения о базовом периоде из журнала "Сведения об индексации" за -1месяц
            DateTime dBasePeriod = Envr._Units.GetIndPricesPer(Params.iPerson, period);
            // Captured before the clamp below changes dBasePeriod, because a MinValue meaning "no
            // journal entry" would be clamped as well.
            Boolean bBasePeriodFromDoc = (dBasePeriod != DateTime.MinValue);

            //Базовый период для нас не может быть раньше запяетой даты (это особенность расчетного модуля)
            DateTime fixedDate = EnvrManager.Instance()._EnvrHotSpr._HBGlobal.GetIndexingBase(new DateTime(2003, 3, 1));
            // A journal base earlier than the fixed base date from the global reference is raised
            // to that date.
            if (dBasePeriod < fixedDate)
            {
                dBasePeriod = fixedDate;
            }

            // Without a journal entry the clamp has no effect, because the base is rebuilt here.
            // It becomes the first day of the employment month, or the month before when the
            // employment date falls within the hard-coded range.
            if (bBasePeriodFromDoc == false)
            {
                if (Params.dtEmploy >= new DateTime(2012, 6, 21) && Params.dtEmploy <= new DateTime(2015, 11, 30))
                    dBasePeriod = bPeriod.AddMonths(-1);
                else
                    dBasePeriod = bPeriod;
            }

            return dBasePeriod;
        }


        /// <summary>
        /// Расчитывает фактор роста
        /// </summary>
        /// <param name="period"></param>
        /// <returns></returns>
        public Double GetFactorIndPrices(DateTime period)
        {
            DateTime dBasePeriod;

            Double factInflation = 0;
            Double factIndexed = 0;
            Double savedIndexing = 0;

            Double pIndex;
            Double pMinPay;

            Boolean bDoCalcLoc;

            List<Double> saveInflantions = new List<Double>();

            // The result is a cumulative indexing percentage rounded to one decimal and compounded
            // over the months after the base. factIndexed is reassigned after the loop, so the
            // product with pMinPay computed inside the loop never reaches the caller.
            DateTime dtBeginCalc = new DateTime(Params.dtEmploy.Year, Params.dtEmploy.Month, 1);
            dBasePeriod = GetIndPricesPerBase(period);

            DateTime dtCaclPeriod = period;
            // The end of the month walk is capped at the dismissal date.
            if (dtCaclPeriod >= Params.dtDismiss)
            {
                dtCaclPeriod = Params.dtDismiss;
            }

            // Returns 0 when the base is on or after dismissal, or when the end does not pass the
            // employment month before a fixed cut-off, or when an end before another fixed cut-off
            // does not pass the base.
            if (dBasePeriod >= Params.dtDismiss || ((dtCaclPeriod <= dtBeginCalc && period < new DateTime(2015, 12, 1))
                                                     || (dtCaclPeriod < new DateTime(2012, 7, 1) && dtCaclPeriod <= dBasePeriod)))
            {
                return factIndexed;
            }

            // The walk starts on the first day of the month after the base.
            DateTime dtCurrLoc = new DateTime(dBasePeriod.Year, dBasePeriod.Month, 1).AddMonths(1);

            // A capped end moves to the first of the dismissal month, so that month itself is not
            // walked. Example: a dismissal on the 15th of May with a later period stops the walk
            // after April.
            if (dtCaclPeriod == Params.dtDismiss)
            {
                dtCaclPeriod = new DateTime(Params.dtDismiss.Year, Params.dtDismiss.Month, 1);
            }

            Double percentInflation = 0;
            // An uncapped end drops back one month. Example: with the base in March and period on
            // the first of June, the walk starts in April, must stay before May, and processes
            // April only.
            if (dtCaclPeriod == period)
            {
                dtCaclPeriod = dtCaclPeriod.AddMonths(-1);
            }
            dtCurrLoc = new DateTime(dtCurrLoc.Year, dtCurrLoc.Month, 1);
            while (dtCurrLoc < dtCaclPeriod)
            {
                pIndex = EnvrManager.Instance()._EnvrHotSpr._HBGlobal.GetIndexingPercent(dtCurrLoc); //спр 530

                    MELVILIA.Config.Logger.LogDebug(methodName, "\n" + dtCurrLoc.ToShortDateString() + " Поріг індексації за період  " + pIndex.ToString() + "\n");

                // A month without an index is logged and skipped without being added to
                // saveInflantions, so it takes no part in the chain.
                if (pIndex == 0)
                {
                    MELVILIA.Config.Logger.LogDebug(methodName, Properties.ResourcesPablObj.ErrorSprData  + " \"Індекс споживчих цін\" за " + GetNameMonth(dtCurrLoc.Month) + " " + dtCurrLoc.Year.ToString() + 
                                                                               " р.\nМожуть виникнути похибки у розрахунку індексацїї доходів");
                    dtCurrLoc = dtCurrLoc.AddMonths(1);
                    continue;
                }


                pMinPay = EnvrManager.Instance()._EnvrHotSpr._HBGlobal.GetPercent(SPRGLB_NUM.BOUND_RATE, dtCurrLoc); //спр 523
                // A month with no BOUND_RATE value is skipped in the same way.
                if (pMinPay == 0)
                {
                    MELVILIA.Config.Logger.LogDebug(methodName, Properties.ResourcesPablObj.ErrorSprData + " \"Ставки прожиткового мінімуму\" за " + GetNameMonth(dtCurrLoc.Month) + " " + dtCurrLoc.Year.ToString() +
                                                                               " р.\nМожуть виникнути похибки у розрахунку індексацїї доходів");
                    dtCurrLoc = dtCurrLoc.AddMonths(1);
                    continue;
                }

                percentInflation = pIndex;
                // Months whose index stayed below the threshold are kept in saveInflantions, and
                // the current index is multiplied with them as fractions of 100. Example: saved
                // 100.5 and current 100.7 give 1.007 * 1.005 * 100 = 101.2035, which rounds to
                // 101.2.
                if (saveInflantions.Count > 0)
                {
                    {
                        percentInflation = pIndex/100; // значение в 0.###%

                        var chainStr = saveInflantions.Aggregate( percentInflation.ToString(), (current, item) => current + " * " + ( item/100).ToString());

                        percentInflation = saveInflantions.Aggregate(percentInflation, (current, item) => current* (item / 100));

                        percentInflation *= 100;
                        MELVILIA.Config.Logger.LogDebug(methodName, "   " + percentInflation.ToString() + " = " + chainStr + " * 100 \n");

                        // если ранее 2016-го, то корректная округляем до десятых только в случае превышения
                        if (dtCurrLoc < Convert.ToDateTime("01.01.16"))
                        {
                            if (percentInflation > 101)
                            {
                                percentInflation = Math.Round(percentInflation, 1);
                            }
                        }
                        // иначе - до десятых, и должно быть значительное превышение
                        else
                        {
                            if (Math.Round(percentInflation, 1) > 103)
                            {
                                percentInflation = Math.Round(percentInflation, 1);
                            }
                        }
                    }
                }


                // The threshold is 101 before the hard-coded date and 103 from it on, with the
                // later test applied to the value rounded to one decimal. Below the threshold the
                // raw pIndex joins saveInflantions and the chain grows. In the example above,
                // 101.2 exceeds 101, so the month is indexed.
                if (dtCurrLoc < Convert.ToDateTime("01.01.16"))
                {
                    if (percentInflation > 101)
                    {
                        MELVILIA.Config.Logger.LogDebug(methodName, "   Індекс інфляції " + percentInflation.ToString() + " > 101 \n");
                        bDoCalcLoc = true;
                    }
                    else
                    {
                        MELVILIA.Config.Logger.LogDebug(methodName, "   Індекс інфляції " + percentInflation.ToString() + " < 101, НЕ РОЗРАХОВУЄМО.\n");
                        bDoCalcLoc = false;
                        saveInflantions.Add(pIndex);
                    }
                }
                else
                {
                    if (Math.Round(percentInflation, 1) > 103)
                    {
                        MELVILIA.Config.Logger.LogDebug(methodName, "   Індекс інфляції " + percentInflation.ToString() + " > 103 \n");
                        bDoCalcLoc = true;
                    }
                    else
                    {
                        MELVILIA.Config.Logger.LogDebug(methodName, "   Індекс інфляції " + percentInflation.ToString() + " < 103, НЕ РОЗРАХОВУЄМО.\n");
                        bDoCalcLoc = false;
                        saveInflantions.Add(pIndex);
                    }
                }
                if (bDoCalcLoc)
                {
                    Double indPlus = 0;
                    // The first indexed month starts the factor at percentInflation - 100; for
                    // example, 101.2 gives 1.2.
                    if (factInflation == 0)
                    {
                        factInflation = percentInflation - 100;
                        MELVILIA.Config.Logger.LogDebug(methodName, "   Індексація " +factInflation.ToString() + " = " + pIndex.ToString() + " - 100\n");
                    }   
                    else
                    {
                        indPlus = factInflation;
                        // Later indexed months compound the factor. Example: a factor of 1.2 and a
                        // new value of 102.0 give (1.012 * 1.02 * 100) - 100 = 3.224.
                        factInflation = (((factInflation + 100) / 100) * (percentInflation / 100) * 100) - 100;
                        MELVILIA.Config.Logger.LogDebug(methodName, "   Індексація " + factInflation.ToString() + " = (((" + indPlus.ToString() + "+ 100)/100)*(" + pIndex.ToString() + "/100)*100) - 100\n");
                    }
                    indPlus = factInflation;
                    factIndexed = (factInflation / 100) * pMinPay;

                    // Indexing resets the chain, and savedIndexing keeps the factor just reached
                    // for the rounding check after the loop.
                    saveInflantions.Clear();
                    savedIndexing = indPlus;
                }

                dtCurrLoc = dtCurrLoc.AddMonths(1);
            }

            // Rounding to three decimals can lift the factor above savedIndexing onto a hundredth
            // ending in 5, and in that case 0.01 is subtracted. Example: a saved 9.7496 rounds to
            // 9.75, and 975 % 10 is 5, so the factor becomes 9.74 and ends as 9.7 instead of 9.8.
            factInflation = Math.Round(factInflation, 3);
            if (savedIndexing != 0 && factInflation > savedIndexing && factInflation * 100 % 10 == 5)
            {
                factInflation -= 0.01;
                MELVILIA.Config.Logger.LogDebug(methodName, " УВАГА!!! Поправка округлення " + (factInflation + 0.01).ToString() + " --> " + factInflation.ToString() + "\n(Прикла ситуації: 9.7495 -> 9.75 -> 9.8, а має бути 9.7)\n");
            }

            // Adding 0.0001 lifts exact midpoints above the half, so Math.Round's default
            // round-half-to-even does not pull them down. For example, 2.25 gives 2.3 rather than
            // 2.2.
            factIndexed = Math.Round(factInflation + 0.0001, 1);

            return factIndexed;
        }
    }
}
