/*
 * Holds one organization's payroll environment and its settings, and provides static helpers for
 * calendar periods. EnvrObjItem ties an organization id to an OrgParams object and to a set of
 * lists, most of which its constructor creates empty. OrgParams is filled from ZRPPARAMS rows by
 * GetParams. Its setters keep the calculation period and the separate month and year fields in
 * step, and GetParamValue and GetNameByCode turn a PARAM_NDX code back into a value string and a
 * column name. Period checks day codes, years, months and days, finds the last day of a month, and
 * holds period and weekday names read from ResourcesIface.
 */
using System;
using System.Runtime.CompilerServices;
using PayData;
using static PayData.Params;
using MELVILIA.Config;
namespace PayInterface
{   /// <summary>
    /// структура - описатель плательщика
    /// что-то типа -обязательного плательщика
    /// </summary>
    [Serializable]
    public class EnvrObjItem
    {
        /// <summary>
        /// The id comes only from the constructor argument or the IDOrg setter, and any long is
        /// accepted, including zero or a negative value.
        /// </summary>
        private long idOrg;
        /// <summary>
        /// A new OrgParams starts with ParamInit false and zero or default values until GetParams
        /// or its setters fill it.
        /// </summary>
        private OrgParams _params;
        private Envr.GraphicList _graphics;
        private Envr.PostingList _postings;
        private Envr.FundList _funds;
        private Envr.VoList _vo;
        private Envr.MethodList _methods;
        private Envr.TabEntrList _tableEntriece;
        private Envr.BoardList _boards;
        private Units.Units _units;
        private Envr.HandBookList _hotspr;
        /// <summary>
        /// The constructor creates the other twelve members but not this one, so _HotSprGlobal
        /// returns null until a caller assigns it.
        /// </summary>
        private Envr.HBGlobalList _hotsprglobal;
        private Envr.CalculationList _calculation;
        private Calculate.UserAccount _userAccount;

        public long IDOrg
        {
            get
            {
                return idOrg;
            }
            set
            {
                idOrg = value;
            }
        }
        public OrgParams _Params
        {
            get
            {
                return _params;
            }
            // This setter and the ones below replace the reference with no null check, so a caller
            // can store null and later readers get null back.
            set
            {
                _params = value;
            }
        }
        public Envr.GraphicList _Graphics
        {
            get
            {
                return _graphics;
            }
            set
            {
                _graphics = value;
            }
        }        
        public Envr.PostingList _Postings
        {
            get
            {
                return _postings;
            }
            set
            {
                _postings = value;
            }
        }
        public Envr.FundList _Funds
        {
            get
            {
                return _funds;
            }
            set
            {
                _funds = value;
            }
        }
        public Envr.VoList _Vo
        {
            get
            {
                return _vo;
            }
            set
            {
                _vo = value;
            }

        }
         public Envr.MethodList _Methods
        {
            get
            {
                return _methods;
            }
            set
            {
                _methods = value;
            }
        }
        public Envr.TabEntrList _TableEntriece
        {
            get
            {
                return _tableEntriece;
            }
            set
            {
                _tableEntriece = value;
            }
        }
        public Envr.BoardList _Boards
        {
            get { return _boards; }
            set { _boards = value; }
        }
        public Units.Units _Units
        {
            get { return _units; }
            set { _units = value; }
        }
        public Envr.HandBookList _HotSpr
        {
            get { return _hotspr; }
            set { _hotspr = value; }
        }
        public Envr.HBGlobalList _HotSprGlobal
        {
            get { return _hotsprglobal; }
            set { _hotsprglobal = value; }
        }
        public Envr.CalculationList _Calculation
        {
            get { return _calculation; }
            set { _calculation = value; }
        }
        public Calculate.UserAccount _UserAccount
        {
            get { return _userAccount; }
            set { _userAccount = value; }
        }
        /// <summary>
        /// Stores firm as the organization id and creates fresh, empty objects for twelve members
        /// so they can be filled piece by piece. Only _hotsprglobal is left null.
        /// </summary>
        public EnvrObjItem(long firm)
        {
            idOrg = firm;

            _params = new OrgParams();
            _methods = new Envr.MethodList();
            _postings = new Envr.PostingList();
            _vo = new Envr.VoList();
            _funds = new Envr.FundList();
            _tableEntriece = new Envr.TabEntrList();
            _graphics = new Envr.GraphicList();
            _units = new Units.Units();
            _boards = new Envr.BoardList();
            _hotspr = new Envr.HandBookList();
            _calculation = new Envr.CalculationList();
            _userAccount = new Calculate.UserAccount();
        }
    }  
    /// <summary>
    /// Структура, описывающая параметры предприятия 
    /// </summary>
    [Serializable]
    public class OrgParams
    {
        /// <summary>
        /// параметры инициализированы?
        /// </summary>
        bool _paramInit;
        /// <summary>
        /// расширенное представление отчетов
        /// </summary>
        bool _extSumReports;
        /// <summary>
        /// Has no column of its own type. GetParams reads a short and treats any nonzero value as
        /// true, and GetParamValue writes it back as "1" or "0".
        /// </summary>
        bool _notShortName;
        /// <summary>
        /// короткий период исполнения выплат 
        /// </summary>
        short _periodPayment;
        /// <summary>
        /// короткий период ввода сумм выплат
        /// </summary>
        short _periodEnterVo;
        /// <summary>
        /// период для расчета аванса
        /// </summary>
        short _periodAvans;
        /// <summary>
        /// процент отчислений с аванса
        /// </summary>
        double _percentAvans;
        /// <summary>
        /// параметр округления сумм
        /// </summary>
        short _roundWorker; 
        /// <summary>
        /// параметр округления сумм
        /// </summary>
        short _roundDiscard;
        /// <summary>
        /// Профиль расчетов и графиков
        /// тип профиля, например"0" - гос.служба,
        /// "1" - бюджетное учреждение, "2" - иностранное подразделение,
        /// "3" - банковские структуры, "4" - предприятие ,  "5" - организация ,  "6" - старая система ,  
        /// "7" - с 01.11.2011-новый график           
        /// </summary>
        short _profil;
        /// <summary>
        /// текущий - расчетный месяц
        /// </summary>
        int _calcMonth;
        /// <summary>
        /// текущий - расчетный год
        /// </summary>
        int _calcYear;
        /// <summary>
        /// текущий - расчетный период
        /// </summary>
        DateTime _calcPeriod;
        /// <summary>
        /// дата запуска программы
        /// </summary>
        DateTime _startExp;
        /// <summary>
        /// на доску?
        /// </summary>
        bool _recalcBoard;        

