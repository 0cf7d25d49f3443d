using System;
using PayInterface.Envr;

namespace PayInterface.Units
{
    /// <summary>Одснтака вида оплаты (Начисления  и Удержания)</summary>
    [Serializable]
    public class LicVoItem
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
        private int cdvo;

        /// <summary>Код начисления</summary>
        public int Cdvo
        {
            get { return cdvo; }
            set { cdvo = value; }
        }

        /// <summary>Тип вида оплаты</summary>
        private VO_TYPE vo_type;

        /// <summary>Тип вида оплаты</summary>
        public VO_TYPE Vo_type
        {
            get { return vo_type; }
            set { vo_type = value; }
        }

        /// <summary>Начисление</summary>
        private bool vo_const;

        /// <summary>Начисление</summary>
        public bool Vo_const
        {
            get { return vo_const; }
            set { vo_const = value; }
        }

        /// <summary>Дата обновления записи</summary>
        private DateTime dt_up;

        /// <summary>Дата обновления записи</summary>
        public DateTime Dt_up
        {
            get { return dt_up; }
            set { dt_up = value; }
        }

        /// <summary>>Дата начала</summary>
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

        /// <summary>Дата окончания перерасчета начисления </summary>
        private DateTime dt_endnext;
        /// <summary>Дата окончания перерасчета начисления </summary>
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

        /// <summary>Стартовая сумма 1</summary>
        private double startsum;

        /// <summary>Стартовая сумма 1</summary>
        public double Startsum
        {
            get { return startsum; }
            set { startsum = value; }
        }

        /// <summary>Результирующая сумма</summary>
        private double result;

