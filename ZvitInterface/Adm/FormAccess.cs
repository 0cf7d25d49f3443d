using System;

namespace ZvitInterface.Adm
{
	/// <summary>
	/// A role's access to one form of an organisation, as the role's blanks tree collects it and
	/// IManageRolesData.SaveBlankAccessNode keeps it.
	/// </summary>
	[Serializable]
	public class FormAccess
	{
		public long RoleId;
		public long OrgId;
		public long FormCode;
		public bool Access;
	}
}