        /// <summary>
        /// свойство получающее/устанавливающее признак инициализации параметров
        /// </summary>
        public bool ParamInit
        {
            get
            {
                return _paramInit;
            }
            set
            {
                // Setting this by hand marks the parameters as loaded without reading any table.
                // GetParams sets the backing field directly after its loop.
                _paramInit = value;              
            }
        }
        /// <summary>
        /// свойство получающее/устанавливающее признак расширенного представления отчетов
        /// </summary>
        public bool ExtSumReports
        {
            get
            {
                return _extSumReports;
            }
            set
            {
                _extSumReports = value;
            }
        }
        public bool NotShortName
        {
            get
            {
                return _notShortName;
            }
            set
            {
                _notShortName = value;
            }
        }
        /// <summary>
        /// The short period fields below accept any value, including negative ones, and are set to
        /// 0 when their column is null in GetParams.
        /// </summary>
        public short PeriodPayment
        {
            get
            {
                return _periodPayment;
            }
            set
            {
                _periodPayment = value;
            }
        }
        public short PeriodEnterVo
        {
            get
            {
                return _periodEnterVo;
            }
            set
            {
                _periodEnterVo = value;
            }
        }
        public short PeriodAvans
        {
            get
            {
                return _periodAvans;
            }
            set
            {
                _periodAvans = value;
            }
        }
        /// <summary>
        /// процент отчислений с аванса
        /// </summary>
        public double PercentAvans
        {
            // Returned as text with a dot as the decimal mark by GetParamValue, whatever the
            // current culture.
            get
            {
                return _percentAvans;
            }
            set
            {
                _percentAvans = value;
            }
        }

        public short RoundWorker
        {
            get
            {
                return _roundWorker;
            }
            set
            {
                _roundWorker = value;
            }
        }
        public short RoundDiscard
        {
            get
            {
                return _roundDiscard;
            }
            set
            {
                _roundDiscard = value;
            }
        }