        /// <summary>Результирующая сумма</summary>
        public double Result
        {
            get { return result; }
            set { result = value; }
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
        private long filltn;
        /// <summary>Код типа полноценности для определения оплаты</summary>
        public long Filltn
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


        /// <summary>Признак расчета по всем работникам</summary>
        private bool iscalcall;
        /// <summary>Признак расчета по всем работникам</summary>
        public bool Iscalcall
        {
            get { return iscalcall; }
            set { iscalcall = value; }
        }

        /// <summary>Код льготы по НДФЛ</summary>
        private int privilage;
        /// <summary>Код льготы по НДФЛ</summary>
        public int Privilage
        {
            get { return privilage; }
            set { privilage = value; }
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

        /// <summary>Таблица с (кодами вида оплаты, дата начала, дата окончания, кол-во дней, кол-во часов, процент, сумма) при которых возникло данное начисление (заболевание)</summary>
        private PayData.Calculate.CALCPERIODDataTable tabVo;
        /// <summary>Таблица с (кодами вида оплаты, дата начала, дата окончания, кол-во дней, кол-во часов, процент, сумма) при которых возникло данное начисление (заболевание)</summary>
        public PayData.Calculate.CALCPERIODDataTable TabVo
        {
            get { return tabVo; }
            set { tabVo = value; }
        }

        /// <summary>Признак введенной суммы вручную</summary>
        private bool ishandsum;
        /// <summary>Признак введенной суммы вручную</summary>
        public bool IsHandSum
        {
            get { return ishandsum; }
            set { ishandsum = value; }
        }


        /// <summary>
        /// The field name says continue but the property is GroupContinue; records sharing a
        /// non-zero value are selected together on screen.
        /// </summary>
        private long iscontinue;
        /// <summary>Код региструирующий записи, которые будут сгруппированы и являются неразрывными на экране (выделяться будут все или не одна)</summary>
        public long GroupContinue
        {
            get { return iscontinue; }
            set { iscontinue = value; }
        }
        private JobsItem jobs;
        /// <summary>Должность для формирования реестра НВ</summary>
        public JobsItem Jobs
        {
            get { return jobs; }
            set { jobs = value; }
        }

        /// <summary>Код периуда отпуска</summary>
        private int vacPeriod;
        /// <summary>Код периуда отпуска</summary>
        public int VacPeriod
        {
            get { return vacPeriod; }
            set { vacPeriod = value; }
        }

        private string nummedcertif;
        /// <summary>Номер медицинского документа</summary>
        public string Nummedcertif
        {
            get { return nummedcertif; }
            set { nummedcertif = value; }
        }

        /// <summary>Конструктор для Начислений и Удержаний в виде</summary>
        /// <param name="pcode">Код записи в таблице</param>
        /// <param name="pcoderec">Код последней записи по начислению из истории</param>
        /// <param name="pcdvo">Код начисления</param>
        /// <param name="pvo_type">Тип вида оплаты</param>
        /// <param name="pvo_const">Начисление</param>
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
        /// <param name="ptinrecipient">Идентификационный код получателя согласно Государственному реестру юридических лиц</param>
        /// <param name="pnamerecipient">Наименование получателя</param>
        /// <param name="piscalcall">Признак расчета по всем работникам</param>
        /// <param name="pdt_begnext">Дата начала перерасчета начисления</param>
        /// <param name="pdt_endnext">Дата окончания перерасчета начисления </param>
        /// <param name="pprivilage">Код льготы по НДФЛ</param>
        public LicVoItem(long pcode, long pcoderec, int pcdvo, VO_TYPE pvo_type, bool pvo_const, DateTime pdt_beg, DateTime pdt_end, short pclass_vo,
            short pdays, double phours, double ppercent, double prsum,
            string paccount, int pgraphic, long pfilltn, int pintt, string ptinrecipient, string pnamerecipient,
            bool piscalcall, DateTime pdt_begnext, DateTime pdt_endnext, int pprivilage)
        {
            // Values not passed in start empty: sums zero, update date DateTime.MinValue, no
            // source period table and no job; the manual sum flag starts false.
            this.code = pcode;
            this.coderec = pcoderec;
            this.cdvo = pcdvo;
            this.vo_type = pvo_type;
            this.vo_const = pvo_const;
            this.dt_beg = pdt_beg;
            this.dt_end = pdt_end;
            this.dt_begnext = pdt_begnext;
            this.dt_endnext = pdt_endnext;
            this.class_vo = pclass_vo;
            this.days = pdays;
            this.hours = phours;
            this.percent = ppercent;
            this.rsum = prsum;
            this.account = paccount;
            this.graphic = pgraphic;
            // Filltn is long here while the charge item keeps it as int, so values widen on
            // conversion and never overflow.
            this.filltn = pfilltn;
            this.intt = pintt;
            // Only this constructor takes the tax privilege; the other one leaves it at zero.
            this.privilage = pprivilage;
            this.tinrecipient = ptinrecipient;
            this.namerecipient = pnamerecipient;
            this.iscalcall = piscalcall;
            // Start and result sums are never taken from the caller; they begin at zero for the
            // calculation to fill in.
            this.startsum = 0;
            this.result = 0;
            this.dt_up = DateTime.MinValue;
            // TabVo starts null, so readers must check it before use.
            this.tabVo = null;
            this.ishandsum = false;
            this.iscontinue = 0;
            this.jobs = null;
        }

        /// <summary>Конструктор для Начислений и Удержаний в виде</summary>
        /// <param name="pcode">Код записи в таблице</param>
        /// <param name="pcoderec">Код последней записи по начислению из истории</param>
        /// <param name="pcdvo">Код начисления</param>
        /// <param name="pvo_type">Тип вида оплаты</param>
        /// <param name="pvo_const">Начисление</param>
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
        /// <param name="ptinrecipient">Идентификационный код получателя согласно Государственному реестру юридических лиц</param>
        /// <param name="pnamerecipient">Наименование получателя</param>
        /// <param name="piscalcall">Признак расчета по всем работникам</param>  
        /// <param name="pishandsum">Признак введенной суммы вручную</param>
        /// <param name="pdt_begnext">Дата начала перерасчета начисления</param>
        /// <param name="pdt_endnext">Дата окончания перерасчета начисления</param>
        public LicVoItem(long pcode, long pcoderec, int pcdvo, VO_TYPE pvo_type, bool pvo_const, DateTime pdt_beg, DateTime pdt_end, short pclass_vo,
            short pdays, double phours, double ppercent, double prsum,
            string paccount, int pgraphic, long pfilltn, int pintt, string ptinrecipient, string pnamerecipient,
            bool piscalcall, bool pishandsum, DateTime pdt_begnext, DateTime pdt_endnext)
        {
            // This constructor takes the manual sum flag instead of the tax privilege, which
            // therefore stays zero.
            this.code = pcode;
            this.coderec = pcoderec;
            this.cdvo = pcdvo;
            this.vo_type = pvo_type;
            this.vo_const = pvo_const;
            this.dt_beg = pdt_beg;
            this.dt_end = pdt_end;
            this.dt_begnext = pdt_begnext;
            this.dt_endnext = pdt_endnext;
            this.class_vo = pclass_vo;
            this.days = pdays;
            this.hours = phours;
            this.percent = ppercent;
            this.rsum = prsum;
            this.account = paccount;
            this.graphic = pgraphic;
            this.filltn = pfilltn;
            this.intt = pintt;
            this.tinrecipient = ptinrecipient;
            this.namerecipient = pnamerecipient;
            this.iscalcall = piscalcall;
            this.startsum = 0;
            this.result = 0;
            this.dt_up = DateTime.MinValue;
            this.tabVo = null;
            this.ishandsum = pishandsum;
            this.iscontinue = 0;
            this.jobs = null;
        }

        /// <summary>Конструктор для Начислений и Удержаний в виде по умолчанию</summary>
        public LicVoItem()
        {
            // A default item counts as a charge, since vo_type starts as CHARGE.
            this.code = 0;
            this.coderec = 0;
            this.cdvo = 0;
            this.vo_type = VO_TYPE.CHARGE;
            this.vo_const = false;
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
            this.tinrecipient = string.Empty;
            this.namerecipient = string.Empty;
            this.iscalcall = false;
            this.startsum = 0;
            this.result = 0;
            this.dt_up = DateTime.MinValue;
            this.tabVo = null;
            this.ishandsum = false;
            this.iscontinue = 0;
            this.jobs = null;
            // vacPeriod is reset only here; the other constructors leave it at its type default of
            // zero, and nummedcertif always starts null.
            this.vacPeriod = 0;
        }

    }
}
