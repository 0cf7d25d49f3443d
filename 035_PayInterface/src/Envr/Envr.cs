using System;

namespace PayInterface.Envr
{
	/// <summary>
	/// Хранилище записей о параметрах ВОС для выделения памяти
	/// </summary>
	///<remarks>ВАЖНО!! Эти значения использоются (если добавляется новое значение, ОБИЗАТЕЛЬНО ОГОВОРИТСЯ С Adm.рассылки)</remarks>
	public enum VO_NUM : int
	{
		/// <summary>
		/// Values are fixed codes stored in the database; gaps such as 17, 20 and 28 are skipped
		/// numbers, and later items continue from the last explicit value, for example MATHELP_OP =
		/// 19.
		/// </summary>
		UNKNOWN = 0, REST_IN, SALDO, ALL_CHARGE, ALL_DEDUCATE, OKLAD, PREMIUM, MATHELP, LIC, LEAVE, LEAVE_COMPENS, PP, PF, INS_UNEMPL, INS_SC,
		AVANS, EXEC_PAPER, MARKUP = 18, MATHELP_OP, DOP_WEEKEND = 21, DOP_EVENING, DOP_NIGHT, MARKUP_ITR, DOP_DOP,
		PREMIUM_RES, PREMIUM_ITR, PAY_BET_PER = 29, INDEXING, NDFL, MARKUP_VRB = 33,
		AGE_FIRM, RANK, VIDRYADNA, IND_NARYAD, LIC_PREGN, TARIF = 40, LEAVE_ACADEM,
		POSTLEAVEPAID, POSTLEAVENOTPAID, BUSINESS_TRIP = 45, DOP_ZAM, DOP_HOLIDAY, EVZ, EVY, EVN, CPX, VBZ, PAYMENT = 54,
		REST_OUT, TO_PAY, AGE_BRANCH, TITLE,
		/// <summary>
		/// FD_EVZ..FD_EVN take 68 to 70, so ZZM is 71.
		/// </summary>
		FD_EVZ = 68, FD_EVY, FD_EVN,
		ZZM,
		DEDUCAT_PAY = 72,
		LICNOTPAY,
		DOP_CH = 79, LEAVE_CH = 80,
		/// <summary>
		/// Large codes are set out of order; VOZ = 492 falls between them, so keep each explicit.
		/// </summary>
		VZB = 486, REPAYMENT = 494, POSTLEAVENOTPAID_6 = 497, VOZ = 492,
		/// <summary>
		/// PROSTIY = 83 follows LEAVE_CH = 80, so 81 and 82 stay free.
		/// </summary>
		PROSTIY = 83,
		/// <summary>
		/// The names the payroll's windows use for the same codes.
		/// </summary>
		STARTSALDO = REST_IN, ENDSALDO = REST_OUT, CALC = SALDO, PAY = TO_PAY,
		ALLCHARGE = ALL_CHARGE, CHARGE = ALL_CHARGE, Charge = ALL_CHARGE, ALLDEDUCATE = ALL_DEDUCATE, DEDUCATE = ALL_DEDUCATE,
		Avans = AVANS, Pay = PAYMENT, VONUM_PAY = PAYMENT, VO_NUM_PAYMENT = PAYMENT,
		SICKLIST = LIC, VONUM_LIC = LIC, PREGNANCYSICKLIST = LIC_PREGN, PAPERLEAVES = LEAVE, STUDYLEAVES = LEAVE_ACADEM,
		BUSINESSTRIP = BUSINESS_TRIP, AFTERBIRTHLEAVES = POSTLEAVEPAID, AFTERBIRTHNOTPAYLEAVES = POSTLEAVENOTPAID,
		/// <summary>
		/// The names the server's environment uses for the same codes, each led by its number (_NN_).
		/// </summary>
		_00_NOTDEF = UNKNOWN, _05_SYSVO001 = OKLAD, _08_SYSVO021 = LIC, _15_SYSVO005 = AVANS, _36_SYSVO047 = VIDRYADNA,
		_37_SYSVO048 = IND_NARYAD, _38_SYSVO057 = LIC_PREGN, _40_ANOT13 = TARIF, _51_SYSVO112 = CPX,
		/// <summary>
		/// Names the payroll's windows and server use whose numbers no file, query or column shows: the next free
		/// numbers, in the order the files first name them.
		/// </summary>
		VOC_BOARD_CALC_TABEL = 498, VOC_SERVICE_TIME_SHEET_MODIF, VOC_BOARD_CALC_YEAR, VOC_PAY_YEAR,
		VOC_HOLIDAY_OUR_YEAR, VOC_HOLIDAY_MATERNITY, VOC_SICKNESS_LIST, VOCGROUP_ALGORITM_BOARD,
		VOC_DEDUCATE_BOARD_TABEL, VOC_DEDUCATE_BOARD_YEAR, VOC_DEDUCATE_PAY_YEAR, VOC_DEDUCATE_HOLIDAY_OUR_YEAR,
		VOC_DEDUCATE_HOLIDAY_MATERNITY, VOC_DEDUCATE_SICKNESS_LIST, VOC_BALANCE_DEBET, VOC_BOARD_ALL,
		VOCGROUP_ALGORITM_DEDUCATE_BOARD, OB, NB, Decrease, M_RP, CALC_METHOD_GROUP, VO_NO_INITIALS, VO_NO_DIVISION,
		VO_NO_TABEL, VO_NO_STAFF, VO_NO_TURN, VO_NO_RATE, AddHoliday, Premia, AddWork, AddNotWork, AddNotTable,
		AddNotEnoughTime, AddDayOff, AddRepeal, AddPutevaya, AddProfessorship, AddProzent, Sick, PeriodPayment,
		Uderjanie, KeepSopute, HandSaldoParent, VO_SPECCALC_1, PREGN_VACC_38, ARREAR_PP, ARREAR_PP_2, LEAVEDAY_11,
		LEAVE_HALF_36, LEAVE_DOUBLE_42, LEAVEDAY_52, NOCALC_29, OVERTIME, PAY_LESS, VAC_PAY, ADD_FORM, CHAB_HLP,
		COMPENSAT_HLP, MED_DOCTOR, PATHS_AGAINST, RESIDENT, RISK_PAY, SHOLO, SOLDIER, SUPPLEMENT_DISABLITY, VAC_ADD,
		CHAB, SocPayment, EnLeave, SickPayment, ListNfPDFO, V_PTLIST, VONUM_LICCHILD, VONUM_LIC_SCHOOL, VONUM_VIP,
		VONUM_DELAY, NOTPAYLEAVES, CHERNOBYLLEAVES, MEDICALREF, SENIORITY_NESH, SENIORITY_SPECIAL, CALCPAPER_OSN,
		CALCPAPER_ADD, CALCPAPER_ADMIN, LEAVE_NESH, VOC_IM, VO_NUM_BY_VAC, VO_NUM_BY_BOLN_ANTIDOT,
		VO_NUM_BY_BOLN_CH_OLD, VO_NUM_BY_BOLN_OLD, VO_NUM_BY_DPP, PLUS_RANK, PLUS_GOROD, CATEG, INTENSCE, APROF, _22,
		_23, SalaryCPH, StavkaT, StudStavkaT, TECH_VAKANTION, CodeAvans, CodeAlimony, CodeIntpay, CodeAllNach, VO_22,
		VO_23, NORM, EPV, KASSA, WOB126, WOB123, WOB111,
		/// <summary>
		/// Names the calculation engine (036's VBApplication) uses: the same codes under other names, then the next free numbers in the order the files first name them.
		/// </summary>
		MAT_HELP = MATHELP, SICK = LIC,
		OAMOUNT = 613, EVZЕмп, EVYМn, EVNЕвн, VO_PRICH, VO_NODOPL, VO_CALENDAR, PRESENTONCE, DEATH_FAMILY_HELP, BALANCE, ZAR,
		UCH_NAS, GOD, FSS, ESV, DR_TRUD, DOG, INCOME_NDFL
	}

