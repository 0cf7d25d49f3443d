using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ZvitInterface;
using ZvitInterface.Adm;
using ZvitShared.GUIDispatchers;
using ZvitShared.Helpers;

namespace ZvitShared.Mechanics
{
	/// <summary>
	/// The rights of the user of a context in the subsystems, by the roles the user holds in the context's firm:
	/// the same rule as the RTF documents' RTFDocMain.IsAccessible, asked of the server's roles data.
	/// </summary>
	public static class SubSystemAccessShared
	{
		/// <summary>
		/// True when the user may do that in the subsystem; otherwise, when asked, the user is told.
		/// </summary>
		public static bool IsAccess(Ctx context, SubSystems subSystem, SettingsType settingsType, bool showMessageBoxOnFalse = false)
		{
			IManageRolesData rolesData = ObjHelper.GetManageRolesData;
			SubSystemSettingsCollection accessSett = rolesData.GetSubSystemSettingsByUserId(context.IdUser, context.FirmCode, (long)subSystem);
			bool result = IsAccessible(accessSett, settingsType, () => rolesData.GetBannedSubSystems(context.IdUser, context.FirmCode));
			if (!result && showMessageBoxOnFalse)
				MsgBox.Show(GalsaRix.AccessDeniedMess, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			return result;
		}

		/// <summary>
		/// True when the settings already read for a subsystem let the context's user do that; otherwise, when asked,
		/// the user is told.
		/// </summary>
		public static bool IsAccess(Ctx context, SubSystemSettingsCollection accessSett, SettingsType settingsType, bool showMessageBoxOnFalse = false)
		{
			bool result = IsAccessible(accessSett, settingsType, () => ObjHelper.GetManageRolesData.GetBannedSubSystems(context.IdUser, context.FirmCode));
			if (!result && showMessageBoxOnFalse)
				MsgBox.Show(GalsaRix.AccessDeniedMess, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			return result;
		}

		/// <summary>True when the user may receive the mail of all the organisations.</summary>
		public static bool IsAccessReceiveAll(Ctx context)
		{
			return IsAccess(context, SubSystems.ReceiveMail, SettingsType.View);
		}

		/// <summary>
		/// The rule: no settings, or none of that kind, let the user through; IsAvailable false refuses; else the user
		/// passes when more of the user's roles leave the subsystem open than there are settings of that kind in roles
		/// that do not ban it.
		/// </summary>
		private static bool IsAccessible(SubSystemSettingsCollection accessSett, SettingsType settingsType, System.Func<Dictionary<long, List<long>>> getBanned)
		{
			if (accessSett == null)
				return true;
			if (accessSett.IsAvailable != null && !accessSett.IsAvailable.Value)
				return false;

			SubSystemSettingsCollection settings = accessSett.GetSubSystemSettingsByParams(settingsType);
			if (settings == null || settings.Count == 0)
				return true;

			long subSystemId = settings.First().SubSystemId;
			Dictionary<long, List<long>> banned = getBanned();
			int notBannedSettings = 0;
			foreach (SubSystemSettings sett in settings)
			{
				List<long> subSysList;
				if (!banned.TryGetValue(sett.RoleId, out subSysList) || !subSysList.Contains(sett.SubSystemId))
					notBannedSettings++;
			}
			return banned.Count(x => !x.Value.Contains(subSystemId)) > notBannedSettings;
		}
	}
}
