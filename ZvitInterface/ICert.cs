/*
 * Certificates of firms and partners. It keeps root certificates and a register of certificates
 * and requests in typed CertDS tables, with lookups by code, serial, key id, signer or EDRPOU. It
 * loads certificates from the internet and updates partners. It also gives prices and invoice
 * details, and builds the documents for ordering tokens.
 */
using System;

namespace ZvitInterface
{
	public interface ICert
	{
		/// <summary>
		/// Stores a root certificate's bytes with its number, name, key identifier, owner serial
		/// and its begin, end and added dates.
		/// </summary>
		void CertRootAdd(byte[] certBuf, int iACSKNum, string name, string subjectKeyIdentifier, string userSerialNumber, System.DateTime dateBeg, System.DateTime dateEnd, System.DateTime dateAdd);
		void ClearProxyMessage();
		ZvitInterface.ZDocumentImplData CreatePD010152(object currentFirm, object userID, object models);
		/// <summary>The demand for the ordered tokens (FormBuyToken), beside the invoice CreatePD010152.</summary>
		ZvitInterface.ZDocumentImplData CreatePD010161(object currentFirm, object userID, object models);
		/// <summary>The contract for the ordered tokens of a budget organisation.</summary>
		ZvitInterface.ZDocumentImplData CreatePD010182(object currentFirm, object userID, object models);
		/// <summary>The contract for the ordered tokens of an organisation on self-supporting accounts.</summary>
		ZvitInterface.ZDocumentImplData CreatePD010172(object currentFirm, object userID, object models);
		void DeleteCertByCode(int p1);
		/// <summary>
		/// Two overloads: this one takes loosely typed ids, a list of firms and two optional flags;
		/// the next takes the user and firm as longs and an addClientId flag.
		/// </summary>
		System.Collections.Generic.Dictionary<string, string> ExtGetAdmRegId(object userID, object currentFirmEDRPOU, System.Collections.Generic.List<string> currentFirm, bool isRRO, bool p5 = default, bool p6 = default);
		System.Collections.Generic.Dictionary<string, string> ExtGetAdmRegId(long userID, string currentFirmEDRPOU, long currentFirm, bool addClientId, bool isRRO, bool p6 = default);
		ZvitData.CertDS.CERTIFDataTable GetCertByCode(long certCode);
		/// <summary>
		/// Results come out in two lists: recipients as raw bytes and certin as certificate info.
		/// </summary>
		void GetCertByCryptInfo(System.Collections.Generic.List<ZvitInterface.UniCrypt.UACertInfo> certout, out System.Collections.Generic.List<byte[]> recipients, out System.Collections.Generic.List<ZvitInterface.UniCrypt.UACertInfo> certin);
		ZvitData.CertDS.CERTIFDataTable GetCertBySerial(string keyId, ZvitInterface.CertAppointment sign);
		byte[] GetCertData(long cODE);
		ZvitData.CertDS.CERTIFDataTable GetCertForSigners(string currentFirmEDRPOU, object uniqueSigners, ZvitInterface.CertAppointment sign);
		/// <summary>
		/// Every argument after the EDRPOU has a default, so callers may pass just the first two.
		/// </summary>
		ZvitData.CertDS.CERTIFDataTable GetCertReestr(string empty, string currentFirmEDRPOU, object raiseLevel = default, bool onlyLast = default, ZvitInterface.CertAppointment certsign = default, bool? p6 = default, bool p7 = default, string rcvDEPT = default);
		ZvitData.CertDS.CERTREQDataTable GetCertReqReestrByCardCode(long fCardCode);
		ZvitData.CertDS.CERTIFDataTable GetCertifForSignInfo(string currentFirmEDRPOU, ZvitInterface.SignInfo p2, ZvitInterface.CertAppointment document);
		string GetCertsSum(object userID, object currentFirmEDRPOU, int p3, int certCnt, int certCntCrypt, int p6, bool isSmartId, bool isRRO);
		/// <summary>
		/// Returns nothing: the price and its VAT come back in the two out doubles.
		/// </summary>
		void GetCertsSumReissue(object userID, out double cost, out double vAT);
		System.Data.DataTable GetDTEndCertInfo(object currentFirmEDRPOU, System.DateTime iSmartIdEndCert, bool p3);
		void GetDealerInfo(object userID, long fCardCode, string addr_rcv);
		long GetFirstOrgCertCode(object eDRPOU);
		object[] GetInfoBySerial(object keyId);
		ZvitInterface.Cert.CertExtInfoSmartId GetInvoiceInfoSmartId(object userID, string edrpou, int p3, int certCnt, int certCntCrypt, int certTermYear, int p7, bool p8 = default);
		string GetLastProxyError();
		ZvitData.CertDS.CERTIFDataTable GetOrgCertReestr(object currentFirm, object eND_DOC = default, ZvitInterface.CertAppointment sign = default);
		System.DateTime? GetPassDateChange(long certCode);
		/// <summary>
		/// Three overloads: this one returns a single CERTIF table, and the other two return a
		/// whole CertDS. Of those two, one filters by appointment and a flag, the other by
		/// CertFilterationParams.
		/// </summary>
		ZvitData.CertDS.CERTIFDataTable GetSertReestr(string edrpou, string ownerEdrpou, object raiseLevel, bool onlyLast);
		ZvitData.CertDS GetSertReestr(object edrpou, string currentFirmEDRPOU, ZvitInterface.CertAppointment signing = default, bool p4 = default);
		ZvitData.CertDS GetSertReestr(object edrpou, string currentFirmEDRPOU, ZvitInterface.CertFilterationParams filterParams);
		/// <summary>
		/// The loaded certificate bodies come out in certList, and the returned LoadCertResult
		/// reports the outcome.
		/// </summary>
		ZvitInterface.LoadCertResult LoadCertFromInternet(object userID, string currentFirmEDRPOU, out System.Collections.Generic.List<byte[]> certList, bool p4);
		void RefreshPassDateChange(object cODE);
		ZvitData.CertDS.CERTIFDataTable SaveCertReestr(ZvitData.CertDS.CERTIFDataTable cERTIF);
		void SaveCertReqReestr(object certDT);
		void ThreadLoadCrl(int p1, int p2, object signCheckParams, bool p4);
		void UpdateIsGenCertReq(long fCardCode);
		void UploadOrgCertificates(object currentFirmEDRPOU, object userID);
		ZvitInterface.PartnerCertState UpdatePartnerCert(long firmCode, long idUser, ZvitInterface.PartnerInfo partnerInfo);
		ZvitData.CertDS.CERTIFDataTable GetCertBySN(string sn);
		ZvitInterface.CertActualPeriod GetCertReqActualPeriod(long cardCode);
		ZvitData.CertDS GetSertData(string edrpouInn);
		ZvitData.CertDS.CERTREQDataTable GetSertReqReestr(long currentFirm);
		/// <summary>
		/// The period filter is given as a period type, an optional single date, a begin and end
		/// date, and an isPrro flag.
		/// </summary>
		ZvitData.CertDS.CERTREQDataTable GetSertReqReestr(long currentFirm, ZvitInterface.EPeriodType periodType, System.DateTime? singleDate, System.DateTime dtBeg, System.DateTime dtEnd, bool isPrro);
		/// <summary>
		/// Works on a whole list of partners, whereas UpdatePartnerCert handles one partner and
		/// returns its state.
		/// </summary>
		System.Collections.Generic.List<ZvitInterface.PartnerInfo> DownloadCertsAndUpdatePartnerStates(System.Collections.Generic.List<ZvitInterface.PartnerInfo> partners, System.Guid progressId, long currentFirm, long userID);
		/// <summary>
		/// Unlike the ExtGetAdmRegId overloads, returns one CertExtInfo rather than a string
		/// dictionary.
		/// </summary>
		ZvitInterface.Cert.CertExtInfo ExtGetAdmRegIdAndCheckMoney(long userID, string currentFirmEDRPOU, bool isCurrFirmJur, int certDaysRemain, long currentFirm);
	}
}
