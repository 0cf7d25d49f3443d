using System;

namespace ZvitInterface
{
	public interface IGovQry
	{
		/// <summary>The request types of the inter-server exchange, whose messages the corporate filter leaves alone.</summary>
		System.Collections.Generic.List<int> GetReqtypes();
		void AfterSendQry(object currentFirm, object fCardCode, object cODE, object fILENAME);
		bool CheckGovQryReadDoc(long fCardCode);
		void ClearFJ1400101_REGByCardCode(long cardCode);
		void DeleteQry(int code);
		void DeleteQryByCardcode(long crdCode);
		void FillFOR1CFJ1310101(object cARDCODE);
		long GetCurrentFormCodeForType(int p1, object isCurrFirmJur);
		System.Data.DataTable GetData(long code);
		int GetFormAnswerCode(long formCode);
		long GetFormCode(long cardCode);
		System.Collections.Generic.List<ZvitInterface.GovAPI.GovBudgetItem> GetGovBudget(int p1, byte[] signedData, object userID, object currentFirm, object currentDpi, string currentPay, ref ZvitInterface.APIErrorInfo error);
		/// <summary>The tax offices, payment names and last update of the firm's budget accounts statement of the year.</summary>
		ZvitInterface.GovAPI.GovBudgetParameters GetGovBudgetParameters(int year, long currentFirm);
		/// <summary>The detail of a budget account's line (year, tax office, payment) under the signed authorisation.</summary>
		System.Collections.Generic.List<ZvitInterface.GovAPI.GovBudgetDetItem> GetGovBudgetDet(int year, int sti, string idPayment, byte[] signedData, long userID, ref ZvitInterface.APIErrorInfo error);
		ZvitData.GovQryDS.GOVQRYDataTable GetQrysByChildCardcode(long fCardCode);
		ZvitData.GovQryDS.GOVQRYDataTable GetQrysByParentCardcode(long fCardCode);
		System.Data.DataSet GetQrysDS(ZvitInterface.GovQryRstParams filter);
		System.Data.DataTable GetQrysKindCurrent(bool isCurrFirmJur, long userID, long currentFirm, int reqType);
		ZvitData.GovQryDS.GOVQRYDataTable GetQrysNotInCARD(long currentFirm);
		/// <summary>Enters a state query in the register; the rows entered come back (the file import reads whether any did).</summary>
		System.Data.DataTable InsertQry(int p1, object decSec1, System.DateTime now, System.DateTime p4, object p5, object p6, long? fCardCode, object p8, long formCode);
		System.Text.StringBuilder ReplaceRequestAnswerCharcode(System.Text.StringBuilder session, long p2, int p3);
		void SaveFJ1400101ByPeriod(object currentFirm, long cardCode, string p3);
		void SaveGovQryEmptyReadDoc(long cardCode);
		void SaveGovQryReadDoc(long fCardCode);
		void SetQryInTrash(int code, bool p2, object userID);
		void UpdateExciseAccDateReqInGovQry(long documNumber);
		void UpdateFileNameByCardCode(long key, string fFile);
		void UpdateFormTypeReqInGovQry(long documNumber, int formType);
		void UpdateNaklAccDateInGovQryByCardCode(long documNumber, System.DateTime parsed);
		void UpdateNaklAccDateReqInGovQry(long cCode);
		void UpdateNaklAccDateReqInGovQryFOP(long documNumber);
		void UpdateNaklAccDateReqInGovQrySMKOR(long documNumber);
		void UpdateNewExciseAccDateReqInGovQry(long documNumber);
		void UpdateParnerRst(object ps, object currentFirm);
		void UpdateRcvDateByCardCode(long cardCode, System.DateTime now);
		void UpdatecardcodeInGovQry(long code, long cardCode);
		System.Collections.Generic.Dictionary<int, string> GetGovQryReqTypes(bool p1);
		System.Collections.Generic.Dictionary<ZvitInterface.ZFormPart, string> GetQryParts();
	}
}
