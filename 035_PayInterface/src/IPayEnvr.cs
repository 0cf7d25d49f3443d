/*
 * Declares the per-firm environment: parameters, methods, postings, funds, pay kinds and their
 * parameters, table entries, schedules, user accounts and their blocks, plan time, units, boards,
 * and person charges and deductions. Almost every member takes the firm first. Several setters
 * return a value of the same type they were given, while SetParams, SetVosParam, SetUnits and
 * SetPeriodAvans return nothing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using ZvitInterface;
using static PayData.Graphic;
using static PayData.Funds;
using static PayData.Vos;
using static PayData.Posting;
using static PayData.Params;
using PayInterface.Envr;
using PayInterface.Units;
using PayInterface.Calculate;

namespace PayInterface
{
    public interface IPayEnvr
    {
        /// <summary>
        /// isclone and reload are flags chosen by the caller, and SetParams takes the same
        /// OrgParams type back.
        /// </summary>
        OrgParams GetParams(long firm, bool isclone, bool reload);
        void SetParams(long firm, OrgParams method);

        EnvrObjItem GetEnvr(long firm);
        /// <summary>
        /// Same return type as GetEnvr, taking only the firm.
        /// </summary>
        EnvrObjItem ReInitEnvr(long firm);

        MethodList GetMethods(long firm);
        MethodList SetMethods(long firm, MethodList method);
        PostingList GetPostings(long firm);
        PostingList SetPostings(long firm, PostingList posting);
        FUNDSDataTable GetFunds(long firm);
        /// <summary>
        /// Saving funds also takes a postings table, and SetVos additionally takes parameters,
        /// table entries and the user id; both return the table type they saved.
        /// </summary>
        FUNDSDataTable SetFunds(long firm, FUNDSDataTable fund, POSTINGDataTable posting_in);
        VOSDataTable GetVos(long firm);
        VOSDataTable GetVos(long firm, DateTime period);
        VOGROUPDataTable GetVoGroups(long firm);
        VOPARAMDataTable GetVosParam(long firm);
        VOSDataTable SetVos(long firm, VOSDataTable vo, POSTINGDataTable posting_in,
                            VOPARAMDataTable param_in, List<TabEntrVo> tabentr_in,
                            string user_id);
        void SetVosParam(long firm, VOPARAMDataTable param);

        bool IsMedVo(long firm, int cdvo);
        /// <summary>
        /// IsVo checks a pay code against either a list of VO_NUM values or a single one.
        /// </summary>
        bool IsVo(long firm, int cdvo, List<VO_NUM> vo_num);
        bool IsVo(long firm, int cdvo, VO_NUM vo_num);

        TabEntrList GetTableEntrieces(long firm);
        TabEntrList SetTableEntrieces(long firm, TabEntrList tabentr);

        GraphicList GetGraphics(long firm);
        GraphicList SetGraphics(long firm, GraphicList graphic);

        UserAccount SetUserAccount(long firm, UserAccount UAcc);

        /// <summary>
        /// The block members share one key shape: the firm, a user id, a part string and a list of
        /// items. Setting returns the account, while deleting and checking return a bool.
        /// </summary>
        UserAccount SetBlockUAcc(long firm, string userID, string part, List<string> items);
        bool DelBlockUAcc(long firm, string userID, string part, List<string> items);
        bool IsBlockUAcc(long firm, string userID, string part, List<string> items);

        (PLANTIMEDataTable, GraphicList) GetPlanYear(long firm, int codegraphic, int year,
                                       bool refreshPlan, bool refreshCalendar,
                                       ref GraphicList graphic, string user_id);
        /// <summary>
        /// GetUnits selects by firm, persons, syspayment and a UNITITEM, while SetUnits takes back
        /// a whole DataTable.
        /// </summary>
        DataTable GetUnits(long firm, long persons, long syspayment, UNITITEM item);
        void SetUnits(long firm, DataTable table);

        // ReSharper disable once InconsistentNaming
        BoardItem GetBoard(Units.LicSchetItem person, DateTime period, int cdvo, int graphic,
                                    RB_TYPE recalc);
        /// <summary>
        /// Looks up a board by its own id, unlike the overload above, which selects by person,
        /// period, pay code, schedule and RB_TYPE.
        /// </summary>
        BoardItem GetBoard(long idboard);
        List<BoardItem> GetPersonBoards(Units.LicSchetItem person, DateTime period, 
                                        RB_TYPE recalc);

        /// <summary>
        /// Builds a CalendarItem for one person and schedule over a date range. The call also
        /// carries a logging flag, the user id, tn and syspayment.
        /// </summary>
        CalendarItem GetVirtualBoard(long firm, long idpers, int cd_graphic,
            DateTime dt_beg, DateTime dt_end, bool showlog, string _UserID, int tn, int syspayment,
            bool is_calc_pervo);
        PLANTIMEDataTable GetPlanTime(long firm, int codegraphic, DateTime dt_rp, string user_id);

        /// <summary>
        /// Splits the span between two dates into years, months and days through out parameters,
        /// and returns a bool.
        /// </summary>
        bool GetSeniority(DateTime dtBeg, DateTime dtEnd, out int pyears,
            out int pmonths, out int pdays);
        void InitHotSpr(long firm);
        void InitHotSprGlobal();

        Dictionary<int, Units.LicChargeItem> GetPersonCharge(long firm, long idpers, long syspayment);
        // ReSharper disable once InconsistentNaming
        bool IsCalcBoardVO(long firm, long idpers, long syspayment, int sysgraphic, DateTime period,
            long cdvo, int graphic);
        /// <summary>
        /// Same inputs as the bool overload above it, but the result comes back as two dates
        /// through out parameters.
        /// </summary>
        void IsCalcBoardVO(long firm, long idpers, long syspayment, int sysgraphic, DateTime period,
            long cdvo, int graphic, out DateTime dt_beg, out DateTime dt_end);
        Dictionary<int, Units.LicChargeItem> GetCalcBoardVO(long firm, long idpers,
            long syspayment, int sysgraphic, DateTime period);
        Dictionary<int, Units.LicDeducateItem> GetPersonDeducate(long firm, long idpers);

        /// <summary>
        /// Lists the firm's user accounts, leaving out the one with excludeID.
        /// </summary>
        UACCDataTable GetUserAccounts(long firm, string excludeID);
        JobsItem GetJobs(long firm, long code);
        void SetPeriodAvans(long firm, short day, bool addall);
        /// <summary>
        /// Maps a pay code of the firm to its VO_NUM.
        /// </summary>
        VO_NUM GetSysPay(long firm, int cdvo);
    }    
}
