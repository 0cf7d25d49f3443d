/*
 * Declares the record operations of the payroll calculation: inserting, updating and deleting
 * pay-kind rows (cdvo), rests, funds (cdfd), postings, storno links and tax amounts, plus queries
 * that return DataTable results by person, period and code. Members come in overload families: the
 * InsertVo forms differ in how many of a row's fields they take and in the order of those fields,
 * while the UpdateVo forms write fixed subsets of the fields of a row named by its code.
 * VOSDataTable is used unqualified through the static using of PayData.Vos, and VO_TYPE and
 * TYPE_STORNO_REC come from PayInterface.Envr.
 */
using static PayData.Vos;
using PayInterface.Calculate;
using PayInterface.Envr;
using System;
using System.Collections.Generic;
using System.Data;

namespace PayInterface
{
    public interface IPayVBApplication
    {
        #region Insert
        /// <summary>
        /// The widest insert form: nummedcertif and dt_storno are optional, so a caller that omits
        /// them passes null and default(DateTime), which is DateTime.MinValue. Here dtPay, cdmethod
        /// and codegroup come after the four period dates and intt, an order the shorter overloads
        /// below do not share.
        /// </summary>
        long InsertVo(long code, long person, int voType, DateTime dtRp, DateTime dtUp, int cdvo, int days, double hours, double rpercent,
            double rsum, bool hand, string explan, double sumcalc, int privilage, double rsumprivilage, double rsum1, double rsum2, int isstorno,
            int idpost, int board, int plandays, double planhours, double planrevenue, int associated, int tmpdays, double tmphours,
            DateTime dtBeg, DateTime dtEnd, DateTime dtBegnext, DateTime dtEndnext, int intt, DateTime dtPay, int cdmethod, long codegroup, string nummedcertif = null,
            DateTime dt_storno = default(DateTime));

        /// <summary>
        /// Unlike the InsertVo form above, nummedcertif has no default, so every caller passes it,
        /// followed by rsum20 as an int; only dt_storno stays optional.
        /// </summary>
        long InsertVoRS20(long code, long person, int voType, DateTime dtRp, DateTime dtUp, int cdvo, int days, double hours, double rpercent,
            double rsum, bool hand, string explan, double sumcalc, int privilage, double rsumprivilage, double rsum1, double rsum2, int isstorno,
            int idpost, int board, int plandays, double planhours, double planrevenue, int associated, int tmpdays, double tmphours,
            DateTime dtBeg, DateTime dtEnd, DateTime dtBegnext, DateTime dtEndnext, int intt, DateTime dtPay, int cdmethod, long codegroup, string nummedcertif, int rsum20,
            DateTime dt_storno = default(DateTime));

        /// <summary>
        /// This family puts dtPay, cdmethod and intt right after planrevenue and has no associated,
        /// tmpdays, tmphours or codegroup. A call with 26 arguments, or with 27 or 28 where the
        /// extra ones are DateTime values, binds here, and dtBeg and dtEnd are default(DateTime)
        /// when absent.
        /// </summary>
        long InsertVo(long code, long person, int voType, DateTime dtRp, DateTime dtUp, int cdvo, int days, double hours, double rpercent,
            double rsum, bool hand, string explan, double sumcalc, int privilage, double rsumprivilage, double rsum1, double rsum2, int isstorno,
            int idpost, int board, int plandays, double planhours, double planrevenue, DateTime dtPay, int cdmethod, int intt,
            DateTime dtBeg = default(DateTime), DateTime dtEnd = default(DateTime));

        /// <summary>
        /// Same leading 26 parameters as the form above but with four required dates, so only a
        /// 30-argument call reaches it; its parameter names are dt_beg and dt_end rather than dtBeg
        /// and dtEnd, which matters for named arguments.
        /// </summary>
        long InsertVo(long code, long person, int voType, DateTime dtRp, DateTime dtUp, int cdvo, int days, double hours, double rpercent,
            double rsum, bool hand, string explan, double sumcalc, int privilage, double rsumprivilage, double rsum1, double rsum2, int isstorno,
            int idpost, int board, int plandays, double planhours, double planrevenue, DateTime dtPay, int cdmethod, int intt,
            DateTime dt_beg, DateTime dt_end, DateTime dt_begnext, DateTime dt_endnext);

        /// <summary>
        /// The 27th argument is a double rsum20; a double does not convert to the DateTime dtBeg of
        /// the 26-parameter form, so a call ending in, say, 0.0 binds here.
        /// </summary>
        long InsertVo(long code, long person, int voType, DateTime dtRp, DateTime dtUp, int cdvo, int days, double hours, double rpercent,
            double rsum, bool hand, string explan, double sumcalc, int privilage, double rsumprivilage, double rsum1, double rsum2, int isstorno,
            int idpost, int board, int plandays, double planhours, double planrevenue, DateTime dtPay, int cdmethod, int intt, double rsum20);

