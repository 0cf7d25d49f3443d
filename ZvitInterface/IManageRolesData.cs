using System;

namespace ZvitInterface
{
	public interface IManageRolesData
	{
	}
}
