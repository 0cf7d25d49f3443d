using System;
using System.Data;
using System.Data.Common;
using ZvData;
using ZvitInterface;
using ZvitInterface.Adm;

namespace ZvitPublishedObjects.Server
{
	/// <summary>
	/// The roles' management, published for IManageRolesData: a user's settings of a subsystem from the roles the user
	/// holds (RELATIONS_ROLEUSER, REL_ROLE_SUBSYSTEM, ROLESUBSYSTEM_SETTINGS of the database that global.xml names).
	/// The members for which no table or query is known yet throw NotImplementedException.
	/// </summary>
	public class ManageRolesData : MarshalByRefObject, IManageRolesData
	{
		/// <summary>The code of the administrator's role, as the data layers grant it (User's).</summary>
		private const long RoleAdministratorID = 1000000001;

		/// <summary>
		/// The settings of the subsystem (module) that the user's roles hold: a row of ROLESUBSYSTEM_SETTINGS each (its
		/// value IDSV, its role); the subsystem is available to an administrator and to a user one of whose roles may
		/// open it (REL_ROLE_SUBSYSTEM).
		/// </summary>
		public SubSystemSettingsCollection GetSubSystemSettingsByUserId(object userID, object currentFirm, object module)
		{
			long user = Convert.ToInt64(userID);
			long subSystem = Convert.ToInt64(module);
			SubSystemSettingsCollection result = new SubSystemSettingsCollection();
			using (DbConnection con = DB.NewConnect())
			{
				DataTable rows = new DataTable();
				DB.FillTable(con, rows, "SELECT S.IDROLE, S.IDSV FROM ROLESUBSYSTEM_SETTINGS S JOIN RELATIONS_ROLEUSER R ON R.IDROLE = S.IDROLE"
					+ " WHERE R.IDUSER = @user AND S.IDSUBSYSTEM = @subsys ORDER BY S.IDROLE, S.IDSV", "user", user, "subsys", subSystem);
				foreach (DataRow row in rows.Rows)
					result.Add(new SubSystemSettings(subSystem, subSystem, 0, Convert.ToInt64(row["IDSV"]), Convert.ToInt64(row["IDROLE"])));
				result.IsAvailable = Convert.ToInt64(DB.ExecuteScalar(con, "SELECT COUNT(*) FROM RELATIONS_ROLEUSER R WHERE R.IDUSER = @user"
					+ " AND (R.IDROLE = @admin OR EXISTS (SELECT 1 FROM REL_ROLE_SUBSYSTEM S WHERE S.IDROLE = R.IDROLE AND S.SUBSYSTEM = @subsys))",
					"user", user, "admin", RoleAdministratorID, "subsys", subSystem)) > 0;
			}
			return result;
		}

