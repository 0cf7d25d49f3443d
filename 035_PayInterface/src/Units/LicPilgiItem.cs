using System;

namespace PayInterface.Units
{
    /// <summary>Одснтака льгот по НДФЛ</summary>
    [Serializable]
    public class LicPilgiItem
    {
        /// <summary>Код записи</summary>
        private int code;

        /// <summary>Код записи</summary>
        public int Code
        {
            get { return code; }
            set { code = value; }
        }

        /// <summary>Код типа льготы</summary>
        private int cd_priv;

        /// <summary>Код типа льготы</summary>
        public int Cd_priv
        {
            get { return cd_priv; }
            set { cd_priv = value; }
        }

        /// <summary>Код работника</summary>
        private long idpers;

        /// <summary>Код работника</summary>
        public long Idpers
        {
            get { return idpers; }
            set { idpers = value; }
        }

        /// <summary>Дата начала</summary>
        private DateTime dt_beg;

        /// <summary>Дата начала</summary>
        public DateTime Dt_beg
        {
            get { return dt_beg; }
            set { dt_beg = value; }
        }

        /// <summary>Дата окончания</summary>
        private DateTime dt_end;

        /// <summary>Дата окончания</summary>
        public DateTime Dt_end
        {
            get { return dt_end; }
            set { dt_end = value; }
        }

        /// <summary>Конструктор объекта Льготы</summary>
        /// <param name="pcode">Код записи</param>
        /// <param name="pcd_priv">Код типа льготы</param>
        /// <param name="pidpers">Код работника</param>
        /// <param name="pdt_beg">Дата начала</param>
        /// <param name="pdt_end">Дата окончания</param>
        public LicPilgiItem(int pcode, int pcd_priv, long pidpers, DateTime pdt_beg, DateTime pdt_end)
		{
			// Start and end dates are stored as given; nothing checks that the start comes before
			// the end.
			this.code = pcode;
            this.cd_priv = pcd_priv;
            this.idpers = pidpers;
			this.dt_beg = pdt_beg;
			this.dt_end = pdt_end;
		}
    }
}