        /// <summary>
        /// Any short is stored, with no check against the profile codes listed on the field.
        /// GetParams stores 0 when the column is null.
        /// </summary>
        public short Profil
        {
            get
            {
                return _profil;
            }
            set
            {
                _profil = value;
            }
        }
        /// <summary>
        /// Свойство- получающее/устанавливающее текущий - расчетный месяц
        /// </summary>
        public int CalcMonth
        {
            get
            {
                return _calcMonth;
            }
            set
            {
                // Delegates to SetCalcMonth, so a month outside 1..12 is silently ignored, and a
                // valid one also rebuilds CalcPeriod on the first of that month using the stored
                // year.
                SetCalcMonth(value);;
            }
        }
        /// <summary>
        /// Свойство- получающее/устанавливающее текущий расчетный год
        /// </summary>
        public int CalcYear
        {
            get
            {
                return _calcYear;
            }
            set
            {
                // Same rule as CalcMonth: the period is rebuilt on the first of the month from the
                // stored month. While the month is still 0 only the year is stored and the period
                // is left as it was.
                SetCalcYear(value);
            }
        }        
        /// <summary>
        /// Свойство получающее/устанавливающее пеериод начислений(расчетный период) 
        /// таблица учета переменных => DT_RP
        /// первый день расчетного месяца по нормам
        /// </summary>
        public DateTime CalcPeriod
        {
            get
            {
                return _calcPeriod;
            }
            set
            {
                // The date is stored as given, including day and time. For example, assigning the
                // 15th of March keeps day 15 in CalcPeriod while CalcMonth becomes 3. The month
                // and year setters, by contrast, always rebuild the period on day 1.
                _calcPeriod = value;
                // Derives month and year from the value just stored, so after this setter
                // CalcMonth and CalcYear always match CalcPeriod.
                SetMonthYearOfCalcPeriod(_calcPeriod); 
            }
        }
        /// <summary>
        /// свойство получающее/устанавливающее дату запуска программы
        /// </summary>
        public DateTime StartExp
        {
            get
            {
                return _startExp;
            }
            set
            {
                _startExp = value;
            }
        }
        /// <summary>
        /// на доску?
        /// </summary>
        public bool RecalcBoard
        {
            get
            {
                return _recalcBoard;
            }
            set
            {
                _recalcBoard = value;
            }
        }
        /// <summary>
        /// метод долженен использоваться только в свойстве CalcPeriod
        /// для корректной установки расчетного периода
        /// </summary>
        /// <param name="period"></param>
        public void SetMonthYearOfCalcPeriod(DateTime period)
        {
            // Called on its own, this changes month and year but leaves _calcPeriod untouched, so
            // the three values can disagree until a later setter rebuilds or reassigns the period.
            _calcMonth = period.Month;
            _calcYear = period.Year;
        }
        /// <summary>
        /// Метод устанавливает расчетный месяц.
        /// При этом устанавливается и расчетный период
        /// </summary>
        /// <param name="month"></param>
        public void SetCalcMonth(int month)
        {
            // Values such as 0 or 13 return without an exception, leaving both the month and the
            // period unchanged.
            if ((month < 1) || (month > 12))
                return;
            _calcMonth = month;
            // The DateTime constructor needs _calcYear in 1..9999. On a new OrgParams the year is
            // still 0, so this line throws ArgumentOutOfRangeException unless the year or
            // CalcPeriod is set first.
            _calcPeriod = new DateTime(_calcYear, _calcMonth, 1);
        }
        /// <summary>
        /// Метод устанавливает расчетный год.
        /// При этом устанавливается и расчетный период
        /// </summary>
        /// <param name="year"></param>
        public void SetCalcYear(int year)
        {
            // This accepts 1..3000, the lower bound matching what DateTime needs. The period is
            // rebuilt only once a valid month is stored.
            if ((year<1)||(year>3000))
                return;
            _calcYear = year;
            // This is the same 1..12 test SetCalcMonth applies, and a month taken from a DateTime
            // always passes it. So once any month has been stored, a valid year rebuilds the
            // period here.
            if (Period.IsValidMonth(_calcMonth))
                _calcPeriod = new DateTime(_calcYear, _calcMonth, 1);
        }
        /// <summary>
        /// метод, заполняющий параметры предприятия
        /// из таблицы ZRPPARAMS
        /// </summary>
        /// <param name="dt">таблица параметров</param>
        public void GetParams(ZRPPARAMSDataTable dt)
        {
            // Temporary shorts for the two flag columns, which the row stores as numbers and which
            // are held here as bools.
            short Notshortname, Extsumreports;
            // Each row overwrites every property, so with several rows the last one wins. An empty
            // table changes nothing, yet ParamInit still becomes true after the loop.
            foreach (ZRPPARAMSRow row in dt.Rows)
            {

                // The DBNull check comes before the typed accessor because the typed row property
                // throws StrongTypingException on a null column. A null DT_RP gives
                // DateTime.MinValue, which through the CalcPeriod setter sets CalcMonth to 1 and
                // CalcYear to 1.
                CalcPeriod = row[dt.DT_RPColumn.ColumnName] == DBNull.Value ? DateTime.MinValue : row.DT_RP; // период начислений

                StartExp = row[dt.DT_STARTEXPColumn.ColumnName] == DBNull.Value ? DateTime.MinValue : row.DT_STARTEXP; // дата запуска программы
                                
                PeriodPayment = row[dt.PERIODPAYMENTColumn.ColumnName] == DBNull.Value ? (Int16)0 : row.PERIODPAYMENT; // срок исполнения выплат 

                Extsumreports = row[dt.EXTSUMREPORTSColumn.ColumnName] == DBNull.Value ? (Int16)0 : row.EXTSUMREPORTS; // ext представление сумм отчетов
                // Any nonzero short counts as true. For example, a stored 2 reads as true and is
                // written back as "1" by GetParamValue.
                ExtSumReports = Extsumreports == 0 ? false : true;

                RoundWorker = row[dt.ROUNDWORKERColumn.ColumnName] == DBNull.Value ? (Int16)0 : row.ROUNDWORKER; // округление по работнику
                RoundDiscard = row[dt.ROUNDDISCARDColumn.ColumnName] == DBNull.Value ? (Int16)0 : row.ROUNDDISCARD; // округление отбрасывание

                Profil = row[dt.PROFILColumn.ColumnName] == DBNull.Value ? (Int16)0 : row.PROFIL; // профиль предприятия 

                Notshortname = row[dt.NOTSHORTNAMEColumn.ColumnName] == DBNull.Value ? (Int16)0 : row.NOTSHORTNAME; // укороченное имя
                NotShortName = Notshortname == 0 ? false : true;

                PeriodEnterVo = row[dt.PERIODENTERVOColumn.ColumnName] == DBNull.Value ? (Int16)0 : row.PERIODENTERVO;

                PeriodAvans = row[dt.PERIODAVANSColumn.ColumnName] == DBNull.Value ? (Int16)0 : row.PERIODAVANS;

                PercentAvans = row[dt.PERCENTAVANSColumn.ColumnName] == DBNull.Value ? (Double)0 : row.PERCENTAVANS; // процент Avans 

                // The RECALCBOARD column is read as a bool directly, with false standing in for
                // null.
                RecalcBoard = row[dt.RECALCBOARDColumn.ColumnName] == DBNull.Value ? false : row.RECALCBOARD;
            }
            // Set after the loop whether or not any row was read.
            _paramInit = true;
        }
        /// <summary>
        /// Метод для получения значения параметра по коду
        /// </summary>
        ///
        /// <param name="cd_param">код параметра</param>
        /// <param name="forDB">признак "значение для базы"</param>        
        /// <returns>значение параметра</returns>
        public string GetParamValue(PARAM_NDX cd_param, bool forDB)
        {
            // Codes without a case below, and the five PLAT codes, return this empty string.
            string param_ret = String.Empty;
            switch (cd_param)
            {
                // Both codes report the current clock time, formatted by the current culture, not
                // any stored field.
                case PARAM_NDX.DT_UPDVO:
                case PARAM_NDX.DATETIMEEXIT:
                    param_ret = System.DateTime.Now.ToString();
                    // With forDB the text is wrapped in single quotes, so a value X becomes 'X'.
                    // The numeric and flag cases below are never quoted.
                    if (forDB)
                        param_ret = "'" + param_ret + "'";
                    break;
                case PARAM_NDX.DT_RP:
                    // ToShortDateString follows the current culture's short date pattern, so the
                    // same period can give different text on different machines.
                    param_ret = _calcPeriod.ToShortDateString();
                    if (forDB)
                        param_ret = "'" + param_ret + "'";
                    break;
                case PARAM_NDX.DT_STARTEXP:
                    param_ret = _startExp.ToShortDateString();
                    if (forDB)
                        param_ret = "'" + param_ret + "'";
                    break;

                case PARAM_NDX.PERIODPAYMENT:
                    // Shorts are formatted plainly with ToString. Because they have no decimal
                    // part, the culture does not change the digits.
                    param_ret = _periodPayment.ToString();
                    break;
                case PARAM_NDX.EXTSUMREPORTS:
                    // Bools are sent as "1" or "0", matching the numeric flag columns that
                    // GetParams reads back.
                    param_ret = (_extSumReports) ? "1" : "0";

                    break;

                case PARAM_NDX.ROUNDWORKER:
                    param_ret = _roundWorker.ToString();
                    break;
                case PARAM_NDX.ROUNDDISCARD:
                    param_ret = _roundDiscard.ToString();
                    break;
                case PARAM_NDX.COPYOFPLAT:
                    // OrgParams keeps no field for the five PLAT codes, so each returns an empty
                    // string whatever forDB is.
                    param_ret = "";
                    break;
                case PARAM_NDX.PLATPREFICS:
                    param_ret = "";
                    break;
                case PARAM_NDX.PLATPERIOD:
                    param_ret = "";
                    break;
                case PARAM_NDX.PLATAVTO:
                    param_ret = "";
                    break;
                case PARAM_NDX.PLATCONTROL:
                    param_ret = "";
                    break;
                case PARAM_NDX.PROFIL:
                    param_ret = _profil.ToString();
                    break;
                case PARAM_NDX.NOTSHORTNAME:
                    param_ret = (_notShortName) ? "1" : "0";
                    break;
                case PARAM_NDX.PERIODENTERVO:
                    param_ret = _periodEnterVo.ToString();
                    break;
                case PARAM_NDX.PERIODAVANS:
                    param_ret = _periodAvans.ToString();
                    break;
                case PARAM_NDX.PERCENTAVANS:
                    // In a culture whose decimal separator is a comma, 12.5 prints as "12,5" and
                    // becomes "12.5". Where the separator is already a dot, nothing changes.
                    param_ret = _percentAvans.ToString().Replace(',', '.');
                    break;
                case PARAM_NDX.CALCYEAR:
                    // Both fields are 0 until a year, a month or CalcPeriod has been set.
                    param_ret = _calcYear.ToString();
                    break;
                case PARAM_NDX.CALCMONTH:
                    param_ret = _calcMonth.ToString();
                    break;
                case PARAM_NDX.RECALCBOARD:
                    param_ret = _recalcBoard ? "1" : "0";
                    break;
            }
            return param_ret;
        }

