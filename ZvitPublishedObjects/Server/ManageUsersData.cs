using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using ZvData;
using ZvitData;
using ZvitInterface;

namespace ZvitPublishedObjects.Server
{
	/// <summary>
	/// The administration of users and their work groups, published for IManageUsersData, over the tables IUSER,
	/// WORKGROUPS (a group under its IDPARENT), ROLES, RELATIONS_ROLEUSER and RELATIONS_ROLEGROUP of the database that
	/// global.xml names (ZvData.DB over the data layer of ZvitServerData.DataFactory). A user is in one work group
	/// (IUSER.IDWG); the table holds a user's name, full name, group, password and the card's flags blocked and
	/// LIMITACCESS, so the other columns of the administration's user row stay empty. The members for which no table
	/// holds the data throw NotImplementedException.
	/// </summary>
	public class ManageUsersData : MarshalByRefObject, IManageUsersData
	{
		/// <summary>The code of the administrator's role, as the data layers grant it.</summary>
		private const long RoleAdministratorID = 1000000001;

		// A user never flagged is not blocked (the users' screen reads BLOCKED of every row as a number).
		private const string SelectUsers = "SELECT RCD, CD, NAME, FIO, IDWG, PASSWD, COALESCE(BLOCKED, 0) AS BLOCKED, LIMITACCESS FROM IUSER";

		private static ManageUsersDS.IUserDataTable Users(string where, params object[] prms)
		{
			return TypedRows.Fill(new ManageUsersDS.IUserDataTable(), SelectUsers + where + " ORDER BY NAME", prms);
		}

		public ManageUsersDS.IUserDataTable GetUserData(long userId)
		{
			return Users(" WHERE RCD = @rcd", "rcd", userId);
		}

		public ManageUsersDS.IUserDataTable GetUsers(long userId)
		{
			return GetUserData(userId);
		}

		public ManageUsersDS.IUserDataTable GetUserListByUserId(long iDuser)
		{
			return GetUserData(iDuser);
		}

		/// <summary>The users of a work group; of all groups for the tree's root (0; "Всі" of the users' screen, UCAdminUsers, -1000).</summary>
		public ManageUsersDS.IUserDataTable GetUserListByWorkgroupId(long groupIdInUsers)
		{
			return groupIdInUsers == 0 || groupIdInUsers == -1000 ? Users("") : Users(" WHERE IDWG = @wg", "wg", groupIdInUsers);
		}

		public object GetUsersDS()
		{
			return Users("");
		}

		public object GetUsersEx()
		{
			return Users("");
		}

		public object GetUsersByRoleIdEx(long roleId)
		{
			return Users(" WHERE RCD IN (SELECT IDUSER FROM RELATIONS_ROLEUSER WHERE IDROLE = @role)", "role", roleId);
		}

		public bool CheckUserIsExist(string text)
		{
			return TypedRows.Long(DB.ExecuteScalarNC("SELECT COUNT(*) FROM IUSER WHERE NAME = @name", "name", text)) > 0;
		}

		public long GetUserIdByUserLogin(string name)
		{
			return TypedRows.Long(DB.ExecuteScalarNC("SELECT MIN(RCD) FROM IUSER WHERE NAME = @name", "name", name));
		}

		/// <summary>Adds the table's users; a row without a code (or below one) takes the next of GEN_IUSER_ID.</summary>
		public void AddUser(object iUser)
		{
			using (DbConnection con = DB.NewConnect())
				foreach (ManageUsersDS.IUserRow row in (ManageUsersDS.IUserDataTable)iUser)
				{
					if (row.RowState == DataRowState.Deleted)
						continue;
					long rcd = row.IsNull("rcd") || row.rcd < 1 ? DB.Instance.Gen_Id(con, "GEN_IUSER_ID") : row.rcd;
					DB.Execute(con, "INSERT INTO IUSER (RCD, CD, NAME, FIO, IDWG, PASSWD, BLOCKED, LIMITACCESS) VALUES (@rcd, @cd, @name, @fio, @wg, @pw, @bl, @la)",
						"rcd", rcd, "cd", Value(row, "cd"), "name", Value(row, "name"), "fio", Value(row, "fio"),
						"wg", GroupOf(row), "pw", Value(row, "passwd"), "bl", Value(row, "blocked"), "la", Value(row, "LIMITACCESS"));
				}
		}

		public void InsertUser(object iUser)
		{
			AddUser(iUser);
		}

