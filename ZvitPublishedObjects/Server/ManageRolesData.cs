using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Globalization;
using ZvData;
using ZvitData;
using ZvitInterface;
using ZvitInterface.Adm;
using ZvitServerData;

namespace ZvitPublishedObjects.Server
{
	/// <summary>
	/// The administration of roles, published for IManageRolesData, over the tables ROLES, RELATIONS_ROLEUSER (the
	/// users of a role), RELATIONS_ROLEGROUP (its work groups), REL_USER_ROLE_ORG (a user's role in an organisation),
	/// ROLEORGNODE (the role's ticked subsystems under each organisation, as the role's form saves them and reads them
	/// back), the role's settings tables (REL_ROLE_SUBSYSTEM: the subsystems it bans, ROLEACCESS, ROLESUBSYSTEM_SETTINGS: its
	/// settings in the subsystems, both through the data layer's IRoleSubSystemsData, RDACCESS: its restrictions
	/// of primary documents' templates, ROLEBLANK: its restrictions of the forms; copied with the role)
	/// and ORG, of the database that global.xml names (ZvData.DB over the data layer of ZvitServerData.DataFactory).
	/// A role's code is the next above the largest one but the administrator's. The members for which no table holds
	/// the data throw NotImplementedException.
	/// </summary>
	public class ManageRolesData : MarshalByRefObject, IManageRolesData, IManageRoles
	{
		/// <summary>The code of the administrator's role, as the data layers grant it.</summary>
		private const long RoleAdministratorID = 1000000001;

		/// <summary>ROLEORGNODE.KIND of the organisations' tree and of the unused organisations.</summary>
		private const int TreeNode = 0, UnusedNode = 1;

		/// <summary>The role's tables copied with it (CopyRoleFromOldRoleWithName), with their columns but IDROLE.</summary>
		private static readonly string[][] RoleSettings =
		{
			new[] { "REL_ROLE_SUBSYSTEM", "SUBSYSTEM" },
			new[] { "ROLEACCESS", "EDRPOUDEPT_ORG, IDMODULE" },
			new[] { "ROLESUBSYSTEM_SETTINGS", "IDSUBSYSTEM, IDSV, IDST" },
			new[] { "ROLEORGNODE", "IDORG, IDUNIT, KIND" },
			new[] { "RDACCESS", "CHARCODE, ISSYSTMPL, SDOC, RESTRICTKIND" },
			new[] { "ROLEBLANK", "CHARCODE, RESTRICTKIND" },
		};

		private const string SelectOrgs = "SELECT CODE, DEPT, EDRPOU, SHORTNAME, NAME, SHORTLAT, JUR FROM ORG";

		public ManageRolesDS.OrgDataTable GetOrgs()
		{
			return TypedRows.Fill(new ManageRolesDS.OrgDataTable(), SelectOrgs + " ORDER BY NAME");
		}

		/// <summary>All the organisations, each with the number of its subordinate ones (CHILDCOUNT), as the data layer lists them.</summary>
		public OrgDS.OrgShortListDataTable GetOrgsWithChildCnt()
		{
			return DataFactory.GetZInterface<IOrgData>().GetFolderOrgsList(0, 0, 0, 0, true).OrgShortList;
		}

		/// <summary>The organisations where the user holds the role.</summary>
		public ManageRolesDS.OrgDataTable GetOrgByUserIdRoleId(long userId, long roleId)
		{
			return TypedRows.Fill(new ManageRolesDS.OrgDataTable(),
				SelectOrgs + " WHERE CODE IN (SELECT IDORG FROM REL_USER_ROLE_ORG WHERE IDUSER = @u AND IDROLE = @role) ORDER BY NAME", "u", userId, "role", roleId);
		}

		public ManageRolesDS.RoleCustDataTable GetAllRoles()
		{
			return TypedRows.Fill(new ManageRolesDS.RoleCustDataTable(), "SELECT CODE, NAME FROM ROLES ORDER BY NAME");
		}

