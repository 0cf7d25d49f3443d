/*
 * Declares the data operations on RTF documents that a data layer supplies: parts, groups and
 * templates with their links, the register queries driven by RTFGalsaRixParams, card operations
 * and events, and export bookkeeping. Several queries come in pairs. One member returns a new
 * table, and its "2" twin fills a table the caller passes by ref. No member here depends on
 * another having been called first; each works only from its own arguments.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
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
    public interface IRTFsDataMgr
    {
        RTFDocDS.RDPARTDataTable GetParts();
        RTFDocDS.RDGROUPDataTable GetGroups(int currentFirm);
        /// <summary>
        /// Overload of GetGroups that also narrows by part and takes an addAll flag; both overloads
        /// return the same RDGROUP table type.
        /// </summary>
        RTFDocDS.RDGROUPDataTable GetGroups(int currentFirm, int part, bool addAll);
        RTFDocDS.RDTEMPLATEDataTable GetTemplates(int currentFirm, RTFDocPart codePart);
        /// <summary>
        /// Takes the same firm and part as GetTemplates, plus the user id, group, SDoc type and
        /// edrpou as inputs to the check.
        /// </summary>
        RTFDocDS.RDTEMPLATEDataTable GetTemplatesWithAccessCheck(int currentFirm, RTFDocPart codePart, int userId, int idgrp, SDoc sDocType, string edrpou);
        void UpdateGroupName(string groupName, int codeGroup, int codePart, int currentFirm, bool isUser);
        RTFTmplDS.RDCARDLINKSDataTable GetRTFCardLinks(long cardCode);
        /// <summary>
        /// UpdateRTFLinks has two overloads chosen by the table type passed: RDCARDLINKS rows here,
        /// RDTMPLLINKS rows in the other.
        /// </summary>
        void UpdateRTFLinks(RTFTmplDS.RDCARDLINKSDataTable table);
        void UpdateRTFTemplate(RTFTmplDS.RDTEMPLATEDataTable table);
        void UpdateRTFLinks(RTFTmplDS.RDTMPLLINKSDataTable table);
        void DeleteFromRTFLinks(long parentTmplCode, bool parentIsUser);
        bool DeleteGroupAndAllChildGroupsTemplate(int codeGroup, int codePart, int currentFirm, bool isUser);
        /// <summary>
        /// codeGroup is nullable, so callers may pass no group code; the int result is returned to
        /// the caller.
        /// </summary>
        int InsertGroup(string nameGroup, int codePart, int? codeGroup, int currentFirm, bool isUser);
        void DeleteRtfTemplate(int code, bool isUser);
        int GetPartByGrpCode(int grpCode, long? orgCode);
        int GetPartByCardCode(long cardCode);
        DataTable GetPartSingleByCardCode(long cardCode);
        RTFDocDS.RDRSTDataTable GetGalsaRix(RTFGalsaRixParams prms);
        RTFDocDS.RDRSTCNTDataTable GetGalsaRixCount(RTFGalsaRixParams prms);
        /// <summary>
        /// Because rstTable is passed by ref, the implementation may replace the table object
        /// itself. Callers should read the variable after the call rather than a reference they
        /// saved earlier.
        /// </summary>
        void GetGalsaRix2(RTFGalsaRixParams prms, ref RTFDocDS.RDRSTDataTable rstTable);
        void GetGalsaRixCount2(RTFGalsaRixParams prms, ref RTFDocDS.RDRSTCNTDataTable cntTable);
        void GetPartRstCount2(RTFGalsaRixParams prms, ref RTFDocDS.RDRSTCNTDataTable cntTable);
        /// <summary>
        /// Both GetTemplateParams overloads report through a bool result and out parameters, which
        /// C# requires to be assigned on every normal return, whatever the bool says.
        /// </summary>
        bool GetTemplateParams(long currentFirm, string charCode, string guid, string edrpou, out TemplateParams tp);
        bool GetTemplateParams(long tmplCode, bool isUser, out string charCode, out long orgCode, out string guid, out string owneredrpou);
        bool IsRTFDoc(long cardCode);
        void SaveNextSendStt(long cardCode, int? nextSendStt);
        RTFDocRoute GetDocRouteByCardCode(long cardCode);
        /// <summary>
        /// newVerCardCode is ref, so the caller's value goes in and the method may write a
        /// different one back.
        /// </summary>
        DocSendStt GetRtfDocSendStt(long cardCode, ref long newVerCardCode);
        RstDocUreadDates[] GetRstDocUseradDates(long idOrg, long userId, DateTime curPerDate, RTFDocPart rtfDocPart, List<int> docTypeFilter, bool isJournalAutoProc);
        void MarkRtfTmplAsUsed(int tmplCode, bool isUser, short inUse);
        /// <summary>
        /// The Fill* members write into the RTFTmplDS the caller passes. The Update* members return
        /// an RTFTmplDS, which callers should use in place of the one they passed.
        /// </summary>
        void FillRtfOpers(RTFTmplDS tmplDS, long cardCode);
        void FillRtfOpersByOrg(RTFTmplDS tmplDS, long orgCode);
        RTFTmplDS UpdateRTFOpers(RTFTmplDS tmplDS);
        RTFDocDS.RDTEMPLATEDataTable GetTemplateListByDocType(short opType, long idOrg, RtfDocGrpType rtfDocGrpType);
        RTFTmplDS UpdateRTFActivities(RTFTmplDS tmplDS);
        void FillRtfActivities(RTFTmplDS tmplDS, long cardCode);
        void FillRtfActivitiesByOrg(RTFTmplDS tmplDS, long orgCode);
        void MarkEventAsReaded(long refCode, EventType eventType);
        RTFTmplDS.RDOPEVENTSDataTable GetOpEvents(long cardCode);
        RTFTmplDS.RDOPERSDataTable GetRDOpByOpCode(long opCode);
        RTFDocDS.RDRSTDataTable GetWebCorrespondenceRst(long orgCode, long userID);
        long GetCardCodeByRDCode(long rdCode);
        string GetCharcodeByCardcode(long cardcode);
        RTFDocDS.RDOPWAITRSTDataTable GetWaitOpRst(RTFGalsaRixParams prms);
        void SetNewPctOpStt(long opCode, short newStt);
        /// <summary>
        /// Both flags come back through out parameters, so a single call answers both questions.
        /// </summary>
        void CheckDocForExistingLinks(long cardCode, out bool hasOpLink, out bool hasDocResLink);
        /// <summary>
        /// Either card code may be null.
        /// </summary>
        void DeleteResLinksByCardCode(long? dstCardCode, long? srcCardCode);
        byte[] GetRTFScalarTmplData(long cardCode);
        /// <summary>
        /// GetIdGenDOCEXPPDF and SetIdGenDOCEXPPDF read and write the same named int value.
        /// </summary>
        int GetIdGenDOCEXPPDF();
        void SetIdGenDOCEXPPDF(int code);
        void InsertDocExpPdf(long cardcode, long idOgr);
        string GetBarcodeByCardcode(long cardcode);
    }
}
