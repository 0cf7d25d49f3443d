using System;

namespace ZvitInterface.Adm
{
	/// <summary>
	/// One access setting of a role in a subsystem: which setting (a SettingsType) and its value, with the
	/// control of the settings screen that keeps it.
	/// </summary>
	[Serializable]
	public class SubSystemSettings
	{
		public string CtrlName;
		public string CtrlType;

		public SubSystemSettings()
		{
		}

		public SubSystemSettings(long subSystemId, long subSystemType, long settingsType, long settingsValue, long roleId)
		{
			SubSystemId = subSystemId;
			SubSystemType = subSystemType;
			SettingsType = settingsType;
			SettingsValue = settingsValue;
			RoleId = roleId;
		}

		public long SubSystemId { get; set; }

		public long SubSystemType { get; set; }

		public long SettingsType { get; set; }

		public long SettingsValue { get; set; }

		public long RoleId { get; set; }
	}
}
