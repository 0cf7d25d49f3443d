using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using ZvData;
using ZvitInterface;
using ZvitInterface.Adm;
using ZvitServerData;

namespace ZvitPublishedObjects.Server
{
	/// <summary>
	/// The roles as the roles' editor (UCEditRoles, UCManageRoles) reads and writes them whole: the ROLES row (name,
	/// ROLECOMMENT, AUTOBLOCKNEWFORM) with the role's banned subsystems and its settings in the subsystems (the data
	/// layer's IRoleSubSystemsData), and its blanks: every form of FORM, in its part and group (FORMPRT, PART, GROUPS),
	/// with the restriction the role saved for it (ROLEBLANK); a form the role has not saved (a new one) is denied when
	/// the role blocks new forms, else open. The forms have no valid days in the schemas, so a blank is valid always.
	/// Nothing is cached here: each call reads the tables.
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
			var saved = new Dictionary<string, RDRestrictionKind>();
			var kinds = new DataTable();
			DB.FillTableNC(kinds, "SELECT CHARCODE, RESTRICTKIND FROM ROLEBLANK WHERE IDROLE = @role", "role", roleId);
			foreach (DataRow k in kinds.Rows)
				saved[Convert.ToString(k[0])] = (RDRestrictionKind)TypedRows.Long(k[1]);
			foreach (RoleBlank blank in GetDefaultBlanks())
			{
				RDRestrictionKind kind;
				blank.RoleId = roleId;
				blank.Restriction = saved.TryGetValue(blank.Charcode, out kind) ? kind : role.AutoBlockNewForm ? RDRestrictionKind.Deny : RDRestrictionKind.Edit;
				role.Blanks.Add(blank);
			}
			return role;
		}

		/// <summary>Every form, open (Edit), in its part and group; valid always.</summary>
		public IEnumerable<RoleBlank> GetDefaultBlanks()
		{
			var blanks = new List<RoleBlank>();
			var rows = new DataTable();
			DB.FillTableNC(rows, "SELECT F.CHARCODE, F.NAME, F.GRPCODE, FP.PART, FP.GRP FROM FORM F LEFT JOIN FORMPRT FP ON FP.FORM = F.CODE WHERE F.CHARCODE IS NOT NULL ORDER BY F.CHARCODE");
			foreach (DataRow r in rows.Rows)
				blanks.Add(new RoleBlank
				{
					Charcode = Convert.ToString(r[0]),
					Name = Convert.ToString(r[1]),
					Groupcode = Convert.ToString(r[2]),
					Part = (int)TypedRows.Long(r[3]),
					Group = (int)TypedRows.Long(r[4]),
					DateBegin = DateTime.MinValue,
					DateEnd = DateTime.MaxValue,
					Restriction = RDRestrictionKind.Edit,
				});
			return blanks;
		}

		/// <summary>The parts of the forms, each with the groups its forms stand in.</summary>
		public List<Part> GetParts()
		{
			var parts = new List<Part>();
			var rows = new DataTable();
			DB.FillTableNC(rows, "SELECT CODE, NAME FROM PART ORDER BY CODE");
			foreach (DataRow r in rows.Rows)
				parts.Add(new Part { PartId = (int)TypedRows.Long(r[0]), Name = Convert.ToString(r[1]) });
			rows = new DataTable();
			DB.FillTableNC(rows, "SELECT DISTINCT FP.PART, FP.GRP, G.NAME FROM FORMPRT FP JOIN GROUPS G ON G.CODE = FP.GRP ORDER BY FP.PART, FP.GRP");
			foreach (DataRow r in rows.Rows)
			{
				Part part = parts.Find(x => x.PartId == TypedRows.Long(r[0]));
				if (part != null)
					part.Groups.Add(new PartGroup { PartId = part.PartId, GroupId = (int)TypedRows.Long(r[1]), Name = Convert.ToString(r[2]) });
			}
			return parts;
		}

		/// <summary>
		/// The forms' restrictions for the user in the organisation, by the first six characters of the form's code (its
		/// group, as the registers look them up): the least of those of the user's roles there (an open blank gives None,
		/// then ReadOnly, then Deny). Empty when the user holds no role there.
		/// </summary>
		public Dictionary<string, RDRestrictionKind> GetFormsRestriction(object userID, object currentFirm)
		{
			var restrictions = new Dictionary<string, RDRestrictionKind>();
			var roles = new DataTable();
			DB.FillTableNC(roles, "SELECT DISTINCT IDROLE FROM REL_USER_ROLE_ORG WHERE IDUSER = @u AND IDORG = @org", "u", TypedRows.Long(userID), "org", TypedRows.Long(currentFirm));
			foreach (DataRow r in roles.Rows)
				foreach (RoleBlank blank in GetRole(TypedRows.Long(r[0]))?.Blanks ?? new List<RoleBlank>())
				{
					string key = blank.Charcode.Length > 6 ? blank.Charcode.Substring(0, 6) : blank.Charcode;
					RDRestrictionKind kind = blank.Restriction == RDRestrictionKind.Edit ? RDRestrictionKind.None : blank.Restriction;
					RDRestrictionKind held;
					if (!restrictions.TryGetValue(key, out held) || Rank(kind) < Rank(held))
						restrictions[key] = kind;
				}
			return restrictions;
		}

		private static int Rank(RDRestrictionKind kind)
		{
			return kind == RDRestrictionKind.None ? 0 : kind == RDRestrictionKind.ReadOnly ? 1 : 2;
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

		/// <summary>The role's name, comment, mark, subsystems and blanks' restrictions become those given.</summary>
		public void EditRole(object currentRole)
		{
			var role = (Role)currentRole;
			DB.ExecuteNC("UPDATE ROLES SET NAME = @name, ROLECOMMENT = @comment, AUTOBLOCKNEWFORM = @auto WHERE CODE = @code",
				"name", role.Name, "comment", role.Comment ?? string.Empty, "auto", (short)(role.AutoBlockNewForm ? 1 : 0), "code", role.RoleId);
			RoleSubSystems.SaveRoleSubSystems(role);
			using (DbConnection con = DB.NewConnect())
			{
				DB.Execute(con, "DELETE FROM ROLEBLANK WHERE IDROLE = @role", "role", role.RoleId);
				foreach (RoleBlank blank in role.Blanks)
					DB.Execute(con, "INSERT INTO ROLEBLANK (IDROLE, CHARCODE, RESTRICTKIND) VALUES (@role, @code, @kind)",
						"role", role.RoleId, "code", blank.Charcode, "kind", (short)blank.Restriction);
			}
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

		private static IRoleSubSystemsData RoleSubSystems
		{
			get { return DataFactory.GetZInterface<IRoleSubSystemsData>(); }
		}
	}
}
