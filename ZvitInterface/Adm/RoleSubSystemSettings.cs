using System;
using System.Collections.Generic;
using System.Linq;

namespace ZvitInterface.Adm
{
	/// <summary>
	/// The settings a role holds in one subsystem: the SettingsType codes set for it. Two are equal when they
	/// hold the same codes for the same role and subsystem, so that an edited role can be told from its saved one.
	/// </summary>
	[Serializable]
	public class RoleSubSystemSettings
	{
		public RoleSubSystemSettings(long roleId, SubSystems subSystem)
		{
			RoleId = roleId;
			SubSystem = subSystem;
		}

		public long RoleId { get; set; }

		public SubSystems SubSystem { get; set; }

		public List<int> Settings { get; set; } = new List<int>();

		public RoleSubSystemSettings Clone()
		{
			return new RoleSubSystemSettings(RoleId, SubSystem) { Settings = new List<int>(Settings) };
		}

		public override bool Equals(object obj)
		{
			RoleSubSystemSettings other = obj as RoleSubSystemSettings;
			return other != null && other.RoleId == RoleId && other.SubSystem == SubSystem && other.Settings.SequenceEqual(Settings);
		}

		public override int GetHashCode()
		{
			return RoleId.GetHashCode() ^ SubSystem.GetHashCode();
		}
	}
}
