/*
 * Holds one calculated result: a date, a result sum, a cumulative sum, a record code and an
 * accrual record code, plus a CdVo value and explanation text that are set only through their
 * properties. CalculationList stores these items as the values of its two-level dictionaries,
 * returning either the stored instances or copies made by Clone.
 */
using System;

namespace PayInterface.Envr
{
    ///<summary>
    ///Элемент "Список рассчитанных фондов/множеств и рукоимых поля" для подробнога расчета
    ///конкретной vобаки
    ///</summary>
    [Serializable]
    public class CalculateItem
    {
        #region Fields

        private long code;
        private long codepostvo;
        private DateTime dt_up;
        private double rsum;
        private double rcalcsum;

        /// <summary>
        /// No constructor sets this field and Clone does not copy it;
        /// CalculationList.GetCalcAll(type, dt_up) fills it on each clone with the outer key the
        /// record was found under.
        /// </summary>
        private long cdvo;
        /// <summary>
        /// Starts null and is not carried over by Clone, so every clone has a null Explain.
        /// </summary>
        private string explain;

        #endregion Fields
        #region Properties

        //Код записи (например код страхового стажа)
        public long Code
        {
            get { return code; }
            set { code = value; }
        }

        //Код записи начислений
        public long Codepostvo
        {
            get { return codepostvo; }
            set { codepostvo = value; }
        }

        //Дата рассчитанного фонда/множества
        public DateTime Dt_up
        {
            get { return dt_up; }
            set { dt_up = value; }
        }

        //Результат по рассчитанному фонду/множеству определенного начисления
        public double RSum
        {
            get { return rsum; }
            set { rsum = value; }
        }

        /// <summary>
        /// Результат по кумулятивному использованию фонда
        /// </summary>
        public double RCalcSum
        {
            get { return rcalcsum; }
            set { rcalcsum = value; }
        }

        public long CdVo
        {
            get { return cdvo; }
            set { cdvo = value; }
        }

        /// <summary>
        /// Пояснение к расчету
        /// </summary>
        public string Explain
        {
            get { return explain; }
            set { explain = value; }
        }

        #endregion Properties

        /// <summary>
        /// The cumulative sum and both codes start at zero, so the item matches a Codepostvo lookup
        /// for 0.
        /// </summary>
        public CalculateItem(DateTime pdt_up, double prsum)
        {
            dt_up = pdt_up;
            rsum = prsum;
            rcalcsum = 0;
            code = 0;
            codepostvo = 0;
        }

        public CalculateItem(DateTime pdt_up, double prsum, double prcalcsum)
        {
            dt_up = pdt_up;
            rsum = prsum;
            rcalcsum = prcalcsum;
            code = 0;
            codepostvo = 0;
        }

        public CalculateItem(DateTime pdt_up, double prsum, double prcalcsum, long pcode, long pcodepostvo)
        {
            dt_up = pdt_up;
            rsum = prsum;
            rcalcsum = prcalcsum;
            code = pcode;
            codepostvo = pcodepostvo;
        }

        /// <summary>
        /// Builds a new item from the date, both sums and both codes only; the copy has CdVo 0 and
        /// Explain null whatever the source held.
        /// </summary>
        public CalculateItem Clone()
        {
            return new CalculateItem(dt_up, rsum, rcalcsum, code, codepostvo);
        }
    }

}
