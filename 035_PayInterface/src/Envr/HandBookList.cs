/*
 * Holds date-effective reference tables: document names by period and number, ChevItem entries by
 * code, four rate tables chosen by SPR_NUM, and correction sums by period. Entries come in through
 * SetUseDox, AddChev, AddItem and CorrEV. They are read back by exact key, or, for the rate tables
 * and ChevItem numbers, by taking the entry with the latest start date not after a requested date.
 * The GetStstraxLic methods map one integer class value onto another through fixed switch tables,
 * and IsStstraxLic recognises exactly the values the first of them returns. ClearHB empties all
 * seven tables.
 */
using System;
using System.Collections.Generic;

namespace PayInterface.Envr
{
    [Serializable]
    public class HandBookList
    {
        /// <summary>
        /// The reference book of postings (HandBookEdit.GetRecord's id), from which the kinds of pay window links a
        /// posting; numbered after REFERENCE.HandECHEV (9026), none stored.
        /// </summary>
        public const int Posting = 9027;

        /// <summary>
        /// The outer key is a period, the inner key is a document number, and the value is the
        /// document name.
        /// </summary>
        Dictionary<DateTime, Dictionary<int, string>> sprUseDox;
        /// <summary>
        /// Keyed by long, while AddChev and GetChevItem take int codes that widen implicitly.
        /// </summary>
        Dictionary<long, ChevItem> sprChev;
        Dictionary<DateTime, double> sprChPens;
        Dictionary<DateTime, double> sprChEmploy;
        Dictionary<DateTime, double> sprChFatality;
        Dictionary<DateTime, double> sprChSocIns;
        Dictionary<DateTime, double> sprCorrEV;

        /// <summary>
        /// Each getter hands out the stored dictionary itself, so a caller that changes it changes
        /// this object's data.
        /// </summary>
        public Dictionary<DateTime, Dictionary<int, string>> SprUseDox
        {
            get { return sprUseDox; }
            private set { sprUseDox = value; }
        }
        public Dictionary<long, ChevItem> SprChEV
        {
            get { return sprChev; }
            private set { sprChev = value; }
        }
        public Dictionary<DateTime, double> SprChPens
        {
            get { return sprChPens; }
            private set { sprChPens = value; }
        }
        public Dictionary<DateTime, double> SprChEmploy
        {
            get { return sprChEmploy; }
            private set { sprChEmploy = value; }
        }
        public Dictionary<DateTime, double> SprChFatality
        {
            get { return sprChFatality; }
            private set { sprChFatality = value; }
        }
        public Dictionary<DateTime, double> SprChSocIns
        {
            get { return sprChSocIns; }
            private set { sprChSocIns = value; }
        }

        public Dictionary<DateTime,double> SprCorrEV
        {
            get { return sprCorrEV; }
            private set { sprCorrEV = value; }
        }


        public HandBookList()
        {
            sprUseDox = new Dictionary<DateTime, Dictionary<int, string>>();
            sprChev = new Dictionary<long, ChevItem>();
            sprChPens = new Dictionary<DateTime, double>();
            sprChEmploy = new Dictionary<DateTime, double>();
            sprChFatality = new Dictionary<DateTime, double>();
            sprChSocIns = new Dictionary<DateTime, double>();
            sprCorrEV = new Dictionary<DateTime, double>();
        }

        /**
        * @brief добавление корректировочной суммы в материальную выгоду
        * @param period - период, за который необходимо добавить данную сумму в материальную выгоду
        * @param sum - корректировочная сумма по данному периоду
        */
        public void CorrEV(DateTime period, Double sum)
        {
            // Only the first sum for a period is kept; later sums for the same period are ignored,
            // not added to it.
            if (!sprCorrEV.ContainsKey(period))
            {
                sprCorrEV.Add(period, sum);
            }
        }

