/*
 * Declares the contract for a firm's partners. Lookups go by code, EDRPOU, IPN, group or
 * department and hand back a ZvitData.PartnerDS, one of its tables or PartnerInfo objects. Other
 * members change partners, groups, certificates, addresses, licence states and history. The firm
 * is typed long in some members and object in others, so the object-typed ones take any value at
 * compile time. Edited data goes back through DataSetUpdate, which takes a PartnerDS and returns
 * one, and through the Update, Save, Import and Sync members.
 */
using System;

namespace ZvitInterface
{
	public interface IPartner
	{
		long CheckExistsPartnerGrp(long idOrg);
		bool CheckIfGlobalGroupsExists();
		void CheckPartner(string edrpou, string partnDept, string partnName, object currentFirm, object p5, object p6);
		/// <summary>
		/// The firm is a long here, while the IPN check that follows takes it as an object.
		/// </summary>
		bool CheckPartnerDSByEDRPOU(string edrpou, string empty, long firm);
		bool CheckPartnerDSByIPN(string p1, object currentFirm, string dept);
		void ClearPartnerGroup(int currentGrpCode);
		ZvitData.PartnerDS GetPartnerDfHistory(long currentFirm, System.DateTime dtStart, System.DateTime dtEnd);
		void CreateNewOrganizationPartnerGrp(long code);
		ZvitData.PartnerDS DataSetUpdate(ZvitData.PartnerDS partnerDS);
		/// <summary>
		/// Answers one PartnerCertState per string key, for the dictionary and firm passed in as
		/// objects.
		/// </summary>
		System.Collections.Generic.Dictionary<string, ZvitInterface.PartnerCertState> GetDFStatuses(object dic, object currentFirm);
		/// <summary>
		/// Returns the EDRPOU as a string and also hands back ipnReg through an out parameter, so
		/// one call yields two values.
		/// </summary>
		string GetEdrpouByIPN(string strNum, object currentFirm, out string ipnReg);
		ZvitData.PartnerDS.HBPARTNERDataTable GetPartnerByCodes(System.Collections.Generic.List<long> p1);
		long GetPartnerCodeByEDRPOU(string eDRPOU, string dept, object currentFirm);
		System.Collections.Generic.List<long> GetPartnerCodesRgn(int length);
		System.Collections.Generic.List<ZvitInterface.SpecOpWebDocContact> GetPartnerContacts(object currentFirm, object eDRPOU, object dept, bool p4);
		ZvitData.PartnerDS GetPartnerDS(long currentFirm);
		/// <summary>
		/// When p2 is left out it is false.
		/// </summary>
		ZvitData.PartnerDS GetPartnerDSByCode(long partnerId, bool p2 = default);
		ZvitData.PartnerDS GetPartnerDSByEDRPOU(string sndrEdrpou, string dept, object firmCode);
		ZvitData.PartnerDS GetPartnerDSByGrp(long grp, object filterHelper);
		ZvitData.PartnerDS.HBPARTNERGRPDataTable GetPartnerGroupsForOrg(long currentFirm);
		ZvitInterface.PartnerIfrsInfo GetPartnerIfrsInfo(object ptnCode);
		System.Collections.Generic.List<ZvitInterface.PartnerIfrsListItem> GetPartnerIfrsInfoList(long idOrg, long userID);
		ZvitInterface.PartnerInfo[] GetPartnerInfo(object firmCode, object eDRPOU, string dept, object iPN);
		/// <summary>
		/// Maps a string key to a DateTime for each entry of the firm given as a long.
		/// </summary>
		System.Collections.Generic.Dictionary<string, System.DateTime> GetPartnerLicStates(long firmCode);
		object GetPartnerNameByIPN(object currentFirm, string ipn);
		System.Collections.Generic.List<ZvitInterface.PartnerInfo> GetPartnersInfoByCode(System.Collections.Generic.List<long> sprCodes);
		ZvitInterface.PartnerInfo GetRecordForHistory(long partnerCode);
		object GetShortNameFromHBPartnerByEDRPOU(string edrpou);
		/// <summary>
		/// Takes the file's raw bytes and reports through ZSprImpResult rather than by exception
		/// type.
		/// </summary>
		ZvitInterface.ZSprImpResult ImportSpr(object currentFirm, int currentGrpCode, byte[] fileBody, object userID, object canUseBankStatementsFeatures, object id);
		void SavePartnerHistoryEvent(long cODE, object eventKind);
		void SavePartnerIfrsKey(object ptnCode, object downlLicKey);
		void SavePartnerIfrsInfo(ZvitInterface.PartnerIfrsInfo info);
		void SetPartnerCertActual(object currentFirm, string edrpou);
		void SetPartnerCertNull(object currentFirm, string eDRPOU);
		(ZvitInterface.PartnerSyncResult, ZvitInterface.PartnerInfo[]) SyncWithCentralRefBook(object sDOAddr, object sDOCertInn, object firmCode, object firmEDRPOU, object firmDept, object versionRaw, object idUser, System.Guid empty, bool p9, object p10, ref ZvitInterface.PartnerInfo[] pInfoEDKArr);
		/// <summary>The synchronisation as the partner list runs it: with its progress, and PartnerExistsException when throwExceptionIfExists and a partner to add stands in the book already.</summary>
		(ZvitInterface.PartnerSyncResult, ZvitInterface.PartnerInfo[]) SyncWithCentralRefBook(object sDOAddr, object sDOCertInn, object firmCode, object firmEDRPOU, object firmDept, object versionRaw, object idUser, System.Guid progressId, bool p9, ref ZvitInterface.PartnerInfo[] pInfoEDKArr, bool throwExceptionIfExists, bool p12, bool p13, bool p14);
		void UpdateAddressAndCertificate(string currentEdrpou, string adres, string certificate);
		void UpdateAddressByIPN(string p1, string p2);
		void UpdateCertificateByEdrpou(string p1, string p2);
		void UpdateCertificateByIPN(string p1, string p2);
		void UpdateParnerAdrInfo(System.Collections.Generic.List<System.Collections.Generic.Dictionary<string, string>> resultData, object currentFirm);
		/// <summary>
		/// One call carries values for many long keys, together with a single string and a
		/// System.Type that apply to the whole call.
		/// </summary>
		void UpdatePartnerColumn(System.Collections.Generic.Dictionary<long, object> p1, string p2, System.Type p3);
		/// <summary>
		/// Takes a list of PartnerInfo and returns a list of the same type.
		/// </summary>
		System.Collections.Generic.List<ZvitInterface.PartnerInfo> UpdatePartnerLicStatuses(System.Collections.Generic.List<ZvitInterface.PartnerInfo> lPtn, object userID, bool p3);
		System.Data.DataTable GetPartnerGrpDT(int p1);
		void ExecPartnerAction(long currentFirm, long grpId, System.Collections.Generic.List<long> partnerCodes, ZvitInterface.PartnerAction action);
		/// <summary>
		/// The partners to export are given as a list of codes, and useFoxFormat picks between
		/// output formats.
		/// </summary>
		ZvitInterface.ZSprExportResult Export(ZvitInterface.PartnerExpType expType, long currentFirm, string currentFirmEDRPOU, bool p4, System.Collections.Generic.List<long> codes, bool useFoxFormat);
		/// <summary>
		/// Returns the requested fields as name-to-value pairs for one partner code.
		/// </summary>
		System.Collections.Generic.Dictionary<string, object> GetPartnerAdrFields(string[] fields, long partnerCode, bool p3);
	}
}
