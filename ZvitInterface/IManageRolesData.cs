/*
 * Declares the data layer for roles: adding, copying and deleting roles, and linking users, groups
 * and organisations to them. It also reads and saves each role's access to templates, partners,
 * storage, subsystems and the organisation tree. Roles are keyed by long codes, with lookups by
 * name and calls for the last and next code. Changes to save mostly arrive as untyped objects,
 * while reads return typed ManageRolesDS tables.
 */
using System;

namespace ZvitInterface
{
	public interface IManageRolesData
	{
		void AddOrgInRoleInUser(long userCode, object idrole, long code);
		long AddRole(string roleName);
		void CacheViableCharcods(long rcd, long code, bool p3);
		bool CheckIfUserIsInRole(long roleId, long userId);
		bool CheckRoleIsExist(string roleName);
		/// <summary>
		/// The parameterless overload returns only a bool. The overload below and
		/// CopyFromRrosToRoleAccess also hand back script text through an out parameter.
		/// </summary>
		bool CopyFromRoleAccessToRros();
		bool CopyFromRoleAccessToRros(out string script, bool p2);
		bool CopyFromRrosToRoleAccess(out string script, bool p2);
		void DeleteAllRolesForUser(long rcd);
		int DeleteGroupFromRole(long code, long roleId);
		void DeleteNonActualFormsForNewUser();
		/// <summary>
		/// Takes the user and organisation as untyped objects but the role as a long.
		/// </summary>
		int DeleteOrgInRoleInUser(object userId, long roleId, object orgId);
		void DeleteOrgTreeNode(string p1, object key);
		int DeleteRole(long p1);
		int DeleteRoleInUser(long userId, long roleId);
		bool DeleteSubSystemSettingsRow(long roleId, long p2);
		void DeleteUnusedOrgTreeNode(string p1, object key);
		int DeleteUserFromRole(long userId, long roleId);
		ZvitData.ManageRolesDS.RoleCustDataTable GetAllRoles();
		/// <summary>
		/// Maps each long key to a list of longs, for one user and firm.
		/// </summary>
		System.Collections.Generic.Dictionary<long, System.Collections.Generic.List<long>> GetBannedSubSystems(object userID, object currentFirm);
		int GetCntRolesCopy(string p1, bool p2);
		long GetLastRoleCode();
		long GetMaxUserCode();
		ZvitData.ManageRolesDS.OrgDataTable GetOrgByRoleIdPlusNew(long iDuser, long actroleidf, object relUserRoleOrg);
		ZvitData.ManageRolesDS.OrgDataTable GetOrgByUserIdRoleId(long userId, long roleId);
		ZvitData.ManageRolesDS.OrgDataTable GetOrgs();
		ZvitData.OrgDS.OrgShortListDataTable GetOrgsWithChildCnt();
		ZvitData.ManageRolesDS.RDAccessDataTable GetRDBannedTemplates(long roleId);
		System.Data.DataTable GetRDGroups(long currentFirm);
		/// <summary>
		/// The second argument is optional and defaults to null.
		/// </summary>
		ZvitData.ManageRolesDS.RDPARTNACCExDataTable GetRDPartnerRoleSettings(long idrole, object iFRST = default);
		ZvitData.ManageRolesDS.FormDataTable GetRDTemplates(long currentFirm, short sDoc);
		/// <summary>
		/// The int argument is optional and defaults to zero.
		/// </summary>
		ZvitData.ManageRolesDS.RelationsRoleUserDataTable GetRelRoleUser(int p1 = default);
		ZvitData.ManageRolesDS.rel_user_role_orgDataTable GetRelUserRoleOrgs(long iDuser);
		long GetRoleCode(string roleName);
		object GetRoleCust();
		/// <summary>
		/// Takes the role id as an int, whereas the other role calls here take a long.
		/// </summary>
		string GetRoleNameByRoleId(int p1);
		object GetRoles();
		/// <summary>
		/// This and the next method return script text directly as strings, without the bool of the
		/// CopyFrom... calls.
		/// </summary>
		string GetSqlCodeForCopyFromRoleAccessToRros();
		string GetSqlCodeForCopyFromRrosToRoleAccess();
		ZvitData.ManageRolesDS.STORAGE_ACCDataTable GetStorageRoleSettings(long idrole);
		/// <summary>
		/// One of two reads of SubSystemSettingsCollection, here by a dictionary of property/value
		/// pairs. The next method reads by user, firm and module.
		/// </summary>
		ZvitInterface.Adm.SubSystemSettingsCollection GetSubSystemSettings(System.Collections.Generic.Dictionary<ZvitInterface.Adm.SubSystemSettingsProperty, object> p1);
		ZvitInterface.Adm.SubSystemSettingsCollection GetSubSystemSettingsByUserId(object userID, object currentFirm, object module);
		int GetTmplCntForGrpCode(string charCode);
		object GetUsersByRoleId(long roleIdInRole);
		ZvitData.ManageRolesDS.IUserDataTable GetUsersByRoleIdInRel(long roleId);
		object GetUsersPsevdoAdmin();
		bool IsOldUsers();
		int MoveGroupToRole(long code, long roleId);
		int MoveUserToRole(long userId, long roleId);
		void SaveBannedTemplates(object data, long roleId);
		void SaveBlankAccessNode(object formAccess);
		void SaveEmulatedViews(long role);
		/// <summary>
		/// Shares the string-and-key shape of DeleteOrgTreeNode, with an extra untyped value to
		/// save. SaveUnusedOrgsNode pairs with DeleteUnusedOrgTreeNode in the same way.
		/// </summary>
		void SaveOrgTreeNode(string p1, object key, object p3);
		void SaveRDPartnerAccessSettings(object partnAccChanges);
		void SaveRole(string roleName);
		void SaveStorageRoleSettings(object storageChanges);
		void SaveUnusedOrgsNode(string p1, object key, object p3);
		void SetRel_user_role_org(object relUserRoleOrg);
		/// <summary>
		/// Returns a long, as AddRole does, and also takes a role name.
		/// </summary>
		long CopyRoleFromOldRoleWithName(string roleName, long roleId);
		long GetNextRoleCode();
		ZvitData.ManageRolesDS.RelationsRoleGroupDataTable GetRelRoleGroup(long roleId);
		System.Collections.Generic.List<System.Tuple<long, long>> GetRelUserOrgByRole(long roleId);
		int GetUserRolesCount(long userId);
		/// <summary>The role's saved nodes of the organisations' tree (SaveOrgTreeNode): by organisation code, the subsystems ticked.</summary>
		System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<long>> GetOrgTreeNodes(long roleId);
		/// <summary>
		/// Unlike SaveBannedTemplates, this takes a firm and returns an RDAccessDataTable, the same
		/// type GetRDBannedTemplates returns.
		/// </summary>
		ZvitData.ManageRolesDS.RDAccessDataTable SetAllTemplatesBanned(long roleId, long currentFirm);
	}
}