		public object GetRoles()
		{
			return GetAllRoles();
		}

		/// <summary>The roles, the administrator's under -1 (the roles' view gives its users as the administrators).</summary>
		public object GetRoleCust()
		{
			return TypedRows.Fill(new ManageRolesDS.RoleCustDataTable(), "SELECT CASE WHEN CODE = @adm THEN -1 ELSE CODE END AS CODE, NAME FROM ROLES ORDER BY NAME", "adm", RoleAdministratorID);
		}

		public bool CheckRoleIsExist(string roleName)
		{
			return GetRoleCode(roleName) != 0;
		}

		/// <summary>The code of the role of that name; 0 when none.</summary>
		public long GetRoleCode(string roleName)
		{
			return TypedRows.Long(DB.ExecuteScalarNC("SELECT MIN(CODE) FROM ROLES WHERE NAME = @name", "name", roleName));
		}

		public string GetRoleNameByRoleId(int p1)
		{
			return Convert.ToString(DB.ExecuteScalarNC("SELECT NAME FROM ROLES WHERE CODE = @code", "code", p1));
		}

		/// <summary>The largest code of the roles but the administrator's; 0 when none.</summary>
		public long GetLastRoleCode()
		{
			return TypedRows.Long(DB.ExecuteScalarNC("SELECT MAX(CODE) FROM ROLES WHERE CODE <> @adm", "adm", RoleAdministratorID));
		}

		public long GetNextRoleCode()
		{
			return GetLastRoleCode() + 1;
		}

		/// <summary>Adds a role of that name and gives its code.</summary>
		public long AddRole(string roleName)
		{
			long code = GetNextRoleCode();
			DB.ExecuteNC("INSERT INTO ROLES (CODE, NAME) VALUES (@code, @name)", "code", code, "name", roleName);
			return code;
		}

		/// <summary>Adds the role of that name when there is none.</summary>
		public void SaveRole(string roleName)
		{
			if (!CheckRoleIsExist(roleName))
				AddRole(roleName);
		}

		/// <summary>The number of roles whose names begin so (the copies of a role: "name Копія", "name Копія2", ...).</summary>
		public int GetCntRolesCopy(string p1, bool p2)
		{
			return (int)TypedRows.Long(DB.ExecuteScalarNC("SELECT COUNT(*) FROM ROLES WHERE NAME LIKE @name", "name", p1 + "%"));
		}

		/// <summary>A new role of that name with the old role's subsystems, access and organisation nodes; its code.</summary>
		public long CopyRoleFromOldRoleWithName(string roleName, long roleId)
		{
			long code = AddRole(roleName);
			using (DbConnection con = DB.NewConnect())
				foreach (string[] t in RoleSettings)
					DB.Execute(con, string.Format(CultureInfo.InvariantCulture, "INSERT INTO {0} (IDROLE, {1}) SELECT CAST(@code AS INTEGER), {1} FROM {0} WHERE IDROLE = @old", t[0], t[1]),
						"code", code, "old", roleId);
			return code;
		}

		/// <summary>Deletes the role with its users, groups and settings; 0 when done.</summary>
		public int DeleteRole(long p1)
		{
			using (DbConnection con = DB.NewConnect())
			{
				foreach (string[] t in RoleSettings)
					DB.Execute(con, "DELETE FROM " + t[0] + " WHERE IDROLE = @role", "role", p1);
				foreach (string t in new[] { "RELATIONS_ROLEUSER", "RELATIONS_ROLEGROUP", "REL_USER_ROLE_ORG" })
					DB.Execute(con, "DELETE FROM " + t + " WHERE IDROLE = @role", "role", p1);
				DB.Execute(con, "DELETE FROM ROLES WHERE CODE = @role", "role", p1);
			}
			return 0;
		}