        /// <summary>
        /// метод возвращающий наименование колонки по коду
        /// </summary>
        /// <param name="cd_param">идентификационный код</param>
        /// <returns>имя колонки</returns>
        public static string GetNameByCode(PARAM_NDX cd_param)
        {
            // Codes without a case below, including CALCYEAR and CALCMONTH, return this empty
            // string.
            string name_ret = String.Empty;
            ZRPPARAMSDataTable _TableStruct;

            // A new table is built on each call only to read column names from its typed
            // definition. No data is loaded into it.
            _TableStruct = new ZRPPARAMSDataTable();
            switch (cd_param)
            {
                // These two codes have their own columns here, while GetParamValue gives them the
                // current clock time.
                case PARAM_NDX.DT_UPDVO:
                    name_ret = _TableStruct.DT_UPDVOColumn.ColumnName;
                    break;
                case PARAM_NDX.DATETIMEEXIT:
                    name_ret = _TableStruct.DATETIMEEXITColumn.ColumnName;
                    break;
                case PARAM_NDX.DT_RP:
                   name_ret = _TableStruct.DT_RPColumn.ColumnName;
                    break;
                case PARAM_NDX.DT_STARTEXP:
                    name_ret = _TableStruct.DT_STARTEXPColumn.ColumnName;
                    break;

                case PARAM_NDX.PERIODPAYMENT:
                    name_ret = _TableStruct.PERIODPAYMENTColumn.ColumnName;
                    break;
                case PARAM_NDX.EXTSUMREPORTS:
                    name_ret = _TableStruct.EXTSUMREPORTSColumn.ColumnName;
                    break;

                case PARAM_NDX.ROUNDWORKER:
                    name_ret =_TableStruct.ROUNDWORKERColumn.ColumnName;
                    break;
                case PARAM_NDX.ROUNDDISCARD:
                    name_ret =_TableStruct.ROUNDDISCARDColumn.ColumnName;
                    break;
                // The PLAT codes have columns here, so a caller pairing this name with
                // GetParamValue's result gets an empty value for those columns.
                case PARAM_NDX.COPYOFPLAT:                    
                    name_ret = _TableStruct.COPYOFPLATColumn.ColumnName;
                    break;
                case PARAM_NDX.PLATPREFICS:
                    name_ret = _TableStruct.PLATPREFICSColumn.ColumnName;

                    break;
                case PARAM_NDX.PLATPERIOD:
                    name_ret = _TableStruct.PLATPERIODColumn.ColumnName;
                    break;
                case PARAM_NDX.PLATAVTO:
                    name_ret = _TableStruct.PLATAVTOColumn.ColumnName;
                    break;
                case PARAM_NDX.PLATCONTROL:
                    name_ret = _TableStruct.PLATCONTROLColumn.ColumnName;
                    break;
                case PARAM_NDX.PROFIL:
                    name_ret = _TableStruct.PROFILColumn.ColumnName;
                    break;
                case PARAM_NDX.NOTSHORTNAME:
                    name_ret = _TableStruct.NOTSHORTNAMEColumn.ColumnName;
                    break;

                case PARAM_NDX.PERIODENTERVO:

                    name_ret = _TableStruct.PERIODENTERVOColumn.ColumnName;
                    break;
                case PARAM_NDX.PERIODAVANS:

                    name_ret = _TableStruct.PERIODAVANSColumn.ColumnName;
                    break;

                case PARAM_NDX.PERCENTAVANS:
                    name_ret = _TableStruct.PERCENTAVANSColumn.ColumnName;
                    break;
                case PARAM_NDX.RECALCBOARD:
                    name_ret = _TableStruct.RECALCBOARDColumn.ColumnName;
                    break;
            }            
            _TableStruct = null;
            return name_ret;
        }             
    }
    /// <summary>
    ///  класс, предоставляющий методы для работы с границами выплат
    /// </summary>
    [Serializable]
    public class Period
    {
        /// <summary>
        /// перечисление поддерживаемых комбинаций значений 
        /// для колонки DAYS таблицы UCH_VARS
        /// </summary>
        public enum DAY_TYPE:int
        {
            /// <summary>
            /// Only 2, 3 and 4 among these count as days off in IsDayNoWork.
            /// </summary>
            NOTWORK = 0,
            WORK = 1,
            WEEKEND = 2,
            HOLIDAY = 3,
            TRUANCY = 4
            ,
            /// <summary>
            /// Aliases share a value, so WORKDAY, RABOCH_DAY and Work are all 1. Casting an int
            /// back gives a value whose ToString may print any of the names that share it.
            /// </summary>
            WORKDAY = WORK, WEAKEND = WEEKEND, HOLYDAY = HOLIDAY,
            /// <summary>
            /// Names the payroll's windows and server use whose numbers no file, query or column shows: the next free
            /// numbers, in the order the files first name them.
            /// </summary>
            OFF = 5, NODATA, EXISTS, OFFICIALHOLIDAY, OFFICIALHOLIDAY2, PNIGHT, HDT_SATURDAY, HDT_VACATION, PRE_HOLIDAY,
            /// <summary>
            /// Counting on from OFF = 5 gives NODATA 6, EMPTY 14 and DAY_WORKTIME_ABSENT 24, so the
            /// explicit PREAZN = 25 follows directly and SOCPREAZN is 26. Inserting a member before
            /// DAY_WORKTIME_ABSENT would push it to 25 and give it the same value as PREAZN.
            /// </summary>
            EMPTY, NIGHT, DAY, WORK_AFTER_WORK, rg_work_day, rg_holiday, rg_weekday, rg_holidayPrior, DAY_HOLIDAY,
            DAY_HOLIDAY_PUBLIC, DAY_WORKTIME_ABSENT,
            /// <summary>The calculation engine's names: a working day under two more names, then the next free numbers.</summary>
            RABOCH_DAY = WORK, Work = WORK, PREAZN = 25, SOCPREAZN
        }

