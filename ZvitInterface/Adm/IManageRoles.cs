/*
 * Reads subsystem settings either by a dictionary of named properties or by user, firm and form
 * code.
 */
using System;

namespace ZvitInterface.Adm
{
	public interface IManageRoles
	{
		ZvitInterface.Adm.SubSystemSettingsCollection GetSubSystemSettings(System.Collections.Generic.Dictionary<ZvitInterface.Adm.SubSystemSettingsProperty, object> p1);
		ZvitInterface.Adm.SubSystemSettingsCollection GetSubSystemSettingsByUserId(object userID, object currentFirm, long formCode);
	}
}
