/*
 * Per-form access for users and firms. It answers whether a form may be opened or is read-only,
 * reads the access rows of a role and the form groups and parts by number, and lists the forms
 * chosen for organisations. It also adds, removes and sets access nodes.
 */
using System;

namespace ZvitInterface
{
	public interface IAccessToForms
	{
		bool CheckFormIsReadonly(object userID, object currentFirm, long formCode);
		void DeleteAccessToFormsNode(string p1, object p2, object p3);
		/// <summary>
		/// Takes the form code first, whereas CheckFormIsReadonly takes it last, and takes the firm
		/// as a long.
		/// </summary>
		bool GetAccessToForm(long formCode, object userID, long currentFirm);
		ZvitData.AccessDS.AccessToFormsDataTable GetAccessToFormsForRole(int role);
		System.Collections.Generic.Dictionary<int, string> GetAllGroupForms();
		System.Collections.Generic.Dictionary<int, string> GetAllPartForms();
		ZvitData.AccessDS.SelectedFormsForOrgDataTable GetAllSelectedFormsForOrg();
		void InsertAccessToFormsNode(string p1, object p2, object p3);
		void SetAccessToForms(string codeRole, object getAccess);
	}
}
