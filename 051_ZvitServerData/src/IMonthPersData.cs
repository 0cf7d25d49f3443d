/*
 * Declares disposable data access for the FP04 forms and the Tab05 to Tab10 tables, which come as
 * MAIN and TAB1 pairs. Rows are saved through separate update calls and deleted by card code.
 * Documents and tree nodes are read by organisation, period type and period date. Where one method
 * serves several forms, an int form code picks the form.
 */
using System;
using System.Data;
using ZvitData;

namespace ZvitServerData
{
    public interface IMonthPersData:IDisposable
    {
        /// <summary>
        /// Each FP04 update takes the typed MonthPers table of one form and one part, so the MAIN
        /// and TAB1 parts of a form are saved by separate calls.
        /// </summary>
        void UpdateFP0410B01_MAIN(MonthPers.FP0410B01_MAINDataTable dt);
        void UpdateFP0406B01_MAIN(MonthPers.FP0406B01_MAINDataTable dt);
        void UpdateFP0406B01_TAB1(MonthPers.FP0406B01_TAB1DataTable dt);
        void UpdateFP0407B01_MAIN(MonthPers.FP0407B01_MAINDataTable dt);
        void UpdateFP0407B01_TAB1(MonthPers.FP0407B01_TAB1DataTable dt);
        void UpdateFP0409B01_TAB1(MonthPers.FP0409B01_TAB1DataTable dt);
        void UpdateFP0409B01_MAIN(MonthPers.FP0409B01_MAINDataTable dt);
        void UpdateFP0410B01_TAB1(MonthPers.FP0410B01_TAB1DataTable dt);
        void UpdateFP0405B01_MAIN(MonthPers.FP0405B01_MAINDataTable dt);
        void UpdateFP0405B01_TAB1(MonthPers.FP0405B01_TAB1DataTable dt);
        void UpdateFP0408B01_MAIN(MonthPers.FP0408B01_MAINDataTable dt);
        void UpdateFP0408B01_TAB1(MonthPers.FP0408B01_TAB1DataTable dt);
        /// <summary>
        /// MAIN rows are deleted per form by card code. TAB1 rows go through DeleteTab1ByCode or
        /// DeleteTab1ByCardCode, which take a form code instead.
        /// </summary>
        void DeleteFP0405B01_MAINByCardCode(long cardcode);
        void DeleteFP0406B01_MAINByCardCode(long cardcode);
        void DeleteFP0407B01_MAINByCardCode(long cardcode);
        void DeleteFP0408B01_MAINByCardCode(long cardcode);
        void DeleteFP0409B01_MAINByCardCode(long cardcode);
        void DeleteFP0410B01_MAINByCardCode(long cardcode);
        void DeleteFP0400B01_MAINByCardCode(long cardcode);

        DataTable GetDocByFormCode(long code, long idorg, int pertype, DateTime perdate);
        /// <summary>
        /// FormatYrl and FillSP both need the organisation's EDRPOU and the dt_Sys_Fields table as
        /// well as the period. FillSP also takes a card code and a form type.
        /// </summary>
        long FormatYrl(long idorg, int pertype, DateTime perdate, string edrpouorg, DataTable dt_Sys_Fields);
        void FillSP(long cardcode, long idorg, string edrpouorg, int pertype, DateTime perdate, int formtype, DataTable dt_Sys_Fields);
        long ExistsDoc(long idorg, int formcode, int pertype, int formtype, DateTime perdate);
        /// <summary>
        /// Both checks take a row code and a form code, return a long, and hand back a card code
        /// through out.
        /// </summary>
        long CheckRowBeforeDeleteCanceled(long code, int formcode, out long cardcode);
        long CheckRowBeforeDeleteBegined(long code, int formcode, out long cardcode);
        void DeleteTab1ByCode(long code, int formcode);
        DataTable FormatingDocTreeNodes(long idorg, int pertype, DateTime perdate, long idparent);
        DataTable GetKvtPersonification(long cardcode);
        /// <summary>
        /// The table is named by a string and id_out is an object, so the compiler checks neither.
        /// </summary>
        void UpdateStartPage(long card_code, long start_page, string table_name, object id_out);
        /// <summary>
        /// GetRowsCount(int formcode, long cardcode) overloads this one and returns a string. The
        /// argument types, not the name, decide which one runs.
        /// </summary>
        int GetRowsCount(long card_code, string table_name);
        DataTable GetMainTable(long card_code, string table_name);
        DataTable GetTab6SumList(long card_code);
        DataTable GetTab7SumList(long card_code, string group_field);
        bool CheckTab6_8Exp(long idorg, int pertype, DateTime perdate, long yrlcardcode);
        DataTable GetP04TabByINN(string tabName, string fieldName, string inn, int FormCode, long idParent);
        DataTable GetTab6TAB1_OTK1(long cardcode);
        DataTable GetTab6TAB1_OTK1ANDTAB1_ZIC2(long cardcode);
        DataTable GetTab6byCardcode(long cardcode);
        DataTable GetTab6TAB1_OTK0(long cardcode);
        /// <summary>
        /// The Tab7 reads take two card codes, cardcode7 and cardcode6, while the matching Tab6
        /// reads above take one.
        /// </summary>
        DataTable GetTab7TAB1_OTK1(long cardcode7, long cardcode6);
        DataTable GetTab7TAB1_OTK1TAB1_ZIC2(long cardcode7, long cardcode6);
        DataTable GetTab7byCardcode(long cardcode7, long cardcode6);
        DataTable GetTab7TAB1_OTK0(long cardcode7, long cardcode6);
        long GetLastYrl(long idorg, int pertype, DateTime perdate, long form, DateTime crtdate);
        DataTable GetTableMainByCardCode(long code, int formcode);
        /// <summary>
        /// The new card code comes first, then cardcode_old, then the form code. Both codes are
        /// long, so swapping them still compiles.
        /// </summary>
        void UpdateTab1CardCode(long cardcode, long cardcode_old, int formcode);
        void UpdateCARDIdParent(long cardcode, long idparent);

        /// <summary>
        /// The Tab05 to Tab10 updates take an untyped DataTable, unlike the FP04 updates, so the
        /// compiler does not check their column layout.
        /// </summary>
        void UpdateTab05_MAIN(DataTable dt);
        void UpdateTab06_MAIN(DataTable dt);
        void UpdateTab07_MAIN(DataTable dt);
        void UpdateTab08_MAIN(DataTable dt);
        void UpdateTab09_MAIN(DataTable dt);
        void UpdateTab10_MAIN(DataTable dt);

        void UpdateTab05_TAB1(DataTable dt);
        void UpdateTab06_TAB1(DataTable dt);
        void UpdateTab07_TAB1(DataTable dt);
        void UpdateTab08_TAB1(DataTable dt);
        void UpdateTab09_TAB1(DataTable dt);
        void UpdateTab10_TAB1(DataTable dt);

        long GetMaxRECNO(int formcode, long cardcode);
        DataTable GetValuesFromTab2(long cardcode);
        DataTable GetValuesFromTab3(long cardcode);
        void DeleteTab1ByCardCode(long cardcode, int formcode);
        DataTable GetVerifyCardCodesByIdParent(long cardcode);
        string GetRowsCount(int formcode, long cardcode);
        /// <summary>
        /// orgId is nullable, unlike the long organisation codes taken elsewhere here.
        /// </summary>
        void FillFormTypeMonthPers(long? orgId);
    }
}
