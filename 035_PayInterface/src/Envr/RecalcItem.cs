using System;

namespace PayInterface.Envr
{
    ///<summary>
    ///Элемент "Список перерасчетов (кроме удержаний)" для подробного расчета
    ///конкретной начисвoбаки
    ///</summary>
    [Serializable]
    public class RecalcItem
    {
        #region Fields 
        private DateTime dt_Ded;
        private DateTime dt_Fund;
        #endregion Fields

        #region Properties
        //Дата, выбранная в качестве параметра для отбора удержаний для перерасчета
        public DateTime DtDed
        {
            get { return dt_Ded; }
            set { dt_Ded = value; }
        }

        //Дата обновления таблицы фондов, удержаний и начислений, затронутых перерасчетом
        public DateTime DtFund
        {
            get { return dt_Fund; }
            set { dt_Fund = value; }
        }
        #endregion Properties
        /// <summary>
        /// The two dates are kept separately and read through GetDate by TRecalc.
        /// </summary>
        public RecalcItem(DateTime dt_ded, DateTime dt_fund)
        {
            dt_Ded = dt_ded;
            dt_Fund = dt_fund;
        }

        public RecalcItem()
        {
            // MinValue stands for a date that has not been set.
            dt_Ded = DateTime.MinValue;
            dt_Fund = DateTime.MinValue;
        }

        public DateTime GetDate(TRecalc type)
        {
            DateTime result = DateTime.MinValue;
            // Any TRecalc value other than dtDed returns the fund date.
            if (type == TRecalc.dtDed)
                result = dt_Ded;
            else
                result = dt_Fund;
            return result;
        }
    }
}