        //Проверим необходимость инициализации справочников
        public bool IsInitHB()
        {
            // Returns false only when all six of these tables are empty, so one filled table is
            // enough for true; the correction table is not checked.
            bool er = true;
            if (sprUseDox.Count == 0 && sprChev.Count == 0 && sprChPens.Count == 0 && sprChEmploy.Count == 0
                && sprChFatality.Count == 0 && sprChSocIns.Count == 0)
            {
                er = false;
            }
            return er;
        }
        //Очищаем справочники
        public void ClearHB()
        {
            sprUseDox.Clear();
            sprChev.Clear();
            sprChPens.Clear();
            sprChEmploy.Clear();
            sprChFatality.Clear();
            sprChSocIns.Clear();
            sprCorrEV.Clear();
        }
        //Добавим запись в справочник документов 
        public void SetUseDox(DateTime period, int num, string name)
        {
            // A repeated period and number replaces the name. Otherwise the name is added under
            // the period, and the period's inner table is created if it is missing.
            if (sprUseDox.ContainsKey(period))
            {
                if (sprUseDox[period].ContainsKey(num))
                {
                    sprUseDox[period][num] = name;
                }
                else
                {
                    sprUseDox[period].Add(num, name);
                }
            }
            else
            {
                Dictionary<int, string> dic = new Dictionary<int, string>() { { num, name } };
                sprUseDox.Add(period, dic);
            }
        }
        // Получить имя используемого документа по данной дате
        public string GetUseDox(DateTime period, int num)
        {
            // Matches the exact period only, so a date inside a period is not matched to it. A
            // miss returns string.Empty rather than null.
            if (sprUseDox.ContainsKey(period) && sprUseDox[period].ContainsKey(num))
            {
                return sprUseDox[period][num];
            }
            else
            {
                return string.Empty;
            }
        }

        //Добавим запись в справочник раскладки
        public void AddChev(int pcode, DateTime period, int num, string name, double pkoef_nar, double pkoef_utr)
        {
            // Keeps the first entry for a code and ignores later calls with the same code, unlike
            // HBGlobalList.AddItem, which updates the entry.
            if (!sprChev.ContainsKey(pcode))
            {
                sprChev.Add(pcode, new ChevItem(pcode, period, num, name, pkoef_nar, pkoef_utr));
            }
        }
        // Получить раскладку по классу плательщика
        public ChevItem GetChevItem(int code)
        {
            // Returns null for an unknown code.
            if (sprChev.ContainsKey(code))
            {
                return sprChev[code];
            }
            return null;
        }
        //Получить раскладку по классу плательщика
        public ChevItem GetChevByNum(DateTime period, int num, out DateTime dt_beg)
        {
            ChevItem item = null;
            DateTime dtbeg = DateTime.MinValue;
            // A num of zero or below skips the search, which gives null and MinValue.
            if (num > 0)
            {
                foreach (KeyValuePair<long, ChevItem> val in sprChev)
                {
                    if (val.Value.Num == num)
                    {
                        DateTime per = val.Value.Period;
                        if (per <= period)
                        {
                            // Among the entries with this Num, keeps the one with the latest
                            // Period not after the requested date. With entries starting at P1 <
                            // P2 and a date between them, the P1 entry and P1 are returned.
                            if (per > dtbeg || dtbeg == DateTime.MinValue)
                            {
                                dtbeg = per;
                                item = val.Value;
                            }
                        }
                    }
                }
            }
            // dt_beg is MinValue whenever item is null.
            dt_beg = dtbeg;
            return item;
        }
        //Получить раскладку по классу плательщика
        public ChevItem GetChevByNum(DateTime period, int num)
        {
            // Delegates to the three-argument overload and discards the start date.
            DateTime outdt;
            return GetChevByNum(period, num, out outdt);
        }

        // Вернуть соотвествующую лицевую раскладку по классу плательщика октода СТСТРАХ
        public int GetStstraxLic(int ststrax)
        {
            // The initial -1 is always replaced, because any value not listed maps to 29. The only
            // possible results are 29, 36, 37 and 39.
            int lic = -1;
            switch (ststrax)
            {
                case 2:
                case 32:
                    lic = 36;
                    break;
                case 27:
                case 30:
                    lic = 37;
                    break;
                case 28:
                    lic = 39;
                    break;
                default:
                    lic = 29;
                    break;
            }

            return lic;
        }
        //Вернуть соотвествующую лицевую раскладку по классу плательщика октода СТСТРАХ для Востока и для Волги
        public int GetStstraxLicVag(int ststrax)
        {
            // The only possible results are 42, 43, 44, 45 and 50. The values 1, 3, 25 and 26, and
            // every unlisted value, all give 42.
            int lic = -1;
            switch (ststrax)
            {
                case 1:
                case 3:
                case 25:
                case 26:
                    lic = 42;
                    break;
                case 2:
                case 32:
                    lic = 43;
                    break;
                case 27:
                case 30:
                    lic = 44;
                    break;
                case 28:
                    lic = 45;
                    break;
                case 31:
                case 50:
                case 51:
                case 52:
                case 53:
                case 54:
                case 55:
                case 56:
                case 57:
                case 58:
                case 59:
                case 60:
                case 61:
                case 62:
                case 63:
                    lic = 50;
                    break;
                default:
                    lic = 42;
                    break;
            }

            return lic;
        }
        //Проверим лицевые раскладки по классу плательщика октода СТСТРАХ 
        public bool IsStstraxLic(int ststrax)
        {
            // Returns true exactly for the four values GetStstraxLic can return; no result of
            // GetStstraxLicVag is among them.
            bool lic = false;
            switch (ststrax)
            {
                case 29:
                case 36:
                case 37:
                case 39:
                    lic = true;
                    break;
                default:
                    break;
            }
            return lic;
        }

