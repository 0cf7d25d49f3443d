/*
 * Keeps in-memory lookup tables of date-effective values: six period-to-number tables chosen by
 * SPRGLB_NUM, an indexing table that maps a period and a percent to an Int16 flag, rates per firm,
 * and ChevItem entries by code. Callers fill the tables through the AddItem overloads, typically
 * after IsInitHBGlobal reports that some table is empty. They read the tables through Get methods,
 * most of which pick the entry with the latest start date not after the requested date.
 * ClearHBGlobal empties every table so that it can be loaded again.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace PayInterface.Envr
{
    [Serializable]
    public class HBGlobalList
    {
        /// <summary>
        /// The outer key is the period and the inner key is an indexing percent. The inner value is
        /// a flag that GetIndexingBase reads, where a nonzero value marks the period as a base.
        /// </summary>
        private Dictionary<DateTime, Dictionary<Double, Int16>> sprIndPrices;
        /// <summary>
        /// Keyed by a code the caller supplies, not by firm; GetIncTaxRate scans every value and
        /// filters by firm and start date.
        /// </summary>
        private Dictionary<int, IncTaxRateItem> sprIncTaxRate;
        private Dictionary<DateTime, double> sprMaxFOT;
        private Dictionary<DateTime, double> sprMinSlr;
        private Dictionary<DateTime, double> sprMinTax;
        private Dictionary<DateTime, double> sprMinWage;
        private Dictionary<DateTime, double> sprPercPriv;
        private Dictionary<DateTime, double> sprMinSlrHour;
        /// <summary>
        /// Holds one ChevItem per code; AddItem updates an existing entry in place.
        /// </summary>
        private Dictionary<int, ChevItem> sprFoPriv;

        public HBGlobalList()
        {
            sprIncTaxRate = new Dictionary<int, IncTaxRateItem>();
            sprMaxFOT = new Dictionary<DateTime, double>();
            sprMinSlr = new Dictionary<DateTime, double>();
            sprMinSlrHour = new Dictionary<DateTime, double>();
            sprMinTax = new Dictionary<DateTime, double>();
            sprMinWage = new Dictionary<DateTime, double>();
            sprPercPriv = new Dictionary<DateTime, double>();
            sprIndPrices = new Dictionary<DateTime, Dictionary<Double, Int16>>();
            sprFoPriv = new Dictionary<int, ChevItem>();
        }
        //Проверка необходимости иницализации справочников
        public bool IsInitHBGlobal()
        {
            // Returns true only when each of the nine tables has at least one entry; a single
            // empty table makes it false.
            bool er = true;
            if (sprIncTaxRate.Count == 0 || sprMaxFOT.Count == 0 || sprMinSlr.Count == 0 || sprMinSlrHour.Count == 0
                || sprMinTax.Count == 0 || sprMinWage.Count == 0 || sprPercPriv.Count == 0 || sprIndPrices.Count == 0 || sprFoPriv.Count == 0)
            {
                er = false;
            }
            return er;
        }
        //Очистка справочников
        public void ClearHBGlobal()
        {
            sprIncTaxRate.Clear();
            sprMaxFOT.Clear();
            sprMinSlr.Clear();
            sprMinSlrHour.Clear();
            sprMinTax.Clear();
            sprMinWage.Clear();
            sprPercPriv.Clear();
            sprIndPrices.Clear();
            sprFoPriv.Clear();
        }
        //Добавление в общий справочник
        public void AddItem(SPRGLB_NUM sprtype, DateTime period, double percent)
        {
            switch (sprtype)
            {
                case SPRGLB_NUM.SPR_MAXFOT:
                    sprMaxFOT.Add(period, percent);
                    break;
                case SPRGLB_NUM.SPR_MINSLR:
                    sprMinSlr.Add(period, percent);
                    break;
                case SPRGLB_NUM.SPR_MINSLR_HOUR:
                    sprMinSlrHour.Add(period, percent);
                    break;
                case SPRGLB_NUM.SPR_MINTAX:
                    sprMinTax.Add(period, percent);
                    break;
                case SPRGLB_NUM.SPR_MINWAGE:
                    sprMinWage.Add(period, percent);
                    break;
                case SPRGLB_NUM.SPR_PERCPRIV:
                    sprPercPriv.Add(period, percent);
                    break;
            }
        }
        //Добавление в справочник базы индексации
        public void AddItem(DateTime period, double percent, Int16 clc_base)
        {
            // Upserts into the nested table. A repeated period and percent overwrites the flag, a
            // new percent joins that period's inner table, and a new period gets a fresh inner
            // table.
            if (sprIndPrices.ContainsKey(period))
            {
                if (sprIndPrices[period].ContainsKey(percent))
                {
                    sprIndPrices[period][percent] = clc_base;
                }
                else
                {
                    sprIndPrices[period].Add(percent, clc_base);
                }
            }
            else
            {
                Dictionary<double, Int16> val = new Dictionary<double, Int16>();
                val.Add(percent, clc_base);
                sprIndPrices.Add(period, val);
            }
        }
        //Формируем справочник ставок
        public void AddItem(int code, DateTime period, int num, string name, double rkoef, double taxdecr, Int16 clc_base)
        {
            // A known code keeps the Num from its first call and has its other fields overwritten;
            // only an unknown code creates a new ChevItem. The rkoef, taxdecr and clc_base
            // arguments go into KoefNar, KoefUtr and IsCancel.
            if (sprFoPriv.ContainsKey(code))
            {
                sprFoPriv[code].Name = name;
                sprFoPriv[code].Period = period;
                sprFoPriv[code].KoefNar = rkoef;
                sprFoPriv[code].KoefUtr = taxdecr;
                sprFoPriv[code].IsCancel = clc_base;
            }
            else
            {
                sprFoPriv.Add(code, new ChevItem(code, period, num, name, rkoef, taxdecr, clc_base));
            }
        }
        //Добавление в справочник ставок
        public void AddItem(int code, int firm, DateTime dt_beg, double rsum)
        {
            // The first rate stored under a code wins; later calls with the same code are ignored,
            // even when the firm or start date differs.
            if (!sprIncTaxRate.ContainsKey(code))
            {
                sprIncTaxRate.Add(code, new IncTaxRateItem(firm, dt_beg, rsum));
            }
        }
        //Получить ставку по НДФЛ по периоду и предприятию
        public double GetIncTaxRate(DateTime dt_beg, int firm)
        {
            // The first pass only finds out whether the firm has any rate at all. If it does, only
            // the firm's own rates are searched; otherwise the rates stored with firm 0 are used.
            bool ser = false;
            DateTime dt = DateTime.MinValue;
            double sum = 0;
            foreach (IncTaxRateItem val in sprIncTaxRate.Values)
            {
                if (val.Firm == firm)
                {
                    ser = true;
                    break;
                }
            }
            // If the firm has rates but all of them start after dt_beg, the result is 0 and firm 0
            // is not consulted.
            if (ser)
            {
                foreach (IncTaxRateItem val in sprIncTaxRate.Values)
                {
                    if (val.Firm == firm)
                    {
                        if (val.Dt_Beg <= dt_beg)
                        {
                            // Keeps the latest start date not after dt_beg, and the MinValue test
                            // lets the first match in whatever its date. With rates starting at P1
                            // < P2 and a date between them, P1's rate is returned; at or after P2,
                            // P2's rate is returned.
                            if (val.Dt_Beg > dt || dt == DateTime.MinValue)
                            {
                                dt = val.Dt_Beg;
                                sum = val.RSum;
                            }
                        }
                    }
                }
            }
            else
            {
                foreach (IncTaxRateItem val in sprIncTaxRate.Values)
                {
                    if (val.Firm == 0)
                    {
                        if (val.Dt_Beg <= dt_beg)
                        {
                            if (val.Dt_Beg > dt || dt == DateTime.MinValue)
                            {
                                dt = val.Dt_Beg;
                                sum = val.RSum;
                            }
                        }

                    }
                }
            }
            // 0 when no rate qualifies.
            return sum;
        }
        // Получить данные 
        public double GetPercent(SPRGLB_NUM sprtype, DateTime period)
        {
            double val = 0;
            DateTime dt = DateTime.MinValue;
            // An SPRGLB_NUM value with no case leaves sprtmp as an empty table, so the result is
            // 0.
            Dictionary<DateTime, double> sprtmp = new Dictionary<DateTime, double>();
            switch (sprtype)
            {
                case SPRGLB_NUM.SPR_MAXFOT:
                    sprtmp = sprMaxFOT;
                    break;
                case SPRGLB_NUM.SPR_MINSLR:
                    sprtmp = sprMinSlr;
                    break;
                case SPRGLB_NUM.SPR_MINTAX:
                    sprtmp = sprMinTax;
                    break;
                case SPRGLB_NUM.SPR_MINSLR_HOUR:
                    sprtmp = sprMinSlrHour;
                    break;
                case SPRGLB_NUM.SPR_MINWAGE:
                    sprtmp = sprMinWage;
                    break;
                case SPRGLB_NUM.SPR_PERCPRIV:
                    sprtmp = sprPercPriv;
                    break;
            }
            // Takes the value whose key is the latest period not after the requested one; the
            // result is 0 when every key is later.
            foreach (KeyValuePair<DateTime, double> nval in sprtmp)
            {
                if (nval.Key <= period)
                {
                    if (nval.Key > dt || dt == DateTime.MinValue)
                    {
                        dt = nval.Key;
                        val = nval.Value;
                    }
                }
            }
            return val;
        }

        //Получить ставку по классу плательщика
        public ChevItem GetFoPriv(int code)
        {
            // Returns null for a code that was never added. Otherwise it returns the stored object
            // itself, so changes made to it show up in the table.
            if (sprFoPriv.ContainsKey(code))
            {
                return sprFoPriv[code];
            }
            else
            {
                return null;
            }
        }

        //Получить базу индексации
        public DateTime GetIndexingBase(DateTime period)
        {
            // Returns the latest period not after the given one that has at least one percent with
            // a nonzero flag, or MinValue when none qualifies. A period whose flags are all zero
            // is skipped, so the base can be earlier than the latest indexing period.
            DateTime dt = DateTime.MinValue;
            foreach (KeyValuePair<DateTime, Dictionary<Double, Int16>> val in sprIndPrices)
            {
                foreach (KeyValuePair<Double, Int16> nval in val.Value)
                {
                    if (nval.Value != 0)
                    {
                        if (dt <= val.Key && val.Key <= period)
                        {
                            dt = val.Key;
                        }
                    }
                }
            }
            return dt;
        }

        //Получить процент индексации
        public double GetIndexingPercent(DateTime period)
        {
            double pval = 0;
            // Only an exact period match counts; there is no latest-not-after search here. When
            // the period holds several percents, the one enumerated last is returned, and the
            // result is 0 when the period is absent.
            if (sprIndPrices.ContainsKey(period))
            {
                foreach (KeyValuePair<Double, Int16> val in sprIndPrices[period])
                {
                    pval = val.Key;
                }
            }
            return pval;
        }

        //Получить список минимальных зарплат на предприятии
        public DataTable GetMinWage(DateTime period)
        {
            // The window covers the calendar month of period, from its first day to the date that
            // Period.GetLastDay returns.
            DateTime period_begin = new DateTime(period.Year, period.Month, 1);
            DateTime period_end = Period.GetLastDay(period);
            DataTable dt = new DataTable();
            dt.Columns.Add("DateBegin", Type.GetType("System.DateTime"));
            dt.Columns.Add("Sum", Type.GetType("System.Double"));
            foreach (KeyValuePair<DateTime, double> val in sprMinWage)
            {
                // Lists only minimum-wage entries that start inside that month, not one carried
                // over from an earlier month. When nothing matches, the caller gets an empty table
                // that still has both columns.
                if (val.Key >= period_begin && val.Key <= period_end)
                {
                    DataRow row = dt.NewRow();
                    row["DateBegin"] = val.Key;
                    row["Sum"] = val.Value;
                    row.Table.Rows.Add(row);
                    // Calling AcceptChanges after each add leaves every row in the Unchanged
                    // state.
                    row.Table.AcceptChanges();
                }
            }

            return dt;
        }
    }
}
