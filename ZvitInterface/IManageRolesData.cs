using System;

namespace ZvitInterface
{
	public interface IManageRolesData
	{
		void AddOrgInRoleInUser(long userCode, object idrole, long code);
		System.Data.DataTable GetRDGroups(object currentFirm);
		ZvitInterface.Adm.SubSystemSettingsCollection GetSubSystemSettings(System.Collections.Generic.Dictionary<ZvitInterface.Adm.SubSystemSettingsProperty, object> p1);
		int GetTmplCntForGrpCode(string charCode);
		void SaveBannedTemplates(object data, long roleId);
	}
}
