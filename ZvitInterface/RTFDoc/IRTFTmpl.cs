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
		bool FindDefaultCancelTmplIdentifier(object currentFirmEDRPOU, out string charCode, out string ownerEDRPOU);
		System.Data.DataTable GetAllDataFromTable(string tableName);
		string GetBarcodeByCardcode(long cardCode);
		System.Data.DataTable GetFldTransferSettinsgChildsEx(string charCode, string ownerEDRPOU, object settings);
		string GetGUIDByCardCode(long codeCodes);
		bool GetGlobalTemplatePDFByGuidFromSDO(object userID, string gUIDRtfDocTmpl);
		string GetGroupName(string currentFirmEDRPOU);
		int GetIdGenDOCEXPPDF();
		System.Data.DataSet GetSysFldShema(ZvitInterface.RTFDoc.RTFDocPart rTFPart, object p2 = default);
		void GetTemplateParams(object rtfOrgCode, string charCode, string gUID, object p4, ref object tmplPar);
		object GetTemplatesWithAccessCheck(int p1, ZvitInterface.RTFDoc.RTFDocPart oWN, int p3, int idgrp, ZvitInterface.SDoc currentFirmEDRPOU, object p6 = default);
		System.Data.DataTable GetTmplGroups(object currentFirm, object currentFirmEDRPOU);
		void InsertDocExpPdf(long cardCode, long idorg);
		bool IsDuplCharcode(string charCode, object currentFirm, string gUID);
		bool IsReservedCharcode(string charCode);
		void MoveTmplToGrp(int tmplCode, int getParentId);
		ZvitInterface.RTFDoc.ZRTFTemplateImplData OpenRTFTemplate(object charCodeRtfDocTmpl, bool currentFirm, string userID, object p4 = default, string ownerEDRPOU = default);
		bool PublishGlobalTemplate(object userID, string groupName, object pUBLISH, object globalTemplate, System.Collections.Generic.Dictionary<string, byte[]> signFilesList, bool p6, ref string errorStr);
		void RefreshGlobalTemplateList(object userID, bool p2);
		void RemoveDefaultCancelTmpl(object currentFirmEDRPOU);
		void SaveFldTransferSettinsg(object dsfld);
		int SaveRTFTemplate(ZvitInterface.RTFDoc.ZRTFTemplateImplData tmpl);
		void SetDefaultCancelTmpl(object currentFirmEDRPOU, string charCode, object p3);
		void SetIdGenDOCEXPPDF(int code);
		void UpdateTmplGrp(object currentFirm, int idGrp, int getParentId, string getParentName, bool p5);
	}
}
