/*
 * Keeps four two-level tables of CalculateItem, picked by CALC_TYPE through GetTab: the outer key
 * is a cdvo value, and the inner key is a record code, or cdvo itself when the first record is
 * stored with code 0. SetCalc inserts or overwrites records, and UpdCalc and DelCalc act on the
 * first outer entry whose inner dictionary holds a given code. The GetCalc overloads and IsCalc
 * return or test stored instances, while GetCalcAll and GetConcatTab return clones.
 * DateTime.MinValue or MaxValue passed as a date means any date, and the sum helpers add up RSum
 * or RCalcSum over one inner dictionary.
 */
using System;
using System.Collections.Generic;

using PayData;

namespace PayInterface.Envr
{
    //Список рaccчитaнных множеств/фондoв и рукoвoдимых пoля
    [Serializable]
    public class CalculationList
    {
        #region Fields

        /// <summary>
        /// Each of the four tables maps cdvo to a dictionary of records keyed by record code.
        /// </summary>
        private Dictionary<long, Dictionary<long, CalculateItem>> tabAlreadyCalcVo;
        private Dictionary<long, Dictionary<long, CalculateItem>> tabHandCalcVo;
        private Dictionary<long, Dictionary<long, CalculateItem>> tabAlreadyCalcFund;
        private Dictionary<long, Dictionary<long, CalculateItem>> tabHandCalcFund;

        #endregion

        #region Properties
        public Dictionary<long, Dictionary<long, CalculateItem>> TabAlreadyCalcVo
        {
            get { return tabAlreadyCalcVo; }
            private set { tabAlreadyCalcVo = value; }
        }
        public Dictionary<long, Dictionary<long, CalculateItem>> TabHandCalcVo
        {
            get { return tabHandCalcVo; }
            private set { tabHandCalcVo = value; }
        }
        public Dictionary<long, Dictionary<long, CalculateItem>> TabAlreadyCalcFund
        {
            get { return tabAlreadyCalcFund; }
            private set { tabAlreadyCalcFund = value; }
        }
        public Dictionary<long, Dictionary<long, CalculateItem>> TabHandCalcFund
        {
            get { return tabHandCalcFund; }
            private set { tabHandCalcFund = value; }
        }
        #endregion Properties

        // Дата - условная дата перенесенного на EV рескрина, 
        // где одновременно показывается фонд и начисление одного и того же типа, 
        // чтобы была возможность автоматически вывести начисление в отдельный рескрин
        public static DateTime PERIOD_EV = new DateTime(2011, 01, 01);

        /// <summary>
        /// All four tables start empty, so GetTab returns a non-null table for each of the four
        /// handled CALC_TYPE values.
        /// </summary>
        public CalculationList()
        {
            tabAlreadyCalcVo = new Dictionary<long, Dictionary<long, CalculateItem>>();
            tabHandCalcVo = new Dictionary<long, Dictionary<long, CalculateItem>>();
            tabAlreadyCalcFund = new Dictionary<long, Dictionary<long, CalculateItem>>();
            tabHandCalcFund = new Dictionary<long, Dictionary<long, CalculateItem>>();
        }

        public void ClearCalc(CALC_TYPE type)
        {
            // Skips values that are not named CALC_TYPE members, such as an integer cast to the
            // enum.
            if (Enum.IsDefined(typeof(CALC_TYPE), (int)type))
            {
                GetTab(type).Clear();
            }
        }

        /// <summary>
        /// Returns the stored instance, not a copy, so changes made by the caller go straight into
        /// the table; returns null if either key is absent.
        /// </summary>
        public CalculateItem GetCalc(CALC_TYPE type, long cdvo, long code)
        {
            Dictionary<long, Dictionary<long, CalculateItem>> tab = GetTab(type);
            if (tab.ContainsKey(cdvo) && tab[cdvo].ContainsKey(code))
                return tab[cdvo][code];
            else
                return null;
        }

