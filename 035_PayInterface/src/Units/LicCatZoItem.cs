using System;

namespace PayInterface.Units
{
    /// <summary>Одснтака категории ЗО</summary>
    [Serializable]
    public class LicCatZoItem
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

        /// <summary>Код категории ЗО</summary>
        private int ststrax;

        /// <summary>Код категории ЗО</summary>
        public int Ststrax
        {
            get { return ststrax; }
            set { ststrax = value; }
        }

        /// <summary>Непопадание в страховой стаж</summary>
        private short invalid;

        /// <summary>Непопадание в страховой стаж</summary>
        public short Invalid
        {
            get { return invalid; }
            set { invalid = value; }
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

        /// <summary>Конструктор объекта</summary>
        /// <param name="pcode">Код записи</param>
        /// <param name="pidpers">Код работника</param>
        /// <param name="pststrax">Код категории ЗО</param>
        /// <param name="pinvalid">Непопадание в страховой стаж</param>
        /// <param name="pdt_beg">Дата начала</param>
        /// <param name="pdt_end">Дата окончания</param>
        public LicCatZoItem(int pcode, long pidpers, int pststrax, short pinvalid, DateTime pdt_beg, DateTime pdt_end)
        {
            // Fields are assigned in a different order from the parameters; the order has no
            // effect since each is a plain store.
            this.code = pcode;
            this.ststrax = pststrax;
            // Invalid is a short code, not a flag, so any value the caller passes is kept.
            this.invalid = pinvalid;
            this.idpers = pidpers;
            this.dt_beg = pdt_beg;
            this.dt_end = pdt_end;
        }

    }
}
