using System;

namespace ZvitInterface.Adm
{
	public interface IManageRoles
	{
	}
}
