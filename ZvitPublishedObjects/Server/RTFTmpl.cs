using System;
using System.Data;
using System.Data.Common;
using ZvData;
using ZvitData;
using ZvitInterface;
using ZvitInterface.RTFDoc;
using ZvitServerData;

namespace ZvitPublishedObjects.Server
{
	/// <summary>
	/// The templates of RTF (primary) documents, published for IRTFTmpl: the groups they are kept in (RDTMPLGRP,
	/// the common ones with no organisation and the firm's own) and the templates of a group that the user may
	/// use, through the data layer of the database that global.xml names (ZvitServerData.DataFactory).
	/// </summary>
	public class RTFTmpl : MarshalByRefObject, IRTFTmpl
	{
		/// <summary>
		/// The groups of templates that the firm sees: the common ones and its own, parents before their
		/// children, so that a tree is built in one pass.
		/// </summary>
		public RTFTmplDS.RDTMPLGRPDataTable GetTmplGroups(long currentFirm, string currentFirmEDRPOU)
		{
			var groups = new RTFTmplDS.RDTMPLGRPDataTable();
			var rows = new DataTable();
			using (DbConnection con = DB.NewConnect())
				DB.FillTable(con, rows, "WITH RECURSIVE T AS (SELECT CODE, PARENT, NAME, 0 AS LVL FROM RDTMPLGRP WHERE PARENT IS NULL AND (IDORG IS NULL OR IDORG = @org)"
					+ " UNION ALL SELECT G.CODE, G.PARENT, G.NAME, T.LVL + 1 FROM RDTMPLGRP G INNER JOIN T ON G.PARENT = T.CODE WHERE G.IDORG IS NULL OR G.IDORG = @org)"
					+ " SELECT CODE, PARENT, NAME FROM T ORDER BY LVL, CODE", "org", currentFirm);
			DB.TabColsToUpper(rows);
			groups.Merge(rows, false, MissingSchemaAction.Ignore);
			groups.AcceptChanges();
			return groups;
		}

		/// <summary>
		/// The current templates of the group and its subgroups that the user may use, of the part and, unless
		/// Undefined, of the document type.
		/// </summary>
		public RTFDocDS.RDTEMPLATEDataTable GetTemplatesWithAccessCheck(int currentFirm, RTFDocPart codePart, int userId, int idgrp, SDoc sDocType, string edrpou)
		{
			return DataFactory.GetZInterface<IRTFsDataMgr>().GetTemplatesWithAccessCheck(currentFirm, codePart, userId, idgrp, sDocType, edrpou);
		}

		public RTFDocDS.RDTEMPLATEDataTable GetTemplatesWithAccessCheck(int currentFirm, RTFDocPart codePart, int userId, int idgrp, string edrpou)
		{
			return GetTemplatesWithAccessCheck(currentFirm, codePart, userId, idgrp, SDoc.Undefined, edrpou);
		}

		public void AddTmplGrp(int getParentId, string getParentName, bool p3, object currentFirm) { throw new NotImplementedException(); }

		public bool CheckIsGrpChild(int idGrp, int getParentId) { throw new NotImplementedException(); }

		public bool CheckIsTemplateExists(object currentFirm, string charCode, bool isPersonalPublished) { throw new NotImplementedException(); }

		public ZvitInterface.RTFDoc.ZRTFTemplateImplData CreateRTFTemplate(int partCode, object currentFirm, int userID, int activeIdGrp) { throw new NotImplementedException(); }

		public void DelFldTransferSettinsg(object cODE) { throw new NotImplementedException(); }

		public void DeleteGrp(int activeIdGrp) { throw new NotImplementedException(); }

		public void DeleteRtfTemplate(int internalCodeRtfDocTmpl, bool tmplIsUser) { throw new NotImplementedException(); }

		public bool ExistFldTransferSettinsg(object mAINCHARCODE, object p2, object cHILDCHARCODE, object p4) { throw new NotImplementedException(); }

		public bool FindDefaultCancelTmplIdentifier(object currentFirmEDRPOU, out string charCode, out string ownerEDRPOU) { throw new NotImplementedException(); }

		public System.Data.DataTable GetAllDataFromTable(string tableName) { throw new NotImplementedException(); }

		public ZvitData.RTFDocDS.RDTEMPLATEDataTable GetAllTemplates(int p1, ZvitInterface.RTFDoc.RTFDocPart rdpAll) { throw new NotImplementedException(); }

		public string GetBarcodeByCardcode(long cardCode) { throw new NotImplementedException(); }

		public ZvitData.RdFldTransferDS GetFldTransferSettinsg(string cHARCODE, string p2, string cHILDCHARCODE, string p4) { throw new NotImplementedException(); }

		public ZvitData.RdFldTransferDS GetFldTransferSettinsgAll() { throw new NotImplementedException(); }

		public ZvitData.RdFldTransferDS GetFldTransferSettinsgChilds(string cHARCODE, string p2) { throw new NotImplementedException(); }

		public System.Data.DataTable GetFldTransferSettinsgChildsEx(string charCode, string ownerEDRPOU, object settings) { throw new NotImplementedException(); }