        /// <summary>
        /// Returns clones keyed by inner code, so callers cannot change the table through them;
        /// their CdVo stays 0 because Clone does not copy it. The result is empty when cdvo is
        /// absent.
        /// </summary>
        public Dictionary<long, CalculateItem> GetCalcAll(CALC_TYPE type, long cdvo, DateTime dt_up)
        {
            Dictionary<long, CalculateItem> result = new Dictionary<long, CalculateItem>();
            // на предыдущие периоды в bv2390 разрешено
            Dictionary<long, Dictionary<long, CalculateItem>> tab = GetTab(type);
            if (tab.ContainsKey(cdvo))
            {
                foreach (KeyValuePair<long, CalculateItem> pair in tab[cdvo])
                {
                    // MinValue or MaxValue takes every record; any other date must equal Dt_up
                    // exactly, including the time of day.
                    if (dt_up == DateTime.MinValue || dt_up == DateTime.MaxValue)
                    {
                        result.Add(pair.Key, pair.Value.Clone());
                    }
                    else if (dt_up == pair.Value.Dt_up)
                    {
                        result.Add(pair.Key, pair.Value.Clone());
                    }
                }
            }
            return result;
        }
        //переделано данные в таблице не по первичному ключу возможны дубликаты по vo
        public Dictionary<long, CalculateItem> GetCalcAll(CALC_TYPE type, DateTime dt_up)
        {
            Dictionary<long, CalculateItem> result = new Dictionary<long, CalculateItem>();
            // на предыдущие периоды в bv2390 разрешено
            Dictionary<long, Dictionary<long, CalculateItem>> tab = GetTab(type);
            // Records from every cdvo are merged into one dictionary keyed by record code, so when
            // the same record code occurs under two cdvo values, the one enumerated last is kept.
            foreach (var item in tab)
            {
                // Enumeration runs over every cdvo in the table, unlike the overload that reads
                // one cdvo.
                foreach (KeyValuePair<long, CalculateItem> pair in item.Value)
                {
                    if (dt_up == DateTime.MinValue || dt_up == DateTime.MaxValue)
                    {
                        CalculateItem calc = pair.Value.Clone();
                        // The clone gets its outer key here, because Clone leaves CdVo at 0 and
                        // the merged result would otherwise not show which cdvo a record came
                        // from.
                        calc.CdVo = item.Key;
                        // Indexer assignment replaces an existing key instead of throwing, as Add
                        // would on a code repeated under another cdvo.
                        result[pair.Key] = calc;
                    }
                    else if (dt_up == pair.Value.Dt_up)
                    {
                        CalculateItem calc = pair.Value.Clone();
                        calc.CdVo = item.Key;
                        result[pair.Key] = calc;
                    }
                }
            }
            return result; // Все выбранные vo
        }
        //переделано данные в таблице не по первичному ключу возможны дубликаты по vo
        public Dictionary<long, CalculateItem> GetCalcAll(CALC_TYPE type, long cdvo)
        {
            // MinValue selects every date, so this returns clones of all records under cdvo.
            return GetCalcAll(type, cdvo, DateTime.MinValue);
        }

        /// <summary>
        /// Returns the first record enumerated under cdvo, whatever its code. It returns null when
        /// cdvo is absent or its inner dictionary has been emptied by DelCalc.
        /// </summary>
        public CalculateItem GetCalc(CALC_TYPE type, long cdvo)
        {
            Dictionary<long, Dictionary<long, CalculateItem>> tab = GetTab(type);
            if (tab.ContainsKey(cdvo))
                return getCalcItem(tab[cdvo]);
            else
                return null;
        }