	/// <summary>
	/// Starts at 51, so DEDUCATE = 52, REST = 53 and FUND = 54.
	/// </summary>
	public enum VO_TYPE
	{
		CHARGE = 51,
		DEDUCATE,
		REST,
		FUND
		,
		/// <summary>
		/// The names the payroll's windows and scripts use for the same four kinds.
		/// </summary>
		Charge = CHARGE, VO_CHARGE = CHARGE, CHARGES = CHARGE, Nachisl = CHARGE, NARAH = CHARGE, NARAHUVANNJA = CHARGE, OPLATA = CHARGE, Donarah = CHARGE,
		Deducate = DEDUCATE, VO_DEDUCAT = DEDUCATE, VO_DEDUCATE = DEDUCATE, DEDUCATIONS = DEDUCATE, DEDUCATION = DEDUCATE, Deducted = DEDUCATE,
		UTRYM = DEDUCATE, UTRYMANNJA = DEDUCATE, Utrimannja = DEDUCATE, SUTRIMANNJA = DEDUCATE,
		Rest = REST, VO_REST = REST,
		VO_FUND = FUND, FONDSAL = FUND, VIDERZANN = FUND,
		/// <summary>
		/// Names the payroll's windows and server use whose numbers no file, query or column shows: the next free
		/// numbers, in the order the files first name them.
		/// </summary>
		VOC_RECEIPT = 55, VOC_BOOKKEEPING, NULL, FORMULA, FUNCTION, VO_DOC, COMPUTATION, TYPE_RD, CLASS_COEF_VO, ZVO,
		NOTDEFINED, VT__SICK, VT__TRAVEL, VT__HOLIDAY_YR, Prognoz, ALL, VO_UNKNOWN, VO_ALL,
		/// <summary>
		/// Names the calculation engine (036's VBApplication) uses: the next free numbers in the order the files first name them.
		/// </summary>
		VO_CALC = 73, VO_RECALC, VO_PAY, VO_PRWORK, ESV, _Vo
	}

