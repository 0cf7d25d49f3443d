/*
 * Declares the document-card operations a data layer supplies on top of ICardTablesData. They
 * cover creating, finding and deleting cards, reading and writing their form tables and blobs,
 * send and portion states, registers, unread marks and consolidation. Saving a card's tables is
 * split: BeginSaveCardTable or BeginInsertCardTable returns an IDbTransaction and a parameter
 * prefix, and EndSaveCardTable later takes that transaction back. The Seek* lookups that return a
 * bool give the found code through an out parameter.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.IO;
using ZvitData;
using ZvitInterface;
using ZvitInterface.Adm;
using ZvitInterface.RTFDoc;

namespace ZvitServerData
{
    /// <summary>
    /// What the data layers (ZvitServerDataFB, ZvitServerDataPg, ZvitServerDataOra) offer for this job;
    /// DataFactory creates the class of the configured layer.
    /// </summary>
    public interface IRepData : ICardTablesData
    {
        long CreateDocument(DocCrtParam p);
        bool DeleteDocument(long CardCode);
        bool DeleteChildDocuments(long cardCode);
        /// <summary>
        /// Overload of SeekByExDocId with a nullable formCode; the other overload takes only the
        /// organisation and exchange id.
        /// </summary>
        bool SeekByExDocId(long idOrg, long? formCode, string exDocId, out long cardCode);
        bool SeekRtfByExDocId(RTFDocCrtParam rtfDocCrtParam, string exDocId, out long cardCode);
        long SeekDocument(string charCode, int perType, DateTime perDate, long idOrg);
        long GetDocumentCDByPeriod(string TmplName, DateTime PeriodDate, int PeriodTyp, long IDOrg, bool? inTrash, Dictionary<string, string> callerAttrs);
        DataTable DocDataSetParam(string CharCode, int PerType, DateTime PerDate, long IDOrg, bool? inTrash);
        /// <summary>
        /// On return the caller holds both the reader and the command through out parameters.
        /// IDataReader and IDbCommand are both IDisposable.
        /// </summary>
        bool GetCardTableReader(long CardCode, string TabName, int fetchRowCount, int portion, out IDataReader dataReader, out IDbCommand dataCommand);
        void SaveCardTableData(DataSet doc_ds, bool delete_rows, long card_code);
        /// <summary>
        /// The target table, key column and blob column are passed as plain strings. This overload
        /// reads the bytes from a Stream; the next one identifies the data by a Guid.
        /// </summary>
        void UpdateBlobFromStream(string tableName, string keyFldName, long keyFldVal, string blobFldName, Stream stream);
        void UpdateBlobFromStream(string tableName, string keyFldName, long keyFldVal, string blobFldName, Guid streamID);
        void ClearCardDocTable(long card_code, string tableName);
        void SaveExchangeDocId(string exchDocId, long cardCode);
        void SaveDocSrcAddr(long cardCode, int srcAddrTyp, string srcRcvPar);
        string GetExchangeDocId(long cardCode);
        bool ExistsExchDocId(string exchDocId);
        bool SeekByExDocId(long idOrg, string exDocId, out long cardCode);
        string GetCardSttName(int sttCode);
        List<RDAdditionalInfo> GetRDAdditionalInfo(long[] cardCodes);
        DocJournalDS.CARDSENDSTTDataTable GetCardSttNames();
        List<string> GetDocSignActionNames(long cardCode);
        string GetDocIdByCardCode(long cardCode);
        /// <summary>
        /// Takes raw query text and a record-set number, and returns a whole DataSet.
        /// </summary>
        DataSet OpenQuery(string TextQuery, int NumRecordSet);
        DataTable FindSppQuery(long idorg, DateTime perdate);
        bool UpdateCardByCardCode(long cardcode, string docname, int status);
        int GetPartByDocSign(long DocSignId);
        /// <summary>
        /// GetRepRst has three overloads that all return REPRST2 rows. They differ in their extra
        /// inputs: a calendar card and flags, a form code, or a form code and a move type.
        /// </summary>
        RepDS.REPRST2DataTable GetRepRst(RepListForSignRstParams prms, RepListCalCard calcard, bool forCalendar, long userID, bool edit_form);
        RepDS.REPRSTDOCCNTDataTable GetRepRstExpiredDocCount(RepListForSignRstParams5 prms, long userID, bool edit_form, bool hideUread);
        RstDocUreadDates[] GetRstDocUseradDates(long idOrg, long userId, bool byPeriods, EPeriodType curPerType, DateTime curPerDate, ZFormPartSubSys subSys, DocMoveType moveType, List<int> formCodes);
        RepDS.REPRST2DataTable GetRepRst(RepListForSignRstParams prms, long form_code, long userID);
        RepDS.REPRST2DataTable GetRepRst(RepListForSignRstParams prms, long form_code, long userID, long movetype);
        UprocDocList GetUprocessedReps(long idOrg);
        DataTable GetFormatedFormPrtUsrByOrg(long org_code);
        DataTable GetBudgetCardTable(long CardCode);
        void UpdateFormByCARDCODE(long cardcode, decimal formcode);
        DataTable GetCardCodesByIdParent(long cardcode);
        /// <summary>
        /// Starts a table save and hands the transaction to the caller, along with the parameter
        /// prefix through an out parameter. The same transaction must be passed to
        /// EndSaveCardTable.
        /// </summary>
        IDbTransaction BeginSaveCardTable(DataSet doc_ds, long card_code, out string paramPrefix);
        /// <summary>
        /// Same as BeginSaveCardTable, with an ITableSchemaCache from which the layer can read
        /// table schemas by name.
        /// </summary>
        IDbTransaction BeginInsertCardTable(ITableSchemaCache metaCache, DataSet doc_ds, long card_code, out string paramPrefix);
        /// <summary>
        /// Finishes the work begun by BeginSaveCardTable or BeginInsertCardTable, using the
        /// transaction they returned.
        /// </summary>
        void EndSaveCardTable(IDbTransaction trans, DataSet ds);
        void SaveCardCtrlSumData(decimal? ctrl_sum, long code);
        void SaveCardNotesData(string notes, long code);
        void SaveCardNotationData(string notes, long code);
        long GetFormCodeByFileName(string fileName);
        long GetFormCodeByFileNameFromCardJrnl(string fileName);
        void UpdateDocId(long cardCode, string newId);
        /// <summary>
        /// Marks the operation op as read by the user, for a document identified by its
        /// UreadDocType and id.
        /// </summary>
        void MarkDocOpReaded(UreadDocType docType, long docId, long idUser, DocSendStt op);
        RepDS.UREADCNTDataTable GetUReadCount(long idUser, long idOrg);
        DataTable GetUReadOp(UreadDocType ureadDocType, long idUser, long cardCode);
        void SetDocReceiver(long cardCode, MailAddrType? addrType, string addrPar);
        /// <summary>
        /// Returns the term through an out parameter rather than as a return value.
        /// </summary>
        void GetFormSendTerm(int formCode, EPeriodType perType, DateTime perDate, out DateTime term);
        void SaveConsStatus(ConsolidateStatus status, long cardCode);
        ConsolidateStatus GetDocConsStatus(long cardCode);
        /// <summary>
        /// Three bool filters narrow the card codes of a form, period and organisation.
        /// </summary>
        List<long> GetCardCodesByParam(string charcode, int perType, DateTime perDate, long IDOrg, bool isConsoled, bool isCorp, bool isQualifier);
        void SetCardDeleted(long cardCode, bool deleted);
        DataTable GetTableAutoProcessDocVALREREL(long IDOrg, DateTime dtBeg, DateTime dtEnd, int MoveType, List<DocSendStt> SendSttFltr);
        bool CheckExistsUSCDOG(string CharCode, long IdOrg, string guid);
        DataTable GetDocsFromVALREREL(long IDOrg, long IDUsr);
        DataTable GetDocsFromVALRERELOnline(long IDOrg, long IDUsr);
        DataTable GetVALRERELDocsToSend(long IDOrg);
        int SaveDocSTTInPackets(long cardCode, int docSendStt);
        /// <summary>
        /// SetPortionSendStt and GetPortionSendStt key a portion's state by a nullable docSignCode
        /// together with a file name.
        /// </summary>
        void SetPortionSendStt(long? docSignCode, string fileName, DocSendStt sendStt);
        DocSendStt GetPortionSendStt(long? docSignCode, string fileName);
        void ChangeFileNameInDocSign(string oldName, string newName);
        void SaveDocParent(long cardCode, long parentCode);
        long SeekVATReturnDoc(long orgCode, int rstType, DateTime dataR, string nomR);
        DataTable GetAblincksCardTable(long CardCode, bool AddCons);
        DataTable GetAblincksCardTableWithoutMoveType(long CardCode);
        /// <summary>
        /// Returns a long, which GetConsProp, GetConsDocs and DelConsProp take as their code.
        /// </summary>
        long SaveConsProp(ConsolidationProperty cp, long IDOrg, long UserId);
        DataTable GetConsRst(int perType, DateTime perDate);
        DataTable GetConsTmpl();
        ConsolidationProperty GetConsProp(long code);
        DataTable GetConsDocs(long code, string cpid, bool reports);
        void DelConsProp(long code);
        /// <summary>
        /// GetConsRules and SetConsRules read and write a form's rules as a DataTable keyed by form
        /// code.
        /// </summary>
        DataTable GetConsRules(int formCode);
        void SetConsRules(int formCode, DataTable rules);
        RepDS.CARDTABLESDataTable GetRtfCardTables();
        List<long> SeekDocumentsRepCodeByIdParent(long idOrg, long formCode, int idRepCode, long idParent);
        void UpdateSOFTWAREAndFlagInCard(long cardcode, bool FillSoftware, string softStr);
        string GetSOFTWAREInCard(long cardcode);
    }
}
