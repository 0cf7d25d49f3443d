using System;
using ZvData;
using ZvitInterface;

namespace ZvitPublishedObjects.Server
{
	/// <summary>
	/// The server's access of the users' roles to the forms, published for IAccessToForms: a role of an organisation
	/// barred from a part's group of forms (ACCESSTOFORMS: IDORG, IDROLE, PART, IDGROUP the group), as the reports'
	/// register (IRepData.GetRepRst) leaves such forms out. The members for which no caller of the jobs asks throw
	/// NotImplementedException.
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

		public void DeleteAccessToFormsNode(string p1, object p2, object p3)
		{
			throw new NotImplementedException();
		}

		public ZvitData.AccessDS.AccessToFormsDataTable GetAccessToFormsForRole(int role)
		{
			throw new NotImplementedException();
		}

		public System.Collections.Generic.Dictionary<int, string> GetAllGroupForms()
		{
			throw new NotImplementedException();
		}

		public System.Collections.Generic.Dictionary<int, string> GetAllPartForms()
		{
			throw new NotImplementedException();
		}

		public ZvitData.AccessDS.SelectedFormsForOrgDataTable GetAllSelectedFormsForOrg()
		{
			throw new NotImplementedException();
		}

		public void InsertAccessToFormsNode(string p1, object p2, object p3)
		{
			throw new NotImplementedException();
		}

		public void SetAccessToForms(string codeRole, object getAccess)
		{
			throw new NotImplementedException();
		}
	}
}
