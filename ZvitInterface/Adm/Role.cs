using System;

namespace ZvitInterface.Adm
{
	[Serializable]
	public class Role
	{
		public bool AutoBlockNewForm;
		public string Comment;
		public string Name;
		public long RoleId;
	}
}