        void InsertSum(long person, int voType, DateTime dtRp, DateTime dtUp, int cdvo, int days, double hours, double rpercent,
            double rsum, bool hand, string explan, int idpost, DateTime dtPay, int cdmethod);

        void InsertRest(long person, DateTime dtRp, int cdvo, double rsum, bool hand, int cdmethod);
        #endregion

        #region Delete

        void DeleteRest(long firm, int cdvo, DateTime dt_rp);

        #endregion

        #region Долги по фссу

        VOSDataTable GetArrearsFssVO(long firm);

        /// <summary>
        /// Расчет долга на предыдущий период
        /// if period = P then dt_rp=P and datestart<P and (left(unite(datestart,dateend),7)=P or datestart is null) 
        /// if period <> P then dt_rp=P - предыдущий месяц and datestart<P and (left(unite(datestart,dateend),7)=P-предыдущий месяц or datestart is null)
        /// и хардовые надбавки
        /// </summary>
        DataTable CalcArrearsFss(long firm, DateTime dt_rp);

        DataTable CalcArrearsFssPerson(long idpers, DateTime dt_rp);

        #endregion

        #region Insert & Delete Fund

        long InsertFund(long person, DateTime dtRp, DateTime dtUp, int cdfd, double rsum, double rsumcalc, double rpercent, double rsum1, double rsumext, bool hand, double rpercent1);

        /// <summary>
        /// InsertPostVo and InsertPostFund have the same shape and differ only in taking a pay-kind
        /// code (cdvo) or a fund code (cdfd) beside the posting code cdpost.
        /// </summary>
        void InsertPostVo(long person, DateTime dtRp, int cdpost, int cdvo, double rsum, double rsumext);

        void InsertPostFund(long person, DateTime dtRp, int cdpost, int cdfd, double rsum, double rsumext);

        #endregion

        #region Work with storno

        /// <summary>
        /// The codes are named after the master, detail and storno roles that TYPE_STORNO_REC
        /// lists, each master and detail paired with its pay-kind code; UpdateStorno below takes
        /// the same values led by the code of the row to change.
        /// </summary>
        long InsertStorno(long cdMaster, long cdvoMaster, long cdDetail, long cdvoDetail, long cdStorno, DateTime dtBeg, DateTime dtEnd, int days, double hours, double rsum);

        long UpdateStorno(long code, long cdMaster, long cdvoMaster, long cdDetail, long cdvoDetail, long cdStorno, DateTime dtBeg, DateTime dtEnd, int days, double hours, double rsum);

        /// <summary>
        /// Takes no arguments, so what it clears is not narrowed by person or period through this
        /// call, while InsertMidSum below takes one person and period per call.
        /// </summary>
        void ClearMidSum();

        void InsertMidSum(long pIdpers, int pAssociated, DateTime pDtRp, double pRsum, double pDays, double pHours, double pMiddays, double pMidhours, string pExplan);

        #endregion

        #region Update
        /// <summary>
        /// This form and the third UpdateVo differ only in the trailing short privilage, the second
        /// lacks rsum1, and the forms after UpdateVo3 drop days and hours.
        /// </summary>
        void UpdateVo(long code, int days, double hours, double rpercent, double rsum, double rsum1, string explan, double sumcalc, bool hand, short privilage);
        void UpdateVo(long code, int days, double hours, double rpercent, double rsum, string explan, double sumcalc, bool hand);
        void UpdateVo(long code, int days, double hours, double rpercent, double rsum, double rsum1, string explan, double sumcalc, bool hand);
        /// <summary>
        /// The key is a double here, so a long code converts implicitly when passed; this form also
        /// writes intt and board, which no UpdateVo overload takes.
        /// </summary>
        void UpdateVo3(double code, double rsum, double rsumcalc, double rpercent, bool hand, string explan, int days, double hours, int intt, int board);
        void UpdateVo(long code, double rpercent, double rsum, string explan, double sumcalc, bool hand);
        void UpdateVo(long code, double rpercent, double rsum, string explan, double sumcalc);
        void UpdateVo(long code, double rsum, string explan);
        void UpdateVo33(long code, double rpercent, double rsum, string explan, double sumcalc, double rsum1);
        void UpdateFund(long code, double rsumcalc, double rsum, bool hand);
        void UpdateRest(long code, double rsum, bool hand);
        void UpdateRest(long code, double rsum);
        #endregion