	/// <summary>
	/// Параметры расчетной формулы
	/// </summary>
	public enum VP_PARAM_BRD
	{
		/// <summary>
		/// P_OTHER (200) comes between P_CALC and P_PART in value though listed last.
		/// </summary>
		P_DLG = 0,
		P_CALC = 100,
		P_PART = 221,
		P_SUBPART = 222,
		P_OTHER = 200
	}

	/// <summary>
	/// Row edit state; 0 means not changed.
	/// </summary>
	public enum ROW_CHANGE_TYPE
	{
		NOT_EDIT_OR_SAVE = 0,
		ADD,
		EDIT,
		DELETE,
		/// <summary>
		/// The names the server's environment uses for the same states (as SWITCH_CHANGE).
		/// </summary>
		NONE = NOT_EDIT_OR_SAVE, NEW = ADD, CHANGED = EDIT, REMOVE = DELETE,
		/// <summary>
		/// The names the payroll's windows use for the same states of a row's ISCHANGE (as SCHEME_FLD_ACT, SC_ACT,
		/// CHECKSTATE, RowAction, Ch_Status, REC_STATUS and Changes): a stored row removed in a window keeps DELETE until saved.
		/// </summary>
		SC_FLD_ACT__NONE = NONE, SC_FLD_ACT__INS = ADD, SC_FLD_ACT__UPD = EDIT, SC_FLD_ACT__DEL = DELETE,
		SC_ACT__NONE = NONE, SC_ACT__INS = ADD, SC_ACT__UPD = EDIT, SC_ACT__DEL = DELETE,
		INSERT = ADD,
		RA_NON = NONE, RA_ADD = ADD, RA_UPD = EDIT, RA_DEL = DELETE,
		OldRow = NONE, NewRow = ADD, ChangeRow = EDIT, TmpRow = DELETE,
		Changed = EDIT, Deleted = DELETE,
		None = NONE, Add = ADD, Edit = EDIT, Delete = DELETE,
		/// <summary>
		/// The time sheet editor's names (as InstanceSetValueEnum): a board row not changed, or edited.
		/// </summary>
		WasNotChange = NONE, WasEdit = EDIT
	}

    public enum TYPE_PARAM
    {
        BOOL_PARAM = 0,
        INT_PARAM = 1,
        DOUBLE_PARAM = 2,
        MULTICHOICE_PARAM = 3
    }

