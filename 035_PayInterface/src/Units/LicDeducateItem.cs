using System;
using PayInterface.Envr;

namespace PayInterface.Units
{
    /// <summary>Одснтака удержания</summary>
    [Serializable]
    public class LicDeducateItem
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

        private bool iscalcall;
        /// <summary>Признак расчета по всем работникам</summary>
        public bool Iscalcall
        {
            get { return iscalcall; }
            set { iscalcall = value; }
        }

        /// <summary>Идентификационный код получателя согласно Государственному реестру юридических лиц</summary>
        private string tinrecipient;
        /// <summary>Идентификационный код получателя согласно Государственному реестру юридических лиц</summary>
        public string Tinrecipient
        {
            get { return tinrecipient; }
            set { tinrecipient = value; }
        }
        /// <summary>Наименование получателя</summary>
        private string namerecipient;
        /// <summary>Наименование получателя</summary>
        public string Namerecipient
        {
            get { return namerecipient; }
            set { namerecipient = value; }
        }

        private short isuncheck;
        /// <summary>Код неподтвержденных начислений по заболеваниям</summary>
        public short IsUncheck
        {
            get { return isuncheck; }
            set { isuncheck = value; }
        }
        /// <summary>Конструктор объекта Удержания</summary>
        /// <param name="pcode">Код записи</param>
        /// <param name="pcoderec">Код последней записи</param>
        /// <param name="pvo_const">Удержание</param>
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
        /// <param name="piscalcall">Признак расчета по всем работникам</param>
        /// <param name="ptinrecipient">Идентификационный код получателя согласно Государственному реестру юридических лиц</param>
        /// <param name="pnamerecipient">Наименование получателя</param>
        /// <param name="pisuncheck">Код неподтвержденных начислений по заболеваниям</param>
        public LicDeducateItem(long pcode, long pcoderec, bool pvo_const, int pcdvo, long pidpers, DateTime pdt_beg, DateTime pdt_end, short pclass_vo
            , short pdays, double phours, double ppercent, double prsum, string paccount, int pgraphic, bool piscalcall, string ptinrecipient, string pnamerecipient, short pisuncheck)
        {
            // Recipient strings are stored as passed, so they may be null here, unlike items built
            // from a row or by default.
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
            this.iscalcall = piscalcall;
            this.tinrecipient = ptinrecipient;
            this.namerecipient = pnamerecipient;
            this.isuncheck = pisuncheck;
        }

        /// <summary>Конструктор объекта Удержания</summary>
        /// <param name="pcode">Код записи</param>
        /// <param name="pvo_const">Удержание</param>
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
        /// <param name="piscalcall">Признак расчета по всем работникам</param>
        /// <param name="ptinrecipient">Идентификационный код получателя согласно Государственному реестру юридических лиц</param>
        /// <param name="pnamerecipient">Наименование получателя</param>
        /// <param name="pisuncheck">Код неподтвержденных начислений по заболеваниям</param>
        public LicDeducateItem(long pcode, bool pvo_const, int pcdvo, long pidpers, DateTime pdt_beg, DateTime pdt_end, short pclass_vo
            , short pdays, double phours, double ppercent, double prsum, string paccount, int pgraphic, bool piscalcall, string ptinrecipient, string pnamerecipient, short pisuncheck)
        {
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
            this.iscalcall = piscalcall;
            this.tinrecipient = ptinrecipient;
            this.namerecipient = pnamerecipient;
            this.isuncheck = pisuncheck;
        }