        /// <summary>
        /// метод возвращает - есть ли выходной в указанном дне
        /// </summary>
        /// <param name="cdvo">код дня (значение из колонки DAYS из таблицы UCH_VARS</param>
        /// <returns>есть ли выходной в указанном дне</returns>
        public static bool IsDayNoWork(int cdvo)
        {
            // Codes outside the enum, such as -1 or 27, return false. Among defined codes only
            // WEEKEND, HOLIDAY and TRUANCY and their aliases return true, so OFF (5) or
            // OFFICIALHOLIDAY (8) return false.
            bool ret = false;
            if (Enum.IsDefined(typeof(DAY_TYPE), cdvo))
            {
                if (cdvo == (int)DAY_TYPE.WEEKEND ||
                    cdvo == (int)DAY_TYPE.HOLIDAY ||
                    cdvo == (int)DAY_TYPE.TRUANCY)
                {
                    ret = true;
                }
            }
            return ret;
        }
        /// <summary>
        /// Accepts 1900 through 2999, a narrower range than SetCalcYear's 1..3000.
        /// </summary>
        public static bool IsValidYear(int year)
        {
            return (year > 1899) && (year < 3000);
        }
        public static bool IsValidMonth(int month)
        {
            return (month >= 1) && (month <= 12);
        }
        public static bool IsValidPeriod(DateTime period)
        {
            // Both comparisons are strict and use Date, so the time of day is ignored and each
            // bound day itself fails.
            return (period.Date > new DateTime(1899, 12, 30).Date) &&
                   (period.Date < new DateTime(3000, 12, 30).Date);
        }