		/// <summary>Gives the user the role (once); 0 when done.</summary>
		public int MoveUserToRole(long userId, long roleId)
		{
			if (!CheckIfUserIsInRole(roleId, userId))
				DB.ExecuteNC("INSERT INTO RELATIONS_ROLEUSER (IDUSER, IDROLE) VALUES (@u, @role)", "u", userId, "role", roleId);
			return 0;
		}

		/// <summary>Takes the role from the user, in all organisations too; 0 when done.</summary>
		public int DeleteUserFromRole(long userId, long roleId)
		{
			using (DbConnection con = DB.NewConnect())
			{
				DB.Execute(con, "DELETE FROM REL_USER_ROLE_ORG WHERE IDUSER = @u AND IDROLE = @role", "u", userId, "role", roleId);
				DB.Execute(con, "DELETE FROM RELATIONS_ROLEUSER WHERE IDUSER = @u AND IDROLE = @role", "u", userId, "role", roleId);
			}
			return 0;
		}

		public int DeleteRoleInUser(long userId, long roleId)
		{
			return DeleteUserFromRole(userId, roleId);
		}

		public bool CheckIfUserIsInRole(long roleId, long userId)
		{
			return TypedRows.Long(DB.ExecuteScalarNC("SELECT COUNT(*) FROM RELATIONS_ROLEUSER WHERE IDUSER = @u AND IDROLE = @role", "u", userId, "role", roleId)) > 0;
		}

		public void DeleteAllRolesForUser(long rcd)
		{
			using (DbConnection con = DB.NewConnect())
			{
				DB.Execute(con, "DELETE FROM REL_USER_ROLE_ORG WHERE IDUSER = @u", "u", rcd);
				DB.Execute(con, "DELETE FROM RELATIONS_ROLEUSER WHERE IDUSER = @u", "u", rcd);
			}
		}

		public int GetUserRolesCount(long userId)
		{
			return (int)TypedRows.Long(DB.ExecuteScalarNC("SELECT COUNT(*) FROM RELATIONS_ROLEUSER WHERE IDUSER = @u", "u", userId));
		}

		/// <summary>The role's users, as the administration's user rows.</summary>
		public object GetUsersByRoleId(long roleIdInRole)
		{
			return new ManageUsersData().GetUsersByRoleIdEx(roleIdInRole);
		}

		/// <summary>The role's users: code, login and name.</summary>
		public ManageRolesDS.IUserDataTable GetUsersByRoleIdInRel(long roleId)
		{
			return TypedRows.Fill(new ManageRolesDS.IUserDataTable(), "SELECT r.IDUSER AS RCD, u.NAME, u.FIO FROM RELATIONS_ROLEUSER r LEFT JOIN IUSER u ON u.RCD = r.IDUSER WHERE r.IDROLE = @role", "role", roleId);
		}

		/// <summary>The users holding the administrator's role.</summary>
		public object GetUsersPsevdoAdmin()
		{
			return new ManageUsersData().GetUsersByRoleIdEx(RoleAdministratorID);
		}

		/// <summary>The users of the role; of all roles for 0.</summary>
		public ManageRolesDS.RelationsRoleUserDataTable GetRelRoleUser(int p1 = default)
		{
			return p1 == 0
				? TypedRows.Fill(new ManageRolesDS.RelationsRoleUserDataTable(), "SELECT IDUSER, IDROLE FROM RELATIONS_ROLEUSER")
				: TypedRows.Fill(new ManageRolesDS.RelationsRoleUserDataTable(), "SELECT IDUSER, IDROLE FROM RELATIONS_ROLEUSER WHERE IDROLE = @role", "role", p1);
		}

		public ManageRolesDS.RelationsRoleGroupDataTable GetRelRoleGroup(long roleId)
		{
			return TypedRows.Fill(new ManageRolesDS.RelationsRoleGroupDataTable(), "SELECT IDGROUP, IDROLE FROM RELATIONS_ROLEGROUP WHERE IDROLE = @role", "role", roleId);
		}