		/// <summary>Writes the first row's name, full name, group, password and flags to the user of that code.</summary>
		public void UpdateUser(object iUser, long userid)
		{
			foreach (ManageUsersDS.IUserRow row in (ManageUsersDS.IUserDataTable)iUser)
				if (row.RowState != DataRowState.Deleted)
				{
					Update(row, userid);
					return;
				}
		}

		public void UpdateUserInfo(object iUser)
		{
			foreach (ManageUsersDS.IUserRow row in (ManageUsersDS.IUserDataTable)iUser)
				if (row.RowState != DataRowState.Deleted)
					Update(row, row.rcd);
		}

		private static void Update(ManageUsersDS.IUserRow row, long rcd)
		{
			DB.ExecuteNC("UPDATE IUSER SET CD = @cd, NAME = @name, FIO = @fio, IDWG = @wg, PASSWD = @pw, BLOCKED = @bl, LIMITACCESS = @la WHERE RCD = @rcd",
				"cd", Value(row, "cd"), "name", Value(row, "name"), "fio", Value(row, "fio"), "wg", GroupOf(row),
				"pw", Value(row, "passwd"), "bl", Value(row, "blocked"), "la", Value(row, "LIMITACCESS"), "rcd", rcd);
		}

		private static object Value(DataRow row, string column)
		{
			return row.IsNull(column) ? DBNull.Value : row[column];
		}

		/// <summary>The user's group; none for 0, the tree's root (-1000 on the users' screen, whose root a new user is added under).</summary>
		private static object GroupOf(ManageUsersDS.IUserRow row)
		{
			return row.IsNull("idwg") || row.idwg == 0 || row.idwg == -1000 ? (object)DBNull.Value : row.idwg;
		}

		/// <summary>Deletes the user with the user's roles; 0 when done.</summary>
		public int DeleteUser(long idUser)
		{
			using (DbConnection con = DB.NewConnect())
			{
				DB.Execute(con, "DELETE FROM REL_USER_ROLE_ORG WHERE IDUSER = @u", "u", idUser);
				DB.Execute(con, "DELETE FROM RELATIONS_ROLEUSER WHERE IDUSER = @u", "u", idUser);
				DB.Execute(con, "DELETE FROM IUSER WHERE RCD = @u", "u", idUser);
			}
			return 0;
		}

		public ManageUsersDS.WorkgroupsDataTable GetTableWorkGroups()
		{
			return TypedRows.Fill(new ManageUsersDS.WorkgroupsDataTable(), "SELECT CODE, NAME, IDPARENT FROM WORKGROUPS ORDER BY NAME");
		}

		/// <summary>All work groups, or the group of the given user.</summary>
		public ManageUsersDS.WorkgroupsDataTable GetWorkGroups(long userIdInRoles = default)
		{
			if (userIdInRoles == 0)
				return GetTableWorkGroups();
			return TypedRows.Fill(new ManageUsersDS.WorkgroupsDataTable(),
				"SELECT CODE, NAME, IDPARENT FROM WORKGROUPS WHERE CODE IN (SELECT IDWG FROM IUSER WHERE RCD = @u)", "u", userIdInRoles);
		}

		public object GetWorkGroupsEx()
		{
			return GetTableWorkGroups();
		}

		public object GetWorkGroupsByRoleId(long roleId)
		{
			return TypedRows.Fill(new ManageUsersDS.WorkgroupsDataTable(),
				"SELECT CODE, NAME, IDPARENT FROM WORKGROUPS WHERE CODE IN (SELECT IDGROUP FROM RELATIONS_ROLEGROUP WHERE IDROLE = @role)", "role", roleId);
		}

		/// <summary>
		/// Adds a group under its parent (0: at the root); 0 when added, 1 when the parent holds one of that name. Its code
		/// is drawn from GEN_WORKGROUPS_ID above 0, which stands for no group (the tree's root).
		/// </summary>
		public long AddGroup(string parentgroup, long idparent)
		{
			if (TypedRows.Long(DB.ExecuteScalarNC("SELECT COUNT(*) FROM WORKGROUPS WHERE NAME = @name AND COALESCE(IDPARENT, 0) = @parent",
				"name", parentgroup, "parent", idparent)) > 0)
				return 1;
			using (DbConnection con = DB.NewConnect())
			{
				long code;
				do
					code = DB.Instance.Gen_Id(con, "GEN_WORKGROUPS_ID");
				while (code <= 0);
				DB.Execute(con, "INSERT INTO WORKGROUPS (CODE, NAME, IDPARENT) VALUES (@code, @name, @parent)",
					"code", code, "name", parentgroup, "parent", idparent);
			}
			return 0;
		}