		public void AddOrgInRoleInUser(long userCode, object idrole, long code) { throw new NotImplementedException(); }
		public long AddRole(string roleName) { throw new NotImplementedException(); }
		public void CacheViableCharcods(long rcd, long code, bool p3) { throw new NotImplementedException(); }
		public bool CheckIfUserIsInRole(long roleId, long userId) { throw new NotImplementedException(); }
		public bool CheckRoleIsExist(string roleName) { throw new NotImplementedException(); }
		public bool CopyFromRoleAccessToRros() { throw new NotImplementedException(); }
		public bool CopyFromRoleAccessToRros(out string script, bool p2) { throw new NotImplementedException(); }
		public bool CopyFromRrosToRoleAccess(out string script, bool p2) { throw new NotImplementedException(); }
		public void DeleteAllRolesForUser(long rcd) { throw new NotImplementedException(); }
		public int DeleteGroupFromRole(long code, long roleId) { throw new NotImplementedException(); }
		public void DeleteNonActualFormsForNewUser() { throw new NotImplementedException(); }
		public int DeleteOrgInRoleInUser(object userId, long roleId, object orgId) { throw new NotImplementedException(); }
		public void DeleteOrgTreeNode(string p1, object key) { throw new NotImplementedException(); }
		public int DeleteRole(long p1) { throw new NotImplementedException(); }
		public int DeleteRoleInUser(long userId, long roleId) { throw new NotImplementedException(); }
		public bool DeleteSubSystemSettingsRow(long roleId, long p2) { throw new NotImplementedException(); }
		public void DeleteUnusedOrgTreeNode(string p1, object key) { throw new NotImplementedException(); }
		public int DeleteUserFromRole(long userId, long roleId) { throw new NotImplementedException(); }
		public ZvitData.ManageRolesDS.RoleCustDataTable GetAllRoles() { throw new NotImplementedException(); }
		public System.Collections.Generic.Dictionary<long, System.Collections.Generic.List<long>> GetBannedSubSystems(object userID, object currentFirm) { throw new NotImplementedException(); }
		public int GetCntRolesCopy(string p1, bool p2) { throw new NotImplementedException(); }
		public long GetLastRoleCode() { throw new NotImplementedException(); }
		public long GetMaxUserCode() { throw new NotImplementedException(); }
		public ZvitData.ManageRolesDS.OrgDataTable GetOrgByRoleIdPlusNew(long iDuser, long actroleidf, object relUserRoleOrg) { throw new NotImplementedException(); }
		public ZvitData.ManageRolesDS.OrgDataTable GetOrgByUserIdRoleId(long userId, long roleId) { throw new NotImplementedException(); }
		public ZvitData.ManageRolesDS.OrgDataTable GetOrgs() { throw new NotImplementedException(); }
		public ZvitData.OrgDS.OrgShortListDataTable GetOrgsWithChildCnt() { throw new NotImplementedException(); }
		public ZvitData.ManageRolesDS.RDAccessDataTable GetRDBannedTemplates(long roleId) { throw new NotImplementedException(); }
		public System.Data.DataTable GetRDGroups(long currentFirm) { throw new NotImplementedException(); }
		public ZvitData.ManageRolesDS.RDPARTNACCExDataTable GetRDPartnerRoleSettings(long idrole, object iFRST = default) { throw new NotImplementedException(); }
		public ZvitData.ManageRolesDS.FormDataTable GetRDTemplates(long currentFirm, short sDoc) { throw new NotImplementedException(); }
		public ZvitData.ManageRolesDS.RelationsRoleUserDataTable GetRelRoleUser(int p1 = default) { throw new NotImplementedException(); }
		public ZvitData.ManageRolesDS.rel_user_role_orgDataTable GetRelUserRoleOrgs(long iDuser) { throw new NotImplementedException(); }
		public long GetRoleCode(string roleName) { throw new NotImplementedException(); }
		public object GetRoleCust() { throw new NotImplementedException(); }
		public string GetRoleNameByRoleId(int p1) { throw new NotImplementedException(); }
		public object GetRoles() { throw new NotImplementedException(); }
		public string GetSqlCodeForCopyFromRoleAccessToRros() { throw new NotImplementedException(); }
		public string GetSqlCodeForCopyFromRrosToRoleAccess() { throw new NotImplementedException(); }
		public ZvitData.ManageRolesDS.STORAGE_ACCDataTable GetStorageRoleSettings(long idrole) { throw new NotImplementedException(); }
		public ZvitInterface.Adm.SubSystemSettingsCollection GetSubSystemSettings(System.Collections.Generic.Dictionary<ZvitInterface.Adm.SubSystemSettingsProperty, object> p1) { throw new NotImplementedException(); }
		public int GetTmplCntForGrpCode(string charCode) { throw new NotImplementedException(); }
		public object GetUsersByRoleId(long roleIdInRole) { throw new NotImplementedException(); }
		public ZvitData.ManageRolesDS.IUserDataTable GetUsersByRoleIdInRel(long roleId) { throw new NotImplementedException(); }
		public object GetUsersPsevdoAdmin() { throw new NotImplementedException(); }
		public bool IsOldUsers() { throw new NotImplementedException(); }
		public int MoveGroupToRole(long code, long roleId) { throw new NotImplementedException(); }
		public int MoveUserToRole(long userId, long roleId) { throw new NotImplementedException(); }
		public void SaveBannedTemplates(object data, long roleId) { throw new NotImplementedException(); }
		public void SaveBlankAccessNode(object formAccess) { throw new NotImplementedException(); }
		public void SaveEmulatedViews(long role) { throw new NotImplementedException(); }
		public void SaveOrgTreeNode(string p1, object key, object p3) { throw new NotImplementedException(); }
		public void SaveRDPartnerAccessSettings(object partnAccChanges) { throw new NotImplementedException(); }
		public void SaveRole(string roleName) { throw new NotImplementedException(); }
		public void SaveStorageRoleSettings(object storageChanges) { throw new NotImplementedException(); }
		public void SaveUnusedOrgsNode(string p1, object key, object p3) { throw new NotImplementedException(); }
		public void SetRel_user_role_org(object relUserRoleOrg) { throw new NotImplementedException(); }
		public long CopyRoleFromOldRoleWithName(string roleName, long roleId) { throw new NotImplementedException(); }
		public long GetNextRoleCode() { throw new NotImplementedException(); }
		public ZvitData.ManageRolesDS.RelationsRoleGroupDataTable GetRelRoleGroup(long roleId) { throw new NotImplementedException(); }
		public System.Collections.Generic.List<System.Tuple<long, long>> GetRelUserOrgByRole(long roleId) { throw new NotImplementedException(); }
		public int GetUserRolesCount(long userId) { throw new NotImplementedException(); }
		public ZvitData.ManageRolesDS.RDAccessDataTable SetAllTemplatesBanned(long roleId, long currentFirm) { throw new NotImplementedException(); }
	}
}
