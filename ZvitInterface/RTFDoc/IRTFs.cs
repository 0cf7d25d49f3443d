using System;

namespace ZvitInterface.RTFDoc
{
	public interface IRTFs
	{
		ZvitData.RTFTmplDS.RDTEMPLATEDataTable GetActualPublicTemplates();
		ZvitData.RTFDocDS.AutoProcRstDataTable GetAutoProcRst(System.DateTime dtStart, System.DateTime dtEnd, ZvitInterface.DocFlow.DFXchgCode rEP, long currentFirm);
		/// <summary>The codes of the templates of these document types that the organisation may use.</summary>
		System.Collections.Generic.List<string> GetAllAccessibleCharcodesForOrg(long currentFirm, System.Collections.Generic.List<ZvitInterface.SDoc> docTypes);
		System.Data.DataTable GetBankAccounts(object currentFirm);
		ZvitData.RTFTmplDS.RDCARDLINKSDataTable GetDocCardLinks(System.Guid p1);
		ZvitData.RTFTmplDS.RDIMAGEDataTable GetDocImages(long cardCode);
		System.Data.DataTable GetDocProtInfoTbl(string exDocID, long cardCode);
		ZvitData.RTFDocDS.RDLINKSRSTDataTable GetLinkedDocsRst(System.Collections.Generic.List<long> cardCodes, System.Collections.Generic.List<long> mainAndChildOrgCodes, int docInRecycleBin = default, int p4 = default, bool loadAll = default);
		ZvitData.RTFTmplDS.RDCARDDataTable GetRTFTemplate(object cardCode, object currentFirm = default, string tmplGuid = default);
		ZvitData.RTFTmplDS.RDTEMPLATEDataTable GetRTFTemplate(string charCode, long currentFirm, string tmplGuid);
		System.Data.DataTable GetRegLimForms(object isCurrFirmJur);
		ZvitData.RTFDocDS.RDSYSVALSDataTable GetSysVals(long currentFirm);
		ZvitData.RTFDocDS.RDTEMPLATEDataTable GetTemplateListByDocType(short tYPE, long currentFirm, object oP_TMPL);

