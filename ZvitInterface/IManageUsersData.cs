/*
 * Declares the data layer for users and work groups: adding, updating and deleting them, and
 * moving users between groups and roles. It also reads user, group, role and update-history
 * tables. Many moves and deletions come in a single-id form and a batch form that takes a long[]
 * list of ids with the same target id. The ...RoleD calls all take a role id named tmpRoleId.
 */
using System;

namespace ZvitInterface
{
	public interface IManageUsersData
	{
		void AddAllGroupsToRoleD(long tmpRoleId);
		long AddGroup(string parentgroup, long idparent);
		void AddGroupToRoleD(long p1, long tmpRoleId);
		/// <summary>
		/// AddUser, InsertUser, UpdateUser and UpdateUserInfo all take the user as an untyped
		/// object. Only UpdateUser also takes a user id.
		/// </summary>
		void AddUser(object iUser);
		void AddUserToRoleD(long p1, long tmpRoleId);
		bool CheckUserIsExist(string text);
		bool DelUsersAsPsevdoAdmins(object data);
		void DeleteAllGroupsFromRole(long id);
		void DeleteAllUsersFromRole(long roleId);
		/// <summary>
		/// Returns an int, as DeleteSubGroup and DeleteUser also do.
		/// </summary>
		int DeleteGroup(long p1);
		void DeleteGroupFromRole(long p1, long mainId);
		/// <summary>
		/// Batch form of DeleteGroupFromRole. listId holds the ids and mainId the role, in the same
		/// order as MoveGroupsToRole.
		/// </summary>
		void DeleteGroupsFromRole(long[] listId, long mainId);
		int DeleteSubGroup(long p1);
		void DeleteUserFromGroup(long mainId, long p2);
		/// <summary>
		/// Batch form of DeleteUserFromGroup. Here mainId comes first and the long[] second.
		/// </summary>
		void DeleteUserFromGroups(long mainId, long[] listId);
		void DeleteUserFromRole(long p1, long mainId);
		void DeleteUsersFromRole(long[] listId, long mainId);
		void EditGroup(object workgroupsDataTable);
		object GetCertieficates();
		System.Data.DataTable GetFormver();
		long GetGroupIdByGroupName(string groupName, long iDparent);
		object GetOrganizations();
		ZvitData.ManageUsersDS.RoleCustDataTable GetRoleCustByUserId(long rcd);
		ZvitData.ManageUsersDS.RoleCustDataTable GetRoleCustByUserIdFromRel(long iDuser);
		ZvitData.ManageUsersDS.RoleCustDataTable GetRolePsevdoAdmin();
		ZvitData.ManageUsersDS.WorkgroupsDataTable GetTableWorkGroups();
		/// <summary>
		/// History reads come in pairs: a list without blobs, and a separate call that fetches one
		/// record's blob by its long code.
		/// </summary>
		object GetUpdHistoryBlob(long code);
		object GetUpdHistoryWithoutBlob();
		object GetUpdTmplHistoryBlob(long code);
		object GetUpdTmplHistoryWithoutBlob();
		long GetUserIdByUserLogin(string name);
		ZvitData.ManageUsersDS.IUserDataTable GetUserListByUserId(long iDuser);
		ZvitData.ManageUsersDS.IUserDataTable GetUserListByWorkgroupId(long groupIdInUsers);
		ZvitData.ManageUsersDS.IUserDataTable GetUsers(long userId);
		object GetUsersByRoleIdEx(long roleId);
		object GetUsersDS();
		object GetUsersEx();
		string GetWorkGroupnameByUserId(long wgcode);
		/// <summary>
		/// The argument is optional and defaults to zero.
		/// </summary>
		ZvitData.ManageUsersDS.WorkgroupsDataTable GetWorkGroups(long userIdInRoles = default);
		object GetWorkGroupsByRoleId(long roleId);
		object GetWorkGroupsEx();
		void InsertUser(object iUser);
		void MoveGroupToRole(long p1, long mainId);
		void MoveGroupsToRole(long[] listId, long mainId);
		void MoveUserToGroup(long mainId, long p2);
		void MoveUserToGroups(long mainId, long[] listId);
		/// <summary>
		/// Unlike MoveUserToGroup, this takes the group as an untyped object, after the user id.
		/// </summary>
		void MoveUserToGrp(long p1, object grpId);
		void MoveUserToRole(long p1, long mainId);
		void MoveUsersToRole(long[] listId, long mainId);
		void RemoveAllGroupsToRoleD(long tmpRoleId);
		void RemoveGroupFromRoleD(long p1, long tmpRoleId);
		void RemoveUserFromRoleD(long p1, long tmpRoleId);
		bool SetUsersAsPsevdoAdmins(object users);
		void UpdateUser(object iUser, long userid);
		void UpdateUserInfo(object iUser);
		string GetWorkGroupsByUserId(long idUser);
		int DeleteUser(long idUser);
		ZvitData.ManageUsersDS.RelGrpUsersDataTable GetGrpUsers();
		/// <summary>
		/// Overload of GetGrpUsers that limits the result to one role id.
		/// </summary>
		ZvitData.ManageUsersDS.RelGrpUsersDataTable GetGrpUsers(long roleId);
		/// <summary>
		/// Returns one row as a dictionary of column names to values, looked up by a string number.
		/// </summary>
		System.Collections.Generic.Dictionary<string, object> GetHbAdminRow(string number);
		ZvitData.ManageUsersDS.IUserDataTable GetUserData(long userId);
		int MoveUserToNoNameGroup(long userId);
	}
}
