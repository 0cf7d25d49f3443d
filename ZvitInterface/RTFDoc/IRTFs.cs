using System;

namespace ZvitInterface.RTFDoc
{
	public interface IRTFs
	{
		void AddRdcardLink(object cardCode, object fCardCode);
		bool CheckExisistsInitialDocForCancelationDoc(ZvitInterface.ZDocumentImplData navDocData, object currentFirm, ref long parentDocCodeCode);
		bool CheckIfNeedDeleteLinkedDoc(long cardCode, object fDocSendStt, object currentFirm, out System.Collections.Generic.List<long> linkedDocs);
		bool CheckIsTemplateReadOnly(long initUser, string p2, object acts);
		void ClearSendStatuses(object fCardCode);
		void ClearUncompletedReplies(long cardCode);
		long CreateRTFDocument(ZvitInterface.RTFDoc.RTFDocCrtParam p, bool p2);
		int GetCurrentPosition(long cardCode);
		ZvitInterface.RTFDoc.RTFDocRoute GetDocRoute(long cARDCODE);
		long GetPrimaryDocCardCodeFromJrnByFileName(object fileName, object p2);
		ZvitInterface.RDRestrictionKind GetRTFDocumentStatus(long initUser, string p2, object currentFirm);
		void GetRtfDocShortInfo(long cardCode, ref string rcvName, ref string docNum, ref System.DateTime docDate, ref ZvitInterface.EPeriodType periodType, ref string sendSDocType);
		ZvitInterface.SDoc GetSDocType(long item);
		void GetShortPartnerInfo(long cardCode, out string edrpou, out string email);
		void SaveRDImages(object firmCode, object p2);
		void SetInitialDocStatusFromCancelationDoc(object navDocData, ZvitInterface.DocSendStt docSendStt, object currentFirm, object userLogin, object p5 = default, object p6 = default);
		System.Collections.Generic.Dictionary<int, ZvitInterface.RTFDoc.RDStatusDescr> StatusNames { get; set; }
	}
}