    /// <summary>
    /// Константы второй части таблице Cardure
    /// </summary>
    public enum ScGroupsExpBank
    {
		scAVANS = 1, 
		scSALARY = 2, 
		scALIMONY = 3, 
		scPAY_BET_PER = 4,
		scPOSTING_NU = 5, 
		scPOSTING_F = 6,
		scImpVO = 7
		,
		Avans = scAVANS, Salary = scSALARY, Alimony = scALIMONY, Posting = scPOSTING_NU, PostingFond = scPOSTING_F,
        /// <summary>
        /// Names the payroll's windows and server use whose numbers no file, query or column shows: the next free
        /// numbers, in the order the files first name them.
        /// </summary>
        Payment = 8
    }

	/// <summary>
	/// Параметры числового представления констант второй части таблице Cardure
	/// </summary>
	[Obsolete]
	public enum ScFldNum
	{
		/// <summary>
		/// Размер ZRPRESTRATING.SYSTEXT
		/// </summary>
		SYSRESTLEN = 500,
		/// <summary>
		/// Размер VOS.SYSTEXT
		/// </summary>
		SYSVOLEN = 1000,
		/// <summary>
		/// Размер CARD.SYSTEXT
		/// </summary>
		SYSDOCLEN = 2000,
		/// <summary>
		/// Размер FUNDS.SYSTEXT
		/// </summary>
		SYSFUNDLEN = 3000
	}

	/// <summary>
	/// Константы первой части таблице Cardure
	/// </summary>
	[Obsolete]
    public enum SchemeGroups
    {
        NONE = 0,
        /// <summary>
        /// Группа схем расчетного реестра
        /// </summary>
        REESTR,
        /// <summary>
        /// Группа схем лицевого счета
        /// </summary>
        LICSCHET,
        /// <summary>
        /// Группа схем ведомости начислений
        /// </summary>
        CALCPAPER,
        /// <summary>
        /// Группа схем реестра документов
        /// </summary>
        DOC,
        /// <summary>
        /// Группа схем сведений
        /// </summary>
        BOARD,
        /// <summary>
        /// Группа схем сведений, (к ним подключаются шаблоны ведомостей)
        /// </summary>
        BOARDTOOL,
        /// <summary>
        /// Группа шаблонов документов
        /// </summary>
        TMPLDOC
        ,
        /// <summary>
        /// The names the scheme editor and the registers use for the same groups.
        /// </summary>
        GRP__NULL = NONE, GRP_PAYSLIP = REESTR, GRP_PAYCARD = LICSCHET, GRP_PAYROLL = CALCPAPER, GRP_PAYDOC = DOC,
        GRP_TABEL = BOARD, GRP_BRDTOOL = BOARDTOOL, GRP_DOCJOUR = TMPLDOC,
        CalcPaperScheme = CALCPAPER, Docs = DOC, PayDoc = DOC, ZRP_DOC = DOC, Board = BOARD, BOARDS = BOARD,
        /// <summary>
        /// The time sheet's legend and cell colours (PayBoards): the symbols of the scheme Units writes into the cells (Board);
        /// its persons' columns and filter (Units.GetBoards reads REESTR_PERSON, PayBoards sets PersonCode, and the filter
        /// window refreshes the time sheet for BOARD).
        /// </summary>
        BoardCode = BOARD, REESTR_PERSON = BOARD, PersonCode = BOARD,
        /// <summary>
        /// The symbols the time sheet's editor writes into a saved row's cells (BoardEdit), as Units' refresh does through BOARD.
        /// </summary>
        VO = BOARD,
        /// <summary>
        /// The personal accounts' register's scheme (Units.ToolLSView shows LICSCHET through it): the group EnvIni registers.
        /// </summary>
        SchetScheme = LICSCHET,
        /// <summary>
        /// The scheme editor's names (as SCHEME_TYPE): no group (all of them in a query), the board tools' group.
        /// </summary>
        SCH__NULL = NONE, SCH_BRDTOOL = BOARDTOOL,
        /// <summary>
        /// Names the payroll's windows and server use whose numbers no file, query or column shows: the next free
        /// numbers, in the order the files first name them.
        /// </summary>
        VHOURS = 8, DSCHEME, ALL = 13, CONTRACT, INV = 16, ACT, TITUL, RS, SVS, Calc,
        TableSums, LicSchets, Doc_Rs, PAYREESTR = 27, TAB_PAY, PAY_CARDS, UNI, LS, LSGRP,
        PLAT, PLATGRP, PLATEZ, All_ReestrStatement, All_ReestrToDoc,
        /// <summary>
        /// Вигляд's names of the scheme editor's groups: PAY the calculation paper (View.RefreshReestr refreshes
        /// ReestrStatement for it), VPAY the personal accounts (PayLicSchets), RREP the time sheet (PayBoards), BRD its
        /// legend (the board tools' tab), LIC the document templates (DocTmplAlt, the kind of pay), HPAY the calculation
        /// list's register (the paper's parts), CPAY the documents register (PayDocViewTools shows Вигляд on it).
        /// </summary>
        PAY = CALCPAPER, VPAY = LICSCHET, RREP = BOARD, BRD = BOARDTOOL, LIC = TMPLDOC, HPAY = REESTR, CPAY = DOC
    };

