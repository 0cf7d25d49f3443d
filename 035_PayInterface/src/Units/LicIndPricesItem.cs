using System;

namespace PayInterface.Units
{
    /// <summary>Одснтака сведений необходимых для получения выплат связанных с потерей трудоспособности при потере инд. цен</summary>
    [Serializable]
    public class LicIndPricesItem
    {
        /// <summary>Код записи</summary>
        private int code;

        /// <summary>Код записи</summary>
        public int Code
        {
            get { return code; }
            set { code = value; }
        }

        /// <summary>Код работника</summary>
        private long idpers;

        /// <summary>Код работника</summary>
        public long Idpers
        {
            get { return idpers; }
            set { idpers = value; }
        }

        /// <summary>Дата от которой начало действия инд. цен</summary>
        private DateTime dt_beg;

        /// <summary>Дата от которой начало действия инд. цен</summary>
        public DateTime Dt_beg
        {
            get { return dt_beg; }
            set { dt_beg = value; }
        }

        /// <summary>Конструктор объекта Индивидуальные цены</summary>
        /// <param name="pcode">Код записи</param>
        /// <param name="pidpers">Код работника</param>
        /// <param name="pdt_beg">Дата от которой начало действия инд. цен</param>
        public LicIndPricesItem(int pcode, long pidpers, DateTime pdt_beg)
		{
			// Only the start date is kept; the item has no end date, so a period runs until a
			// later item for the same worker, as the data allows.
			this.code = pcode;
			this.idpers = pidpers;
			this.dt_beg = pdt_beg;
		}
    }
}
