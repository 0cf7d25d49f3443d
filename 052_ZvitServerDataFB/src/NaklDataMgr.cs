/*
 * Reads and saves the tax-invoice register on Firebird through the prepared commands and adapters
 * of NaklDataAdapters, using one connection per call. The register is kept in NaklDS as the header
 * table FJ1201501_MAIN and the line tables TAB1 and TAB2. GetDocNaklRstData loads every header of
 * the organisation, period and register type, picks one in memory by card code or portion, fills
 * one of the two line tables for that header's CARDCODE, and then accepts all changes.
 * SaveDocNaklRstData takes such a dataset back after edits, prepares keys for new lines, and lets
 * the three adapters write the header, TAB1 and TAB2 in that order.
 */
using System;
using System.Data;
using FirebirdSql.Data.FirebirdClient;
using ZvitData;
using ZvitInterface;
using ZvitServerData;

namespace ZvitServerDataFB
{
    /// <summary>
    /// The register of tax invoices (FJ1201501) read and saved over the adapters' queries of NaklDataAdapters, as the
    /// PostgreSQL layer's NaklDataMgr: a period's register of the organisation and type, its portion, and its incoming
    /// (TAB1: NAKL_TYPE 0, as NaklData2Mgr.AddNakl enters them) or outgoing (TAB2) lines. The members for which no query is written throw NotImplementedException.
    /// </summary>
    public class NaklDataMgr : INaklData
    {
        /// <summary>
        /// The register of par's card (CardCode, else RNNCardCode), or else of par's organisation, period and type in
        /// par's portion (HNP, none counting as 1; the first portion when par names none); with its first table's lines
        /// when FillFirstTable, else the second's, none when onlyMain. All lines come at once (no paging).
        /// </summary>
        public NaklDS GetDocNaklRstData(DocNaklRstParam par, bool onlyMain)
        {
            NaklDS ds = new NaklDS();
            // The header select and the line select both run on this one connection, which is
            // disposed when the method returns.
            using (FbConnection cn = DBConnect.NewConnect())
            {
                NaklDS.FJ1201501_MAINDataTable main = new NaklDS.FJ1201501_MAINDataTable();
                // The select is filtered only by register type, period type, period date and
                // organisation. Choosing one register by card or portion is left to the loop
                // below.
                using (FbCommand cmd = NaklDataAdapters.GetNaklRst0Select(cn))
                {
                    cmd.Parameters["RstType"].Value = (int)par.RstType;
                    cmd.Parameters["PerType"].Value = (int)par.PerType;
                    cmd.Parameters["PerDate"].Value = par.PerDate;
                    cmd.Parameters["IDOrg"].Value = par.IDOrg;
                    new FbDataAdapter(cmd).Fill(main);
                }
                // A card code above zero selects by CARDCODE. Otherwise the portion decides: with
                // no PortionRNN it is 1, so a row with a null HNP (counted as 1) matches and a row
                // with HNP 2 does not.
                long card = par.CardCode ?? par.RNNCardCode;
                int portion = par.PortionRNN == null ? 1 : par.PortionRNN.PortionNum;
                // Only the first matching header is imported, because the loop breaks after it.
                // When no header matches, the result has an empty MAIN table.
                foreach (NaklDS.FJ1201501_MAINRow row in main)
                    if (card > 0 ? row.CARDCODE == card : (row.IsHNPNull() ? 1 : row.HNP) == portion)
                    {
                        // ImportRow copies the row into the result's table together with its
                        // values and row state, so main itself is not handed to the caller.
                        ds.FJ1201501_MAIN.ImportRow(row);
                        break;
                    }
                // With only the header wanted, or with no header found, the method returns before
                // any line is read.
                if (onlyMain || ds.FJ1201501_MAIN.Count == 0)
                    return ds;
                // FillFirstTable picks both the select and the table to fill: the first line table
                // (TAB1) or the second (TAB2). The other line table stays empty.
                using (FbCommand cmd = par.FillFirstTable ? NaklDataAdapters.GetNaklRst1Select(cn) : NaklDataAdapters.GetNaklRst2Select(cn))
                {
                    // The lines are read for the chosen header's CARDCODE, so even a portion match
                    // reads the lines of the card it found.
                    cmd.Parameters["@CardCode"].Value = ds.FJ1201501_MAIN[0].CARDCODE;
                    new FbDataAdapter(cmd).Fill(par.FillFirstTable ? (DataTable)ds.FJ1201501_TAB1 : ds.FJ1201501_TAB2);
                }
            }
            // Every loaded row is marked Unchanged. SaveDocNaklRstData then writes back only the
            // rows the caller adds, edits or deletes after loading.
            ds.AcceptChanges();
            return ds;
        }

