using System;

namespace ZvitInterface
{
	public interface IZMail
	{
		bool CheckDomainMailAddress(string mail, ref string comment);
		bool CheckExistsEdrpouInAddrBook(string edrpou, long currentFirm, ZvitInterface.MailAddrType fNS);
		bool CheckMailLocks(object currentFirm, object blockUserID);
		void CheckMailSettings(ZvitInterface.MailChkParams testParams, object userID);
		byte[] GetGateCertByGovType(int iTempVal, string gateSender);
		byte[] GetMailLog();
		long GetPartnerRecCode(object firmCode, object eDRPOU, bool p3, object dept, bool p5);
		bool LockRcvThreads(object c12, object currentFirm, object userID, object blockUserID);
		void ParseOpBlock(object cODE, bool p2, ZvitInterface.SignCheckParams checkparams, object userID, ref ZvitInterface.MessageParsingData.OpInfo opInfo, bool p6);
		void SaveMailSettings(object dtbl);
		void SaveNotDecrypted(object mf, object firmEDRPOU, object firmDept);
		void SendEmail(object p1);
		void UnlockRcvThreads(object c12, object currentFirm, object blockUserID);
		void UpdateAddrCert(long code, byte[] certData, ZvitInterface.UniCrypt.UAExtCertInfo certExt);
		void UpdateCertSerial(long partnerCode, object eDRPOU);
	}
}
