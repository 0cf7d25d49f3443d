/*
 * Names what a copy takes over; the default value is RcdFull, not None.
 */
using System;

namespace ZvitInterface.Adm
{
	public enum CopyUsersChange
	{
		RcdFull,
		RcdEmpty,
		RcdUser,
		RcdUserRole,
		RcdGroup,
		RcdRoleGroup,
		RcdUserGroup,
		RcdRole,
		UsersRolesGroups,
		None,
		Users,
		Groups,
		Roles,
		GroupsRoles,
		UsersGroups,
		UsersRoles,
	}
}