		/// <summary>Gives the work group the role (once); 0 when done.</summary>
		public int MoveGroupToRole(long code, long roleId)
		{
			if (TypedRows.Long(DB.ExecuteScalarNC("SELECT COUNT(*) FROM RELATIONS_ROLEGROUP WHERE IDGROUP = @g AND IDROLE = @role", "g", code, "role", roleId)) == 0)
				DB.ExecuteNC("INSERT INTO RELATIONS_ROLEGROUP (IDROLE, IDGROUP) VALUES (@role, @g)", "role", roleId, "g", code);
			return 0;
		}

		public int DeleteGroupFromRole(long code, long roleId)
		{
			DB.ExecuteNC("DELETE FROM RELATIONS_ROLEGROUP WHERE IDGROUP = @g AND IDROLE = @role", "g", code, "role", roleId);
			return 0;
		}

		public ManageRolesDS.rel_user_role_orgDataTable GetRelUserRoleOrgs(long iDuser)
		{
			return TypedRows.Fill(new ManageRolesDS.rel_user_role_orgDataTable(), "SELECT IDUSER, IDROLE, IDORG FROM REL_USER_ROLE_ORG WHERE IDUSER = @u", "u", iDuser);
		}

		/// <summary>The users and organisations where the role is held.</summary>
		public List<Tuple<long, long>> GetRelUserOrgByRole(long roleId)
		{
			var pairs = new List<Tuple<long, long>>();
			var rows = new DataTable();
			DB.FillTableNC(rows, "SELECT IDUSER, IDORG FROM REL_USER_ROLE_ORG WHERE IDROLE = @role", "role", roleId);
			foreach (DataRow r in rows.Rows)
				pairs.Add(Tuple.Create(TypedRows.Long(r[0]), TypedRows.Long(r[1])));
			return pairs;
		}

		/// <summary>Gives the user the role in the organisation (once).</summary>
		public void AddOrgInRoleInUser(long userCode, object idrole, long code)
		{
			long role = TypedRows.Long(idrole);
			if (TypedRows.Long(DB.ExecuteScalarNC("SELECT COUNT(*) FROM REL_USER_ROLE_ORG WHERE IDUSER = @u AND IDROLE = @role AND IDORG = @org",
				"u", userCode, "role", role, "org", code)) == 0)
				DB.ExecuteNC("INSERT INTO REL_USER_ROLE_ORG (IDUSER, IDROLE, IDORG) VALUES (@u, @role, @org)", "u", userCode, "role", role, "org", code);
			MoveUserToRole(userCode, role);
		}

		public int DeleteOrgInRoleInUser(object userId, long roleId, object orgId)
		{
			DB.ExecuteNC("DELETE FROM REL_USER_ROLE_ORG WHERE IDUSER = @u AND IDROLE = @role AND IDORG = @org",
				"u", TypedRows.Long(userId), "role", roleId, "org", TypedRows.Long(orgId));
			return 0;
		}

		/// <summary>Writes the changes of the users' roles in organisations: a new row added (once), a deleted one dropped.</summary>
		public void SetRel_user_role_org(object relUserRoleOrg)
		{
			var rel = (ManageRolesDS.rel_user_role_orgDataTable)relUserRoleOrg;
			foreach (ManageRolesDS.rel_user_role_orgRow row in rel.Rows)
				if (row.RowState == DataRowState.Added)
					AddOrgInRoleInUser(row.iduser, row.idrole, row.idorg);
				else if (row.RowState == DataRowState.Deleted)
					DeleteOrgInRoleInUser(row["iduser", DataRowVersion.Original], TypedRows.Long(row["idrole", DataRowVersion.Original]), row["idorg", DataRowVersion.Original]);
		}

