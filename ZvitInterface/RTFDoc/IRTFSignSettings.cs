/*
 * Operations on a firm's signing rules: GetSettingsHead lists HBSignsMatrix rules,
 * GetSettingsDetails returns one by int code, and SaveSettings stores one and answers with int
 * pairs. DelSignsMatrix and ExchangePriority take a rule code, while GetSignInfoList and
 * GetDocSignSettingsForAutoProc return SignInfo arrays.
 */
using System;

namespace ZvitInterface.RTFDoc
{
	public interface IRTFSignSettings
	{
		void DelSignsMatrix(object currentFirm, object code);
		void ExchangePriority(object currentFirm, object code, object p3);
		ZvitInterface.SignInfo[] GetDocSignSettingsForAutoProc(object currentFirm, ZvitInterface.ZFormPartSubSys zFormPartSubSys, ZvitInterface.RTFDoc.RTFDocRoute route);
		ZvitInterface.RTFDoc.HBSignsMatrix GetSettingsDetails(object currentFirm, object currentFirmEDRPOU, object userID, int code);
		System.Collections.Generic.ICollection<ZvitInterface.RTFDoc.HBSignsMatrix> GetSettingsHead(object currentFirm);
		ZvitInterface.SignInfo[] GetSignInfoList(long firmCode, ZvitInterface.ZFormPartSubSys excise);
		void LogConvertOldSignSettings(object currentFirm);
		System.Collections.Generic.List<System.Tuple<int, int>> SaveSettings(ZvitInterface.RTFDoc.HBSignsMatrix matrix);
	}
}
