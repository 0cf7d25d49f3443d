/*
 * Declares the script-facing operations on primary documents: listing parts, groups and templates
 * per organization, importing documents or reports from XML, finding, creating or opening
 * documents, reading send statuses and registration data, and managing appendices. Results come
 * back as IZDataSet or ZDataset sets, VisualDocument objects or plain values.
 */
using System;
using System.Data;

namespace MELVILIA.Document.Script.VB
{
  /// <summary>
  /// Интерфейс класса для работы с первичными документами.
  /// </summary>
  public interface IPrimaryDocsVB
  {
    IZDataSet GetParts();

    IZDataSet GetGroups(long orgId);

    IZDataSet GetTemplates(long orgId, long partId, long groupId);

    string GetTemplate (long orgId, long partId, string templateId);

    string GetTemplatesXML(long orgId);

    /// <summary>
    /// Both imports return an int and give back protoText through an out parameter; here docId is a
    /// long, while ImportReport takes it as a string plus an isParent flag.
    /// </summary>
    int ImportDoc (long orgId, long userId, long partId, string templateId, string docXML, long docId, DateTime docDate, out string protoText);

    int ImportReport(long orgId, long userId, string templateId, string docId, DateTime docDate, long isParent, string docXML, out string protoText);

    IZDataSet SeekDocumens (long orgId, string charCode, string num, DateTime docDate);

    VisualDocument CreateDocument(long orgId, string charCode, string num, DateTime docDate);

    VisualDocument OpenOrCreateDocument (long orgId, long userId, string charCode, string num, DateTime docDate, string exDocID, bool reWrite);

    /// <summary>
    /// Both status lookups return a bool beside two statuses given only through out parameters; the
    /// SDOC variant also needs the organization and an SDoc number.
    /// </summary>
    bool GetNaklSendStatuses(string ExDocID, out int sendDPAStatus, out int sendPartnerStatus);

    bool GetSDOCSendStatuses(long orgId, string ExDocID, int SDoc, out int sendDPAStatus, out int sendPartnerStatus);

    MELVILIA.Document.Script.VB.ZDataset GetDocKVT(string ExDocID, long cardCode);

    MELVILIA.Document.Script.VB.ZDataset GetPrimaryReestr(long idOrg, int docType, int docMove, DateTime dateBegin, DateTime dateEnd);

    /// <summary>
    /// Takes the same filter as GetPrimaryReestr plus a param string.
    /// </summary>
    MELVILIA.Document.Script.VB.ZDataset GetPrimaryReestrEx(long idOrg, int docType, int docMove, DateTime dateBegin, DateTime dateEnd, string param);

    MELVILIA.Document.Script.VB.ZDataset SentGetNDSPLTSTT(long idOrg, DataSet filterDS);

    DateTime GetNaklRegDate(string ExDocID);

    /// <summary>
    /// The file's contents are passed as raw bytes together with its full name, and the call
    /// returns a long.
    /// </summary>
    long AddAppendix (string fullFileName, byte[] fileData, string exDocID, long cardCode);

    string GetNaklRegNum(string ExDocID);

    long ExistRtfDoc(DateTime doc_date, string doc_num, double doc_sum, string partner_edrpou, DateTime datebeg, DateTime dateend);

    MELVILIA.Document.Script.VB.ZDataset GetAppendixSign(long cardCode, string exDocID, bool typeapp, bool typesign);

    bool ClearAppendix (long cardCode, string exDocID);

    string GetDocWebAdr(long userId, string ExDocID, long cardCode);
  }
}
