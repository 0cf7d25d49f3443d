/*
 * Provides helper methods for payroll calculation scripts, working on the person, firm and period
 * held in Params: rates and minimum amounts from the global reference, privilege data, rank and
 * title data, and sums of accruals. Most methods are thin lookups, either through the EnvrManager
 * singleton or through a service interface that each call resolves from the environment provider.
 * Several methods work in pairs through shared state. GetLsPrivilage and GetPrivilage write the
 * privilege fields of Params that the parameterless getters read back, and GetRankPeriod and
 * SetTitlePeriod store script parameters that GetRank, GetRankName, GetRankSum, GetTitle,
 * GetTitleName and GetTitlePercent later read. The setter must therefore run first. GetSumVoDox
 * and GetSumVoDox_ collect explanation text through the _sTmpExplan field.
 */
using System;
using System.Data;
using MELVILIA.Config;
using MELVILIA.Document.Script.VB;
using MELVILIA.Report;
using PayInterface;
using PayInterface.Envr;
using static PayInterface.Period;
using PayInterface.Units;
using static PayData.LicSchet;
using System.Collections.Generic;
using PayData;
using PayPublishedObjects.Envr;
using System.Linq;
using PayServerData;

namespace PayPublishedObjects.Calculation
{
    public partial class VBApplication
    {
        public bool IsCurrFirmJur()
        {
            // Resolves IZrpInit from the environment provider on every call and asks it about the
            // firm in Params.iFirm.
            return ((IZrpInit)MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IZrpInit))).IsCurrFirmJur(Params.iFirm);
        }

        /// <summary>Функция использования поправочного коэффициента в расчетах компонент пилотного проекта
        /// </summary>
        /// <param name="ret">входное значение, к которому надо использовать поправочный коэффициент</param>
        /// <param name="type">0 - ЕСВ, 2 - Военный сбор, 4 - ССВ</param>
        /// <param name="period">период для которого берется поправочный коэффициент</param>
        /// <param name="ststrax">cat резидента</param>
        /// <returns>значение умноженное на поправочный коэффициент</returns>
        public double UseCorrCoef(double ret, int type, DateTime period, int ststrax)
        {
            // Only the year and month of the period count, so any day inside a month gives the
            // same coefficient lookup.
            period = new DateTime(period.Year, period.Month, 1);
            // The coefficient applies only to types 0, 2 and 4, and only when ststrax is absent
            // from the fixed list of excluded codes. Every other combination returns the input
            // unchanged.
            if ((type == 0 || type == 2 || type == 4)
                && (new List<int> { 2, 201, 32, 36, 43, 27, 30, 37, 38, 44, 41, 28, 39, 45 }).All(invalidCode => invalidCode != ststrax))
            {
                // Only the first cell of the first row is used as the coefficient for that firm
                // and month.
                DataTable corCoefTable = ((IPayVBApplication)MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayVBApplication))).GetCorCoef(period.Year, period.Month, Params.iFirm);
                double corCoef = 0;
                if (corCoefTable.Rows.Count > 0)
                {
                    // The direct cast unboxes, so the cell must hold a boxed double.
                    corCoef = (double)corCoefTable.Rows[0][0];
                }
                // If the table has no rows or the stored coefficient is zero, the value passes
                // through unchanged instead of becoming zero.
                if (corCoef == 0) return ret;
                // Rounds to three decimals. For example, ret 1000 with coefficient 1.2345 gives
                // 1234.5.
                return System.Math.Round(ret * corCoef, 3);
            }
            else
            {
                return ret;
            }
        }

        /// <summary>
        /// Returns 1 when every working day of the calendar, from period to the end of its month,
        /// lies inside the personal account's begin and end dates, and 0 when any working day falls
        /// outside them. For example, if period is the 1st, the account begins on the 10th and the
        /// 2nd is a working day, the result is 0.
        /// </summary>
        public int IsFullByLs(DateTime period)
        {
            // The calendar comes from the graphic, firm and calculation year in Params. Days
            // missing from ArrDays are treated as non-working.
            CalendarItem cldr = EnvrManager.Instance()._EnvrGraphic.GetCalendar(Params.iFirm, Params.iGraphic, Params.iCalcYear, Params._UserID);
            DateTime dateBeg = GetLsDateBegin();
            DateTime dateEnd = GetLsDateEnd();
            // An unset end date (MinValue or MaxValue) is replaced by period plus one month, so an
            // open-ended account never cuts off days of the checked month.
            if (dateEnd == DateTime.MinValue || dateEnd == DateTime.MaxValue)
                dateEnd = (new DateTime(period.Year, period.Month, period.Day)).AddMonths(1);
            // The loop starts at period itself, not at the first of the month, so days before
            // period are never checked.
            for (DateTime workDate = period, lastMonthDate = GetLastDay(period); workDate <= lastMonthDate; workDate = workDate.AddDays(1))
                if (cldr.ArrDays.ContainsKey(workDate)
                     && cldr.ArrDays[workDate].Type == DAY_TYPE.Work)
                    if (workDate < dateBeg || dateEnd < workDate)
                        return 0;
            return 1;
        }

        /// <summary>
        /// Returns 1 when i appears in the comma-separated list arrI and 0 otherwise. Every element
        /// is parsed with int.Parse, so an empty element or a non-numeric element throws instead of
        /// being skipped.
        /// </summary>
        public int IntNotInStringArr(int i, string arrI)
        {
            int ret = 0;
            if ((new List<string>(arrI.Split(new char[] { ',', }))).Select(int.Parse).ToList().Contains(i))
                ret = 1;
            return ret;
        }

        public MELVILIA.Document.Script.VB.ZDataset GetCatZOPercentS(System.DateTime period, int type)
        {
            return Vba2015.GetCatZoPercentS(period, type);
        }
        public MELVILIA.Document.Script.VB.ZDataset GetCatZoPercentSb(System.DateTime period, int type, int useCorrCoef)
        {
            return Vba2015.GetCatZoPercentSb(period, type, useCorrCoef);
        }
        public int IsZo(string arrZo)
        {
            return Vba2015.IsZo(arrZo);
        }

        public int IsZo(string arrZo, DateTime calcPeriod)
        {
            return Vba2015.IsZo(arrZo, calcPeriod);
        }

        /// <summary>
        /// Reads the income tax rate for the period and the current firm from the global reference.
        /// </summary>
        public double GetIncTaxRate(DateTime period)
        {
            return EnvrManager.Instance()._EnvrHotSpr._HBGlobal.GetIncTaxRate(period, (int)Params.iFirm);
        }

        public double GetTaxRatePilgi(double person, DateTime period)
        {
            int isPartialPeweller = 0;
            double retVal = 0;
            retVal = isPartialPeweller != 0 ? 10 : 0;
            return retVal;
        }

        public double GetSumMaxFot(DateTime period)
        {
            // This method and the next three return global reference values for the period, each
            // selected by its SPRGLB_NUM key.
            return EnvrManager.Instance()._EnvrHotSpr._HBGlobal.GetPercent(SPRGLB_NUM.TAX_INN_FOT, period);
        }

        public double GetSumPMin(DateTime period)
        {
            return EnvrManager.Instance()._EnvrHotSpr._HBGlobal.GetPercent(SPRGLB_NUM.POHRDOHMIN, period);
        }

        public double GetSumMinZp(DateTime period)
        {
            return EnvrManager.Instance()._EnvrHotSpr._HBGlobal.GetPercent(SPRGLB_NUM.ZARPLATA_MIN, period);
        }

        /// <summary>
        /// Returns the person's individual minimum salary amount valid at period, or the general
        /// minimum wage when no such amount exists.
        /// </summary>
        public double GetSumMinZpEx(double person, DateTime period)
        {
            double minSlr = 0;
            // The query takes the latest start date on or before period among the person's links
            // whose end, with a null end counted as period, is not before period. Among links with
            // that start, it takes the highest CODE, then reads RSUM from the minimum salary
            // record that the link points to. Parameters are passed as alternating name and value
            // entries, one pair for each placeholder, so the same person and date appear several
            // times.
            object oMinSlr = ZvData.DB.ExecuteScalarNC(@"select M.RSUM RSUM
                    from ZRPMINSLRUSER M
                    where M.CODE = (select L.MINSLR_CD
                                    from ZRPLICMINSLR L
                                    where L.CODE = (select max(L2.CODE)
                                                    from ZRPLICMINSLR L2
                                                    where L2.IDPERS = :P_PERSON1 and
                                                          coalesce(L2.DT_END, :P_DATE1) >= :P_DATE2 and
                                                          L2.DT_BEG = (select max(L3.DT_BEG)
                                                                       from ZRPLICMINSLR L3
                                                                       where L3.IDPERS = :P_PERSON2 and
                                                                             coalesce(L3.DT_END, :P_DATE3) >= :P_DATE4 and
                                                                             L3.DT_BEG <= :P_DATE5)))",
                new object[] {"P_PERSON1", person,
                              "P_PERSON2", person,
                              "P_DATE1", period,
                              "P_DATE2", period,
                              "P_DATE3", period,
                              "P_DATE4", period,
                              "P_DATE5", period});
            // A missing row or a database NULL both fall back to GetSumMinZp.
            if (oMinSlr != null && oMinSlr != DBNull.Value)
                minSlr = Convert.ToDouble(oMinSlr);
            else
                minSlr = GetSumMinZp(period);
            return minSlr;
        }
        public double GetSumMinZpHour(DateTime period)
        {
            return EnvrManager.Instance()._EnvrHotSpr._HBGlobal.GetPercent(SPRGLB_NUM.ZARPLATA_MIN_HOUR, period);
        }


        public double GetVo(int cdvo)
        {
            // Collects every calculation item of the person type for the given accrual code and
            // sums them with GetRSum.
            Dictionary<long, CalculateItem> drs = Envr._Calculation.GetCalcAll(CALC_TYPE.PERSON, cdvo);
            return Envr._Calculation.GetRSum(drs);
        }

        public double GetMatHelp(int cdvo)
        {
            // All GetMatHelp overloads resolve the accrual codes for the material help and amount
            // methods from the method tables, then call IPayCalculate. They differ only in the
            // person and the two periods passed, the numeric mode (1, 0 or 2) and the final flag.
            return ((IPayCalculate)MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayCalculate))).GetMatHelp(Params.iPerson, Params.dtCalcPeriod, Envr._Params.CalcPeriod, Envr._Vo.GetVoByMethod(VO_NUM.MATHELP, Envr._Methods.GetVOMethods(VO_NUM.MATHELP)), Envr._Vo.GetVoByMethod(VO_NUM.OAMOUNT, Envr._Methods.GetVOMethods(VO_NUM.OAMOUNT)), 1, false);
        }
        public double GetMatHelpOnPeriod(double person, DateTime period, int cdvo)
        {
            // The given period is used as both the accrual period and the payment period, and the
            // person is cast to long.
            return ((IPayCalculate)MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayCalculate))).GetMatHelp((long)person, period, period,
                Envr._Vo.GetVoByMethod(VO_NUM.MATHELP, Envr._Methods.GetVOMethods(VO_NUM.MATHELP)),
                Envr._Vo.GetVoByMethod(VO_NUM.OAMOUNT, Envr._Methods.GetVOMethods(VO_NUM.OAMOUNT)), 1, true);
            }
        public double GetMatHelpOnPeriod(int cdvo)
        {
            // Uses the current person and calculation period. The cdvo argument is passed through,
            // but the target overload does not use it.
            return GetMatHelpOnPeriod(Params.iPerson, Params.dtCalcPeriod, cdvo);
        }

        public double GetMatHelpOnPeriod(DateTime period)
        {
            return ((IPayCalculate)MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayCalculate))).GetMatHelp(Params.iPerson, period, Params.dtCalcPeriod, Envr._Vo.GetVoByMethod(VO_NUM.MATHELP, Envr._Methods.GetVOMethods(VO_NUM.MATHELP)), Envr._Vo.GetVoByMethod(VO_NUM.OAMOUNT, Envr._Methods.GetVOMethods(VO_NUM.OAMOUNT)), 0, false);
        }
        public double GetMatHelpFeePay(DateTime period, int feepay,bool allyear)
        {
            return ((IPayCalculate)MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayCalculate))).GetMatHelp(Params.iPerson, period, Params.dtCalcPeriod, Envr._Vo.GetVoByMethod(VO_NUM.MATHELP, Envr._Methods.GetVOMethods(VO_NUM.MATHELP)),
                    Envr._Vo.GetVoByMethod(VO_NUM.OAMOUNT, Envr._Methods.GetVOMethods(VO_NUM.OAMOUNT)), feepay, allyear);
        }

        public double GetMatHelpFeePay(DateTime FeePeriod, DateTime PayPeriod)
        {
            return ((IPayCalculate)MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayCalculate))).GetMatHelp(Params.iPerson, FeePeriod, PayPeriod, Envr._Vo.GetVoByMethod(VO_NUM.MATHELP, Envr._Methods.GetVOMethods(VO_NUM.MATHELP)),
                 Envr._Vo.GetVoByMethod(VO_NUM.OAMOUNT, Envr._Methods.GetVOMethods(VO_NUM.OAMOUNT)), 2, false); ;
        }


        /// <summary>
        /// Returns Params.iState only when person and period exactly match the current person and
        /// calculation period, including the time part. Any other combination returns 0.
        /// </summary>
        public int GetUnitStatus(double person, DateTime period)
        {
            int ret = 0;
            if (person == Params.iPerson && period == Params.dtCalcPeriod)
                ret = (int)Params.iState;
            return ret;
        }

        public int GetCatPensOnPeriod(double person, DateTime period)
        {
            int ret = 0;
            // Returns the current pension category under the same exact match on person and
            // period, and 0 otherwise.
            if (person == Params.iPerson && period == Params.dtCalcPeriod) ret = Params.iCatPens;
            return ret;
        }

        /// <summary>
        /// Finds the person's first privilege that applies to period and stores its code, cancel
        /// flag, child count, tax decrease percent and name in Params. It returns the privilege
        /// coefficient KoefNar, or 0 when nothing matches.
        /// </summary>
        public double GetLsPrivilage(double person, DateTime period)
        {
            double kPrivilage = 0;
            bool isOneLic;
            DateTime date2001 = new DateTime(2001, 1, 1);
            ChevItem chev = new ChevItem(0, DateTime.MinValue, 0, string.Empty, 0.0, 0.0);

            // Before the fixed cut-off date, only reference entries dated exactly on the old fixed
            // date count. From the cut-off on, those entries are excluded, and so are entries
            // dated after period.
            if (period >= new DateTime(2004, 1, 1))
                isOneLic = false;
            else
                isOneLic = true;

            // Defaults are written before the search, so a person without a matching privilege
            // leaves Params with code 0, cancel flag 1, zero counts and an empty name.
            Params.iCodePrivilage = 0;
            Params.iCancelSocPriv = 1;
            Params.iPrivCntChild = 0;
            Params.dTaxDecrPercent = 0;
            Params.sNamePrivilage = string.Empty;

            List<LicPilgiItem> pars = Envr._Units.GetPilgi((long)person);
            // The global reference is cleared and reinitialised before the lookups, so every
            // GetFoPriv call in the loop reads the freshly initialised reference.
            EnvrManager.Instance()._EnvrHotSpr.ClearSprGlobal();
            EnvrManager.Instance()._EnvrHotSpr.InitSprGlobal();
            foreach (LicPilgiItem par in pars)
            {
                chev = EnvrManager.Instance()._EnvrHotSpr._HBGlobal.GetFoPriv(par.Cd_priv);

                // Codes with no reference entry are skipped.
                if (chev == null) continue;

                if (isOneLic)
                {
                    if (chev.Period != date2001) continue;
                } //старый лицевой
                else
                {
                    if (chev.Period == date2001 || chev.Period > period) continue;
                } //новый лицевой

               
                DateTime dateBeg = DateTime.MinValue;
                DateTime dateEnd = DateTime.MaxValue;

                // The privilege range is widened to whole months. A start on the 15th becomes the
                // 1st of that month, and an end on the 10th becomes the last day of its month. An
                // unset start means no lower bound, and an unset end means no upper bound.
                if (par.Dt_beg != DateTime.MinValue)
                    dateBeg = new DateTime(par.Dt_beg.Year, par.Dt_beg.Month, 1);
                if (par.Dt_end != DateTime.MinValue && par.Dt_end != DateTime.MaxValue)
                    dateEnd = GetLastDay(new DateTime(par.Dt_end.Year, par.Dt_end.Month, 1));

                // The privilege matches when its widened range overlaps the month of period. For
                // example, a widened range ending on the last day of June matches a period on June
                // 1.
                if (GetLastDay(period) >= dateBeg && period <= dateEnd)
                {
                    Params.iCodePrivilage = par.Cd_priv;
                    Params.iCancelSocPriv = chev.IsCancel;
                    // KoefUtr is used twice, truncated to an int as the child count and unchanged
                    // as the tax decrease percent.
                    Params.iPrivCntChild = (int)chev.KoefUtr;
                    Params.dTaxDecrPercent = chev.KoefUtr;
                    Params.sNamePrivilage = chev.Name;
                    kPrivilage = chev.KoefNar;

                    // The first matching privilege in list order wins, and later entries are
                    // ignored.
                    break;
                }
            }

            return kPrivilage;
        }

        /// <summary>
        /// Loads the reference entry for one privilege code into the same Params fields as
        /// GetLsPrivilage, with no date filtering. An unknown code resets them to the same defaults
        /// and returns 0.
        /// </summary>
        public double GetPrivilage(int code)
        {
            double kPrivilage = 0;
            ChevItem chev = EnvrManager.Instance()._EnvrHotSpr._HBGlobal.GetFoPriv(code);

            if (chev == null)
            {
                Params.iCodePrivilage = 0;
                Params.iCancelSocPriv = 1;
                Params.iPrivCntChild = 0;
                Params.dTaxDecrPercent = 0;
                Params.sNamePrivilage = string.Empty;
            }
            else
            {
                Params.iCodePrivilage = code;
                Params.iCancelSocPriv = chev.IsCancel;
                Params.iPrivCntChild = (int)chev.KoefUtr;
                Params.dTaxDecrPercent = chev.KoefUtr;
                Params.sNamePrivilage = chev.Name;
                kPrivilage = chev.KoefNar;
            }

            return kPrivilage;
        }

        public int GetPrivCntChild()
        {
            return Params.iPrivCntChild;
        }
        public int GetCodePrivilage()
        {
            return Params.iCodePrivilage;
        }

        public double GetPrcPrivilage(DateTime period)
        {
            return EnvrManager.Instance()._EnvrHotSpr._HBGlobal.GetPercent(SPRGLB_NUM.IS_PILGA, period);
        }

        /// <summary>
        /// Uses the current calculation period.
        /// </summary>
        public int GetCancelSocPriv()
        {
            return this.GetCancelSocPriv(this.Params.dtCalcPeriod);
        }

        /// <summary>
        /// Returns 0 when the current person has any privilege whose reference entry has IsCancel 0
        /// and whose dates overlap the month of period. Otherwise it returns 1.
        /// </summary>
        public int GetCancelSocPriv(DateTime period)
        {
            List<LicPilgiItem> pilgi = Envr._Units.GetPilgi(Params.iPerson);
            foreach (LicPilgiItem pilgu in pilgi)
            {
                ChevItem foPriv = EnvrManager.Instance()._EnvrHotSpr._HBGlobal.GetFoPriv(pilgu.Cd_priv);
                // An end date of MinValue counts as open-ended here. Unlike GetLsPrivilage, the
                // start is compared directly with the month's last day and the end with period,
                // with no widening to whole months.
                if (foPriv != null
                    && foPriv.IsCancel == 0
                    && pilgu.Dt_beg <= GetLastDay(period)
                    && (pilgu.Dt_end >= period || pilgu.Dt_end == DateTime.MinValue))
                    return 0;
            }
            return 1;
        }

        public string GetNamePrivilage()
        {
            return Params.sNamePrivilage;
        }

        /// <summary>
        /// Reads the rank number cached as a script parameter by GetRankPeriod and returns 0 when
        /// none is stored. The table instance only supplies the column name, and the unboxing cast
        /// requires a stored int.
        /// </summary>
        public int GetRank()
        {
            LICSCHETDataTable t = new LICSCHETDataTable();
            object o = Params.GetScriptParam(t.RANKNUMColumn.ColumnName);
            if (o == null) return 0;
            return (int)o;
        }

        /// <summary>
        /// Loads rank data from the personal account, caches the rank, name, number and sum as
        /// script parameters, and returns the rank number. It returns 0 when the rank is zero, when
        /// no row exists, or when anything throws.
        /// </summary>
        public int GetRankPeriod(DateTime period)
        {
            int f_rank = 0;
            int f_RankNum = 0;
            DateTime dateBegin = GetDateBeginVoInPeriod(period);
            DateTime dateEnd = GetDateEndVoInPeriod(period);
            DateTime prevMonth;
            LICSCHETDataTable tbl;
            LICSCHETDataTable schTable;
            
            try
            {
                // When the accrual starts exactly on period but ends before the last day of its
                // month, the previous month's history row is used instead of the current account.
                if (dateEnd != GetLastDay(dateEnd) && dateBegin == period)
                {
                    prevMonth = period.AddMonths(-1);
                    tbl = ((IPayLicSchets)MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayLicSchets))).
                        GetLicHistory(Params.iFirm, prevMonth, 0, Params.iPerson);
                    if (tbl.Rows.Count > 0)
                    {
                        f_rank = tbl.Rows[0] as LICSCHETRow != null ? (tbl.Rows[0] as LICSCHETRow).RANK : 0;
                    }
                    // A zero rank stores nothing, so values cached earlier stay in place.
                    if (f_rank != 0)
                    {
                        f_RankNum = tbl.Rows[0] as LICSCHETRow != null ? (tbl.Rows[0] as LICSCHETRow).RANKNUM : 0;
                        Params.SetScriptParam(tbl.RANKColumn.ColumnName, f_rank);
                        Params.SetScriptParam(tbl.RANKNAMEColumn.ColumnName, tbl.Rows[0] as LICSCHETRow != null ? (tbl.Rows[0] as LICSCHETRow).RANKNAME : null);
                        Params.SetScriptParam(tbl.RANKNUMColumn.ColumnName, tbl.Rows[0] as LICSCHETRow != null ? (tbl.Rows[0] as LICSCHETRow).RANKNUM : 0);
                        Params.SetScriptParam(tbl.RANKSUMColumn.ColumnName, tbl.Rows[0] as LICSCHETRow != null ? (tbl.Rows[0] as LICSCHETRow).RANKSUM : 0);
                    }
                    return f_RankNum;
                }

                schTable = ((IPayLicSchets)MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayLicSchets)))
                    .GetLicSchets(Params.iFirm, 0, Params.iPerson);
                if (schTable.Rows.Count > 0)
                {
                    f_rank = ((LICSCHETRow)(schTable.Rows[0])).RANK;
                }
                if (f_rank != 0)
                {
                    f_RankNum = ((LICSCHETRow)(schTable.Rows[0])).RANKNUM;
                    Params.SetScriptParam(schTable.RANKColumn.ColumnName, f_rank);
                    Params.SetScriptParam(schTable.RANKNAMEColumn.ColumnName, ((LICSCHETRow)(schTable.Rows[0])).RANKNAME);
                    Params.SetScriptParam(schTable.RANKNUMColumn.ColumnName, ((LICSCHETRow)(schTable.Rows[0])).RANKNUM);
                    Params.SetScriptParam(schTable.RANKSUMColumn.ColumnName, ((LICSCHETRow)(schTable.Rows[0])).RANKSUM);
                }
                return f_RankNum;
            }
            catch
            {
                // Any exception, including a failed lookup or a failed cast, yields 0 and leaves
                // the cached values as they were.
                return 0;
            }
        }

        /// <summary>
        /// Returns the rank name cached by GetRankPeriod, or an empty string when none is stored.
        /// </summary>
        public string GetRankName()
        {
            LICSCHETDataTable t = new LICSCHETDataTable();
            object o = Params.GetScriptParam(t.RANKNAMEColumn.ColumnName);
            if (o == null) return string.Empty;
            return o.ToString();
        }

        /// <summary>
        /// Returns the cached rank sum, or 0 when none is stored. The unboxing cast requires a
        /// stored double.
        /// </summary>
        public double GetRankSum()
        {
            LICSCHETDataTable t = new LICSCHETDataTable();
            object o = Params.GetScriptParam(t.RANKSUMColumn.ColumnName);
            if (o == null) return 0;
            return (double)o;
        }

        /// <summary>
        /// Chooses which cached number to read from the current accrual type. If its Num is above
        /// 62 and Cm_sys is set, the type that Cm_sys points to decides instead. Num 60 selects the
        /// QUALIF columns, 61 selects DIFF, 62 selects PROFY and any other value selects TITLE.
        /// </summary>
        public int GetTitle()
        {
            LICSCHETDataTable t = new LICSCHETDataTable();
            string columnName = t.TITLENUMColumn.ColumnName;
            VoItem vo = Envr._Vo.GetVo(ParamsVo.iCdVo);
            if (vo != null && vo.Num > 62 && vo.Cm_sys != 0)
                vo = Envr._Vo.GetVo(vo.Cm_sys);
            if (vo != null)
            {
                switch (vo.Num)
                {
                    case 60:
                        columnName = t.QUALIFNUMColumn.ColumnName;
                        break;
                    case 61:
                        columnName = t.DIFFNUMColumn.ColumnName;
                        break;
                    case 62:
                        columnName = t.PROFYNUMColumn.ColumnName;
                        break;
                    default:
                        columnName = t.TITLENUMColumn.ColumnName;
                        break;
                }
            }
            // Returns 0 when SetTitlePeriod has stored nothing under the chosen column. The cast
            // requires a stored int.
            object o = Params.GetScriptParam(columnName);
            if (o == null) return 0;
            return (int)o;
        }

        /// <summary>
        /// Uses the same column choice as GetTitle, but reads the cached name and returns an empty
        /// string when none is stored.
        /// </summary>
        public string GetTitleName()
        {
            LICSCHETDataTable t = new LICSCHETDataTable();
            string columnName = t.TITLENAMEColumn.ColumnName;
            VoItem vo = Envr._Vo.GetVo(ParamsVo.iCdVo);
            if (vo != null && vo.Num > 62 && vo.Cm_sys != 0)
                vo = Envr._Vo.GetVo(vo.Cm_sys);
            if (vo != null)
            {
                switch (vo.Num)
                {
                    case 60:
                        columnName = t.QUALIFNAMEColumn.ColumnName;
                        break;
                    case 61:
                        columnName = t.DIFFNAMEColumn.ColumnName;
                        break;
                    case 62:
                        columnName = t.PROFYNAMEColumn.ColumnName;
                        break;
                    default:
                        columnName = t.TITLENAMEColumn.ColumnName;
                        break;
                }
            }
            object o = Params.GetScriptParam(columnName);
            if (o == null) return string.Empty;
            return o.ToString();
        }

        /// <summary>
        /// Uses the same column choice, but reads the cached sum, which must be stored as a double.
        /// </summary>
        public double GetTitlePercent()
        {
            LICSCHETDataTable t = new LICSCHETDataTable();
            string columnName = t.TITLESUMColumn.ColumnName;
            VoItem vo = Envr._Vo.GetVo(ParamsVo.iCdVo);
            if (vo != null && vo.Num > 62 && vo.Cm_sys != 0)
                vo = Envr._Vo.GetVo(vo.Cm_sys);
            if (vo != null)
            {
                switch (vo.Num)
                {
                    case 60:
                        columnName = t.QUALIFSUMColumn.ColumnName;
                        break;
                    case 61:
                        columnName = t.DIFFSUMColumn.ColumnName;
                        break;
                    case 62:
                        columnName = t.PROFYSUMColumn.ColumnName;
                        break;
                    default:
                        columnName = t.TITLESUMColumn.ColumnName;
                        break;
                }
            }
            object o = Params.GetScriptParam(columnName);
            if (o == null) return 0;
            return (double)o;
        }

        /// <summary>
        /// Picks the column group from the accrual type in the same way as GetTitle, then reads the
        /// raw group column from the account row. When that value is nonzero, it caches the group's
        /// name, number and sum and returns the number. Any exception returns 0.
        /// </summary>
        public int SetTitlePeriod(DateTime period)
        {
            LICSCHETDataTable t = new LICSCHETDataTable();
            int title = 0;
            int titleNum = 0;
            DateTime dateBegin = GetDateBeginVoInPeriod(period);
            DateTime dateEnd = GetDateEndVoInPeriod(period);
            string sumColumn = string.Empty;
            string nameColumn = string.Empty;
            string numColumn = string.Empty;
            string titleColumn = string.Empty;

            try
            {
                VoItem vo = Envr._Vo.GetVo(ParamsVo.iCdVo);
                if (vo.Num > 62 && vo.Cm_sys != 0)
                    vo = Envr._Vo.GetVo(vo.Cm_sys);
                if (vo != null)
                {
                    switch (vo.Num)
                    {
                        case 60:
                            sumColumn = t.QUALIFSUMColumn.ColumnName;
                            numColumn = t.QUALIFNUMColumn.ColumnName;
                            nameColumn = t.QUALIFNAMEColumn.ColumnName;
                            titleColumn = "QUALIF";
                            break;
                        case 61:
                            sumColumn = t.DIFFSUMColumn.ColumnName;
                            numColumn = t.DIFFNUMColumn.ColumnName;
                            nameColumn = t.DIFFNAMEColumn.ColumnName;
                            titleColumn = "DIFF";
                            break;
                        case 62:
                            sumColumn = t.PROFYSUMColumn.ColumnName;
                            numColumn = t.PROFYNUMColumn.ColumnName;
                            nameColumn = t.PROFYNAMEColumn.ColumnName;
                            titleColumn = "PROFY";
                            break;
                        default:
                            sumColumn = t.TITLESUMColumn.ColumnName;
                            numColumn = t.TITLENUMColumn.ColumnName;
                            nameColumn = t.TITLENAMEColumn.ColumnName;
                            titleColumn = "TITLE";
                            break;
                    }
                }

                LICSCHETDataTable schTable;
                // The same rule as in GetRankPeriod decides between the previous month's history
                // and the current account.
                if (dateEnd != GetLastDay(dateEnd) && dateBegin == period)
                    schTable = ((IPayLicSchets)MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayLicSchets)))
                        .GetLicHistory(Params.iFirm, period.AddMonths(-1), 0, Params.iPerson);
                else
                    schTable = ((IPayLicSchets)MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayLicSchets)))
                        .GetLicSchets(Params.iFirm, 0, Params.iPerson);

                DataRow row = null;
                if (schTable.Rows.Count > 0)
                {
                    row = schTable.Rows[0] as LICSCHETRow;
                    // The group column, such as QUALIF or TITLE, serves as the nonzero check
                    // before the other values are copied.
                    title = row[titleColumn] == null ? 0 : Convert.ToInt32(row[titleColumn].ToString());
                }
                if (title != 0)
                {
                    titleNum = Convert.ToInt32(row[numColumn].ToString());
                    Params.SetScriptParam(schTable.RANKColumn.ColumnName, title);
                    Params.SetScriptParam(nameColumn, row[nameColumn]);
                    Params.SetScriptParam(numColumn, row[numColumn]);
                    Params.SetScriptParam(sumColumn, row[sumColumn]);
                }
                return titleNum;
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// This method and the three that follow it return a property of the accrual type, or an
        /// empty string or 0 when the code is unknown.
        /// </summary>
        public string GetCodeVoEx(int cdvo)
        {
            string retVal = string.Empty;
            VoItem vo = Envr._Vo.GetVo(cdvo);
            if (vo != null) retVal = vo.Charcode;
            return retVal;
        }

        public int GetNumVoEx(int cdvo)
        {
            int retVal = 0;
            VoItem vo = Envr._Vo.GetVo(cdvo);
            if (vo != null) retVal = vo.Num;
            return retVal;
        }

        public int GetMethodVoEx(int cdvo)
        {
            int retVal = 0;
            VoItem vo = Envr._Vo.GetVo(cdvo);
            if (vo != null) retVal = vo.Method;
            return retVal;
        }

        public string GetNameVoEx(int cdvo)
        {
            string retVal = string.Empty;
            VoItem vo = Envr._Vo.GetVo(cdvo);
            if (vo != null) retVal = vo.Name;
            return retVal;
        }
        /// <summary>
        /// Finds the accrual type by its Num and returns its code, or 0 when none exists.
        /// </summary>
        public int GetCodeVoByNum(int num)
        {
            int retVal = 0;
            VoItem vo = Envr._Vo.GetVoByNum(num);
            if (vo != null) retVal = vo.Code;
            return retVal;
        }

        /// <summary>
        /// Finds the fund by its number and returns its code, or 0 when none exists.
        /// </summary>
        public int GetCodeFundByNum(int num)
        {

            int retVal = 0;
            FundItem fund = Envr._Funds.GetFundByNum(num);
            if (fund != null) retVal = fund.Code;
            return retVal;
        }

        /// <summary>
        /// Returns true when the table of entries lists the accrual code under the given part and
        /// sub-part.
        /// </summary>
        public bool IsVoInEntry(int cdvo, int part, int subpart)
        {
            bool retVal = false;
            if (Envr._TableEntriece.GetVoInTE(part, subpart, cdvo) != null) retVal = true;
            return retVal;
        }

        public int GetTypePeriod()
        {
            return 0;
        }

        /// <summary>
        /// Sums GetSumVo over every sub-part of the income part selected for period. After each
        /// call, any text left in _sTmpExplan is added to the explanation under a heading line for
        /// that sub-part.
        /// </summary>
        public double GetSumVoDox(DateTime period)
        {
            int p;
            string s;
            double rsum = 0;
            double currRsum = 0;
            string explan = string.Empty;
            int partCode = Envr._TableEntriece.GetPartDox(period);
            foreach (KeyValuePair<int, string> item in Envr._TableEntriece.GetPartItem(partCode).SubParts)
            {
                s = item.Value;
                p = item.Key;
                currRsum = GetSumVo(partCode, p);
                rsum = rsum + currRsum;
                if (!string.IsNullOrEmpty(_sTmpExplan))
                {
                    explan = explan + "  - Дохід: " + p.ToString() + " " + s + ": " + FrmNum(currRsum) + "\n    - Таблиця входжень: " + partCode.ToString() + "." + p.ToString() + ". " + s + "\n";
                    explan += _sTmpExplan;
                }
            }
            // The collected text replaces _sTmpExplan, so callers read the whole explanation from
            // the field after this call returns.
            _sTmpExplan = explan;
            return rsum;
        }

        /// <summary>
        /// Works like GetSumVoDox, but skips sub-part 150 as well as excludeSubPart. When
        /// excludeSubPart is 150, only that one sub-part is skipped.
        /// </summary>
        public double GetSumVoDox_(DateTime period, int excludeSubPart)
        {
            int p;
            string s;
            double rsum = 0;
            double currRsum = 0;
            string explan = string.Empty;
            DateTime dNow = GetDateTimeNow();
            System.Text.StringBuilder dd = new System.Text.StringBuilder();
            List<int> exclude = new List<int>();
            exclude.Add(150);
            if (!exclude.Contains(excludeSubPart)) exclude.Add(excludeSubPart);
            int partCode = Envr._TableEntriece.GetPartDox(period);
            dd.Append("1=" + GetDiffTimeNow(dNow).ToString() + " \n");
            TabEntrPartItem part = Envr._TableEntriece.GetPartItem(partCode);
            dd.Append("2=" + GetDiffTimeNow(dNow).ToString() + " \n");
            foreach (KeyValuePair<int, string> item in part.SubParts)
            {
                if (!exclude.Contains(item.Key))
                {
                    s = item.Value;
                    p = item.Key;
                    currRsum = GetSumVo(partCode, p);
                    rsum = rsum + currRsum;
                    if (!string.IsNullOrEmpty(_sTmpExplan))
                    {
                        explan = explan + "  - Дохід: " + p.ToString() + " " + s + ": " + FrmNum(currRsum) + "\n    - Таблиця входжень: " + partCode.ToString() + "." + p.ToString() + ". " + s + "\n";
                        explan += _sTmpExplan;
                    }
                    dd.Append("2. " + p.ToString() + " = " + GetDiffTimeNow(dNow).ToString() + " \n");
                }
            }
            dd.Append("3=" + GetDiffTimeNow(dNow).ToString() + " \n");
            _sTmpExplan = explan;
            return rsum;
        }

    }
}
