using System;

namespace ZvitInterface
{
	public interface ICert
	{
		void DeleteCertByCode(int p1);
		System.Collections.Generic.Dictionary<string, string> ExtGetAdmRegId(object userID, object currentFirmEDRPOU, System.Collections.Generic.List<string> currentFirm, bool isRRO, bool p5 = default, bool p6 = default);
		void GetCertByCryptInfo(System.Collections.Generic.List<ZvitInterface.UniCrypt.UACertInfo> certout, out System.Collections.Generic.List<byte[]> recipients, out System.Collections.Generic.List<ZvitInterface.UniCrypt.UACertInfo> certin);
		byte[] GetCertData(long cODE);
		System.Data.DataTable GetDTEndCertInfo(object currentFirmEDRPOU, System.DateTime iSmartIdEndCert, bool p3);
		long GetFirstOrgCertCode(object eDRPOU);
		void ThreadLoadCrl(int p1, int p2, object signCheckParams, bool p4);
		void UploadOrgCertificates(object currentFirmEDRPOU, object userID);
	}
}