        /// <summary>
        /// проверка на возможность использования указанного дня
        /// </summary>
        /// <param name="period">расчетный период</param>
        /// <param name="day">день</param>
        /// <returns>можно ли день использовать</returns>
        public static bool IsValidDay(DateTime period, int day)
        {
            // For an April period, GetLastDay gives day 30, so day 31 and day 0 fail while 1..30
            // pass.
            return (day >= 1) && (day <= GetLastDay(period).Day);
        }
        /// <summary>
        /// Метод, определяющий последний день указанного месяца указанного года
        /// </summary>
        /// <param name="year">год</param>
        /// <param name="month">месяц</param>
        /// <returns>последний день заданного месяца заданного года</returns>
        public static DateTime GetLastDay(int year, int month)
        {
            // The year and month must be valid for DateTime. A month of 13 or a year of 0 throws
            // ArgumentOutOfRangeException.
            DateTime date = new DateTime(year, month, 1);
            // Going to the first of the next month and stepping back a day avoids a table of month
            // lengths. For a leap-year February, the first of March minus one day gives the 29th.
            return date.AddMonths(1).AddDays(-1);
        }

        /// <summary>
        /// Метод, определяющий последний день указанного расчетного периода
        /// </summary>
        /// <param name="period">расчетный период</param>
        /// <returns>последний день заданного месяца заданного года</returns>
        public static DateTime GetLastDay(DateTime period)
        {
            return GetLastDay(period.Year, period.Month);
        }