		public string GetGUIDByCardCode(long codeCodes) { throw new NotImplementedException(); }

		public string GetGUIDByCharcodeAndOwnerEDRPOU(string charCode, string ownerEDRPOU) { throw new NotImplementedException(); }

		public bool GetGlobalTemplatePDFByGuidFromSDO(object userID, string gUIDRtfDocTmpl) { throw new NotImplementedException(); }

		public string GetGroupName(string currentFirmEDRPOU) { throw new NotImplementedException(); }

		public ZvitData.RTFDocDS.RDGROUPDataTable GetGroups(int p1, int partCode, bool p3) { throw new NotImplementedException(); }

		/// <summary>
		/// The book of the documents' kinds (HBSDOC: code and name), without the typed table's check column: the pages
		/// that offer the kinds to tick add their own (UCProcIncomingSett).
		/// </summary>
		public ZvitData.RTFTmplDS.HBSDOCDataTable GetHBSDOCSpr()
		{
			var kinds = new ZvitData.RTFTmplDS.HBSDOCDataTable();
			kinds.Columns.Remove(kinds.CHECKEDColumn);
			using (DbConnection con = DB.NewConnect())
				DB.FillTable(con, kinds, "SELECT CODE, NAME FROM HBSDOC ORDER BY CODE");
			return kinds;
		}

		public int GetIdGenDOCEXPPDF() { throw new NotImplementedException(); }

		public ZvitData.RTFDocDS.RDPARTDataTable GetParts(System.Collections.Generic.List<ZvitInterface.RTFDoc.RTFDocPart> showPartList = default) { throw new NotImplementedException(); }

		public System.Data.DataSet GetSysFldShema(ZvitInterface.RTFDoc.RTFDocPart rTFPart, object p2 = default) { throw new NotImplementedException(); }

		/// <summary>
		/// The parameters of the organisation's template by its code and GUID (and owner's EDRPOU), through the data
		/// layer's query; the caller's value stays when none is found.
		/// </summary>
		public void GetTemplateParams(object rtfOrgCode, string charCode, string gUID, object p4, ref TemplateParams tmplPar)
		{
			TemplateParams found;
			if (DataFactory.GetZInterface<IRTFsDataMgr>().GetTemplateParams(Convert.ToInt64(rtfOrgCode), charCode, gUID, p4 as string, out found))
				tmplPar = found;
		}

		public ZvitData.RTFDocDS.RDTEMPLATEDataTable GetTemplates(int currentFirm, RTFDocPart codePart) { throw new NotImplementedException(); }

		public ZvitData.RTFTmplDS GetTmplGroups2(object currentFirm, object userID, string currentFirmEDRPOU, ZvitInterface.RTFDoc.RTFDocPart aLL, object oNLY_NOT_SHOW, System.Collections.Generic.List<ZvitInterface.SDoc> showSdocList) { throw new NotImplementedException(); }

		public void InsertDocExpPdf(long cardCode, long idorg) { throw new NotImplementedException(); }

		public bool IsDuplCharcode(string charCode, object currentFirm, string gUID) { throw new NotImplementedException(); }

		public bool IsReservedCharcode(string charCode) { throw new NotImplementedException(); }

		public void MoveTmplToGrp(int tmplCode, int getParentId) { throw new NotImplementedException(); }

		public ZvitInterface.RTFDoc.ZRTFTemplateImplData OpenRTFTemplate(object charCodeRtfDocTmpl, bool currentFirm, long userID, object p4 = default, string ownerEDRPOU = default) { throw new NotImplementedException(); }

		public ZvitInterface.RTFDoc.ZRTFTemplateImplData OpenRTFTemplate(string charCode, long currentFirm, string tmplGuid, long userID, string ownerEDRPOU) { throw new NotImplementedException(); }

		public bool PublishGlobalTemplate(object userID, string groupName, object pUBLISH, object globalTemplate, System.Collections.Generic.Dictionary<string, byte[]> signFilesList, bool p6, ref string errorStr) { throw new NotImplementedException(); }

		public void RefreshGlobalTemplateList(object userID, bool p2) { throw new NotImplementedException(); }

		public void RemoveDefaultCancelTmpl(object currentFirmEDRPOU) { throw new NotImplementedException(); }

		public void SaveFldTransferSettinsg(object dsfld) { throw new NotImplementedException(); }

		public int SaveRTFTemplate(ZvitInterface.RTFDoc.ZRTFTemplateImplData tmpl) { throw new NotImplementedException(); }

		public void SetDefaultCancelTmpl(object currentFirmEDRPOU, string charCode, object p3) { throw new NotImplementedException(); }

		public void SetIdGenDOCEXPPDF(int code) { throw new NotImplementedException(); }

		public void UpdateTmplGrp(object currentFirm, int idGrp, int getParentId, string getParentName, bool p5) { throw new NotImplementedException(); }

		public System.Data.DataTable GetTemplatesWithGuid(string p1) { throw new NotImplementedException(); }

		public System.Data.DataTable GetGlobalEdrpouList() { throw new NotImplementedException(); }

		public System.Data.DataTable GetHBSDOCSprRtfDocs() { throw new NotImplementedException(); }
	}
}
