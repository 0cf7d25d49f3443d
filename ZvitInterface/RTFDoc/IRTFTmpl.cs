/*
 * Operations on RTF templates and their groups. Groups are added, updated, moved between and
 * deleted by int id with a parent id and name. Templates are created and opened as
 * ZRTFTemplateImplData, which goes back to SaveRTFTemplate, and they are listed as typed RTFDocDS
 * or RTFTmplDS tables, with or without an access check. Alongside these sit the
 * FldTransferSettinsg calls keyed by a main and a child char code, a default cancel template per
 * firm EDRPOU, and global templates (publish, refresh the list, fetch a PDF by GUID).
 */
using System;

namespace ZvitInterface.RTFDoc
{
	public interface IRTFTmpl
	{
		void AddTmplGrp(int getParentId, string getParentName, bool p3, object currentFirm);
		bool CheckIsGrpChild(int idGrp, int getParentId);
		bool CheckIsTemplateExists(object currentFirm, string charCode, bool isPersonalPublished);
		ZvitInterface.RTFDoc.ZRTFTemplateImplData CreateRTFTemplate(int partCode, object currentFirm, int userID, int activeIdGrp);
		void DelFldTransferSettinsg(object cODE);
		void DeleteGrp(int activeIdGrp);
		void DeleteRtfTemplate(int internalCodeRtfDocTmpl, bool tmplIsUser);
		bool ExistFldTransferSettinsg(object mAINCHARCODE, object p2, object cHILDCHARCODE, object p4);
		/// <summary>
		/// Returns both identifiers through out parameters besides the bool; SetDefaultCancelTmpl
		/// and RemoveDefaultCancelTmpl take the same firm EDRPOU argument.
		/// </summary>
		bool FindDefaultCancelTmplIdentifier(object currentFirmEDRPOU, out string charCode, out string ownerEDRPOU);
		System.Data.DataTable GetAllDataFromTable(string tableName);
		ZvitData.RTFDocDS.RDTEMPLATEDataTable GetAllTemplates(int p1, ZvitInterface.RTFDoc.RTFDocPart rdpAll);
		string GetBarcodeByCardcode(long cardCode);
		ZvitData.RdFldTransferDS GetFldTransferSettinsg(string cHARCODE, string p2, string cHILDCHARCODE, string p4);
		ZvitData.RdFldTransferDS GetFldTransferSettinsgAll();
		ZvitData.RdFldTransferDS GetFldTransferSettinsgChilds(string cHARCODE, string p2);
		System.Data.DataTable GetFldTransferSettinsgChildsEx(string charCode, string ownerEDRPOU, object settings);
		string GetGUIDByCardCode(long codeCodes);
		string GetGUIDByCharcodeAndOwnerEDRPOU(string charCode, string ownerEDRPOU);
		bool GetGlobalTemplatePDFByGuidFromSDO(object userID, string gUIDRtfDocTmpl);
		string GetGroupName(string currentFirmEDRPOU);
		ZvitData.RTFDocDS.RDGROUPDataTable GetGroups(int p1, int partCode, bool p3);
		ZvitData.RTFTmplDS.HBSDOCDataTable GetHBSDOCSpr();
		int GetIdGenDOCEXPPDF();
		ZvitData.RTFDocDS.RDPARTDataTable GetParts(System.Collections.Generic.List<ZvitInterface.RTFDoc.RTFDocPart> showPartList = default);
		System.Data.DataSet GetSysFldShema(ZvitInterface.RTFDoc.RTFDocPart rTFPart, object p2 = default);
		/// <summary>
		/// tmplPar is passed by ref, so the caller's variable may be modified or replaced instead
		/// of a new value being returned.
		/// </summary>
		void GetTemplateParams(object rtfOrgCode, string charCode, string gUID, object p4, ref ZvitInterface.RTFDoc.TemplateParams tmplPar);
		/// <summary>The templates of the firm in a part (the designer's lists of templates and appendices).</summary>
		ZvitData.RTFDocDS.RDTEMPLATEDataTable GetTemplates(int currentFirm, ZvitInterface.RTFDoc.RTFDocPart codePart);
		/// <summary>
		/// edrpou is optional here but required in the overload below; a five-argument call whose
		/// fifth argument is a string cannot convert to SDoc, so it binds to that overload.
		/// </summary>
		ZvitData.RTFDocDS.RDTEMPLATEDataTable GetTemplatesWithAccessCheck(int currentFirm, ZvitInterface.RTFDoc.RTFDocPart codePart, int userId, int idgrp, ZvitInterface.SDoc sDocType, string edrpou = null);
		/// <summary>The templates of every type of the group that the user may reach (the type filter left out: SDoc.Undefined).</summary>
		ZvitData.RTFDocDS.RDTEMPLATEDataTable GetTemplatesWithAccessCheck(int currentFirm, ZvitInterface.RTFDoc.RTFDocPart codePart, int userId, int idgrp, string edrpou);
		ZvitData.RTFTmplDS.RDTMPLGRPDataTable GetTmplGroups(long currentFirm, string currentFirmEDRPOU);
		/// <summary>
		/// Returns the whole RTFTmplDS dataset, where GetTmplGroups returns a single RDTMPLGRP
		/// table.
		/// </summary>
		ZvitData.RTFTmplDS GetTmplGroups2(object currentFirm, object userID, string currentFirmEDRPOU, ZvitInterface.RTFDoc.RTFDocPart aLL, object oNLY_NOT_SHOW, System.Collections.Generic.List<ZvitInterface.SDoc> showSdocList);
		void InsertDocExpPdf(long cardCode, long idorg);
		bool IsDuplCharcode(string charCode, object currentFirm, string gUID);
		bool IsReservedCharcode(string charCode);
		void MoveTmplToGrp(int tmplCode, int getParentId);
		/// <summary>
		/// The second parameter is a bool, so a call passing a long firm code cannot bind here and
		/// goes to the next overload, which also takes the template GUID.
		/// </summary>
		ZvitInterface.RTFDoc.ZRTFTemplateImplData OpenRTFTemplate(object charCodeRtfDocTmpl, bool currentFirm, long userID, object p4 = default, string ownerEDRPOU = default);
		ZvitInterface.RTFDoc.ZRTFTemplateImplData OpenRTFTemplate(string charCode, long currentFirm, string tmplGuid, long userID, string ownerEDRPOU);
		/// <summary>
		/// pUBLISH and globalTemplate are typed object, so any value boxes into them with no
		/// compile-time type check; text comes back through the ref errorStr besides the bool.
		/// </summary>
		bool PublishGlobalTemplate(object userID, string groupName, object pUBLISH, object globalTemplate, System.Collections.Generic.Dictionary<string, byte[]> signFilesList, bool p6, ref string errorStr);
		void RefreshGlobalTemplateList(object userID, bool p2);
		void RemoveDefaultCancelTmpl(object currentFirmEDRPOU);
		void SaveFldTransferSettinsg(object dsfld);
		int SaveRTFTemplate(ZvitInterface.RTFDoc.ZRTFTemplateImplData tmpl);
		void SetDefaultCancelTmpl(object currentFirmEDRPOU, string charCode, object p3);
		void SetIdGenDOCEXPPDF(int code);
		void UpdateTmplGrp(object currentFirm, int idGrp, int getParentId, string getParentName, bool p5);
		System.Data.DataTable GetTemplatesWithGuid(string p1);
		System.Data.DataTable GetGlobalEdrpouList();
		System.Data.DataTable GetHBSDOCSprRtfDocs();
	}
}