		public long GetGroupIdByGroupName(string groupName, long iDparent)
		{
			return TypedRows.Long(DB.ExecuteScalarNC("SELECT MIN(CODE) FROM WORKGROUPS WHERE NAME = @name AND COALESCE(IDPARENT, 0) = @parent",
				"name", groupName, "parent", iDparent));
		}

		public void EditGroup(object workgroupsDataTable)
		{
			foreach (ManageUsersDS.WorkgroupsRow row in (ManageUsersDS.WorkgroupsDataTable)workgroupsDataTable)
				if (row.RowState != DataRowState.Deleted)
					DB.ExecuteNC("UPDATE WORKGROUPS SET NAME = @name, IDPARENT = @parent WHERE CODE = @code",
						"name", Value(row, "name"), "parent", Value(row, "idparent"), "code", row.code);
		}

		/// <summary>Deletes the group (its users left without one, its roles' links dropped); 0 when done.</summary>
		public int DeleteGroup(long p1)
		{
			using (DbConnection con = DB.NewConnect())
			{
				DB.Execute(con, "UPDATE IUSER SET IDWG = NULL WHERE IDWG = @g", "g", p1);
				DB.Execute(con, "DELETE FROM RELATIONS_ROLEGROUP WHERE IDGROUP = @g", "g", p1);
				DB.Execute(con, "DELETE FROM WORKGROUPS WHERE CODE = @g", "g", p1);
			}
			return 0;
		}

		/// <summary>Deletes one group of the tree; the caller deletes its descendants one by one.</summary>
		public int DeleteSubGroup(long p1)
		{
			return DeleteGroup(p1);
		}

		/// <summary>The name of the user's work group.</summary>
		public string GetWorkGroupsByUserId(long idUser)
		{
			return Convert.ToString(DB.ExecuteScalarNC("SELECT W.NAME FROM WORKGROUPS W INNER JOIN IUSER U ON U.IDWG = W.CODE WHERE U.RCD = @u", "u", idUser));
		}

		/// <summary>The name of the work group of that code.</summary>
		public string GetWorkGroupnameByUserId(long wgcode)
		{
			return Convert.ToString(DB.ExecuteScalarNC("SELECT NAME FROM WORKGROUPS WHERE CODE = @g", "g", wgcode));
		}

		public void MoveUserToGrp(long p1, object grpId)
		{
			DB.ExecuteNC("UPDATE IUSER SET IDWG = @g WHERE RCD = @u", "g", grpId == null || TypedRows.Long(grpId) == 0 ? DBNull.Value : (object)TypedRows.Long(grpId), "u", p1);
		}

		public void MoveUserToGroup(long mainId, long p2)
		{
			MoveUserToGrp(mainId, p2);
		}

		/// <summary>A user is in one group: the last of the list.</summary>
		public void MoveUserToGroups(long mainId, long[] listId)
		{
			if (listId != null && listId.Length > 0)
				MoveUserToGrp(mainId, listId[listId.Length - 1]);
		}

		public void DeleteUserFromGroup(long mainId, long p2)
		{
			DB.ExecuteNC("UPDATE IUSER SET IDWG = NULL WHERE RCD = @u AND IDWG = @g", "u", mainId, "g", p2);
		}

		public void DeleteUserFromGroups(long mainId, long[] listId)
		{
			foreach (long g in listId ?? new long[0])
				DeleteUserFromGroup(mainId, g);
		}

		public int MoveUserToNoNameGroup(long userId)
		{
			MoveUserToGrp(userId, null);
			return 0;
		}

		/// <summary>The roles the user holds over all organisations.</summary>
		public ManageUsersDS.RoleCustDataTable GetRoleCustByUserId(long rcd)
		{
			return TypedRows.Fill(new ManageUsersDS.RoleCustDataTable(),
				"SELECT R.CODE, R.NAME FROM ROLES R INNER JOIN RELATIONS_ROLEUSER RU ON RU.IDROLE = R.CODE WHERE RU.IDUSER = @u ORDER BY R.NAME", "u", rcd);
		}

		/// <summary>The roles the user holds in some organisation.</summary>
		public ManageUsersDS.RoleCustDataTable GetRoleCustByUserIdFromRel(long iDuser)
		{
			return TypedRows.Fill(new ManageUsersDS.RoleCustDataTable(),
				"SELECT R.CODE, R.NAME FROM ROLES R WHERE R.CODE IN (SELECT IDROLE FROM REL_USER_ROLE_ORG WHERE IDUSER = @u) ORDER BY R.NAME", "u", iDuser);
		}

