/*
 * Declares the data operations around NaklDS. They read and save documents, total amounts,
 * renumber rows, search, check for errors and duplicates, and keep export settings. Some updates
 * move rows or references from an old card code to a new one. Most methods are keyed by a card
 * code, and period-based ones take an organisation, a period type and a period date.
 */
using System;
using System.Data;

using ZvitData;
using ZvitInterface;

namespace ZvitServerData
{
    public interface INaklData
    {
        NaklDS GetNaklRstData(NaklRstParam par);
        NaklDS GetDocNaklRstData(DocNaklRstParam par, bool onlyMain);
        int GetDocNaklRowCountAcordingFilterCond(long cardCode, string tableName, System.Collections.Generic.List<DocNaklFilterCondition> filterCondition);

        NaklDS GetDocMainNaklRstData(DocNaklRstParam par);
        /// <summary>
        /// This and FillDocNaklRstSum take the same VAT selection arguments. This one returns a
        /// FJ1201501_MAIN table, while the Fill form takes the row it works on from the caller.
        /// </summary>
        NaklDS.FJ1201501_MAINDataTable GetDocNaklRstSum(long cardCode, bool onlyVATAmounts, string vatAmountsFieldName, int vatAmountsTable, int vatAmountsLine, long vatDocCardCode, DocNaklRstParam par);
        void FillDocNaklRstSum(DataRow mainRow, bool onlyVATAmounts, string vatAmountsFieldName, int vatAmountsTable, int vatAmountsLine, long vatDocCardCode, DocNaklRstParam par);
        void MakeNaklRstReport(long idOrg, bool isOrgJur, EPeriodType perType, DateTime perDate, NaklGalsaRixType rstType, long fakeCardCode);
        NaklStatus GetNaklSendDPAStatus(long CardCode);
        NaklDS SaveDocNaklRstData(NaklDS ds);
        void SetNaklPer(long CardCode, long IDOrg, EPeriodType PerType, DateTime PerDate);
        long GetCardCodeByCharCode(string CharCode, int PerType, int Year, long IDOrg);
        void LogConvertNakl(long idOrg);
        NaklDS.NaklAdditionDataTable GetNaklAddition(int pertype, DateTime perdate, long idorg, string naklNum, 
            DateTime naklDate);
        void DeleteJ1201102(long cardcode);
        /// <summary>
        /// The new card code comes first and the old one second. UpdateCARDJOURNALOPERByNewCARCODE
        /// below takes them the other way round, and both are long, so a swap compiles.
        /// </summary>
        void UpdateTAB1AndTAB2CARDCODE(long cardcode_New, long cardcode_Old);

        /// <summary>
        /// Поиск строки входящего или исходящего РНН, для которой идет ссылка в указанном направлении
        /// </summary>
        long GetCardcodeByPeriodAndNaklType(DateTime PeriodDate, int PeriodTyp, long IDOrg, long naklType, bool isJur, bool isRVODDoc);

        NaklDS GetPNsByCardCode(long NaklCardCode);
        DataTable GetCardCodesPNsDocuments(long CardCodeNN);
        /// <summary>
        /// perDate is nullable. TabNum picks the table, and OutNum and InNum are passed separately.
        /// </summary>
        void ReNumDocNaklRst(long cardCode, int TabNum, bool sortByDate, int OutNum, int InNum, DateTime? perDate);
        /// <summary>
        /// The rows to delete are given as a list of row numbers, together with a column name and a
        /// table number.
        /// </summary>
        void DeleteRecByRowNum(long cardcode, string colName, int tableNum, System.Collections.Generic.List<int> RowNums);
        /// <summary>
        /// dt is passed by ref, so the implementation may replace the caller's table rather than
        /// only fill it.
        /// </summary>
        bool FormatINN(long cardcode, ref DataTable dt);
        bool CheckValInTableByCardcode(long cardcode);
        void FillDateInTab1(long cardcode);
        /// <summary>
        /// Takes the two lists of A1 values as inputs. dt, skipTab2 and skipTab1 are ref, so their
        /// values are both read and possibly changed, and warningCount is always assigned on
        /// return.
        /// </summary>
        bool CheckError(long cardcode, DateTime PerDate, bool onlyErrors, System.Collections.Generic.List<string> lstTab1_A1s, System.Collections.Generic.List<string> lstTab2_A1s, ref DataTable dt, ref int skipTab2, ref int skipTab1, out int warningCount);
        void UpdateDelDocReferences(long rnn_cardcode);
        