	/// <summary>
	/// Константы первой части таблице Cardure
	/// </summary>
	/// <remarks>
	/// PartID для выделения памяти:
	/// 60 |     Лицевой счет
	/// 61 |     Рабочее время
	/// 62 |     Начисление
	/// 63 |     Удержания
	/// 64 |     Остатки
	/// 65 |     Формулы
	/// 66 |     Передача в бух.учет
	/// 67 |     Проводки в бук.учет
	/// 68 |     Справочники Деф.значений
	/// 70 |     Фонды
	/// </remarks>
	public enum SchemeParts
	{
		/// <summary>
		/// Part IDs 60 to 68 run in order, and FUNDS jumps to 70, so 69 is unused.
		/// </summary>
		LS = 60,
		WRKTIME,
		CHARGE,
		DEDUCATE,
		REST,
		CALCVO,
		TRANSFER,
		POSTING,
		DEFVAL,
		FUNDS = 70,
		/// <summary>
		/// Names the payroll's windows and server use whose numbers no file, query or column shows: the next free
		/// numbers, in the order the files first name them.
		/// </summary>
		OSOBRAXUNOK = 71, TABELRABOCHOGOHASU, NARUX, UTRUM, FOND, SUMARNO, RAZDATOCHNYJ, PERERAH, Source,
		DefaultValue, Sum, Date, Payment, S_DEPART, S_LICSCHET, S_MAIN, S_OBJSERV, S_SCHET, S_PLATEZ,
		DetFlds = 92, FormFlds, Graphs = 95, CalcBuild,
		/// <summary>
		/// Вигляд's names of the parts: the personal account's data (every group offers it, the personal accounts' alone)
		/// and the working time's indicators (the time sheet's and the calculation paper's); the documents' fields the accruals,
		/// the part of the kinds of pay the payroll's documents (vacation, sick list, business trip) take (PART_TYPE).
		/// </summary>
		VedFlds = OSOBRAXUNOK, VedSubFlds = TABELRABOCHOGOHASU, DocFlds = NARUX
	}

	/// <summary>
	/// Типы сотрудников
	/// </summary>
    public enum SPSOST_TYPE
    {
        /// <summary>
        /// Starts at 10, giving CPH = 14.
        /// </summary>
        POST_SHTAT = 10, 
        POST_NE_SHTAT, 
        SYMUSNUK_SHTAT, 
        SYMUSNUM_NE_SHTAT, 
        CPH
    }

    /// <summary>
    /// Константы определенных вторым числом (номером)
    /// </summary>
    public enum SPR_NUM
    {
        SPR_PENS = 0,
        SPR_EMPLOY,
        SPR_FATALITY,
		SPR_SOCINS,
        /// <summary>
        /// The names the server's hot reference books use, by the tables they read (ZRPHBCHPENS, ZRPHBCHEMPLOY, ...).
        /// </summary>
        CHPACK = SPR_PENS, CHEMPLOYM = SPR_EMPLOY, CHEVFATALITY = SPR_FATALITY, CHSOCINS = SPR_SOCINS,
		/// <summary>
		/// Names the calculation engine (036's VBApplication) uses: the next free numbers in the order the files first name them.
		/// </summary>
		PENS_STRAX = 4, SPR_818
	}

