using System;
using System.Collections.Generic;
using System.Linq;

namespace ZvitInterface.Adm
{
	/// <summary>
	/// The access settings of a user or role in a subsystem. IsAvailable false closes the subsystem whatever the
	/// settings say; null leaves it to them.
	/// </summary>
	[Serializable]
	public class SubSystemSettingsCollection : List<SubSystemSettings>
	{
		public bool? IsAvailable;

		/// <summary>
		/// The settings of one kind, in their order.
		/// </summary>
		public SubSystemSettingsCollection GetSubSystemSettingsByParams(SettingsType settingsType)
		{
			SubSystemSettingsCollection found = new SubSystemSettingsCollection();
			found.AddRange(this.Where(s => s.SettingsType == (long)settingsType));
			return found;
		}
	}
}