        /// <summary>Конструктор объекта Удержания</summary>
        /// <param name="row">Одна запись из таблицы LICDEDUCATE</param>
        public LicDeducateItem(PayData.LicSchet.LICDEDUCATERow row)
        {
            // The cast assumes the row belongs to a LICDEDUCATE table; the column objects read
            // below come from it.
            var table = row.Table as PayData.LicSchet.LICDEDUCATEDataTable;

            // A row from the table carries no history link, so the last-record code starts at
            // zero.
            this.coderec = 0;
            this.code = row.CODE;
            // The flag is read from its own VO_CONST column.
            this.vo_const = row.VO_CONST;
            this.cdvo = row.CDVO;
            this.idpers = row.IDPERS;
            // Each nullable column is checked for DBNull before its typed getter, which throws on
            // null; dates fall back to DateTime.MinValue, numbers to zero and strings to an empty
            // string.
            this.dt_beg = (row[table.DT_BEGColumn.ColumnName] == DBNull.Value) ? DateTime.MinValue : row.DT_BEG;
            this.dt_end = (row[table.DT_ENDColumn.ColumnName] == DBNull.Value) ? DateTime.MinValue : row.DT_END;
            this.class_vo = row.CLASSVO;
            this.days = (row[table.DAYSColumn.ColumnName] == DBNull.Value) ? (short)0 : row.DAYS;
            this.hours = (row[table.HOURSColumn.ColumnName] == DBNull.Value) ? 0 : row.HOURS;
            this.percent = (row[table.RPERCENTColumn.ColumnName] == DBNull.Value) ? 0 : row.RPERCENT;
            this.rsum = (row[table.RSUMColumn.ColumnName] == DBNull.Value) ? 0 : row.RSUM;
            this.account = (row[table.ACCOUNTColumn.ColumnName] == DBNull.Value) ? string.Empty : row.ACCOUNT;
            this.graphic = (row[table.GRAPHICColumn.ColumnName] == DBNull.Value) ? 0 : row.GRAPHIC ;
            // ISCALCALL is read without a null test, so a null there makes the typed getter throw.
            this.iscalcall = row.ISCALCALL;
            this.tinrecipient = (row[table.TINRECIPIENTColumn.ColumnName] == DBNull.Value) ? string.Empty : row.TINRECIPIENT ;
            this.namerecipient = (row[table.NAMERECIPIENTColumn.ColumnName] == DBNull.Value) ? string.Empty : row.NAMERECIPIENT;
            // Unlike the charge item, a null ISUNCHECK is tolerated here and becomes zero.
            this.isuncheck = (row[table.ISUNCHECKColumn.ColumnName] == DBNull.Value) ? (short)0 : row.ISUNCHECK;
        }

        /// <summary>Конструктор объекта Удержания по умолчанию</summary>
        public LicDeducateItem()
        {
            // isuncheck is not listed here, so it keeps its type default of zero.
            this.code = 0;
            this.coderec = 0;
            this.vo_const = false;
            this.cdvo = 0;
            this.idpers = 0;
            this.dt_beg = DateTime.MinValue;
            this.dt_end = DateTime.MinValue;
            this.class_vo = 0;
            this.days = 0;
            this.hours = 0;
            this.percent = 0;
            this.rsum = 0;
            this.account = string.Empty;
            this.graphic = 0;
            this.iscalcall = false;
            this.tinrecipient = string.Empty;
            this.namerecipient = string.Empty;
        }

        /// <summary>Возвращает экземпляр LICVOITEM</summary>
        /// <returns>Объект LICVOITEM</returns>
        public LicVoItem ToLicVo()
        {
            // Deductions have no fullness type, kind flag or tax privilege, so those go over as
            // zero; the recalculation dates are filled with the item's own start and end dates
            // because a deduction keeps none of its own.
            return new LicVoItem(this.code, this.coderec, this.cdvo, VO_TYPE.DEDUCATE, this.vo_const, this.dt_beg, this.dt_end, this.class_vo,
                this.days, this.hours, this.percent, this.rsum, this.account, this.graphic, 0, 0, this.tinrecipient, this.namerecipient, this.iscalcall, this.dt_beg,
                this.dt_end, 0);
        }

        /// <summary>Очищает все объекта Начисления, присваивет состояние объекта по умолчанию</summary>
        public void Clear()
        {
            // isuncheck is reset here too, so no value is kept after Clear.
            this.isuncheck = 0;
            this.code = 0;
            this.coderec = 0;
            this.vo_const = false;
            this.cdvo = 0;
            this.idpers = 0;
            this.dt_beg = DateTime.MinValue;
            this.dt_end = DateTime.MinValue;
            this.class_vo = 0;
            this.days = 0;
            this.hours = 0;
            this.percent = 0;
            this.rsum = 0;
            this.account = string.Empty;
            this.graphic = 0;
            this.iscalcall = false;
            this.tinrecipient = string.Empty;
            this.namerecipient = string.Empty;
        }
    }
}