    /// <summary>
    /// Константы определенных первым числом (номером)
    /// </summary>
    public enum SPRGLB_NUM
    {
        /// <summary>
        /// Values index global reference books by position, so new entries go at the end.
        /// </summary>
        SPR_INCTAXRATE = 0, 
        SPR_MAXFOT, 
        SPR_MINSLR, 
        SPR_MINTAX, 
        SPR_MINWAGE, 
        SPR_PERCPRIV ,
        SPR_MINSLR_HOUR,
        /// <summary>
        /// The names the server's hot reference books use, by the tables they read (ZRPHBMAXFOT, ZRPHBMINSLR, ZRPHBMINTAX,
        /// ZRPHBMINWAGE, ZRPHBPERCPRIV; MINTS the hourly minimum, read from ZRPHBMINSLR).
        /// </summary>
        MAXFOT = SPR_MAXFOT, GLOBAL_MAXFOT = SPR_MAXFOT, MINSLR = SPR_MINSLR, MAXSLR = SPR_MINTAX, MINZP = SPR_MINWAGE,
        STAVKA_MIN_ZP = SPR_MINWAGE, OBLPP = SPR_PERCPRIV, MINTS = SPR_MINSLR_HOUR,
        /// <summary>The book whose value × 1.4 (rounded to 10) is the yearly limit of the tax social privilege income (CalcZvit.FillForm2011).</summary>
        TITAREAGLB = 7,
		/// <summary>
		/// Names the calculation engine (036's VBApplication) uses: the minimal salary and its hourly form under other names, then the next free numbers in the order the files first name them.
		/// </summary>
		ZARPLATA_MIN = SPR_MINSLR, ZARPLATA_MIN_HOUR = SPR_MINSLR_HOUR,
		PROG_MIN_BY_PERS = 8, BOUND_RATE, TAX_INN_FOT, POHRDOHMIN, IS_PILGA
	}

    //Унаследованные типы начислений и удержаний
    [Obsolete]
    public enum ZRPVO_NUM
    {
        /// <summary>
        /// Legacy codes kept with their fixed values.
        /// </summary>
        UNKNOWN = 0,
        LKP = 8,
        LKF = 9,
        LKB = 39,
        LKD = 44,
        LKR = 59,
        LCHB =488
    }

	public enum NORM_HOUR
	{
		H_DOP = 0,
		H_NIGHT_BEG = 1,
		H_EVENING = 2,
		H_NIGHT_END = 3,
		H_WEEKEND = 4,
		H_HOLIDAY = 5,
		H_ABSENT = 6,
		H_HAND = 7,
		/// <summary>
		/// H_OVERWORK = 11 skips 8 to 10.
		/// </summary>
		H_OVERWORK = 11
		,
		NIGHTBEG = H_NIGHT_BEG, EVENING = H_EVENING, NIGHTEND = H_NIGHT_END, WEEKEND = H_WEEKEND, HOLIDAY = H_HOLIDAY, ABSENT = H_ABSENT,
		/// <summary>
		/// Names the payroll's windows and server use whose numbers no file, query or column shows: the next free
		/// numbers, in the order the files first name them.
		/// </summary>
		MANUAL_COUNT = 12, WRK_COUNT, WRK_NIGHT, NORMP, MANUAL_NIGHT, EXTRAHOUR, HANDHOLIDAY, NODOP, NORMHOUR,
		NOTWORK, HALFWT, ONSICK, UNJUSTABS, DOWNTIME, VALUE_1, VALUE_1NIGHT, SUPERNORMAL, NULL, NT_Overtime,
		N_HOUR_DAY_NIGHT, N_HOUR_EVENING_NIGHT, N_HOUR_NORM, N_HOUR_ZERO, N_HOUR_SHORT, N_HOUR_TB, NH_DAY,
		NH_SATURDAY, NH_SUNDAY, NH_FACT, NH_OVERTIME, PRE_HOLIDAY,
		/// <summary>
		/// Names the calculation engine (036's VBApplication) uses: the same hours under other names, then the next free numbers in the order the files first name them.
		/// </summary>
		NIGHT_BEGIN = H_NIGHT_BEG, NIGHT_END = H_NIGHT_END, OVERHOURS = H_OVERWORK,
		NORMAL = 43, RESERVE, NORM, h6, HAND_WEEKEND, HAND_HOLIDAY, lZPPDSkor
	}

