using System;

namespace PayInterface.Envr
{
    /// <summary>
    /// Элемент "Список перерасчетов" для расчета vobaсок
    /// </summary>
    [Serializable]
    public class ExtraRecItem
    {
        #region Fields

        /// <summary>
        /// Both constructors leave every field at zero or at the given value; nothing here checks
        /// ranges such as percent limits or negative days.
        /// </summary>
        private int days;
        private double rpercent;
        private double rsum;
        private double rcalcsum;

        #endregion Fields
        #region Properties

        /// <summary>
        /// Количество дней, в течение которых vobaска одновременно относится к 
        /// перерасчитываемому и текущему периоду
        /// </summary>
        public int Days
        {
            get { return days; }
            set { days = value; }
        }

        /// <summary>
        /// Доля vobaски, приходящаяся на перерасчитываемый период
        /// </summary>
        public double RPercent
        {
            get { return rpercent; }
            set { rpercent = value; }
        }

        /// <summary>
        /// Сумма начисления за перерасчитываемый период
        /// </summary>
        public double RSum
        {
            get { return rsum; }
            set { rsum = value; }
        }

        /// <summary>
        /// Сумма начисления, рассчитанная ранее с учетом перерасчетов в данный момент
        /// </summary>
        public double RCalcSum
        {
            get { return rcalcsum; }
            set { rcalcsum = value; }
        }

        #endregion Properties

        public ExtraRecItem(int pdays, double prpercent, double prsum, double prcalcsum)
        {
            days = pdays;
            rpercent = prpercent;
            rsum = prsum;
            rcalcsum = prcalcsum;
        }

        /// <summary>
        /// Gives an item with every value zero, the same as passing zeros to the other constructor.
        /// </summary>
        public ExtraRecItem()
        {
            days = 0;
            rpercent = 0;
            rsum = 0;
            rcalcsum = 0;
        }
    }
}
