using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using ZvitInterface;
using PayInterface.Envr;
using static PayData.Calculate;


namespace PayInterface
{
    /// <summary>
    /// Stored calculation results, balances and grouping codes of an employee.
    /// </summary>
    public interface IPayCalculate
    {
        #region "Infomation"

        /// <summary>
        /// cd_exclude lists codes left out of the result; hand selects manually entered sums.
        /// </summary>
        Dictionary<long, Dictionary<long, CalculateItem>> GetCalcPerson(long idpers,
                                DateTime period, bool hand, List<long> cd_exclude);
        Dictionary<long, Dictionary<long, CalculateItem>> GetCalcPerson(long idpers,
                                DateTime period, bool hand);
        /// <summary>
        /// notassociated is an int switch, not a flag, passed on to the query.
        /// </summary>
        DataTable GetCalcPersonWithin(long idpers, DateTime DT_BEG, DateTime DT_END, 
                                      bool hand, List<long> cd_VO, int notassociated);

        /// <summary>
        /// Removes automatic accrual results of the period; the fund and posting variants below are
        /// removed separately.
        /// </summary>
        void DelCalcAuto(long idpers, DateTime period);
        void DelCalcAutoFund(long idpers, DateTime period);

        void DelPostingVo(long idpers, DateTime period);
        void DelPostingFund(long idpers, DateTime period);

        /// <summary>
        /// Получить начисления с проводками
        /// </summary>
        /// <param name="idpers">Внутренний код сотрудника</param>
        /// <param name="period">Дата периода</param>
        /// <returns>датасет начислений с проводками</returns>
        DataTable GetPostingVo(long idpers, DateTime period);
        /// <summary>
        /// Same as GetPostingVo, but for funds.
        /// </summary>
        DataTable GetPostingFund(long idpers, DateTime period);


        DataTable GetHandSum(long idpers, DateTime period, List<int> cdvos);
        DataTable GetHandSumFund(long idpers, DateTime period);

        /// <summary>
        /// Получить, полученное по рукам за период
        /// </summary>
        /// <returns></returns>
        DataTable GetHandSaldo(long idpers, DateTime period, List<int> cdvos, int hand);
        DataTable GetHandSaldo(long idpers, DateTime period, List<int> cdvos);
        RESTDataTable GetSaldo(long idpers, DateTime period, List<int> cdvos);

        /// <summary>
        /// hand is a short, matching the stored hand marker.
        /// </summary>
        void DelSaldo(long idpers, DateTime period, List<int> cdvos, short hand);

        /// <summary>
        /// получить материальную помощь
        /// </summary>
        /// <returns></returns>
        double GetMatHelp(long idpers, DateTime calcperiod,
                          DateTime currperiod, List<int> cdvo_mathelp,
                          List<int> cdvo, int FeePay, bool allyear);

        /// <summary>
        /// Получить данные для печати расчетного листка.
        /// </summary>
        /// <param name="idpers">ИД работника по которому куем</param>
        /// <param name="period">период за который куем</param>
        /// <returns></returns>
        CALCPAPERDataTable GetCalcPaper(long idpers, DateTime period);
        /// <summary>
        /// allperiod is an int switch, not a flag.
        /// </summary>
        double GetAllCalc(long idpers, DateTime dt_rp, int vo_type, int allperiod);
        DataTable GetAllCalcTab(long idpers, DateTime dt_rp, int vo_type, int allperiod);
        /// <summary>
        /// stornorec also selects how reversal records are treated.
        /// </summary>
        DataTable GetAllCalcTab(long idpers, DateTime dt_rp, int vo_type, int allperiod, int stornorec);
        /// <summary>
        /// Способ группировки сотрудника по начисленям
        /// </summary>
        /// <returns>код группы</returns>
        long GetAssociatedNext(long firm);