	public enum TExpDbfType
	{
		tpInteger = 1,
		tpNumeric = 2,
		tpChar = 3,
		tpDate = 4,
		tpMemo = 5,
		/// <summary>
		/// DBF field types for export, numbered from 1.
		/// </summary>
		tmBoolean = 6
		,
		/// <summary>
		/// The same types by the DBF letter of the field.
		/// </summary>
		TE_I = tpInteger, TE_N = tpNumeric, TE_C = tpChar, TE_D = tpDate, TE_M = tpMemo, TE_L = tmBoolean,
		/// <summary>
		/// The bank export's names of a field's type (ExpType: (С)Строка a string, N a number), by their meaning.
		/// </summary>
		S = tpChar, N = tpNumeric
	}

	/// <summary>
	/// Перечислимый тип, определяющий возможности расчетов по зависимостям расчетного листа
	/// </summary>
	public enum EXECUTE_SCRIPT_TYPE
	{
		/// <summary>
		/// Numbered from 1, so 0 is no valid mode.
		/// </summary>
		CALC_FULL = 1,
		CALC_SELECTIVE,
		CALC_EXPLAN,
		CALC_LIST,
		/// <summary>
		/// Names the calculation engine (036's VBApplication) uses: the next free numbers in the order the files first name them.
		/// </summary>
		ENDVACESC_Grid = 5, ENDVACESC_SaveData, ONE_CDVO, PREDVIDRAHUNOK, CalcPlan
	}

	/// <summary>
	/// Перечислимый тип, определяющий способ расчета
	/// </summary>
	public enum CALC_MODE
	{
		mdVO = 1,
		mdFUND,
		mdPOSTINGVO,
		mdPOSTINGFUND,
		/// <summary>
		/// Names the calculation engine (036's VBApplication) uses: UNDEFINED the mode of no calculation yet (VBScriptParams.Init), then the next free number.
		/// </summary>
		UNDEFINED = 0, RECALC = 5
	}

	public enum CALC_TYPE
	{
		CALC_VO = 1,
		CALC_FUND,
		HAND_VO,
		HAND_FUND,
		/// <summary>
		/// Names the calculation engine (036's VBApplication) uses: the calculated kinds of pay (VO, CALC, BASE, PERSON), the calculated funds (FUND), the hand-entered records (MASTER, LIKVID_VO: the records UpdateVo rewrites beside the calculated ones).
		/// </summary>
		VO = CALC_VO, CALC = CALC_VO, BASE = CALC_VO, PERSON = CALC_VO, FUND = CALC_FUND, MASTER = HAND_VO, LIKVID_VO = HAND_VO
	}

	public enum POSTING_TYPE
	{
		/// <summary>
		/// Starts at 20 so posting types do not overlap POSTING_SUM (30+).
		/// </summary>
		STANDART = 20, 
		LESS_SUM, 
		MORE_SUM, 
		LESS_DAYS, 
		MORE_DAYS
	}

	public enum POSTING_SUM
	{
		CALC_SUM = 30, 
		ABS_SUM
	}

