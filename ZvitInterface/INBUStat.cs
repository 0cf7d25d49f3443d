using System;

namespace ZvitInterface
{
	public interface INBUStat
	{
		System.Collections.Generic.List<ZvitInterface.ZDocImpItem> ImportXML(string p1, byte[] trayFile2, object currentFirm, object userID, object currentFirmEDRPOU);
		bool Send(object sIGNFILE, object fILENAME, object cHARCODE, long fCardCode, object currentFirm, object userID, ref string errMsg);
		void SetOrgNBUPrm(object nBUPrm);
		/// <summary>The organisation's log-in to the NBU's reporting service; null when none is stored.</summary>
		ZvitInterface.OrgNBUPrm GetOrgNBUPrm(long currentFirm);
		bool TestConnect(object text, object p2, object currentFirm, object userID, out string errMsg);
	}
}
