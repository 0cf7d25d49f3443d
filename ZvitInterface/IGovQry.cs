using System;

namespace ZvitInterface
{
	public interface IGovQry
	{
		void AfterSendQry(object currentFirm, object fCardCode, object cODE, object fILENAME);
		void DeleteQry(int code);
		void FillFOR1CFJ1310101(object cARDCODE);
		long GetCurrentFormCodeForType(int p1, object isCurrFirmJur);
		System.Data.DataTable GetData(long code);
		System.Collections.Generic.List<ZvitInterface.GovAPI.GovBudgetItem> GetGovBudget(int p1, byte[] signedData, object userID, object currentFirm, object currentDpi, string currentPay, ref object error);
		System.Data.DataSet GetQrysDS(ZvitInterface.GovQryRstParams filter);
		System.Data.DataTable GetQrysKindCurrent(object isCurrFirmJur, object userID, object currentFirm, int reqType);
		void InsertQry(int p1, object decSec1, System.DateTime now, System.DateTime p4, object p5, object p6, long fCardCode, object p8, long formCode);
		void SaveGovQryEmptyReadDoc(long cardCode);
		void UpdateExciseAccDateReqInGovQry(long documNumber);
		void UpdateFileNameByCardCode(long key, string fFile);
		void UpdateNaklAccDateInGovQryByCardCode(long documNumber, System.DateTime parsed);
		void UpdateNaklAccDateReqInGovQry(long cCode);
		void UpdateNaklAccDateReqInGovQryFOP(long documNumber);
		void UpdateNaklAccDateReqInGovQrySMKOR(long documNumber);
		void UpdateNewExciseAccDateReqInGovQry(long documNumber);
		void UpdatecardcodeInGovQry(long code, long cardCode);
	}
}
