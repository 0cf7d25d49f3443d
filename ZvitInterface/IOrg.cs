/*
 * Declares the service contract for organisation data: lookups by firm code or by EDRPOU and
 * department, reads and writes of parameters, and history syncing. The firm is typed long in some
 * methods and object in others. Many results are ZvitData.OrgDS datasets, so callers adapt the
 * firm value to each method.
 */
using System;

namespace ZvitInterface
{
	public interface IOrg
	{
		/// <summary>The organisation's main parameters (its department for the state register, its exchange certificate's holder).</summary>
		ZvitInterface.MainOrgParams GetMainOrgParams(long currentFirm);
		bool CheckExistORG(string p1, object text);
		/// <summary>
		/// keys and values are matched by position, so values[i] belongs to keys[i]. The found id
		/// comes back through out id next to the bool.
		/// </summary>
		bool CheckExistORGParams(string[] keys, string[] values, out long id);
		int CheckNeedSEND_EDC_INFO(long currOrg);
		bool CheckNewSentOrgHistory(object currentFirm);
		System.Guid CreateOrgResource(string eDRPOU, string dept, object edit);
		System.Collections.Generic.List<long> GetAllChildOrgCodes(object currentFirm);
		object GetColValueByOrgID(string p1, long currentFirm);
		ZvitData.FDMUDS GetFDMUByCode(long code);
		void GetFirmData(long currentFirm, out string edrpou, out string dept, out byte[] logo, out string key);
		ZvitData.OrgDS GetFolderOrgsList(int p1);
		ZvitData.TmplDS.FORMPACKAGEDataTable GetFormParts(ZvitInterface.OrgType orgType);
		void GetKVKAndKTVKParams(object currentFirm, out string kvk, out string ktvk);
		ZvitData.OrgDS GetOrgByCode(long currentFirm);
		ZvitData.OrgDS GetOrgByED(string edrpou, string dept);
		long GetOrgCode(string edrpou, string dept);
		System.DateTime GetOrgDateBeg(object currentFirm);
		/// <summary>
		/// fields is a params array, so names can be listed inline. The object[] result carries no
		/// column names, so values are read by position.
		/// </summary>
		object[] GetOrgFieldsByCode(long currentFirm, params string[] fields);
		ZvitData.OrgDS.ORGDataTable GetOrgInfo(long currentFirm, string empty);
		ZvitData.OrgDS GetOrgListForLogin(System.Collections.Generic.List<long> idorg = default);
		ZvitData.OrgDS GetOrgListForLoginNewModule(long userID);
		string GetOrgShortName(object currentFirm);
		System.Data.DataSet GetRawOrgDataSet();
		/// <summary>
		/// Returns long?, so null is a possible result.
		/// </summary>
		long? GetRegionInLocality(int p1);
		bool IsUserImagesUsed(object firmCode);
		void ResetOrgCache(object currentFirm);
		void Set1CVersion(string empty);
		string Get1CVersion();
		void SetColValueByOrgID(string p1, long currentFirm, object text);
		void SetOrgSEVOVVPrm(object sEVOVVPrm);
		void SetOrgSIURPrm(object currentFirm, short p2, object text, string p4, int port, object p6, object p7, short p8, System.DateTime value);
		void SetSavePwdForEnciph(object currentFirm, object userID, object saveSignKeyPwd);
		void SetShowChildInPacks(object currentFirm, object userID, object showChildInPacks);
		bool SyncOrgHistory(object currentFirm, object userID, object sDOAddr, object sDOCertInn, object prgVersion, object currentFirmEDRPOU, object currentFirmDept, out byte[] letter);
		void UpdateFDMU(object fdmuOneDS);
		long UpdateOrg(object ds);
		void ChangeOrgFormPackage(long currentFirm, int formPackage);
		/// <summary>
		/// Both this and UpdateParams take the dictionary first, but here the firm is long, while
		/// UpdateParams takes it as object.
		/// </summary>
		void UpdateOrgParams(System.Collections.Generic.Dictionary<string, object> args, long currentFirm);
		void UpdateParams(System.Collections.Generic.Dictionary<string, object> orgParams, object currentFirm);
		void UpdateRawOrg(System.Data.DataSet orgSetDS);
		System.Data.DataTable GetOrgSIURPrm(long currentFirm, bool calledFromFrm);
		ZvitData.OrgDS GetLinksOrgList(long currentFirm);
		/// <summary>The organisation's log-in to the SEV OVV exchange; null when none is stored.</summary>
		ZvitInterface.OrgSEVOVVPrm GetOrgSEVOVVPrm(long currentFirm);
	}
}
