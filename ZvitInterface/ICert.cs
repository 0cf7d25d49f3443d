using System;

namespace ZvitInterface
{
	public interface ICert
	{
		void CertRootAdd(byte[] certBuf, int iACSKNum, object name, string subjectKeyIdentifier, object userSerialNumber, object getDateBeg, System.DateTime getDateEnd, System.DateTime now);
		void ClearProxyMessage();
		ZvitInterface.ZDocumentImplData CreatePD010152(object currentFirm, object userID, object models);
		void DeleteCertByCode(int p1);
		System.Collections.Generic.Dictionary<string, string> ExtGetAdmRegId(object userID, object currentFirmEDRPOU, System.Collections.Generic.List<string> currentFirm, bool isRRO, bool p5 = default, bool p6 = default);
		void GetCertByCryptInfo(System.Collections.Generic.List<ZvitInterface.UniCrypt.UACertInfo> certout, out System.Collections.Generic.List<byte[]> recipients, out System.Collections.Generic.List<ZvitInterface.UniCrypt.UACertInfo> certin);
		byte[] GetCertData(long cODE);
		System.Data.DataTable GetCertReestr(string cERTSERIAL, string currentFirmEDRPOU, object certsign, bool onlyLast, ZvitInterface.CertAppointment cadEcrypt = default, bool? p6 = default, bool p7 = default, string rcvDEPT = default);
		string GetCertsSum(object userID, object currentFirmEDRPOU, int p3, int certCnt, int certCntCrypt, int p6, bool isSmartId, bool isRRO);
		void GetCertsSumReissue(object userID, out double cost, out double vAT);
		System.Data.DataTable GetDTEndCertInfo(object currentFirmEDRPOU, System.DateTime iSmartIdEndCert, bool p3);
		void GetDealerInfo(object userID, long fCardCode, string addr_rcv);
		long GetFirstOrgCertCode(object eDRPOU);
		object[] GetInfoBySerial(object keyId);
		ZvitInterface.Cert.CertExtInfoSmartId GetInvoiceInfoSmartId(object userID, string edrpou, int p3, int certCnt, int certCntCrypt, int certTermYear, int p7, bool p8 = default);
		string GetLastProxyError();
		System.DateTime? GetPassDateChange(long certCode);
		ZvitInterface.LoadCertResult LoadCertFromInternet(object userID, string currentFirmEDRPOU, out System.Collections.Generic.List<byte[]> certList, bool p4);
		void RefreshPassDateChange(object cODE);
		void SaveCertReqReestr(object certDT);
		void ThreadLoadCrl(int p1, int p2, object signCheckParams, bool p4);
		void UpdateIsGenCertReq(long fCardCode);
		void UploadOrgCertificates(object currentFirmEDRPOU, object userID);
	}
}
