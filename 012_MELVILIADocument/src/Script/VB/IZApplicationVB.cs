/*
 * Declares the application services visible to document scripts, grouped by the dashed separators:
 * creating and opening VisualDocument objects by parameters, condition string, code or ExDocID;
 * reading organizations, persons and documents as ZDataset results; running queries; checking
 * duplicates; and handling send status, trash, certificate requests and parent links. Most calls
 * are scoped by an organization ID passed as a long and a user ID passed as an int. Documents are
 * addressed either by a numeric card code or by an ExDocID string, and several operations come in
 * both forms.
 */
using System;
using System.Data;
using System.Collections.Generic;
using MELVILIA.Document.MetaInfo;

namespace MELVILIA.Document.Script.VB
{
  public interface IZApplicationVB
  {
    // ----------------------------------------------------------------
    VisualDocument CreateDocumentByParam(string char_code, int PeriodTyp, DateTime PeriodDate, int part_type, long id_org, int id_user, int? id_rep_code, string rep_code_num);

    VisualDocument CreateDocumentByCondStr(string cond_str, long id_org, int id_user);

    VisualDocument OpenDocumentByCode(long Code, bool BasDisable);

    /// <summary>
    /// Takes a callerAttrs string dictionary, as GetDocumentCDByPeriod does.
    /// </summary>
    ZDataset DocumentsDataSet(string CondString, bool Refreshe, long IDOrg, Dictionary<String, String> callerAttrs);
    // ----------------------------------------------------------------
    ZDataset OrgDataSet(long IDOrg);
    
    ZDataset ParentOrgDataSet(long IDOrg);
    
    ZDataset OrgAdrDataSet(long IDOrg);

    // ----------------------------------------------------------------
    long GetDocumentCDByPeriod (string TmplName, int PeriodTyp, DateTime PeriodDate, int PeriodModifier, long IDOrg, Dictionary<String, String> callerAttrs);
    // ----------------------------------------------------------------
    ZDataset PhisPers(long IDOrg);
      
    ZDataset ShareHolders(long IDOrg);
      
    ZDataset OtherPhys(long IDOrg);

    /// <summary>
    /// Takes query text and a record-set number; RunSQL takes the text alone.
    /// </summary>
    ZDataset OpenQuery(string TextQuery, int NumRecordSet);

    ZDataset DocDataSetParam(string CharCode, int PerType, DateTime PerDate, long IDOrg);

    /// <summary>
    /// Returns the field value as an object, given a ZDataset, the current document and a
    /// docCondition string.
    /// </summary>
    object GetDocsFldVal(ZDataset zDS, VisualDocument currVDoc, string FieldName, long IDOrg, string docCondition);

    string GetValFromDocStr(long cardCode, string fieldName);

    /// <summary>
    /// card_code is a double here, in GetCardData and in DocVal, while most other methods take card
    /// codes as long.
    /// </summary>
    int CheckDuplicate (double card_code, long form_code, DateTime per_date, int per_type, string tin, string ktsz, string kplg1, long id_org);

    void SaveDocument(VisualDocument visualDocument, int Mode);

    ZDataset GetCardData(double card_code);

    ZDataset GetP04TabByINN(string INN, long TabNum, int FormCode, long IdParent, DateTime perDate, bool isJur);

    ZDataset GetP04TabByINNMon(string INN, long TabNum, long NMonth, int FormCode, long IdParent, DateTime perDate, bool isJur);

    object GetSprValue(string TableName, string KeyName, string KeyValue, string ValueName);

    /// <summary>
    /// Returns a double for a field of a document found by char code, period, condition and card
    /// code.
    /// </summary>
    double DocVal (string fldName, string charCode, DateTime perDate, int perType, string docCondition, double cardCode, long id_org);

    object GetConfigParam (string name);

    // ----------------------------------------------------------------
    VisualDocument CreateGovQryByCharCode(string charCode, long idOrg, int idUser);

    VisualDocument CreateNNRequest(long idOrg, int userId);

    ZDataset FillNNStatusDS(DataSet filterDs);

    ZDataset BuildNNStatusDS();

    int GetDogIntervalCount(DateTime dateFrom, DateTime dateTo, int intvlType);

    ZDataset RunSQL(string TextQuery);

    long SeekOrg(string edrpou, string dept);

    VisualDocument OpenOrCreateByExDocID(string char_code, int PeriodTyp, DateTime PeriodDate, int part_type, long id_org, int id_user, string ExDocID, bool reWrite);

    /// <summary>
    /// This and the following methods down to GetDocStatusByCode come in pairs, one keyed by
    /// ExDocID and one by cardCode.
    /// </summary>
    int GetSendSTTByExDocID(string ExDocID);
    int GetSendSTTByCode(long cardCode);

    void MoveToTrash(long userID, string ExDocID);
    void MoveToTrashByCode(long userID, long cardCode);

    bool GetInTrashStatus(string ExDocID);
    bool GetInTrashStatusByCode(long cardCode);

    /// <summary>
    /// Gives Edrpou and Dept only through out parameters; SeekOrg takes the same pair of strings
    /// and returns a long.
    /// </summary>
    void GetCurrentFirm(long IdOrg, out string Edrpou, out string Dept);

    int GetDocStatus(string ExDocID);
    int GetDocStatusByCode(long cardCode);

    Int64 GetPrgVersion();

    // ----------------------------------------------------------------
    VisualDocument CreateNewRnn(string char_code, string ExDocID, int PeriodTyp, DateTime PeriodDate, long id_org, int id_user);

    int GetRnnPortion(long IDOrg, int PeriodTyp, DateTime PerDate, int RstType);

    // ----------------------------------------------------------------
    VisualDocument CreateOrOpenCertReq(int reqType, bool isVALREREL, string ExDocID, long id_org, int id_user);

    void RefreshCertReq(string ExDocID);

    DateTime GetDocCrtDate(string ExDocID);

    bool ExistInPackbyGrpCode(double card_code, string grpCode);

    /// <summary>
    /// GetIDParent and SetIDParent read and write a document's parent ID by card code.
    /// </summary>
    long GetIDParent(long cardCode);

    void SetIDParent(long cardCode, long idParent);

    VisualDocument OpenDocumentByExDocID(long id_org, int id_user, string ExDocID);

    // For GovCertReq --------------------------------------------
    ZDataset GetFormPartsAndGroups(long idOrg, long idUser, int perType, DateTime perDate);

    void SaveNotation(long cardCode, string notation);

    ZDataset GetForms(long idOrg, long idUser, int perType, DateTime perDate, int part, int group);

    // ----------------------------------------------------------------
    int MOZ_CheckDuplicate(long id_org, int card_year, double card_code, string n113);

    int TTN_CheckDuplicate(long id_org, int card_year, long card_code, string docNum);
    // ----------------------------------------------------------------
  }
}