		void AddRdcardLink(object cardCode, object fCardCode);
		void BreakRdcardLink(object cardCode);
		bool CheckCanArchiveDoc(long fCardCode);
		void CheckDocForExistingLinks(long code, ref bool isCreateOk, ref bool isAccessed);
		bool CheckDocHasNewRcvKvt(long fCardCode);
		bool CheckDocumentApproved(long fCardCode);
		bool CheckExisistsInitialDocForCancelationDoc(ZvitInterface.ZDocumentImplData navDocData, object currentFirm, ref long parentDocCodeCode);
		bool CheckIfNeedDeleteLinkedDoc(long cardCode, object fDocSendStt, object currentFirm, out System.Collections.Generic.List<long> linkedDocs);
		bool CheckIsTemplateReadOnly(long initUser, string p2, object acts = null);
		bool CheckLastVer(long cardCode);
		void ClearImages(long cardCode);
		void ClearSendStatuses(object fCardCode);
		void ClearUncompletedReplies(long cardCode);
		long CreateCancelationForDocument(long cardCode, string charCode, string guid, object currentFirm, object userID, object currentFirmEDRPOU, out string error, string reason = default);
		long CreateDocProtocol(ZvitInterface.RTFDoc.RTFDocCrtParam param, long cODE, string cHARCODE, string docName, out string outFileName);
		long CreateMergedNaklocal(System.Collections.Generic.List<ZvitInterface.RTFDoc.PrimaryDocInfo> rtfDocList, ZvitInterface.RTFDoc.RTFDocLinks linkManager, object userLogin, object currentFirmResolved, object actualFormInfo, object isCurrFirmJur, object currentFirmEDRPOU, out System.Collections.Generic.List<string> blockedDocs);
		void CreateOpEvents(int p1, string sEvent, long fCardCode);
		long CreateProcuratory(System.Collections.Generic.List<ZvitInterface.RTFDoc.PrimaryDocInfo> rtfDocList, object userLogin, object currentFirmResolved, out System.Collections.Generic.List<string> blockedDocs);
		long CreateRTFDocument(ZvitInterface.RTFDoc.RTFDocCrtParam p, bool p2);
		string DCardCodeForChapters { get; set; }
		void DeleteFromTMPLSIGNMPL(object gUID);
		long GeCardcodeByFilename(object p1, object firmCode);
		System.Collections.Generic.List<long> GetAllDocsLinkedTo(object cardCode);
		long GetCardCodeByOUTID(string docId, object firmCode);
		ZvitInterface.PartnerCheckDocResult GetCentralRefBookCheckFlag(long fCardCode, long formCode);
		string GetCharcodeByCardcode(long newCardCode);
		int GetCurrentPosition(long cardCode);
		/// <summary>The document's place in its route (RDCARD.ROUTEPOSITION) set to the position given.</summary>
		void SetCurrentPosition(long cardCode, int position);
		string GetDocName(decimal pImpFilesCardCode);
		ZvitInterface.PrnQryStt GetDocPrnStt(long cardCode);
		/// <summary>Keeps the state of the request of the document's paper copy, with the time of the change (GetPQStatusChangeTime).</summary>
		void SaveDocPrnStt(long cardCode, ZvitInterface.PrnQryStt status);
		ZvitInterface.RTFDoc.RTFDocRoute GetDocRoute(long cARDCODE);
		/// <summary>The sides of a two-sided document's route, in their order.</summary>
		System.Collections.Generic.List<ZvitInterface.RTFDoc.DocRoute> GetDocRoutes(long cardCode);
		ZvitInterface.RTFDoc.RTFDocRoute GetDocRouteByCardCode(long fCardCode);
		long GetMainLinkedDocsCode(System.Collections.Generic.List<long> p1, object mainAndChildOrgCodes, int rows = default, int p4 = default, bool p5 = default);
		string GetNextDocNum(long fCardCode, object currentFirm);
		string GetOrigFilenamePartner(long cARDCODE);
		System.DateTime? GetPQStatusChangeTime(long fCardCode);
		long GetPrimaryDocCardCodeFromJrnByFileName(object fileName, object p2);
		ZvitInterface.RDRestrictionKind GetRTFDocumentStatus(long initUser, string p2, object currentFirm);
		byte[] GetRTFPDFByGuid(object gUID);
		ZvitInterface.RTFDoc.RTFTemplate GetRTFTemplateByCode(long cODE, object userID);
		byte[] GetRTFXSDByGuid(object gUID);
		(ZvitInterface.DocSendStt _NewPositionDocSendStt, long cachedNewPositionCardCode) GetRtfDocSendStt(long value, ref long cachedNewPositionCardCode);
		void GetRtfDocShortInfo(long cardCode, ref string rcvName, ref string docNum, ref System.DateTime docDate, ref ZvitInterface.EPeriodType periodType, ref string sendSDocType);
		ZvitInterface.SDoc GetSDocType(long item);
		/// <summary>The group of the template of the char code (RDTMPLGRP's code, RDUSERTMPL.IDGRP), of its current version when asked; -1 where there is none.</summary>
		int GetGroupId(string charCode, bool actualVersion);
		void GetShortPartnerInfo(long cardCode, out string name, out string email);
		ZvitInterface.SignInfo[] GetSignQueueList(long fCardCode, object initIdOrg, ZvitInterface.RTFDocumentSignersSide side, out bool signQueueFlag);
		object GetWaitOpRst(ZvitInterface.RTFDoc.RTFGalsaRixParams prms);
		void ImportRtfDocument(ZvitInterface.RTFDoc.RTFDocCrtParam rtfParam, string fName, byte[] unpackedFileBuff, ref string firmEdrpou, ref ZvitInterface.ZDocImpItem impDocItem, bool add2R, bool msgReplaceNom);
		ZvitInterface.UniversalImportDocPrms Import_ELSATEC(ZvitInterface.UniversalImportDocPrms impUnitPrm);
		ZvitInterface.RTFDoc.SendMessageProtoItem Import_Norneno(System.Guid serverStreamGuid, ZvitInterface.RTFDoc.RTFDocCrtParam paramDoc);
		string Import_Seltaro(System.Guid serverStreamGuid, ZvitInterface.RTFDoc.RTFDocCrtParam paramDoc);
		/// <summary>Imports the XML file of the server stream as the customer's format reads it (Import_Seltaro's answer: empty, or a status character then the text).</summary>
		string Import_Custom(System.Guid serverStreamGuid, ZvitInterface.RTFDoc.RTFDocCrtParam paramDoc, ZvitInterface.CustomImport.CustomImportType importType, System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, string>> parameters);
		/// <summary>Imports the XML file of the server stream from the Winner program (the same answer).</summary>
		string Import_Winner(System.Guid serverStreamGuid, ZvitInterface.RTFDoc.RTFDocCrtParam paramDoc);
		string Import_DORVOZO(System.Guid serverStreamGuid, System.Collections.Generic.Dictionary<string, string> ipns, ZvitInterface.RTFDoc.RTFDocCrtParam paramDoc, System.Guid progressId);
		/// <summary>The answer of the type to the card that was built earlier and not sent (signNum: its signature number; null: any); null when none.</summary>
		ZvitInterface.RTFDoc.UncompletedReply GetUncompletedReply(long cardCode, ZvitInterface.OperFileType fileType, int? signNum = null);
		/// <summary>Keeps the built (and signed) answer with its card until it is sent; GetUncompletedReply finds it.</summary>
		void SaveUncompletedReply(ZvitInterface.RTFDoc.UncompletedReply reply);
		bool IsCoveringForm(long formCode);
		bool IsLastVersionDoc(long fCardCode);
		bool IsRTFDoc(long fCardCode);
		void LinkDocsTogether(object lDocLI, object currentFirm);
		ZvitInterface.RTFDoc.PrimaryDocInfoList ReadRTFDocData(System.Collections.Generic.List<long> cardCodeList, long idUser);
		void ReturnRTFDocsToInProc(object currentFirm);
		void RollbackDocNum(string docnum, long iDORG, ZvitInterface.SDoc docType);
		void SaveAutoNumParams(object rDAUTONUM);
		bool SaveMultisidedImagaes(object firmCode, long cardCode, object signs, System.Collections.Generic.List<ZvitInterface.UniCrypt.UAExtCertInfo> docCertInfo, int routePosition, ZvitInterface.RTFDoc.RTFDocRoute p6, bool isKvt);
		void SaveNextSendStt(long cARDCODE, ZvitInterface.DocSendStt? docSendStt);
		void SaveRDImages(object firmCode, object p2);
		void SaveSysVals(object rtfSysVal);
		void SetAutoprocThrdCnt(int curThrdCnt);
		void SetDocRoute(long cODE);
		void SetInitialDocStatusFromCancelationDoc(object navDocData, ZvitInterface.DocSendStt docSendStt, object currentFirm, object userLogin, object p5 = default, object p6 = default);
		System.Collections.Generic.Dictionary<int, ZvitInterface.RTFDoc.RDStatusDescr> StatusNames { get; set; }
		void UpdateCentralRefBookCheckFlag(long fCardCode, long formCode, ZvitInterface.PartnerCheckDocResult noConnection);
		void UpdateRDCARDField(long cardCode, string sIDESIGN, object tipDoc);
		void UpdateRTFRDCard(object cardTable);
		string GetRDCardNumDate(long cardCode);
		string GetDocNameOnly(long cardCode);
		ZvitData.RTFDocDS.RDCARDDataTable GetVersionDocs(long cardCode);
		int GetAutoprocThrdCnt();
		/// <summary>The firm's documents the automatic sending takes (prms.ReturnCount: only their count, in AllDocsCount).</summary>
		ZvitInterface.RTFDoc.PrimaryDocInfoList GetDocsForAutoProc(ZvitInterface.RTFDoc.RTFGalsaRixParams prms);
		/// <summary>The appendixes 2 of the tax invoices the automatic sending takes by the Metro chain's rules (the correction's reason given).</summary>
		ZvitInterface.RTFDoc.PrimaryDocInfoList GetAdd2DocsByMetroRules(ZvitInterface.RTFDoc.RTFGalsaRixParams prms, string corrReason, bool p3 = false, bool p4 = false);
		/// <summary>The excise invoices of the selection of which the automatic sending makes a second copy.</summary>
		ZvitInterface.RTFDoc.PrimaryDocInfoList GetExciseDocsForAutoCopy(ZvitInterface.RTFDoc.RTFGalsaRixParams prms);
		/// <summary>The firm's documents of the dates with answers built and not sent (CARDCODE, NAKL 1 for an invoice, IMPORTED 1 for an annulled one).</summary>
		System.Data.DataTable GetDocumentsWithUncompletedAnswers(long idOrg, System.DateTime dtStart, System.DateTime dtEnd);
		/// <summary>Notes the document the automatic processing (log name logName) did not send: kind 2 left out by the rules, 4 failed.</summary>
		void AddRejectedDoc(long cardCode, long idOrg, int kind, int logName, bool p5 = false, string resolvedEdrpou = null);
		int CreateVerRef(long fCardCode, long newCardCode, bool p3);
		/// <summary>The primary document's card as a PrimaryDocInfo (its name, number, date ...), as the register's rows give it.</summary>
		ZvitInterface.RTFDoc.PrimaryDocInfo FillPrimaryDocInfo(long cardCode);
		/// <summary>When the signer of the DRFO was given the document to sign (the signing matrix's next signer).</summary>
		void SaveNextSignSttDetails(long cardCode, long idOrg, string drfo, System.DateTime time);
		void CreateVerRef(long fCardCode, long oldCardCode);
		ZvitData.RTFDocDS.RDRSTDataTable GetGalsaRix2(ZvitInterface.RTFDoc.RTFGalsaRixParams prms, ZvitInterface.RTFDoc.PDRstFilter rstFilter);
		ZvitData.RTFDocDS.RDRSTCNTDataTable GetGalsaRixCount(ZvitInterface.RTFDoc.RTFGalsaRixParams rstParams);
		System.Collections.Generic.Dictionary<string, object> GetRDCardFieldsData(long cardCode, params string[] fieldNames);
		System.Data.DataTable GetRDCARDWithoutData(long code);
		string GetRTFXSDByCode(long code);
		string GetTextReasonFromCancelationDoc(ZvitInterface.ZDocumentImplData navDocData);
		System.Data.DataTable GetAutoNumParams(long currentFirm);
		System.Collections.Generic.List<string> GetCharCodesForSDoc(ZvitInterface.SDoc sDocType, long currentFirm);
		/// <summary>The template of a document by its global id, its owner's EDRPOU and its code, with its RTF.</summary>
		ZvitData.RTFTmplDS.RDTEMPLATEDataTable GetRTFDocumentTemplate(string globalTmplId, string ownerEdrpou, string charCode, long idOrg, long userId);
		/// <summary>The department code of the firm's side of a primary document (its card).</summary>
		string GetDeptCode(long cardCode);
		/// <summary>The partners' accounts of their VAT registration by the request date; the list says when a request must go first.</summary>
		ZvitInterface.AccountNDSItemList GetAccountsByNDSAccessory(long currentFirm, ref System.Collections.Generic.List<ZvitInterface.AccountNDSItem> accounts, System.Collections.Generic.List<ZvitInterface.PartnerInfo> partners, bool hideMsg = false);
		/// <summary>Makes the primary documents of one Vega import from its server temporary files; the protocol's text.</summary>
		string ImportVega(ZvitInterface.RTFDoc.ZVegaImportGuid files, ZvitInterface.RTFDoc.RTFDocCrtParam paramDoc, System.Guid progressId, bool isLocal);
			/// <summary>
		/// One tax invoice made on the given primary documents (the document flow register's merged invoice); its card
		/// code, 0 or less when none was made; blockedDocs names the documents held by others and left out.
		/// </summary>
		long CreateMergedNaklocal(System.Collections.Generic.List<ZvitInterface.RTFDoc.PrimaryDocInfo> docs, ZvitInterface.RTFDoc.RTFDocLinks linkManager, string userLogin, long firm, ZvitInterface.FormInfo naklForm, bool isJur, string firmEdrpou, out System.Collections.Generic.List<string> blockedDocs);
		/// <summary>One procuratory made on the given primary documents; its card code, 0 or less when none was made; blockedDocs as above.</summary>
		long CreateProcuratory(System.Collections.Generic.List<ZvitInterface.RTFDoc.PrimaryDocInfo> docs, string userLogin, long firm, out System.Collections.Generic.List<string> blockedDocs);
		/// <summary>The group code of the card's form (FORM.GRPCODE); null where it has none.</summary>
		string GetDocGrpCode(long cardCode);
	}
}