        public NaklDS GetNaklRstData(NaklRstParam par) { throw new NotImplementedException(); }
        public int GetDocNaklRowCountAcordingFilterCond(long cardCode, string tableName, System.Collections.Generic.List<DocNaklFilterCondition> filterCondition) { throw new NotImplementedException(); }
        public NaklDS GetDocMainNaklRstData(DocNaklRstParam par) { throw new NotImplementedException(); }
        public NaklDS.FJ1201501_MAINDataTable GetDocNaklRstSum(long cardCode, bool onlyVATAmounts, string vatAmountsFieldName, int vatAmountsTable, int vatAmountsLine, long vatDocCardCode, DocNaklRstParam par) { throw new NotImplementedException(); }
        public void FillDocNaklRstSum(DataRow mainRow, bool onlyVATAmounts, string vatAmountsFieldName, int vatAmountsTable, int vatAmountsLine, long vatDocCardCode, DocNaklRstParam par) { throw new NotImplementedException(); }
        public void MakeNaklRstReport(long idOrg, bool isOrgJur, EPeriodType perType, DateTime perDate, NaklGalsaRixType rstType, long fakeCardCode) { throw new NotImplementedException(); }
        public NaklStatus GetNaklSendDPAStatus(long CardCode) { throw new NotImplementedException(); }
        /// <summary>Writes the register's changed header, then its lines (a new line's CODE drawn from its table's
        /// generator first, as the adapters insert it), over the adapters of NaklDataAdapters; the rows come back with
        /// their keys.</summary>
        public NaklDS SaveDocNaklRstData(NaklDS ds)
        {
            using (FbConnection cn = DBConnect.NewConnect())
            {
                // Each line table gets its own generator for CODE. New TAB1 and TAB2 rows
                // therefore draw their keys independently, before any adapter inserts them.
                DBConnect.UpdatePrepare(cn, ds.FJ1201501_TAB1, "CODE", "GEN_FJ1201501_TAB1_ID");
                DBConnect.UpdatePrepare(cn, ds.FJ1201501_TAB2, "CODE", "GEN_FJ1201501_TAB2_ID");
                // A DataAdapter's Update sends only rows whose state is Added, Modified or
                // Deleted, and it accepts each row it writes. Unchanged headers and lines cause no
                // statement.
                NaklDataAdapters.GetNaklRst0Adapter(cn).Update(ds.FJ1201501_MAIN);
                NaklDataAdapters.GetNaklRst1Adapter(cn).Update(ds.FJ1201501_TAB1);
                NaklDataAdapters.GetNaklRst2Adapter(cn).Update(ds.FJ1201501_TAB2);
            }
            // The same NaklDS instance that was passed in is returned, now carrying the keys and
            // states the updates left in it.
            return ds;
        }
        public void SetNaklPer(long CardCode, long IDOrg, EPeriodType PerType, DateTime PerDate) { throw new NotImplementedException(); }
        public long GetCardCodeByCharCode(string CharCode, int PerType, int Year, long IDOrg) { throw new NotImplementedException(); }
        public void LogConvertNakl(long idOrg) { throw new NotImplementedException(); }
        public NaklDS.NaklAdditionDataTable GetNaklAddition(int pertype, DateTime perdate, long idorg, string naklNum, DateTime naklDate) { throw new NotImplementedException(); }
        public void DeleteJ1201102(long cardcode) { throw new NotImplementedException(); }
        public void UpdateTAB1AndTAB2CARDCODE(long cardcode_New, long cardcode_Old) { throw new NotImplementedException(); }
        public long GetCardcodeByPeriodAndNaklType(DateTime PeriodDate, int PeriodTyp, long IDOrg, long naklType, bool isJur, bool isRVODDoc) { throw new NotImplementedException(); }
        public NaklDS GetPNsByCardCode(long NaklCardCode) { throw new NotImplementedException(); }
        public DataTable GetCardCodesPNsDocuments(long CardCodeNN) { throw new NotImplementedException(); }
        public void ReNumDocNaklRst(long cardCode, int TabNum, bool sortByDate, int OutNum, int InNum, DateTime? perDate) { throw new NotImplementedException(); }
        public void DeleteRecByRowNum(long cardcode, string colName, int tableNum, System.Collections.Generic.List<int> RowNums) { throw new NotImplementedException(); }
        public bool FormatINN(long cardcode, ref DataTable dt) { throw new NotImplementedException(); }
        public bool CheckValInTableByCardcode(long cardcode) { throw new NotImplementedException(); }
        public void FillDateInTab1(long cardcode) { throw new NotImplementedException(); }
        public bool CheckError(long cardcode, DateTime PerDate, bool onlyErrors, System.Collections.Generic.List<string> lstTab1_A1s, System.Collections.Generic.List<string> lstTab2_A1s, ref DataTable dt, ref int skipTab2, ref int skipTab1, out int warningCount) { throw new NotImplementedException(); }
        public void UpdateDelDocReferences(long rnn_cardcode) { throw new NotImplementedException(); }
        public int SearchDocNaklRstLine(DocNaklRstParam par, int beginLine, string searchStr, out string colName) { throw new NotImplementedException(); }
        public NaklDS.FJ1201501_TAB1DataTable GetTab1NoSendDpaNakls(long Cardcode, System.Collections.Generic.List<long> codes, bool checkExists) { throw new NotImplementedException(); }
        public NaklDS.FJ1201501_TAB2DataTable GetTab2NoSendDpaNakls(long Cardcode, System.Collections.Generic.List<long> codes) { throw new NotImplementedException(); }
        public void UpdateTab1ZAGSTT(long cardcode, int prm) { throw new NotImplementedException(); }
        public void UpdateTab1ZAGSTTAndDTVN(int stt, DateTime? DTVN, string Naklnum, DateTime NaklDate, string INN) { throw new NotImplementedException(); }
        public void InsertNaklReg(System.Collections.Generic.Dictionary<string,string> dic_val) { throw new NotImplementedException(); }
        public NaklDS GetNaklRstData5(NaklRstParam5 par) { throw new NotImplementedException(); }
        public NaklDS GetNaklRstData5_2(NaklRstParam par) { throw new NotImplementedException(); }
        public NaklDS.NAKLRSTCNTDataTable GetNaklDocCount(NaklRstParam5 par) { throw new NotImplementedException(); }
        public NaklDS.NAKLRSTCNTDataTable GetNaklDocCount5_2(NaklRstParam5 par) { throw new NotImplementedException(); }
        public DataTable GetRnnYrlInfo(long cardcode) { throw new NotImplementedException(); }
        public void UpdateCARDJOURNALOPERByNewCARCODE(long oldCardCode, long newCardCode) { throw new NotImplementedException(); }
        public void UpdateVATAMOUNTS(long CardCodeRNN, int TabNum, long CardCodeDeclar, int cardLine, int cardTable, string cardfield, long kod) { throw new NotImplementedException(); }
        public RstDocUreadDates[] GetRstNNUseradDates(long idOrg, long userId, DateTime curPerDate) { throw new NotImplementedException(); }
        public int GetDocNaklRstMaxRowCount(long cardCode) { throw new NotImplementedException(); }
        public DataTable GetNaklInfo(long CardCode) { throw new NotImplementedException(); }
        public void FillDeptInIncomingRNN(long rnnCardCode, string dept) { throw new NotImplementedException(); }
        public DataTable GetExpSapDataTable(long cardCode, ExpSapInfo MainExpSAPInfo, ExpSapInfo TabExpSAPInfo, int fetchedRowCount, int page) { throw new NotImplementedException(); }
        public void SaveExpSAPSetings(int FormCode, string Guid, string settingsName, System.Collections.Generic.List<ExpSapInfo> lstInfo) { throw new NotImplementedException(); }
        public System.Collections.Generic.List<ExpSAPSettings> LoadExpSapSettings(int FormCode, string Guid, string settingsName) { throw new NotImplementedException(); }
        public void UpdateNaklregInRnnTab2(long naklcode, bool isNaklReg) { throw new NotImplementedException(); }
        public string CheckDuplicateIncomingNakl(long rstCardCode, DateTime PerDate, long IDORg) { throw new NotImplementedException(); }
        public string CheckDuplicateOutgoingNakl(long rstCardCode, DateTime PerDate, long IDORg) { throw new NotImplementedException(); }
    }
}