		public ManageUsersDS.RoleCustDataTable GetRolePsevdoAdmin()
		{
			return TypedRows.Fill(new ManageUsersDS.RoleCustDataTable(), "SELECT CODE, NAME FROM ROLES WHERE CODE = @role", "role", RoleAdministratorID);
		}

		private const string SelectGrpUsers = "SELECT W.CODE AS GROUPID, W.NAME AS GROUPNAME, U.RCD AS USERID, U.NAME AS USERNAME FROM IUSER U LEFT JOIN WORKGROUPS W ON W.CODE = U.IDWG";

		/// <summary>The users with their work groups.</summary>
		public ManageUsersDS.RelGrpUsersDataTable GetGrpUsers()
		{
			return TypedRows.Fill(new ManageUsersDS.RelGrpUsersDataTable(), SelectGrpUsers + " ORDER BY W.NAME, U.NAME");
		}

		/// <summary>The role's users with their work groups.</summary>
		public ManageUsersDS.RelGrpUsersDataTable GetGrpUsers(long roleId)
		{
			return TypedRows.Fill(new ManageUsersDS.RelGrpUsersDataTable(),
				SelectGrpUsers + " WHERE U.RCD IN (SELECT IDUSER FROM RELATIONS_ROLEUSER WHERE IDROLE = @role) ORDER BY W.NAME, U.NAME", "role", roleId);
		}

		public void MoveUserToRole(long p1, long mainId)
		{
			new ManageRolesData().MoveUserToRole(p1, mainId);
		}

		public void MoveUsersToRole(long[] listId, long mainId)
		{
			foreach (long u in listId ?? new long[0])
				MoveUserToRole(u, mainId);
		}

		public void DeleteUserFromRole(long p1, long mainId)
		{
			new ManageRolesData().DeleteUserFromRole(p1, mainId);
		}

		public void DeleteUsersFromRole(long[] listId, long mainId)
		{
			foreach (long u in listId ?? new long[0])
				DeleteUserFromRole(u, mainId);
		}

		public void DeleteAllUsersFromRole(long roleId)
		{
			DB.ExecuteNC("DELETE FROM RELATIONS_ROLEUSER WHERE IDROLE = @role", "role", roleId);
		}

		public void MoveGroupToRole(long p1, long mainId)
		{
			new ManageRolesData().MoveGroupToRole(p1, mainId);
		}

		public void MoveGroupsToRole(long[] listId, long mainId)
		{
			foreach (long g in listId ?? new long[0])
				MoveGroupToRole(g, mainId);
		}

		public void DeleteGroupFromRole(long p1, long mainId)
		{
			new ManageRolesData().DeleteGroupFromRole(p1, mainId);
		}

		public void DeleteGroupsFromRole(long[] listId, long mainId)
		{
			foreach (long g in listId ?? new long[0])
				DeleteGroupFromRole(g, mainId);
		}

		public void DeleteAllGroupsFromRole(long id)
		{
			DB.ExecuteNC("DELETE FROM RELATIONS_ROLEGROUP WHERE IDROLE = @role", "role", id);
		}

		/// <summary>
		/// Makes the users administrators over all organisations: the administrator's role given and the user's row
		/// marked (CD -1), as the administration shows such a user; true when done.
		/// </summary>
		public bool SetUsersAsPsevdoAdmins(object users)
		{
			var roles = new ManageRolesData();
			foreach (ManageUsersDS.IUserRow row in (ManageUsersDS.IUserDataTable)users)
				if (row.RowState != DataRowState.Deleted)
				{
					DB.ExecuteNC("UPDATE IUSER SET CD = -1 WHERE RCD = @u", "u", row.rcd);
					roles.MoveUserToRole(row.rcd, RoleAdministratorID);
				}
			return true;
		}

		/// <summary>Takes the administrator's role and its mark from the users; true when done.</summary>
		public bool DelUsersAsPsevdoAdmins(object data)
		{
			var roles = new ManageRolesData();
			foreach (ManageUsersDS.IUserRow row in (ManageUsersDS.IUserDataTable)data)
				if (row.RowState != DataRowState.Deleted)
				{
					roles.DeleteUserFromRole(row.rcd, RoleAdministratorID);
					DB.ExecuteNC("UPDATE IUSER SET CD = 0 WHERE RCD = @u AND CD = -1", "u", row.rcd);
				}
			return true;
		}

