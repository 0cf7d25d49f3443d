using System;

namespace ZvitInterface
{
	public interface ISevOvv
	{
		string GetLogin(object userID, object currentFirmEDRPOU);
		SEVOVV_PurpType GetPurpTypeByCardCode(long cardCode);
		/// <summary>What the received message of the card says of itself (its purpose, sender's registration, ids).</summary>
		SevOvvItem GetSevOvvData(long cardCode);
		void SaveDenyReason(System.Collections.Generic.List<long> cardCodes, string reason);
		void SaveRegInfo(System.Collections.Generic.List<long> cardCodes, string regNum, System.DateTime regDate);
		void SendMsg(System.Collections.Generic.List<long> cardCodes, object receipt, object userID, object currentFirm, object prm, object currentFirmEDRPOU);
		bool TestConnect(object text, object p2, object userID, object currentFirmEDRPOU, out string errMsg);
	}
}
