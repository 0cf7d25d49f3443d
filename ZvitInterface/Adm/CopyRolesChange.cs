/*
 * Names what the copy of a role takes over from another role. None comes first and is the enum's
 * default value. The later members mix subsystem access, users, groups and blank access.
 */
using System;

namespace ZvitInterface.Adm
{
	public enum CopyRolesChange
	{
		None,
		RoleFull,
		BlankEmpty,
		RoleEmpty,
		RoleSubSystemAcc,
		RoleSubSystemAccRoleUser,
		RoleSubSystemAccRoleUserRoleGroup,
		RoleBlankEmpty,
		RoleBlankEmptyGroups,
		RoleBlankEmptyUserGroups,
		RoleSubSystemAccRoleGroup,
		RoleBlankUser,
		RoleSubSystemAccRoleGroupBlank,
		RoleSubSystemAccRoleUserBlank,
		RoleUserGroup,
		RoleUser,
		RoleGroup,
		/// <summary>
		/// Each member from here on names the parts it copies from the source role, joined by And.
		/// </summary>
		CopySubSystemsAndUsersGroupsBlankAccessFromRole,
		CopySubSystemsAccessFromRole,
		CopyUsersGroupsBlankAccessFromRole,
		CopyUsersFromRole,
		CopyUsersGroupFromRole,
		CopySubSystemsAndUsersFromRole,
		CopySubSystemsAndUsersAndBlankAccessFromRole,
		CopySubSystemsAndUsersGroupFromRole,
		CopyUsersGroupBlankAccessFromRole,
		CopyGroupsFromRole,
		CopySubSystemsAccessAndGroupsFromRole,
		CopyGroupsBlankAccessFromRole,
		CopyBlankAccessFromRole,
		CopySubSystemsAccessAndBlankRole,
		CopyBlankAccessAndSubSystemsAccessFromRole,
		CopyBlankAccessGroupsAndSubSystemsAccessFromRole,
		CopyUsersBlankAccessAndSubSystemsAccessFromRole,
	}
}
