using System;
using System.Collections.Generic;
using System.Data;
using ZvData;
using ZvitInterface;
using ZvitInterface.Adm;
using ZvitServerData;

namespace ZvitPublishedObjects.Server
{
	/// <summary>
	/// The roles as the roles' editor (UCEditRoles, UCManageRoles) reads and writes them whole: the ROLES row (name,
	/// ROLECOMMENT, AUTOBLOCKNEWFORM) with the role's banned subsystems and its settings in the subsystems (the data
	/// layer's IRoleSubSystemsData). Nothing is cached here: each call reads the tables. The role's blanks (the forms'
	/// access) have no table in the schemas: a role is read without them, and the members of the blanks throw
	/// NotImplementedException.
	/// </summary>
	public class CachedRolesManager : MarshalByRefObject, ICachedRolesManager
	{
		/// <summary>The role with its subsystems; null when there is none of that code.</summary>
		public Role GetRole(long roleId)
		{
			var rows = new DataTable();
			DB.FillTableNC(rows, "SELECT NAME, ROLECOMMENT, AUTOBLOCKNEWFORM FROM ROLES WHERE CODE = @code", "code", roleId);
			if (rows.Rows.Count == 0)
				return null;
			DataRow r = rows.Rows[0];
			var role = new Role(roleId)
			{
				Name = Convert.ToString(r[0]),
				Comment = r.IsNull(1) ? string.Empty : Convert.ToString(r[1]),
				AutoBlockNewForm = TypedRows.Long(r[2]) != 0,
			};
			RoleSubSystems.ReadRoleSubSystems(role);
			return role;
		}

		public long GetRoleIdByName(string name)
		{
			return new ManageRolesData().GetRoleCode(name);
		}

		/// <summary>Adds the role under the next code and writes its subsystems; the role takes the code.</summary>
		public void AddRole(object currentRole, out long roleId)
		{
			var role = (Role)currentRole;
			roleId = new ManageRolesData().AddRole(role.Name);
			role.RoleId = roleId;
			EditRole(role);
		}

		public void AddRoleWithoutCache(object role, out long id)
		{
			AddRole(role, out id);
		}

		/// <summary>The role's name, comment, mark and subsystems become those given.</summary>
		public void EditRole(object currentRole)
		{
			var role = (Role)currentRole;
			DB.ExecuteNC("UPDATE ROLES SET NAME = @name, ROLECOMMENT = @comment, AUTOBLOCKNEWFORM = @auto WHERE CODE = @code",
				"name", role.Name, "comment", role.Comment ?? string.Empty, "auto", (short)(role.AutoBlockNewForm ? 1 : 0), "code", role.RoleId);
			RoleSubSystems.SaveRoleSubSystems(role);
		}

		/// <summary>An imported role over the role of its code (its RoleId set to the existing one's).</summary>
		public void ReplaceRole(object role)
		{
			EditRole(role);
		}

		public void DeleteRole(long p1)
		{
			new ManageRolesData().DeleteRole(p1);
		}

		/// <summary>Nothing is cached here, so there is nothing to clear.</summary>
		public void ClearCacheBlankAccess()
		{
		}

		public Dictionary<string, RDRestrictionKind> GetFormsRestriction(object userID, object currentFirm) { throw new NotImplementedException(); }
		public IEnumerable<RoleBlank> GetDefaultBlanks() { throw new NotImplementedException(); }
		public List<Part> GetParts() { throw new NotImplementedException(); }

		private static IRoleSubSystemsData RoleSubSystems
		{
			get { return DataFactory.GetZInterface<IRoleSubSystemsData>(); }
		}
	}
}
