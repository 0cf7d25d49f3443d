using System;
using System.Collections.Generic;
using System.Linq;

namespace ZvitInterface.Adm
{
	/// <summary>
	/// A role: its name, the subsystems it bans, its settings in the subsystems and its access to the blanks.
	/// Clone gives a deep copy, which the role editor changes while the original stays to compare with.
	/// </summary>
	[Serializable]
	public class Role : ICloneable
	{
		public bool AutoBlockNewForm;
		public System.Collections.Generic.List<ZvitInterface.SubSystems> BannedSubSystems = new System.Collections.Generic.List<ZvitInterface.SubSystems>();
		public string Comment;
		public string Name;
		public long RoleId;

		public Role()
		{
		}

		public Role(long roleId)
		{
			RoleId = roleId;
		}

		public List<RoleSubSystemSettings> RoleSubSystemSettings { get; set; } = new List<RoleSubSystemSettings>();

		public List<RoleBlank> Blanks { get; set; } = new List<RoleBlank>();

		public object Clone()
		{
			Role copy = (Role)MemberwiseClone();
			copy.BannedSubSystems = new List<SubSystems>(BannedSubSystems);
			copy.RoleSubSystemSettings = RoleSubSystemSettings.Select(s => s.Clone()).ToList();
			copy.Blanks = Blanks.Select(b => b.Clone()).ToList();
			return copy;
		}
	}
}