        /// <summary>
        /// Поиск строки для документа РНН (R0211501#0R)
        /// </summary>
        /// <param name="par">входные параметры поиска</param>
        /// <param name="beginLine">номер начальной строки</param>
        /// <param name="searchStr">искомая строка текста (с учетом регистра)</param>
        /// <param name="colName">код поиска</param>
        int SearchDocNaklRstLine(DocNaklRstParam par, int beginLine, string searchStr, out string colName);
    
        /// <summary>
        /// The TAB1 read takes checkExists and the TAB2 read does not; both filter by the given
        /// list of codes.
        /// </summary>
        NaklDS.FJ1201501_TAB1DataTable GetTab1NoSendDpaNakls(long Cardcode, System.Collections.Generic.List<long> codes, bool checkExists);
        NaklDS.FJ1201501_TAB2DataTable GetTab2NoSendDpaNakls(long Cardcode, System.Collections.Generic.List<long> codes);

        void UpdateTab1ZAGSTT(long cardcode, int prm);
        /// <summary>
        /// Unlike UpdateTab1ZAGSTT, rows are picked by nakl number, date and INN rather than by
        /// card code. DTVN is nullable.
        /// </summary>
        void UpdateTab1ZAGSTTAndDTVN(int stt, DateTime? DTVN, string Naklnum, DateTime NaklDate, string INN);
        void InsertNaklReg(System.Collections.Generic.Dictionary<string,string> dic_val);

        NaklDS GetNaklRstData5(NaklRstParam5 par);
        /// <summary>
        /// GetNaklRstData5_2 takes NaklRstParam, while GetNaklDocCount5_2 takes NaklRstParam5.
        /// </summary>
        NaklDS GetNaklRstData5_2(NaklRstParam par);
        NaklDS.NAKLRSTCNTDataTable GetNaklDocCount(NaklRstParam5 par);
        NaklDS.NAKLRSTCNTDataTable GetNaklDocCount5_2(NaklRstParam5 par);

        DataTable GetRnnYrlInfo(long cardcode);
        void UpdateCARDJOURNALOPERByNewCARCODE(long oldCardCode, long newCardCode);
        void UpdateVATAMOUNTS(long CardCodeRNN, int TabNum, long CardCodeDeclar, int cardLine, int cardTable, string cardfield, long kod);
        RstDocUreadDates[] GetRstNNUseradDates(long idOrg, long userId, DateTime curPerDate);
        int GetDocNaklRstMaxRowCount(long cardCode);
        DataTable GetNaklInfo(long CardCode);
        void FillDeptInIncomingRNN(long rnnCardCode, string dept);
        /// <summary>
        /// fetchedRowCount and page are paging arguments. The main and table column mappings are
        /// passed as two ExpSapInfo values.
        /// </summary>
        DataTable GetExpSapDataTable(long cardCode, ExpSapInfo MainExpSAPInfo, ExpSapInfo TabExpSAPInfo, int fetchedRowCount, int page);
        /// <summary>
        /// Settings are saved and loaded under the same form code, Guid string and settings name.
        /// </summary>
        void SaveExpSAPSetings(int FormCode, string Guid, string settingsName, System.Collections.Generic.List<ExpSapInfo> lstInfo);
        System.Collections.Generic.List<ExpSAPSettings> LoadExpSapSettings(int FormCode, string Guid, string settingsName);
        void UpdateNaklregInRnnTab2(long naklcode, bool isNaklReg);

        /// <summary>
        /// Проверка таблицы 2 вх.РНН
        /// </summary>
        /// <returns>Текст ошибки, если ошибок нет - пустая строка</returns>
        string CheckDuplicateIncomingNakl(long rstCardCode, DateTime PerDate, long IDORg);

        /// <summary>
        /// Проверка таблицы 3 вх.РНН
        /// </summary>
        /// <returns>Текст ошибки, если ошибок нет - пустая строка</returns>
        string CheckDuplicateOutgoingNakl(long rstCardCode, DateTime PerDate, long IDORg);


    }
}