		/// <summary>
		/// The organisations where the user holds the role as the administration's table of the user's roles stands now
		/// (its rows read from the database and those added, not yet written, less those deleted).
		/// </summary>
		public ManageRolesDS.OrgDataTable GetOrgByRoleIdPlusNew(long iDuser, long actroleidf, object relUserRoleOrg)
		{
			var codes = new List<long>();
			foreach (ManageRolesDS.rel_user_role_orgRow row in ((ManageRolesDS.rel_user_role_orgDataTable)relUserRoleOrg).Rows)
				if (row.RowState != DataRowState.Deleted && row.iduser == iDuser && row.idrole == actroleidf)
					codes.Add(row.idorg);
			var orgs = new ManageRolesDS.OrgDataTable();
			foreach (ManageRolesDS.OrgRow org in GetOrgs())
				if (codes.Contains(org.code))
					orgs.ImportRow(org);
			return orgs;
		}

		/// <summary>The role's restrictions of templates of primary documents (RDACCESS).</summary>
		public ManageRolesDS.RDAccessDataTable GetRDBannedTemplates(long roleId)
		{
			return TypedRows.Fill(new ManageRolesDS.RDAccessDataTable(),
				"SELECT IDROLE, CHARCODE, ISSYSTMPL, SDOC, RESTRICTKIND FROM RDACCESS WHERE IDROLE = @role ORDER BY SDOC, CHARCODE", "role", roleId);
		}

		/// <summary>The role's restrictions of templates become those of the table (the role's earlier ones dropped).</summary>
		public void SaveBannedTemplates(object data, long roleId)
		{
			using (DbConnection con = DB.NewConnect())
			{
				DB.Execute(con, "DELETE FROM RDACCESS WHERE IDROLE = @role", "role", roleId);
				foreach (ManageRolesDS.RDAccessRow row in (ManageRolesDS.RDAccessDataTable)data)
					if (row.RowState != DataRowState.Deleted)
						DB.Execute(con, "INSERT INTO RDACCESS (IDROLE, CHARCODE, ISSYSTMPL, SDOC, RESTRICTKIND) VALUES (@role, @code, @sys, @sdoc, @kind)",
							"role", roleId, "code", row["CHARCODE"], "sys", row["ISSYSTMPL"], "sdoc", row["SDOC"], "kind", row["RESTRICTKIND"]);
			}
		}

		/// <summary>The code for a new user: one above the users' largest (the users' screen opens a new card, and the directory's
		/// import numbers its users, from it; the largest itself is a user's, the administrator's on a fresh database).</summary>
		public long GetMaxUserCode()
		{
			return TypedRows.Long(DB.ExecuteScalarNC("SELECT MAX(RCD) FROM IUSER")) + 1;
		}

		/// <summary>True when the roles of REL_USER_ROLE_ORG decide the access to templates (FIRM.OLDUSERS above 0).</summary>
		public bool IsOldUsers()
		{
			return TypedRows.Long(DB.ExecuteScalarNC("SELECT MAX(OLDUSERS) FROM FIRM")) > 0;
		}

		public void SaveOrgTreeNode(string p1, object key, object p3)
		{
			SaveNode(p1, key, p3, TreeNode);
		}

		public void DeleteOrgTreeNode(string p1, object key)
		{
			DeleteNodes(p1, key, TreeNode);
		}

		public void SaveUnusedOrgsNode(string p1, object key, object p3)
		{
			SaveNode(p1, key, p3, UnusedNode);
		}

		public void DeleteUnusedOrgTreeNode(string p1, object key)
		{
			DeleteNodes(p1, key, UnusedNode);
		}

		/// <summary>The role's saved nodes of the organisations' tree: by organisation code, the subsystems ticked.</summary>
		public Dictionary<string, List<long>> GetOrgTreeNodes(long roleId)
		{
			var nodes = new Dictionary<string, List<long>>();
			var rows = new DataTable();
			DB.FillTableNC(rows, "SELECT IDORG, IDUNIT FROM ROLEORGNODE WHERE IDROLE = @role AND KIND = @kind ORDER BY IDORG, IDUNIT", "role", roleId, "kind", TreeNode);
			foreach (DataRow r in rows.Rows)
			{
				string org = TypedRows.Long(r[0]).ToString(CultureInfo.InvariantCulture);
				List<long> units;
				if (!nodes.TryGetValue(org, out units))
					nodes[org] = units = new List<long>();
				units.Add(TypedRows.Long(r[1]));
			}
			return nodes;
		}

