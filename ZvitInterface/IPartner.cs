using System;

namespace ZvitInterface
{
	public interface IPartner
	{
		long CheckExistsPartnerGrp(long idOrg);
		void CheckPartner(string edrpou, string partnDept, string partnName, object currentFirm, object p5, object p6);
		bool CheckPartnerDSByEDRPOU(string edrpou, string empty, long firm);
		void CreateNewOrganizationPartnerGrp(long code);
		string GetEdrpouByIPN(string strNum, object currentFirm, out string ipnReg);
		System.Collections.Generic.List<long> GetPartnerCodesRgn(int length);
		ZvitInterface.PartnerInfo[] GetPartnerInfo(object firmCode, object eDRPOU, string dept, object iPN);
		ZvitInterface.ZSprImpResult ImportSpr(object currentFirm, int currentGrpCode, byte[] fileBody, object userID, object canUseBankStatementsFeatures, object id);
		void SavePartnerHistoryEvent(long cODE, object eventKind);
		void SavePartnerIfrsKey(object ptnCode, object downlLicKey);
		(ZvitInterface.RTFDoc.PartnerSyncResult, ZvitInterface.PartnerInfo[]) SyncWithCentralRefBook(object sDOAddr, object sDOCertInn, object firmCode, object firmEDRPOU, object firmDept, object versionRaw, object idUser, System.Guid empty, bool p9, object p10, ref ZvitInterface.PartnerInfo[] pInfoEDKArr);
		void UpdatePartnerColumn(System.Collections.Generic.Dictionary<long, object> p1, string p2, System.Type p3);
	}
}
