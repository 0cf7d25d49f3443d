using System;

namespace ZvitInterface.Adm
{
	[Serializable]
	public class Role
	{
		public bool AutoBlockNewForm;
		public System.Collections.Generic.List<ZvitInterface.SubSystems> BannedSubSystems = new System.Collections.Generic.List<ZvitInterface.SubSystems>();
		public string Comment;
		public string Name;
		public long RoleId;
	}
}