        //Добавление в общий справочник
        public void AddItem(SPR_NUM sprtype, DateTime period, double percent)
        {
            // Dictionary.Add throws ArgumentException for a period already in the chosen table. An
            // SPR_NUM value without a case stores nothing, and correction sums go in through
            // CorrEV instead.
            switch (sprtype)
            {
                case SPR_NUM.SPR_EMPLOY:
                    sprChEmploy.Add(period, percent);
                    break;
                case SPR_NUM.SPR_FATALITY:
                    sprChFatality.Add(period, percent);
                    break;
                case SPR_NUM.SPR_PENS:
                    sprChPens.Add(period, percent);
                    break;
                case SPR_NUM.SPR_SOCINS:
                    sprChSocIns.Add(period, percent);
                    break;
            }
        }
        // Получить тариф страховых взносов на ОПС, ОСС от несчастных случаев на производстве или ОМС
        public double GetPercent(SPR_NUM sprtype, DateTime period)
        {
            double perc = 0;
            DateTime dt = DateTime.MinValue;
            // An SPR_NUM value with no case leaves an empty table, so the result is 0.
            Dictionary<DateTime, double> sprtmp = new Dictionary<DateTime, double>();
            switch (sprtype)
            {
                case SPR_NUM.SPR_EMPLOY:
                    sprtmp = sprChEmploy;
                    break;
                case SPR_NUM.SPR_FATALITY:
                    sprtmp = sprChFatality;
                    break;
                case SPR_NUM.SPR_PENS:
                    sprtmp = sprChPens;
                    break;
                case SPR_NUM.SPR_SOCINS:
                    sprtmp = sprChSocIns;
                    break;
            }
            // Takes the value whose key is the latest period not after the requested one. With
            // entries at P1 < P2 and a date between them, P1's rate is returned, and the result is
            // 0 when every key is later.
            foreach (KeyValuePair<DateTime, double> val in sprtmp)
            {
                if (val.Key <= period)
                {
                    if (val.Key > dt || dt == DateTime.MinValue)
                    {
                        dt = val.Key;
                        perc = val.Value;
                    }
                }
            }
            return perc;

        }
        // Получить тариф страховых взносов на ОПС, ОСС от несчастных случаев на производстве или ОМС
        public double GetPercent(SPR_NUM sprtype, DateTime period, out DateTime dt_beg)
        {
            double perc = 0;
            DateTime dt = DateTime.MinValue;
            Dictionary<DateTime, double> sprtmp = new Dictionary<DateTime, double>();
            dt_beg = DateTime.MinValue;
            switch (sprtype)
            {
                case SPR_NUM.SPR_EMPLOY:
                    sprtmp = sprChEmploy;
                    break;
                case SPR_NUM.SPR_FATALITY:
                    sprtmp = sprChFatality;
                    break;
                case SPR_NUM.SPR_PENS:
                    sprtmp = sprChPens;
                    break;
                case SPR_NUM.SPR_SOCINS:
                    sprtmp = sprChSocIns;
                    break;
            }
            foreach (KeyValuePair<DateTime, double> val in sprtmp)
            {
                if (val.Key <= period)
                {
                    if (val.Key > dt || dt == DateTime.MinValue)
                    {
                        dt = val.Key;
                        perc = val.Value;
                    }
                }
            }

            // Reports the start date of the returned rate, or MinValue when the result is the
            // default 0.
            dt_beg = dt;
            return perc;

        }
    }
}