        /// <summary>
        /// Returns the first stored record under cdvo whose Dt_up equals dt_up exactly; there is no
        /// any-date shortcut here.
        /// </summary>
        public CalculateItem GetCalc(CALC_TYPE type, long cdvo, DateTime dt_up)
        {
            Dictionary<long, Dictionary<long, CalculateItem>> tab = GetTab(type);
            if (tab.ContainsKey(cdvo))
                return getCalcItem(tab[cdvo], dt_up);
            else
                return null;
        }
        //Перегружен и отдает один кортеж независящий от average_method
        public CalculateItem GetCalcByCDPost(CALC_TYPE type, long cdvo, long codepostvo, bool vo_const)
        {
            // With vo_const set, the accrual code is negated before matching, e.g. 15 is searched
            // as -15; 0 stays 0.
            long postVo = GetCDPost(codepostvo, vo_const);
            Dictionary<long, Dictionary<long, CalculateItem>> tab = GetTab(type);
            if (tab.ContainsKey(cdvo))
                return getCalcItem(tab[cdvo], postVo);
            else
                return null;
        }


        /// <summary>
        /// Handles four cases: an existing cdvo and code are overwritten in place; a missing
        /// nonzero code under an existing cdvo is added; a missing code 0 updates sums only; a new
        /// cdvo gets a fresh inner dictionary. Example: SetCalc(t, 7, 0, 3, d, 10, 2) on an empty
        /// table creates tab[7][7] with Code 0. A second call with code 0 finds no key 0 under 7,
        /// so it falls into the code 0 branch and rewrites the sums of every record under 7.
        /// </summary>
        public void SetCalc(CALC_TYPE type, long cdvo, long code, long codepostvo, DateTime pdt_up, double prsum, double prcalcsum)
        {
            Dictionary<long, Dictionary<long, CalculateItem>> tab = GetTab(type);
            if (tab.ContainsKey(cdvo))
            {
                if (tab[cdvo].ContainsKey(code))
                {
                    tab[cdvo][code].Code = code;
                    tab[cdvo][code].Codepostvo = codepostvo;
                    tab[cdvo][code].Dt_up = pdt_up;
                    tab[cdvo][code].RSum = prsum;
                    tab[cdvo][code].RCalcSum = prcalcsum;
                }
                else
                {
                    // In this branch pdt_up and codepostvo are ignored, and nothing happens when
                    // the inner dictionary is empty.
                    if (code == 0)
                    {
                        foreach (CalculateItem item in tab[cdvo].Values)
                        {
                            item.RSum = prsum;
                            item.RCalcSum = prcalcsum;
                        }
                    }
                    else
                        tab[cdvo].Add(code, new CalculateItem(pdt_up, prsum, prcalcsum, code, codepostvo));
                }
            }
            else
            {
                Dictionary<long, CalculateItem> codepostvo_recs = new Dictionary<long, CalculateItem>();
                // With code 0, the record is keyed by cdvo, and its Code field stays 0.
                codepostvo_recs.Add(code == 0 ? cdvo : code, new CalculateItem(pdt_up, prsum, prcalcsum, code, codepostvo));
                tab.Add(cdvo, codepostvo_recs);
            }
        }

        /// <summary>
        /// Only the first outer entry enumerated that holds the code is changed. The same code
        /// under other cdvo values keeps its old sums, and an absent code changes nothing.
        /// </summary>
        public void UpdCalc(CALC_TYPE type, long code, double prsum, double prcalcsum)
        {
            Dictionary<long, Dictionary<long, CalculateItem>> tab = GetTab(type);
            foreach (KeyValuePair<long, Dictionary<long, CalculateItem>> pair in tab)
            {
                if (pair.Value.ContainsKey(code))
                {
                    pair.Value[code].RSum = prsum;
                    pair.Value[code].RCalcSum = prcalcsum;
                    break;
                }
            }
        }

        /// <summary>
        /// Like the overload above, but RCalcSum is left as it was.
        /// </summary>
        public void UpdCalc(CALC_TYPE type, long code, double prsum)
        {
            Dictionary<long, Dictionary<long, CalculateItem>> tab = GetTab(type);
            foreach (KeyValuePair<long, Dictionary<long, CalculateItem>> pair in tab)
            {
                if (pair.Value.ContainsKey(code))
                {
                    pair.Value[code].RSum = prsum;
                    break;
                }
            }
        }