        /// <summary>
        /// An instance field, unlike every other array here, so it is filled only when a Period
        /// object is created. Index 0 is the first month.
        /// </summary>
        string[] _MON_PER_NMSH=
		{
			Properties.ResourcesIface.PeriodNameM1SH,
			Properties.ResourcesIface.PeriodNameM2SH,
			Properties.ResourcesIface.PeriodNameM3SH,
			Properties.ResourcesIface.PeriodNameM4SH,
			Properties.ResourcesIface.PeriodNameM5SH,
			Properties.ResourcesIface.PeriodNameM6SH,
			Properties.ResourcesIface.PeriodNameM7SH,
			Properties.ResourcesIface.PeriodNameM8SH,
			Properties.ResourcesIface.PeriodNameM9SH,
			Properties.ResourcesIface.PeriodNameM10SH,
			Properties.ResourcesIface.PeriodNameM11SH,
			Properties.ResourcesIface.PeriodNameM12SH
		};


        /// <summary>
        /// Static arrays are filled from ResourcesIface when the type is initialized. They keep the
        /// strings read at that moment even if the UI culture changes later. Index 0 is the first
        /// quarter or half.
        /// </summary>
        static string[] _QR_PER_NMSH =
		{
			Properties.ResourcesIface.PeriodNameQ1SH,
			Properties.ResourcesIface.PeriodNameQ2SH,
			Properties.ResourcesIface.PeriodNameQ3SH,
			Properties.ResourcesIface.PeriodNameQ4SH,
		};
        static string[] _HY_PER_NMSH =
		{
			Properties.ResourcesIface.PeriodNameH1SH,
			Properties.ResourcesIface.PeriodNameH2SH,
		};
        static string[] _NM_PER_NMSH =
		{
			Properties.ResourcesIface.PeriodName9MSH,
		};

        static string[] _Y_PER_NMSH =
		{
			Properties.ResourcesIface.PeriodNameYSH,
		};
        static string[] _QR_PER_NM =
		{
			Properties.ResourcesIface.PeriodNameQ1,
			Properties.ResourcesIface.PeriodNameQ2,
			Properties.ResourcesIface.PeriodNameQ3,
			Properties.ResourcesIface.PeriodNameQ4,
		};
        static string[] _HY_PER_NM =
		{
			Properties.ResourcesIface.PeriodNameH1,
			Properties.ResourcesIface.PeriodNameH2,
		};
        static string[] _NM_PER_NM =
		{
			Properties.ResourcesIface.PeriodName9M,
		};

        static string[] _Y_PER_NM =
		{
			Properties.ResourcesIface.PeriodNameY,
		};

        /// <summary>
        /// These public arrays can be written by any caller, and an element assigned once changes
        /// the name for every later reader in the process.
        /// </summary>
        static public string[] QR_PER_NM =
		{
			Properties.ResourcesIface.PeriodNameQ1,
			Properties.ResourcesIface.PeriodNameQ2,
			Properties.ResourcesIface.PeriodNameQ3,
			Properties.ResourcesIface.PeriodNameQ4,
		};