        #region Delete
        void DeleteVo(long code);
        void DeleteFund(long code);
        #endregion

        DataTable GetSumInPrevPeriodsEx(long person, DateTime dtRp, int part, int subpart);

        DataTable GetSumInOtherPeriodsEx(long person, DateTime dtRp, int part, int subpart);

        /// <summary>
        /// Selects by one pay-kind code instead of a part and subpart pair; the isRp flag is also
        /// taken by the second GetCalcVo.
        /// </summary>
        DataTable GetSumInOtherPeriodsEx(long person, DateTime period, int cdvo, bool isRp);

        DataTable GetVoInPeriods(long person, DateTime dtRpT, DateTime dtRp, int cdvo);

        DataTable GetVoOnPeriods(long person, DateTime dtRp, int cdvo);

        bool IsHandRecord(long person, DateTime dtRp, DateTime dtUp, int cdvo);

        bool IsHandRecordFund(long person, DateTime dtRp, DateTime dtUp, int cdfd, int param = 0);

        DataTable GetCalculationsForPeriod(long person, DateTime dtUp);

        DataTable GetSumCalcEV(long person, DateTime dtRp, int cdvo);

        double GetSumFond(long person, DateTime dtRp, DateTime dtUp, int part, int subpart);

        /// <summary>
        /// The other GetFondInPeriods takes (person, dtUp, cdfd, calcPeriod): arguments typed long,
        /// DateTime, DateTime, int bind here, and long, DateTime, int, DateTime bind there, so
        /// swapping positions changes which overload runs without a compile error.
        /// </summary>
        DataTable GetFondInPeriods(long person, DateTime dtRp, DateTime dtUp, int cdfd);

        DataTable GetHBSeniority(long firm);

        bool IsFirstWorkDay(long person, DateTime dtRp, int graphic);

        /// <summary>
        /// Запись определенного вида начислений (или удержаний, если типы отрицательных кодов
        /// начислений выбраны таким образом), самая последняя по конечной дате
        /// </summary>
        DataTable GetRecVoOnEndDate(long person, List<int> cdvos, DateTime period);

        /// <summary>
        /// Group counterpart of GetRecVoOnEndDate: it takes a codegroup, the kind of value the
        /// widest InsertVo also takes, and no period.
        /// </summary>
        DataTable GetRecVoOnEndDateGrp(long person, long codegroup);

        DataTable GetSumListVoPeriod(long person, DateTime dtBeg, DateTime dtEnd, int part, int subpart, bool periodType, int[] exclusionCdVo);

        DataTable GetSumListVoNamePeriod(long person, DateTime dtBeg, DateTime dtEnd, int part, int subpart);

        int GetCodeStorno(long person, long codeM, long codeD, long codeS, DateTime dt_Up, DateTime dt_Rp, DateTime dtBeg, DateTime dtEnd);

        DataTable GetSumListVos(long person, DateTime dtBeg, DateTime dtEnd, int part, int subpart);

        DataTable GetSalaryOnPeriod(long person, DateTime dtBeg, DateTime dtEnd);

        /// <summary>
        /// Checks either one row's code in a TYPE_STORNO_REC role, where TSR_DETAIL (2) and its
        /// alias DETAIL are the same value, or a master, detail and storno triple by date.
        /// </summary>
        bool IsStornoRecord(long code, TYPE_STORNO_REC type);

        /// <summary>
        /// Same parameters as the IsStornoRecordPer form without mNotAssociated, so only the method
        /// name picks between them; the triple form with dtBeg alone needs no end date.
        /// </summary>
        bool IsStornoRecord(long person, long codeM, long codeD, long codeS, DateTime dtBeg, DateTime dtEnd);

        bool IsStornoRecordPer(long person, long codeM, long codeD, long codeS, DateTime dtBeg, DateTime dtEnd, int mNotAssociated);

        bool IsStornoRecord(long person, long codeM, long codeD, long codeS, DateTime dtBeg);

        bool IsStornoRecordPer(long person, long codeM, long codeD, long codeS, DateTime dtBeg, DateTime dtEnd);

        DataTable GetTimeVo(long person, DateTime dtBeg, DateTime dtEnd, bool periodType, int cdvo);

        DataTable GetCalcVoByMethodList(long person, DateTime dtBeg, DateTime dtEnd, bool periodType, string methodList);

        DataTable GetCalcVoPeriodical(long idpers, DateTime dtBeg, DateTime dtEnd, List<int> lstVo);

        DataTable GetSumPer(long person, DateTime dtBeg, DateTime dtEnd, int part, int subpart, int calcvoType);

