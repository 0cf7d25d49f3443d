using System;

namespace PayInterface.Units
{
    /// <summary>Одснтака стажа</summary>
    [Serializable]
    public class LicSeniorityItem
    {
        /// <summary>Код записи</summary>
        private int code;

        /// <summary>Код записи</summary>
        public int Code
        {
            get { return code; }
            set { code = value; }
        }

        /// <summary>Тип стажа по трудовой (да/нет)</summary>
        private int cd_seniority;

        /// <summary>Тип стажа по трудовой (да/нет)</summary>
        public int Cd_seniority
        {
            // The seniority type can be set only in the constructor, so it stays fixed for the
            // life of the item while the other fields stay writable.
            get { return cd_seniority; }
            private set { cd_seniority = value; }
        }

        /// <summary>Код работника</summary>
        private long idpers;

        /// <summary>Код работника</summary>
        public long Idpers
        {
            get { return idpers; }
            set { idpers = value; }
        }

        /// <summary>Дата начала действия</summary>
        private DateTime dt_beg;

        /// <summary>Дата начала действия</summary>
        public DateTime Dt_beg
        {
            get { return dt_beg; }
            set { dt_beg = value; }
        }

        /// <summary>Значение стажа (лет)</summary>
        private int years;

        /// <summary>Значение стажа (лет)</summary>
        public int Years
        {
            get { return years; }
            set { years = value; }
        }

        /// <summary>Значение стажа (месяцев)</summary>
        private int months;

        /// <summary>Значение стажа (месяцев)</summary>
        public int Months
        {
            get { return months; }
            set { months = value; }
        }

        /// <summary>Значение стажа (дней)</summary>
        private int days;

        /// <summary>Значение стажа (дней)</summary>
        public int Days
        {
            get { return days; }
            set { days = value; }
        }

        /// <summary>Конструктор объекта СТАЖ</summary>
        /// <param name="pcode">Код записи</param>
        /// <param name="pcd_seniority">Тип стажа по трудовой (да/нет)</param>
        /// <param name="pidpers">Код работника</param>
        /// <param name="pdt_beg">Дата начала действия</param>
        /// <param name="pyears">Значение стажа (лет)</param>
        /// <param name="pmonths">Значение стажа (месяцев)</param>
        /// <param name="pdays">Значение стажа (дней)</param>
        public LicSeniorityItem(int pcode, int pcd_seniority, long pidpers, DateTime pdt_beg, int pyears, int pmonths, int pdays)
        {
            // Years, months and days are stored as given and not normalised, so 0 years 14 months
            // stays as is and is not turned into 1 year 2 months.
            this.code = pcode;
            this.cd_seniority = pcd_seniority;
            this.idpers = pidpers;
            this.dt_beg = pdt_beg;
            this.years = pyears;
            this.months = pmonths;
            this.days = pdays;
        }

    }
}
