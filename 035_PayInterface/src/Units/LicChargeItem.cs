using System;
using PayInterface.Envr;

namespace PayInterface.Units
{
    /// <summary>Одснтака начисления</summary>
    [Serializable]
    public class LicChargeItem
    {
        /// <summary>Код записи</summary>
        private long code;

        /// <summary>Код записи</summary>
        public long Code
        {
            get { return code; }
            set { code = value; }
        }

        /// <summary>Код последней записи</summary>
        private long coderec;

        /// <summary>Код последней записи</summary>
        public long CodeRec
        {
            get { return coderec; }
            set { coderec = value; }
        }

        /// <summary>Код начисления</summary>
        private bool vo_const;

        /// <summary>Код начисления</summary>
        public bool Vo_const
        {
            get { return vo_const; }
            set { vo_const = value; }
        }

        /// <summary>Код начисления</summary>
        private int cdvo;

        /// <summary>Код начисления</summary>
        public int Cdvo
        {
            get { return cdvo; }
            set { cdvo = value; }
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

        /// <summary>Дата начала перерасчета начисления</summary>
        private DateTime dt_begnext;

        /// <summary>Дата начала перерасчета начисления</summary>
        public DateTime Dt_begnext
        {
            get { return dt_begnext; }
            set { dt_begnext = value; }
        }

        /// <summary>Дата окончания перерасчета начисления</summary>
        private DateTime dt_endnext;

        /// <summary>Дата окончания перерасчета начисления</summary>
        public DateTime Dt_endnext
        {
            get { return dt_endnext; }
            set { dt_endnext = value; }
        }

        /// <summary>Код класса начислений</summary>
        private short class_vo;

        /// <summary>Код класса начислений</summary>
        public short Class_vo
        {
            get { return class_vo; }
            set { class_vo = value; }
        }

        /// <summary>Кол-во дней</summary>
        private short days;

        /// <summary>Кол-во дней</summary>
        public short Days
        {
            get { return days; }
            set { days = value; }
        }

        /// <summary>Кол-во часов</summary>
        private double hours;

        /// <summary>Кол-во часов</summary>
        public double Hours
        {
            get { return hours; }
            set { hours = value; }
        }

        /// <summary>Процент</summary>
        private double percent;

        /// <summary>Процент</summary>
        public double Percent
        {
            get { return percent; }
            set { percent = value; }
        }

        /// <summary>Сумма начально определенная</summary>
        private double rsum;

        /// <summary>Сумма начально определенная</summary>
        public double Rsum
        {
            get { return rsum; }
            set { rsum = value; }
        }
        
        /// <summary>Счет</summary>
        private string account;

        /// <summary>Счет</summary>
        public string Account
        {
            get { return account; }
            set { account = value; }
        }

        /// <summary>Признак графика 0-не используется 1-используется по рабочему графику 2-фиксировано по типу дня</summary>
        private int graphic;

        /// <summary>Признак графика 0-не используется 1-используется по рабочему графику 2-фиксировано по типу дня</summary>
        public int Graphic
        {
            get { return graphic; }
            set { graphic = value; }
        }


        /// <summary>Код типа полноценности для определения оплаты</summary>
        private int filltn;
        /// <summary>Код типа полноценности для определения оплаты</summary>
        public int Filltn
        {
            get { return filltn; }
            set { filltn = value; }
        }

        /// <summary>Признак начисления: 1-основное, 2-дополнительное, 3-приравненное</summary>
        private int intt;
        /// <summary>Признак начисления: 1-основное, 2-дополнительное, 3-приравненное</summary>
        public int Intt
        {
            get { return intt; }
            set { intt = value; }
        }

        /// <summary>Признак льготы по НДФЛ</summary>
        private int privilage;
        /// <summary>Признак льготы по НДФЛ</summary>
        public int Privilage
        {
            get { return privilage; }
            set { privilage = value; }
        }

        /// <summary>
        /// Not set by any constructor except the typed row one and the default, which both give
        /// false unless the row says otherwise.
        /// </summary>
        private bool iscalcall;
        /// <summary>Признак расчета по всем работникам</summary>
        public bool Iscalcall
        {
            get { return iscalcall; }
            set { iscalcall = value; }
        }

        private bool autoadd;
        /// <summary>Признак автодобавления значения начисления (ставка)</summary>
        public bool Autoadd
        {
            get { return autoadd; }
            set { autoadd = value; }
        }

        private short isuncheck;
        /// <summary>Код неподтвержденных начислений по заболеваниям</summary>
        public short IsUncheck
        {
            get { return isuncheck; }
            set { isuncheck = value; }
        }
        /// <summary>
        /// No constructor sets Board, so it stays zero until assigned through the property.
        /// </summary>
        private long board;
        /// <summary>Идентификатор записи приема смен</summary>
        public long Board
        {
            get { return board; }
            set { board = value; }
        }
        /// <summary>Конструктор объекта Начислений</summary>
        /// <param name="pcode">Код записи</param>
        /// <param name="pcoderec">Код последней записи</param>
        /// <param name="pvo_const">Начисление</param>
        /// <param name="pcdvo">Код начисления</param>
        /// <param name="pidpers">Код работника</param>
        /// <param name="pdt_beg">Дата начала</param>
        /// <param name="pdt_end">Дата окончания</param>
        /// <param name="pclass_vo">Код класса начислений</param>
        /// <param name="pdays">Кол-во дней</param>
        /// <param name="phours">Кол-во часов</param>
        /// <param name="ppercent">Процент</param>
        /// <param name="prsum">Сумма начально определенная</param>
        /// <param name="paccount">Счет</param>
        /// <param name="pgraphic">Признак графика 0-не используется 1-используется по рабочему графику 2-фиксировано по типу дня</param>
        /// <param name="pfilltn">Код типа полноценности для определения оплаты</param>
        /// <param name="pintt">Признак начисления: 1-основное, 2-дополнительное, 3-приравненное</param>
        /// <param name="piscalcall">Признак расчета по всем работникам</param>
        /// <param name="pautoadd">Автодобавления значения начисления (ставка)</param>
        public LicChargeItem(long pcode, long pcoderec, bool pvo_const, int pcdvo, long pidpers, DateTime pdt_beg, DateTime pdt_end, short pclass_vo
            , short pdays, double phours, double ppercent, double prsum, string paccount, int pgraphic, int pfilltn, int pintt, 
            bool piscalcall, bool pautoadd)
		{
			// This constructor leaves privilage, isuncheck, board and the recalculation dates at
			// their type defaults; the dates therefore stay at DateTime.MinValue.
			this.code = pcode;
			this.coderec = pcoderec;
			this.vo_const = pvo_const;
            this.cdvo = pcdvo;
            this.idpers = pidpers;
            this.dt_beg = pdt_beg;
            this.dt_end = pdt_end;
            this.class_vo = pclass_vo;
            this.days = pdays;
            this.hours = phours;
            this.percent = ppercent;
            this.rsum = prsum;
            this.account = paccount;
            this.graphic = pgraphic;
            this.filltn = pfilltn;
            this.intt = pintt;
            this.iscalcall = piscalcall;
            this.autoadd = pautoadd;
		}

        /// <summary>Конструктор объекта Начислений</summary>
        /// <param name="pcode">Код записи</param>
        /// <param name="pvo_const">Начисление</param>
        /// <param name="pcdvo">Код начисления</param>
        /// <param name="pidpers">Код работника</param>
        /// <param name="pdt_beg">Дата начала</param>
        /// <param name="pdt_end">Дата окончания</param>
        /// <param name="pclass_vo">Код класса начислений</param>
        /// <param name="pdays">Кол-во дней</param>
        /// <param name="phours">Кол-во часов</param>
        /// <param name="ppercent">Процент</param>
        /// <param name="prsum">Сумма</param>
        /// <param name="paccount">Счет</param>
        /// <param name="pgraphic">Признак графика 0-не используется 1-используется по рабочему графику 2-фиксировано по типу дня</param>
        /// <param name="pfilltn">Код типа полноценности для определения оплаты</param>
        /// <param name="pintt">Признак начисления: 1-основное, 2-дополнительное, 3-приравненное</param>
        /// <param name="piscalcall">Признак расчета по всем работникам</param>
        /// <param name="pautoadd">Автодобавления значения начисления (ставка)</param>
        /// <param name="pisuncheck">Код неподтвержденных начислений по заболеваниям</param>
        public LicChargeItem(long pcode, bool pvo_const, int pcdvo, long pidpers, DateTime pdt_beg, DateTime pdt_end, short pclass_vo
            , short pdays, double phours, double ppercent, double prsum, string paccount, int pgraphic, int pfilltn, int pintt, 
            bool piscalcall, bool pautoadd, short pisuncheck)
        {
            // Without a history record the last-record code is fixed at zero.
            this.code = pcode;
            this.coderec = 0;
            this.vo_const = pvo_const;
            this.cdvo = pcdvo;
            this.idpers = pidpers;
            this.dt_beg = pdt_beg;
            this.dt_end = pdt_end;
            this.class_vo = pclass_vo;
            this.days = pdays;
            this.hours = phours;
            this.percent = ppercent;
            this.rsum = prsum;
            this.account = paccount;
            this.graphic = pgraphic;
            this.filltn = pfilltn;
            this.intt = pintt;
            this.iscalcall = piscalcall;
            this.autoadd = pautoadd;
            this.isuncheck = pisuncheck;
        }

        /// <summary>Конструктор объекта Начислений</summary>
        /// <param name="row">Одна запись из таблицы LICCHARGE</param>
        public LicChargeItem(PayData.LicSchet.LICCHARGERow row)
        {
            // The cast assumes the row belongs to a LICCHARGE table; the column objects read below
            // come from it, so a row detached from such a table would fail at the first null
            // check.
            var table = row.Table as PayData.LicSchet.LICCHARGEDataTable;

            // A row from the table carries no history link, so the last-record code starts at zero
            // here as in the constructor without pcoderec.
            this.coderec = 0;
            this.code = row.CODE;
            // Vo_const is read from its own VO_CONST column, apart from AUTOADD that feeds
            // Autoadd below.
            this.vo_const = row.VO_CONST;
            this.cdvo = row.CDVO;
            this.idpers = row.IDPERS;
            // Each nullable column is tested for DBNull before its typed getter is touched,
            // because the typed getter throws on a null value; a null date becomes
            // DateTime.MinValue and a null number becomes zero.
            this.dt_beg = (row[table.DT_BEGColumn.ColumnName] == DBNull.Value) ? DateTime.MinValue : row.DT_BEG;
            this.dt_end = (row[table.DT_ENDColumn.ColumnName] == DBNull.Value) ? DateTime.MinValue : row.DT_END;
            this.class_vo = row.CLASSVO;
            this.days = (row[table.DAYSColumn.ColumnName] == DBNull.Value) ? (short)0 : row.DAYS;
            this.hours = (row[table.HOURSColumn.ColumnName] == DBNull.Value) ? 0 : row.HOURS;
            this.percent = (row[table.RPERCENTColumn.ColumnName] == DBNull.Value) ? 0 : row.RPERCENT;
            this.rsum = (row[table.RSUMColumn.ColumnName] == DBNull.Value) ? 0 : row.RSUM;
            // A null account becomes an empty string, so Account is never null on items built from
            // a row.
            this.account = (row[table.ACCOUNTColumn.ColumnName] == DBNull.Value) ? string.Empty : row.ACCOUNT;
            this.graphic = (row[table.GRAPHICColumn.ColumnName] == DBNull.Value) ? 0 : row.GRAPHIC ;
            // FILLTN, INTT, ISCALCALL, AUTOADD and ISUNCHECK are read without a null test, so the
            // row must hold values there or the typed getter throws.
            this.filltn = row.FILLTN;
            this.intt = row.INTT;
            // The row holds no tax privilege, so Privilage starts at zero and is set later through
            // its property if needed.
            this.privilage = 0;
            this.iscalcall = row.ISCALCALL;
            this.autoadd = row.AUTOADD;
            this.isuncheck = row.ISUNCHECK;
        }

        /// <summary>Конструктор объекта Начислений по умолчанию</summary>
        public LicChargeItem()
        {
            // The defaults match what Clear sets, so a cleared item equals a freshly built one;
            // keep both lists in step when adding a field.
            this.code = 0;
            this.coderec = 0;
            this.vo_const = false;
            this.cdvo = 0;
            this.idpers = 0;
            this.dt_beg = DateTime.MinValue;
            this.dt_end = DateTime.MinValue;
            this.dt_begnext = DateTime.MinValue;
            this.dt_endnext = DateTime.MinValue;
            this.class_vo = 0;
            this.days = 0;
            this.hours = 0;
            this.percent = 0;
            this.rsum = 0;
            this.account = string.Empty;
            this.graphic = 0;
            this.filltn = 0;
            this.intt = 0;
            this.privilage = 0;
            this.iscalcall = false;
            this.autoadd = false;
            this.isuncheck = 0;
        }

        /// <summary>Возвращает экземпляр LICVOITEM</summary>
        /// <returns>Объект LICVOITEM</returns>
        public LicVoItem ToLicVo()
        {
            // The recipient code and name go over as empty strings because a charge has none; the
            // type is fixed to CHARGE.
            return new LicVoItem(this.code, this.coderec, this.cdvo, VO_TYPE.CHARGE, this.vo_const, this.dt_beg, this.dt_end,this.class_vo,
                this.days, this.hours, this.percent, this.rsum, this.account, this.graphic, this.filltn, this.intt, string.Empty,
                string.Empty, this.iscalcall, this.dt_begnext, this.dt_endnext, this.privilage);
        }

        /// <summary>Очищает все объекта Начисления, присваивет состояние объекта по умолчанию</summary>
        public void Clear()
        {
            // Board is not reset here or in the default constructor, so it keeps its last value
            // after Clear.
            this.code = 0;
            this.coderec = 0;
            this.vo_const = false;
            this.cdvo = 0;
            this.idpers = 0;
            this.dt_beg = DateTime.MinValue;
            this.dt_end = DateTime.MinValue;
            this.dt_begnext = DateTime.MinValue;
            this.dt_endnext = DateTime.MinValue;
            this.class_vo = 0;
            this.days = 0;
            this.hours = 0;
            this.percent = 0;
            this.rsum = 0;
            this.account = string.Empty;
            this.graphic = 0;
            this.filltn = 0;
            this.intt = 0;
            this.privilage = 0;
            this.iscalcall = false;
            this.autoadd = false;
            this.isuncheck = 0;
        }
    }
}