        /// <summary>
        /// The extra firm is an int here, while other members take firm as long, so a long firm
        /// value needs an explicit cast.
        /// </summary>
        DataTable GetSumPer(long person, DateTime dtBeg, DateTime dtEnd, int part, int subpart, int calcvoType, int firm);

        DataTable GetCalcVo(long person, DateTime period, int cdvo);

        DataTable GetCalcVo(long person, DateTime period, int cdvo, bool isRp);

        /// <summary>
        /// Takes a VO_TYPE, so any alias of a kind passes the same value: VO_TYPE.Nachisl and
        /// VO_TYPE.CHARGE are both 51.
        /// </summary>
        bool IsExistCalc(long person, DateTime dtUp, VO_TYPE type);

        #region Taxes

        /// <summary>
        /// Получить информацию о налогах за период.
        /// </summary>
        /// <param name="firm">Код учреждения.</param>
        /// <param name="idpers">Код сотрудника.</param>
        /// <param name="period">Период, за который нужна информация.</param>
        /// <param name="pay">0 - информация по начислениям, 1 - по удержаниям</param>
        /// <returns>Историю выплат по налогу. Ключ - Код выплаты. Значение - 
        /// выплаты по налогу для данной выплаты. 
        /// Неявный ключ - код начисления (для начислений налогов), код удержания (для удержаний);
        /// Значение - сумма выплаты по данному налогу.
        /// </returns>
        Dictionary<long, Dictionary<long, double>> GetTaxs(long firm, long idpers, DateTime period, int pay);

        void InsertTax(long code, int cdvo, double rsum, bool isHand);

        void InsertTax(long code, int cdvo, double rsum);

        void UpdateTax(long code, int cdvo, double rsum, bool isHand);

        void UpdateTax(long code, int cdvo, double rsum);

        bool IsExistTax(long code, int cdvo);

        /// <summary>
        /// Answers through two out flags named for the choice between UpdateTax and InsertTax for
        /// the same code and cdvo; as out parameters, both are assigned whenever it returns
        /// normally.
        /// </summary>
        void CheckTax(long code, int cdvo, out bool needUpdate, out bool needInsert);
        #endregion

        DataTable GetTableByQry(string qry);

        /// <summary>
        /// Возвращается коэффициент корректировки прожиточного минимума
        /// передаваемого за месяц & year & предыдущий месяц & year
        /// </summary>
        DataTable GetCorCoef(int year, int month, long idorg);

        /// <summary>
        /// returns 0 = not UTOG, 1 = local UTOG, 2 = regional UTOG
        /// </summary>
        int IsUTOG(long firm);

        DataTable GetGroupPayPeriod(long idpers, DateTime dtRp);

        /// <summary>
        ///Получить начисления за месяц
        /// </summary>
        DataTable GetSumPayPeriod(long idpers, DateTime dtRp, long group);

        DataTable GetLicHistoryOnPeriod(long person, DateTime date);

        DataTable GetOtherMonthFund(long person, DateTime dtRp, string cdfds, int groupBy);

        DataTable GetPrevMonthFund(long person, DateTime dtRp, string cdfds);

        DataTable GetAllCalcForPeriod(long idpers, DateTime dtRp, DateTime dtUp);

        /// <summary>
        /// Получение взносов за определенный период по определенному коду с учетом ограничений
        /// </summary>
        DataTable GetFondInPeriods(long person, DateTime dtUp, int cdfd, DateTime calcPeriod);

        /// <summary>
        /// Проверка одинаковой записи перед вставкой
        /// </summary>
        bool ContainsVo(long person, int voType, DateTime dtRp, DateTime dtUp, int cdvo, int days, double hours, double rpercent,
            double rsum, bool hand, string explan, double sumcalc, int privilage, double rsumprivilage, double rsum1, double rsum2, int isstorno,
            int idpost, int board, int plandays, double planhours, double planrevenue, DateTime dtPay, int cdmethod, int intt);

        /// <summary>
        /// Получение коэффициента индексации
        /// </summary>
        double Indexation(long person, DateTime dtRp);

        /// <summary>
        /// Проверка выборки
        /// </summary>
        /// <param name="charcode">charcode из таблиц erpvo</param>
        /// <returns>Возвращает Double SUM из записи</returns>
        double CheckVO(long person, DateTime dtRp, string charcode);

        bool IsExistVo(long person, DateTime dtRp, string charcode);

        void InsertMidSumVDR(int code, double midSum, double planSum);

        DataTable GetMidSumVDR(int code);

        DataTable GetPremiumListVoPeriod(long person, DateTime dt_pr, int part, int subpart);
    }
}