        /// <summary>
        /// Removes the code from the first inner dictionary that has it. The cdvo entry stays even
        /// when it becomes empty, and GetCalc then returns null for it.
        /// </summary>
        public void DelCalc(CALC_TYPE type, long code)
        {
            Dictionary<long, Dictionary<long, CalculateItem>> tab = GetTab(type);
            foreach (KeyValuePair<long, Dictionary<long, CalculateItem>> pair in tab)
            {
                if (pair.Value.ContainsKey(code))
                {
                    pair.Value.Remove(code);
                    break;
                }
            }
        }
        //dp_up данные в таблице не по первичному ключу возможны дубликаты по vo
        //Используется для проверки в методе average_all_criteria
        public bool IsCalc(CALC_TYPE type, long cdvo, long codepostvo)
        {
            // The accrual code is compared as given; unlike GetCalcByCDPost, no GetCDPost negation
            // is applied here.
            Dictionary<long, Dictionary<long, CalculateItem>> tab = GetTab(type);
            if (tab.ContainsKey(cdvo) && getCalcItem(tab[cdvo], codepostvo) != null)
                return true;
            else
                return false;
        }

        #region Local Methods
        /// <summary>
        /// With first set, the first enumerated record is returned regardless of codepostvo;
        /// otherwise the first record whose Codepostvo matches is returned. It returns null for an
        /// empty dictionary or when nothing matches.
        /// </summary>
        private CalculateItem getCalcItem(Dictionary<long, CalculateItem> lstCalc, long codepostvo, bool first)
        {
            foreach (KeyValuePair<long, CalculateItem> pair in lstCalc)
            {
                if (first)
                    return pair.Value;
                else if (pair.Value.Codepostvo == codepostvo)
                    return pair.Value;
            }
            return null;
        }
        private CalculateItem getCalcItem(Dictionary<long, CalculateItem> lstCalc, long codepostvo)
        {
            return getCalcItem(lstCalc, codepostvo, false);
        }
        private CalculateItem getCalcItem(Dictionary<long, CalculateItem> lstCalc)
        {
            return getCalcItem(lstCalc, 0, true);
        }
        /// <summary>
        /// Returns the first record whose Dt_up equals dt_up exactly, or null.
        /// </summary>
        private CalculateItem getCalcItem(Dictionary<long, CalculateItem> lstCalc, DateTime dt_up)
        {
            foreach (KeyValuePair<long, CalculateItem> pair in lstCalc)
            {
                if (pair.Value.Dt_up == dt_up)
                    return pair.Value;
            }
            return null;
        }
        #endregion

        /// <summary>
        /// Returns the live table, not a copy, so callers that change it change this list. Any
        /// CALC_TYPE value outside the four cases gives null.
        /// </summary>
        public Dictionary<long, Dictionary<long, CalculateItem>> GetTab(CALC_TYPE type)
        {
            Dictionary<long, Dictionary<long, CalculateItem>> tab = null;
            switch (type)
            {
                case CALC_TYPE.CALC_VO:
                    tab = tabAlreadyCalcVo;
                    break;
                case CALC_TYPE.CALC_FUND:
                    tab = tabAlreadyCalcFund;
                    break;

                case CALC_TYPE.HAND_VO:
                    tab = tabHandCalcVo;
                    break;
                case CALC_TYPE.HAND_FUND:
                    tab = tabHandCalcFund;
                    break;
            }
            return tab;
        }

        /// <summary>
        /// Stores the caller's dictionary itself, so later changes on either side are shared; other
        /// CALC_TYPE values change nothing.
        /// </summary>
        public void SetTab(CALC_TYPE type, Dictionary<long, Dictionary<long, CalculateItem>> tab)
        {
            switch (type)
            {
                case CALC_TYPE.CALC_VO:
                    tabAlreadyCalcVo = tab;
                    break;
                case CALC_TYPE.CALC_FUND:
                    tabAlreadyCalcFund = tab;
                    break;

                case CALC_TYPE.HAND_VO:
                    tabHandCalcVo = tab;
                    break;
                case CALC_TYPE.HAND_FUND:
                    tabHandCalcFund = tab;
                    break;
            }
        }
        //Для умножения на -1 добавлена vo_const
        public long GetCDPost(long code, bool vo_const)
        {
            // Example: code 15 with vo_const true gives -15, and with false gives 15.
            return vo_const ? code * (-1) : code;
        }

