using System;
using ZvData;
using ZvitInterface;

namespace ZvitPublishedObjects.Server
{
	/// <summary>
	/// The server's access of the users' roles to the forms, published for IAccessToForms: a role of an organisation
	/// barred from a part's group of forms (ACCESSTOFORMS: IDORG, IDROLE, PART, IDGROUP the group), as the reports'
	/// register (IRepData.GetRepRst) leaves such forms out.
	/// </summary>
	public class AccessToForms : MarshalByRefObject, IAccessToForms
	{
		/// <summary>Whether the user may open the form's documents in the organisation: no role of the user there is barred from the form's part and group (FORMPRT).</summary>
		public bool GetAccessToForm(long formCode, object userID, long currentFirm)
		{
			return Convert.ToInt64(DB.ExecuteScalarNC("SELECT COUNT(*) FROM ACCESSTOFORMS A JOIN FORMPRT FP ON FP.GRP = A.IDGROUP AND FP.PART = A.PART " +
				"WHERE FP.FORM = @form AND A.IDORG = @org AND A.IDROLE IN (SELECT IDROLE FROM RELATIONS_ROLEUSER WHERE IDUSER = @user)",
				"form", formCode, "org", currentFirm, "user", Convert.ToInt64(userID))) == 0;
		}

		/// <summary>
		/// Whether the form's documents open read-only for the user in the organisation (the registers' rows, the copies):
		/// a role of the user there is barred from the form (ACCESSTOFORMS holds no other mark; thin reading).
		/// </summary>
		public bool CheckFormIsReadonly(object userID, object currentFirm, long formCode)
		{
			return !GetAccessToForm(formCode, userID, Convert.ToInt64(currentFirm));
		}

		/// <summary>The role's form (FormEditRolesForUsers) allows the role the group of forms in the organisation again.</summary>
		public void DeleteAccessToFormsNode(string p1, object p2, object p3)
		{
			DB.ExecuteNC("DELETE FROM ACCESSTOFORMS WHERE IDROLE = @role AND IDORG = @org AND IDGROUP = @grp",
				"role", Convert.ToInt32(p1), "org", Convert.ToInt32(p2), "grp", Convert.ToInt32(p3));
		}

		/// <summary>The groups of forms (by organisation and part) the role is barred from.</summary>
		public ZvitData.AccessDS.AccessToFormsDataTable GetAccessToFormsForRole(int role)
		{
			return TypedRows.Fill(new ZvitData.AccessDS.AccessToFormsDataTable(), "SELECT IDGROUP, IDORG, PART FROM ACCESSTOFORMS WHERE IDROLE = @role", "role", role);
		}

		/// <summary>The groups of forms (GROUPS): code and name.</summary>
		public System.Collections.Generic.Dictionary<int, string> GetAllGroupForms()
		{
			return Names("GROUPS");
		}

		/// <summary>The parts of forms (PART): code and name.</summary>
		public System.Collections.Generic.Dictionary<int, string> GetAllPartForms()
		{
			return Names("PART");
		}

		private static System.Collections.Generic.Dictionary<int, string> Names(string table)
		{
			var names = new System.Collections.Generic.Dictionary<int, string>();
			var rows = new System.Data.DataTable();
			DB.FillTableNC(rows, "SELECT CODE, NAME FROM " + table + " ORDER BY CODE");
			foreach (System.Data.DataRow r in rows.Rows)
				names[Convert.ToInt32(r[0])] = Convert.ToString(r[1]);
			return names;
		}

		/// <summary>The parts and groups of forms of each organisation (ORGCODE, which the roles' form selects them by), by part.</summary>
		public ZvitData.AccessDS.SelectedFormsForOrgDataTable GetAllSelectedFormsForOrg()
		{
			var forms = new ZvitData.AccessDS.SelectedFormsForOrgDataTable();
			forms.Columns.Add("ORGCODE", typeof(long));
			return TypedRows.Fill(forms, "SELECT O.CODE AS ORGCODE, F.PART AS PARTCODE, F.GRP AS GROUPCODE FROM ORG O, (SELECT DISTINCT PART, GRP FROM FORMPRT) F ORDER BY 1, 2, 3");
		}

		/// <summary>The role's form bars the role from the group of forms in the organisation: in each part that holds the group (FORMPRT).</summary>
		public void InsertAccessToFormsNode(string p1, object p2, object p3)
		{
			DeleteAccessToFormsNode(p1, p2, p3);
			DB.ExecuteNC("INSERT INTO ACCESSTOFORMS (IDORG, IDROLE, PART, IDGROUP) SELECT DISTINCT CAST(@org AS INTEGER), CAST(@role AS INTEGER), PART, GRP FROM FORMPRT WHERE GRP = @grp",
				"role", Convert.ToInt32(p1), "org", Convert.ToInt32(p2), "grp", Convert.ToInt32(p3));
		}

		/// <summary>
		/// The role's editor (FormEditUserRole) saves its changes of the forms' tree: by organisation, "group;part" with its
		/// new state; a group allowed again loses its row, one taken away gets it.
		/// </summary>
		public void SetAccessToForms(string codeRole, object getAccess)
		{
			foreach (var org in (ZvitInterface.Adm.DictionaryAccess<string>)getAccess)
				foreach (var node in org.Value)
					if (node.Value.IsModified)
					{
						string[] key = node.Key.Split(';');
						object[] prms = { "role", Convert.ToInt32(codeRole), "org", Convert.ToInt32(org.Key), "grp", Convert.ToInt32(key[0]), "part", Convert.ToInt32(key[1]) };
						DB.ExecuteNC("DELETE FROM ACCESSTOFORMS WHERE IDROLE = @role AND IDORG = @org AND IDGROUP = @grp AND PART = @part", prms);
						if (!node.Value.New)
							DB.ExecuteNC("INSERT INTO ACCESSTOFORMS (IDORG, IDROLE, PART, IDGROUP) VALUES (@org, @role, @part, @grp)", prms);
					}
		}
	}
}