		/// <summary>The program's updates (UPDHISTORY) without their descriptions, which GetUpdHistoryBlob gives row by row.</summary>
		public object GetUpdHistoryWithoutBlob()
		{
			return WithoutBlob("UPDHISTORY", "CODE, INSDATE, STARTVER, ENDVER", "COMM");
		}

		/// <summary>A program's update's description (RTF), null when it has none.</summary>
		public object GetUpdHistoryBlob(long code)
		{
			return Blob(DB.ExecuteScalarNC("SELECT COMM FROM UPDHISTORY WHERE CODE = @code", "code", code));
		}

		/// <summary>The forms' updates from the API (FORMRELEASE) without their lists, which GetUpdTmplHistoryBlob gives row by row.</summary>
		public object GetUpdTmplHistoryWithoutBlob()
		{
			return WithoutBlob("FORMRELEASE", "CODE, UPDDATE, VER", "RELEASEFORM");
		}

		/// <summary>A forms' update's list, null when it has none.</summary>
		public object GetUpdTmplHistoryBlob(long code)
		{
			return Blob(DB.ExecuteScalarNC("SELECT RELEASEFORM FROM FORMRELEASE WHERE CODE = @code", "code", code));
		}

		/// <summary>
		/// The forms' automatic update from the API: whether it is on and when it last ran (GETUPD, GETUPDDATE). No table
		/// of the schemas holds them, so no row: the journal then tells neither.
		/// </summary>
		public DataTable GetFormver()
		{
			var formver = new DataTable("FORMVER");
			formver.Columns.Add("GETUPD", typeof(int));
			formver.Columns.Add("GETUPDDATE", typeof(DateTime));
			return formver;
		}

		/// <summary>The table's rows in the order they were written, the blob's column left empty (the grid's band is the table's name).</summary>
		private static DataTable WithoutBlob(string table, string columns, string blob)
		{
			var rows = new DataTable(table);
			DB.FillTableNC(rows, "SELECT " + columns + " FROM " + table + " ORDER BY CODE");
			DB.TabColsToUpper(rows);
			rows.Columns.Add(blob, typeof(byte[]));
			rows.AcceptChanges();
			return rows;
		}

		private static object Blob(object value)
		{
			return value == DBNull.Value ? null : value;
		}

		/// <summary>
		/// The role's form (FormEditRolesForUsers) saves its groups and users so: a group given the role with its users (the
		/// role's tree, GetGrpUsers(role), shows the role's users under their groups), all groups with all their users.
		/// </summary>
		public void AddAllGroupsToRoleD(long tmpRoleId)
		{
			foreach (ManageUsersDS.WorkgroupsRow row in GetTableWorkGroups())
				AddGroupToRoleD(row.code, tmpRoleId);
		}

		public void AddGroupToRoleD(long p1, long tmpRoleId)
		{
			MoveGroupToRole(p1, tmpRoleId);
			foreach (ManageUsersDS.IUserRow row in GetUserListByWorkgroupId(p1))
				MoveUserToRole(row.rcd, tmpRoleId);
		}

		public void AddUserToRoleD(long p1, long tmpRoleId)
		{
			MoveUserToRole(p1, tmpRoleId);
		}

		/// <summary>Takes the role from all groups and users.</summary>
		public void RemoveAllGroupsToRoleD(long tmpRoleId)
		{
			DeleteAllGroupsFromRole(tmpRoleId);
			foreach (ManageUsersDS.IUserRow row in Users(" WHERE RCD IN (SELECT IDUSER FROM RELATIONS_ROLEUSER WHERE IDROLE = @role)", "role", tmpRoleId))
				DeleteUserFromRole(row.rcd, tmpRoleId);
		}

		/// <summary>Takes the role from the group and its users.</summary>
		public void RemoveGroupFromRoleD(long p1, long tmpRoleId)
		{
			DeleteGroupFromRole(p1, tmpRoleId);
			foreach (ManageUsersDS.IUserRow row in GetUserListByWorkgroupId(p1))
				DeleteUserFromRole(row.rcd, tmpRoleId);
		}

		public void RemoveUserFromRoleD(long p1, long tmpRoleId)
		{
			DeleteUserFromRole(p1, tmpRoleId);
		}

		// Not written yet: no table of the schemas holds these (the certificates and forms of the administration, the
		// directory's administrator row).
		public object GetCertieficates() { throw new NotImplementedException(); }
		public object GetOrganizations() { throw new NotImplementedException(); }
		public Dictionary<string, object> GetHbAdminRow(string number) { throw new NotImplementedException(); }
	}
}