	/// <summary>
	/// Тип расчета
	/// </summary>
	public enum RB_TYPE
	{
		NOT_RECALC = 0, 
		FULL_BRD,
		FULL_BYDAY,
		FULL_IFEXIST,
		NOT_RECALC_PERVO
		,
		/// <summary>
		/// The names the time sheets use for the same kinds, as the firm's RECALCBOARD parameter numbers them (0 none,
		/// 1 full, 2 daily, 3 only where a board exists).
		/// </summary>
		NONE = NOT_RECALC, FULL = FULL_BRD, BYDAY = FULL_BYDAY, ALL = FULL_IFEXIST,
		/// <summary>
		/// The person's card's board after its save and calculation (LicSchet's GetBoard and GetPersonBoards): built as a
		/// full one (FULL): the server's GetBoard stores a new board only for FULL, NOTUSERHAND and ALL, and ALL builds none
		/// for a person without one.
		/// </summary>
		CALC = FULL_BRD,
		/// <summary>
		/// Names the payroll's windows and server use whose numbers no file, query or column shows: the next free
		/// numbers, in the order the files first name them.
		/// </summary>
		NOTUSERHAND = 5, IMPORT, SCHEME, STD, GRAPHIC, Time, RB_RESULT, RB_PERIOD_ALL, RST_CALC, ACTUAL, Issue,
		Required, RB_TYPE_FOR30DAYS, CALCULATE_BOARD, PAYDOC = 20, REVENUE, RB_BOARD,
		/// <summary>
		/// Names the calculation engine (036's VBApplication) uses: the next free numbers in the order the files first name them.
		/// </summary>
		NORMAL = 23, NORM_HOUR, FACT, FREE_TIME, RB_CALC, RB_RENUM, UNIT
	}

	/// <summary>
	/// Тип создания
	/// </summary>
	public enum CALC_ENTER
	{
		CALC_NOTSPEC = 0, 
		CALC_AUTO, 
		CALC_HAND,
		/// <summary>
		/// Names the payroll's windows and server use whose numbers no file, query or column shows: the next free
		/// numbers, in the order the files first name them.
		/// </summary>
		NEWREC = 3, Polny,
		/// <summary>
		/// Names the calculation engine (036's VBApplication) uses: the same kinds under other names.
		/// </summary>
		CALC_MANUAL = CALC_HAND, NEW = NEWREC
	}

	public enum TRecalc
	{
		/// <summary>
		/// Numbered from 1.
		/// </summary>
		dtDed = 1,
		dtFund,
		/// <summary>
		/// Names the calculation engine (036's VBApplication) uses: the next free numbers in the order the files first name them.
		/// </summary>
		RECALC_SCHET = 3, RECALC_SOG, BY_PERSON
	}


	/// <summary>
	/// Перечислимый тип условий
	/// </summary>
	public enum TOperation
	{
		UNKNOWN = 0, 
		/// <summary>
		/// Condition codes start at 70; 0 means unknown.
		/// </summary>
		EQUALLY = 70, 
		NOT_EQUALLY,
		ABOVE,
		ABOVE_EQ,
		LESS,
		LESS_EQ,
		SET,
		NOT_SET
		,
		Equ = EQUALLY, Equal = EQUALLY, NotEqu = NOT_EQUALLY
	}

	public enum TYPE_STORNO_REC
	{
		/// <summary>
		/// Roles in a reversal link, matching the TYPE_STORNO_REC argument of IsStornoRecord.
		/// </summary>
		TSR_MASTER = 1, 
		TSR_DETAIL,
		TSR_STORNO,
		/// <summary>
		/// Names the payroll's windows and server use whose numbers no file, query or column shows: the next free
		/// numbers, in the order the files first name them.
		/// </summary>
		IS_Vyp_Dni = 4,
		/// <summary>
		/// Names the calculation engine (036's VBApplication) uses: the same roles under other names (IsStornoExistM/D/S: main, detail, storno).
		/// </summary>
		MASTER = TSR_MASTER, DETAIL = TSR_DETAIL, MAIN = TSR_MASTER, DET = TSR_DETAIL, SCHET = TSR_STORNO
	}


	/// <summary>
	/// Состояния сотрудника в Reestrs.WORKSTATE
	/// </summary>
	public enum WORK_TYPE
	{
		/// <summary>
		/// Values are stored in Reestrs.WORKSTATE, so keep the numbers.
		/// </summary>
		WORKING = 0, 
		NOTEMPLOY,
		EMPLOYED,
		DISMISSED,
		DISMISSING,
		/// <summary>
		/// The names the time sheets use for the same states: working the whole month, hired after it, hired or
		/// dismissed within it.
		/// </summary>
		NONE = WORKING, NOTEXISTS = NOTEMPLOY, EMPLOYEE = EMPLOYED, DISMISS = DISMISSING
	}

	

}