        /// <summary>
        /// Сумма рассчетных фондов
        /// </summary>
        /// <param name="cdvo_recs"></param>
        /// <returns></returns>
        public double GetRSum(Dictionary<long, CalculateItem> cdvo_recs)
        {
            // An empty dictionary gives 0.
            double result = 0;
            foreach (KeyValuePair<long, CalculateItem> pair in cdvo_recs)
            {
                result += pair.Value.RSum;
            }
            return result;
        }

        /// <summary>
        /// Сумма рассчетных фондов по периоду
        /// </summary>
        /// <param name="cdvo_recs"></param>
        /// <returns></returns>
        /// <param name="period">Период</param>
        /// <param name="period_vo">0 - равно; 1 - не равно; 2 - любой</param>
        /// <param name="isperiod">Есть период</param>
        public double GetRSumByPeriod(Dictionary<long, CalculateItem> cdvo_recs, DateTime period, int period_vo, out bool isperiod)
        {
            // isperiod is true only when at least one record was added, which tells an empty
            // selection apart from records that sum to zero.
            isperiod = false;
            double result = 0;
            foreach (KeyValuePair<long, CalculateItem> pair in cdvo_recs)
            {
                // Example: records dated A with RSum 5 and B with RSum 3, period A: mode 0 gives
                // 5, mode 1 gives 3, and any other mode value gives 8.
                if (period_vo == 0)
                {
                    if (pair.Value.Dt_up == period)
                    {
                        result += pair.Value.RSum;
                        isperiod = true;
                    }
                }
                else if (period_vo == 1)
                {
                    if (pair.Value.Dt_up != period)
                    {
                        result += pair.Value.RSum;
                        isperiod = true;
                    }
                }
                else
                {
                    result += pair.Value.RSum;
                    isperiod = true;
                }
            }
            return result;
        }
        public double GetRCalcSum(Dictionary<long, CalculateItem> cdvo_recs)
        {
            // Adds RCalcSum the same way GetRSum adds RSum; an empty dictionary gives 0.
            double result = 0;
            foreach (KeyValuePair<long, CalculateItem> pair in cdvo_recs)
            {
                result += pair.Value.RCalcSum;
            }
            return result;
        }
        public Dictionary<long, Dictionary<long, CalculateItem>> GetConcatTab(List<CALC_TYPE> types)
        {
            // Tables are merged in list order, and when a cdvo and code pair repeats, the record
            // from the earliest type is kept. Every record is cloned, so the result shares no
            // items with the sources, but CdVo and Explain are lost.
            Dictionary<long, Dictionary<long, CalculateItem>> concatTab = new Dictionary<long, Dictionary<long, CalculateItem>>();
            Dictionary<long, Dictionary<long, CalculateItem>> tab;
            foreach (CALC_TYPE type in types)
            {
                tab = GetTab(type);
                // A null table, from a CALC_TYPE value GetTab does not handle, is skipped.
                if (tab != null)
                {
                    foreach (var pair in tab)
                    {
                        if (concatTab.ContainsKey(pair.Key))
                        {
                            foreach (KeyValuePair<long, CalculateItem> codes in pair.Value)
                            {
                                if (concatTab[pair.Key].ContainsKey(codes.Key) == false)
                                    concatTab[pair.Key].Add(codes.Key, codes.Value.Clone());
                            }
                        }
                        else
                        {
                            Dictionary<long, CalculateItem> tabitem = new Dictionary<long, CalculateItem>();
                            foreach (KeyValuePair<long, CalculateItem> codes in pair.Value)
                            {
                                tabitem.Add(codes.Key, codes.Value.Clone());
                            }
                            concatTab.Add(pair.Key, tabitem);
                        }
                    }
                }
            }
            return concatTab;
        }

    }
}
