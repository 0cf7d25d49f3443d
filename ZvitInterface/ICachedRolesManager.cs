/*
 * Roles and what they permit. It adds, edits, replaces and deletes roles and finds them by id or
 * by name. It also gives a user's form restrictions in a firm, the default blanks and the parts,
 * and clears a cache of blank access.
 */
using System;

namespace ZvitInterface
{
	public interface ICachedRolesManager
	{
		/// <summary>
		/// The new role's id comes back through roleId, as it does for AddRoleWithoutCache.
		/// </summary>
		void AddRole(object currentRole, out long roleId);
		void AddRoleWithoutCache(object role, out long id);
		void ClearCacheBlankAccess();
		void DeleteRole(long p1);
		void EditRole(object currentRole);
		System.Collections.Generic.Dictionary<string, ZvitInterface.RDRestrictionKind> GetFormsRestriction(object userID, object currentFirm);
		ZvitInterface.Adm.Role GetRole(long roleId);
		System.Collections.Generic.IEnumerable<ZvitInterface.Adm.RoleBlank> GetDefaultBlanks();
		System.Collections.Generic.List<ZvitInterface.Adm.Part> GetParts();
		long GetRoleIdByName(string name);
		void ReplaceRole(object role);
	}
}
