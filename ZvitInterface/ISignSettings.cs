using System;

namespace ZvitInterface
{
	public interface ISignSettings
	{
		ZvitData.SignSetDS.AllSettingsDataTable AutoLoadSigners(object idOrg, bool isOrgJur = default);
		ZvitData.SignSetDS.AllSettingsDataTable AutoSetSign(ZvitData.CertDS.CERTIFDataTable certif, long idOrg);
		/// <summary>The signing stages of the organisation's sign queue for a subsystem's documents, in order (a legal
		/// person's queue, or a private entrepreneur's).</summary>
		System.Collections.Generic.List<ZvitInterface.DocSignState> CreateSignQueueList(long idOrg, ZvitInterface.ZFormPartSubSys subSystemType, bool isOrgJur);
		ZvitData.SignSetDS.AllSettingsDataTable GetAllSettings(long currentFirm);
		ZvitInterface.DefSignCmplList GetDefCmpl();
		ZvitInterface.SignInfo[] GetSignInfoList(long currentFirm, ZvitInterface.ZFormPartSubSys subSystemType);
		System.Collections.Generic.Dictionary<ZvitInterface.DocSignState, string> GetSignerDefNames();
		bool IsSettingsEmpty(long idOrg);
		void UpdateAllSettings(long currentFirm, object dt, bool isChange);
		bool ValidateSettings(object signSettData, object isCurrFirmJur, out string result);
	}
}