        /// <summary>
        /// Indexed by month minus one, so CalcMonth 3 reads MON_PER_NM[2]. A month of 0 or 13
        /// throws IndexOutOfRangeException.
        /// </summary>
        static public string[] MON_PER_NM =
		{
			Properties.ResourcesIface.PeriodNameM1,
			Properties.ResourcesIface.PeriodNameM2,
			Properties.ResourcesIface.PeriodNameM3,
			Properties.ResourcesIface.PeriodNameM4,
			Properties.ResourcesIface.PeriodNameM5,
			Properties.ResourcesIface.PeriodNameM6,
			Properties.ResourcesIface.PeriodNameM7,
			Properties.ResourcesIface.PeriodNameM8,
			Properties.ResourcesIface.PeriodNameM9,
			Properties.ResourcesIface.PeriodNameM10,
			Properties.ResourcesIface.PeriodNameM11,
			Properties.ResourcesIface.PeriodNameM12
		};

        /// <summary>
        /// This array and the two below follow the same month-minus-one indexing, each drawing on a
        /// different set of resource strings.
        /// </summary>
        static public string[] MON_PER_NM_R =
		{
			Properties.ResourcesIface.PeriodNameM1R,
			Properties.ResourcesIface.PeriodNameM2R,
			Properties.ResourcesIface.PeriodNameM3R,
			Properties.ResourcesIface.PeriodNameM4R,
			Properties.ResourcesIface.PeriodNameM5R,
			Properties.ResourcesIface.PeriodNameM6R,
			Properties.ResourcesIface.PeriodNameM7R,
			Properties.ResourcesIface.PeriodNameM8R,
			Properties.ResourcesIface.PeriodNameM9R,
			Properties.ResourcesIface.PeriodNameM10R,
			Properties.ResourcesIface.PeriodNameM11R,
			Properties.ResourcesIface.PeriodNameM12R
		};

        static public string[] MON_PER_NM_D =
        {
            Properties.ResourcesIface.PeriodNameM1D,
            Properties.ResourcesIface.PeriodNameM2D,
            Properties.ResourcesIface.PeriodNameM3D,
            Properties.ResourcesIface.PeriodNameM4D,
            Properties.ResourcesIface.PeriodNameM5D,
            Properties.ResourcesIface.PeriodNameM6D,
            Properties.ResourcesIface.PeriodNameM7D,
            Properties.ResourcesIface.PeriodNameM8D,
            Properties.ResourcesIface.PeriodNameM9D,
            Properties.ResourcesIface.PeriodNameM10D,
            Properties.ResourcesIface.PeriodNameM11D,
            Properties.ResourcesIface.PeriodNameM12D
        };

        static public string[] MON_PER_NM_M =
        {
            Properties.ResourcesIface.PeriodNameM1M,
            Properties.ResourcesIface.PeriodNameM2M,
            Properties.ResourcesIface.PeriodNameM3M,
            Properties.ResourcesIface.PeriodNameM4M,
            Properties.ResourcesIface.PeriodNameM5M,
            Properties.ResourcesIface.PeriodNameM6M,
            Properties.ResourcesIface.PeriodNameM7M,
            Properties.ResourcesIface.PeriodNameM8M,
            Properties.ResourcesIface.PeriodNameM9M,
            Properties.ResourcesIface.PeriodNameM10M,
            Properties.ResourcesIface.PeriodNameM11M,
            Properties.ResourcesIface.PeriodNameM12M
        };

        /// <summary>
        /// Seven entries. System.DayOfWeek numbers Sunday as 0, so check which day
        /// ResourcesIface.DayOfWeek1 holds before indexing with (int)date.DayOfWeek.
        /// </summary>
        static public string[] WEEK_PER_NM =
		{
			Properties.ResourcesIface.DayOfWeek1,
			Properties.ResourcesIface.DayOfWeek2,
			Properties.ResourcesIface.DayOfWeek3,
            Properties.ResourcesIface.DayOfWeek4,
			Properties.ResourcesIface.DayOfWeek5,
			Properties.ResourcesIface.DayOfWeek6,
            Properties.ResourcesIface.DayOfWeek7
		};

        /// <summary>
        /// A single string rather than an array, read from the same resource as the private
        /// _Y_PER_NM entry.
        /// </summary>
        static public string Y_PER_NM = Properties.ResourcesIface.PeriodNameY;

    }
}