		private static void SaveNode(string role, object org, object unit, int kind)
		{
			object[] prms = { "role", TypedRows.Long(role), "org", TypedRows.Long(org), "unit", TypedRows.Long(unit), "kind", kind };
			if (TypedRows.Long(DB.ExecuteScalarNC("SELECT COUNT(*) FROM ROLEORGNODE WHERE IDROLE = @role AND IDORG = @org AND IDUNIT = @unit AND KIND = @kind", prms)) == 0)
				DB.ExecuteNC("INSERT INTO ROLEORGNODE (IDROLE, IDORG, IDUNIT, KIND) VALUES (@role, @org, @unit, @kind)", prms);
		}

		private static void DeleteNodes(string role, object org, int kind)
		{
			DB.ExecuteNC("DELETE FROM ROLEORGNODE WHERE IDROLE = @role AND IDORG = @org AND KIND = @kind",
				"role", TypedRows.Long(role), "org", TypedRows.Long(org), "kind", kind);
		}

		/// <summary>The keys of GetSubSystemSettings' parameters that name the user, the organisation and the subsystem.</summary>
		private static readonly SubSystemSettingsProperty[] UserKeys =
		{
			SubSystemSettingsProperty.UserId, SubSystemSettingsProperty.UserID, SubSystemSettingsProperty.User, SubSystemSettingsProperty.IdUser,
			SubSystemSettingsProperty.IDUser, SubSystemSettingsProperty.IDUSER,
		};
		private static readonly SubSystemSettingsProperty[] OrgKeys =
		{
			SubSystemSettingsProperty.IdOrg, SubSystemSettingsProperty.UserOrg, SubSystemSettingsProperty.IDORG, SubSystemSettingsProperty.Organization,
			SubSystemSettingsProperty.Firm, SubSystemSettingsProperty.IDOrg, SubSystemSettingsProperty.FirmID, SubSystemSettingsProperty.Company,
			SubSystemSettingsProperty.OrgID, SubSystemSettingsProperty.Org, SubSystemSettingsProperty.OrgId,
		};
		private static readonly SubSystemSettingsProperty[] SubSystemKeys =
		{
			SubSystemSettingsProperty.FormCode, SubSystemSettingsProperty.SubSys, SubSystemSettingsProperty.CodeSubSys, SubSystemSettingsProperty.SubSystem,
			SubSystemSettingsProperty.IdSubSystem, SubSystemSettingsProperty.SUBSYS, SubSystemSettingsProperty.SubSystemID, SubSystemSettingsProperty.SubsystemID,
			SubSystemSettingsProperty.IdSubSys,
		};

		/// <summary>The settings in the subsystem of the roles the user holds in the organisation (see GetSubSystemSettingsByUserId).</summary>
		public SubSystemSettingsCollection GetSubSystemSettings(Dictionary<SubSystemSettingsProperty, object> p1)
		{
			return GetSubSystemSettingsByUserId(Find(p1, UserKeys), Find(p1, OrgKeys), Find(p1, SubSystemKeys));
		}

		/// <summary>
		/// The settings in the subsystem of the roles the user holds in the organisation, each with its role; IsAvailable
		/// false when every such role bans the subsystem (the roles' editor's banned subsystems, REL_ROLE_SUBSYSTEM).
		/// </summary>
		public SubSystemSettingsCollection GetSubSystemSettingsByUserId(object userID, object currentFirm, object module)
		{
			return RoleSubSystems.GetSubSystemSettings(TypedRows.Long(userID), TypedRows.Long(currentFirm), TypedRows.Long(module));
		}