        /// <summary>
        /// Reads the grouping code stored on one record.
        /// </summary>
        long GetAssociatedCD(long code);
        long GetCodeVOByCdvo(long idpers, int cdvo, DateTime dt_rp, DateTime dt_up);
        /// <summary>
        /// The second overload moves every record of an employee from one grouping to another.
        /// </summary>
        void SetAssociatedCD(long code, long associated);
        void SetAssociatedCD(long idpers, int associated_old, int associated_new);
        /// <summary>
        /// Clears grouping from a single record by its code.
        /// </summary>
        void DelAssociated(long code);

        /// <summary>
        /// Удаление способа группировки из всех начислений выбранного сотрудника
        /// </summary>
        /// <param name="idpers">код сотрудника</param>
        /// <param name="associated">код способа группировки по начислениям</param>
        void DelAssociatedByCD(long idpers, long associated, long code = 0);


        /// <summary>
        /// Map of record codes to grouping code for the firm in the given period.
        /// </summary>
        Dictionary<long, long> GetAssociated(long firm, long associated, DateTime dt_rp);
        DataTable GetAssociatedSum(long firm, long idpers, DateTime period, List<int> cdvos);

        /// <summary>
        /// Способ группировки сотрудника По места работы
        /// </summary>
        /// <returns></returns>
        long GetGroupCDNext(long firm);

        /// <summary>
        /// Grouping by workplace mirrors the accrual grouping above.
        /// </summary>
        long GetGroupCD(long code);
        void SetGroupCD(long code, long codegroup);
        void DelGroup(long idpers, long codegroup);
        Dictionary<long, long> GetGroup(long firm, long codegroup, DateTime dt_rp);
        DataTable GetGroupSum(long firm, long idpers, DateTime period, List<int> cdvos);

        /// <summary>
        /// Grouping for payments; SetGroupPayCDs applies the value to several records derived from
        /// code.
        /// </summary>
        long GetGroupPayNext(long firm);
        long GetGroupPayCD(long code);
        void SetGroupPayCD(long code, long grouppay);
        void SetGroupPayCDs(long code, long grouppay);
        void UpdGroupPayCDs(long idpers, long old_grouppay, long new_grouppay);
        void DelGroupPay(long idpers, long grouppay);

        Dictionary<long, long> GetGroupPay(long firm, long grouppay, DateTime dt_rp);
        DataTable GetGroupPaySum(long firm, long idpers, DateTime period, List<int> cdvos);
        #region Расчетные функции

        /// <summary>
        /// isrest includes carry-over balances in the sums.
        /// </summary>
        DataTable GetPaySum(long firm, long idpers, DateTime dt_up, List<int> cdvos,
                                bool isrest);

        /// <summary>
        /// withoutTax is an int switch.
        /// </summary>
        double GetNotPaySum(long idpers, DateTime dt_rp, int withoutTax);
        double GetNotPaySumNew(long idpers, DateTime dt_rp, bool isBegin);

        NOTPAYDataTable GetFreePay(long idpers, DateTime dt_beg,
                                   DateTime dt_end, List<int> cdvos);
        /// <summary>
        /// Получить фиксированную з/п для медиков
        /// </summary>
        /// <param name="idpers">код сотрудника</param>
        /// <param name="dt_rp">период на который производится выборка</param>
        /// <returns>фиксированная з/п, если фиксированная з/п не задана, то вовзращается исходная з/п</returns>
        double GetIndFix(long idpers, DateTime dt_rp);
        /// <summary>
        /// Set, Is and Del act on the same value that GetIndFix reads, keyed by employee and
        /// period.
        /// </summary>
        void SetIndFix(long idpers, DateTime dt_rp, double rsum);
        bool IsIndFix(long idpers, DateTime dt_rp);
        void DelIndFix(long idpers, DateTime dt_rp);
        /// <summary>
        /// Stores a certificate number on the record with the given code.
        /// </summary>
        void SetNUMMEDCERTIFByCode(long code, string nummescertif);
        string GetNUMMEDCERTIFByCode(long code);
        #endregion

        #endregion
    }
}
