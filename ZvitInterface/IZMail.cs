/*
 * Declares the mail contract on top of IMailGetter. It covers address book lookups and saves by
 * MailAddrType and firm, returned as MailAddrBookDS tables, and mail server settings. Receive
 * threads are locked and unlocked, document operation headers and operation blocks are parsed, and
 * tokens are cached. Email is sent through EmailSendOptions.
 */
using System;

namespace ZvitInterface
{
	public interface IZMail : IMailGetter
	{
		/// <summary>
		/// comment is passed by ref, so the call can return text in it along with the bool.
		/// </summary>
		bool CheckDomainMailAddress(string mail, ref string comment);
		bool CheckExistsEdrpouInAddrBook(string edrpou, long currentFirm, ZvitInterface.MailAddrType fNS);
		bool CheckIsGovEmail(object text);
		bool CheckMailLocks(object currentFirm, object blockUserID);
		void CheckMailSettings(ZvitInterface.MailChkParams testParams, object userID);
		ZvitData.MailAddrBookDS.CHKADDRDataTable ChkAddrByType(ZvitInterface.MailAddrType system, long currentFirm, string p3, string p4 = default);
		void ClearAddrbspecOpForOrg(object currentFirm, long[] p2);
		void DeleteMailLog();
		ZvitData.MailAddrBookDS.ADDRBOOKDataTable GetAddrByCode(long id);
		/// <summary>
		/// empty, p4 and sNDDEPT may be left out; they are then null, false and null.
		/// </summary>
		ZvitData.MailAddrBookDS.ADDRBOOKDataTable GetAddrListByType(ZvitInterface.MailAddrType partner, long currentFirm, string empty = default, bool p4 = default, string sNDDEPT = default);
		ZvitData.MailAddrBookDS.ADDRBOOKDataTable GetAddrListByTypeConcrete(long currentFirm, string empty, object p3, object p4, string ipn);
		System.Collections.Generic.List<ZvitInterface.OrgMailbox> GetAllMailboxes();
		ZvitData.MailAddrBookDS.ADDRBOOKDataTable GetAllPartnerAddr(object currentFirm, bool p2, ZvitInterface.FilteringConditions filterParams);
		byte[] GetGateCertByGovType(int iTempVal, string gateSender);
		byte[] GetMailLog();
		ZvitData.MailAddrBookDS.MAILSERVERSDataTable GetMailSettings(long currentFirm);
		long GetPartnerRecCode(object firmCode, object eDRPOU, bool p3, object dept, bool p5);
		/// <summary>
		/// Returns a bool; UnlockRcvThreads takes the same c12, firm and blockUserID, but no
		/// userID.
		/// </summary>
		bool LockRcvThreads(object c12, object currentFirm, object userID, object blockUserID);
		ZvitInterface.Mail.MailHeader ParseDocOperHdr(long docCode, ZvitInterface.DocSendStt tmnSnd);
		/// <summary>
		/// opInfo is passed by ref, so the call fills or replaces the caller's OpInfo.
		/// </summary>
		void ParseOpBlock(object cODE, bool p2, ZvitInterface.SignCheckParams checkparams, object userID, ref ZvitInterface.MessageParsingData.OpInfo opInfo, bool p6);
		/// <summary>
		/// Takes an ADDRBOOKDataTable and returns one of the same type; empty, code and p6 default
		/// to null, 0 and false.
		/// </summary>
		ZvitData.MailAddrBookDS.ADDRBOOKDataTable SaveAddrList(ZvitData.MailAddrBookDS.ADDRBOOKDataTable addrBook, ZvitInterface.MailAddrType system, long currentFirm, string empty = default, long code = default, bool p6 = default);
		/// <summary>
		/// This token save types storeKey, appId and tenantId as strings, while SaveCecheToken
		/// takes all its arguments as objects.
		/// </summary>
		void SaveCacheToken(object gooole, string storeKey, object content, string appId, string tenantId);
		void SaveCecheToken(object gmail, object key, object p3, object p4, object p5);
		void SaveMailSettings(object dtbl);
		void SaveNotDecrypted(object mf, object firmEDRPOU, object firmDept);
		void SendEmail(ZvitInterface.EmailSendOptions options);
		void UnlockRcvThreads(object c12, object currentFirm, object blockUserID);
		/// <summary>
		/// Stores the certificate bytes together with its UAExtCertInfo for one address code.
		/// </summary>
		void UpdateAddrCert(long code, byte[] certData, ZvitInterface.UniCrypt.UAExtCertInfo certExt);
		void UpdateCertSerial(long partnerCode, object eDRPOU);
	}
}