		SubSystemSettingsCollection IManageRoles.GetSubSystemSettingsByUserId(object userID, object currentFirm, long formCode)
		{
			return GetSubSystemSettingsByUserId(userID, currentFirm, formCode);
		}

		/// <summary>Each role the user holds in the organisation, with the subsystems it bans.</summary>
		public Dictionary<long, List<long>> GetBannedSubSystems(object userID, object currentFirm)
		{
			return RoleSubSystems.GetBannedSubSystems(TypedRows.Long(userID), TypedRows.Long(currentFirm));
		}

		/// <summary>Drops the role's settings in the subsystem (the settings' screen cleared); true when done.</summary>
		public bool DeleteSubSystemSettingsRow(long roleId, long p2)
		{
			return RoleSubSystems.DeleteSubSystemSettings(roleId, p2);
		}

		/// <summary>
		/// The editors call this after a user's roles in an organisation change, to refresh the forms the user may use there.
		/// This server keeps no such copy: the access checks read the roles' tables each time, so there is nothing to refresh.
		/// </summary>
		public void CacheViableCharcods(long rcd, long code, bool p3)
		{
		}

		/// <summary>
		/// The editors call this after a role is saved, to refresh the views built from its access. This server builds no
		/// such views: the role's tables are read as they stand, so there is nothing to refresh.
		/// </summary>
		public void SaveEmulatedViews(long role)
		{
		}

		/// <summary>
		/// The role's editor calls this when a new role is closed unsaved, to block the forms left active for it. A new
		/// role's blanks are written only with the role (ICachedRolesManager.AddRole), so an unsaved one left none.
		/// </summary>
		public void DeleteNonActualFormsForNewUser()
		{
		}

		private static IRoleSubSystemsData RoleSubSystems
		{
			get { return DataFactory.GetZInterface<IRoleSubSystemsData>(); }
		}

		private static object Find(Dictionary<SubSystemSettingsProperty, object> prms, SubSystemSettingsProperty[] keys)
		{
			foreach (SubSystemSettingsProperty key in keys)
				if (prms.ContainsKey(key))
					return prms[key];
			return null;
		}

		// Not written yet: no table of the schemas holds these (the templates and partners a role may use, the copy
		// scripts of the rights).
		public bool CopyFromRoleAccessToRros() { throw new NotImplementedException(); }
		public bool CopyFromRoleAccessToRros(out string script, bool p2) { throw new NotImplementedException(); }
		public bool CopyFromRrosToRoleAccess(out string script, bool p2) { throw new NotImplementedException(); }
		public DataTable GetRDGroups(long currentFirm) { throw new NotImplementedException(); }
		public ManageRolesDS.RDPARTNACCExDataTable GetRDPartnerRoleSettings(long idrole, object iFRST = default) { throw new NotImplementedException(); }
		public ManageRolesDS.FormDataTable GetRDTemplates(long currentFirm, short sDoc) { throw new NotImplementedException(); }
		public string GetSqlCodeForCopyFromRoleAccessToRros() { throw new NotImplementedException(); }
		public string GetSqlCodeForCopyFromRrosToRoleAccess() { throw new NotImplementedException(); }
		public ManageRolesDS.STORAGE_ACCDataTable GetStorageRoleSettings(long idrole) { throw new NotImplementedException(); }
		public int GetTmplCntForGrpCode(string charCode) { throw new NotImplementedException(); }
		public void SaveBlankAccessNode(object formAccess) { throw new NotImplementedException(); }
		public void SaveRDPartnerAccessSettings(object partnAccChanges) { throw new NotImplementedException(); }
		public void SaveStorageRoleSettings(object storageChanges) { throw new NotImplementedException(); }
		public ManageRolesDS.RDAccessDataTable SetAllTemplatesBanned(long roleId, long currentFirm) { throw new NotImplementedException(); }
	}
}
