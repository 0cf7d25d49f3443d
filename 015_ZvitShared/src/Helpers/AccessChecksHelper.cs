using System.Collections.Generic;
using ZvitData;
using ZvitInterface;

namespace ZvitShared.Helpers
{
	/// <summary>
	/// Whether a user may only read the documents of a template (the document editor, the actions panel): read only
	/// when one of the user's roles restricts the template (its code: the CHARCODE, or the group's GRPCODE as the
	/// roles' restrictions keep the groups, IManageRolesData.GetRDBannedTemplates) to ReadOnly and none of them gives
	/// Edit. The answers are kept until ResetReadOnlyCache (the roles' editor calls it when it saves a role).
	/// Thin: the third flag (the code is a CHARCODE, as the tax invoices' forms are checked) does not change the
	/// look-up, since the restrictions keep both kinds of code in one column.
	/// </summary>
	public static class AccessChecksHelper
	{
		private static readonly Dictionary<string, bool> _ReadOnlyCache = new Dictionary<string, bool>();
		private static readonly object _Lock = new object();

		public static bool IsFormReadOnly(string code, int userId, bool isCharCode)
		{
			string key = userId + "|" + code;
			lock (_Lock)
			{
				bool cached;
				if (_ReadOnlyCache.TryGetValue(key, out cached))
					return cached;
			}
			bool readOnly = false;
			bool edit = false;
			ManageUsersDS.RoleCustDataTable roles = ObjHelper.GetManageUsersData.GetRoleCustByUserId(userId);
			if (roles != null)
				foreach (ManageUsersDS.RoleCustRow role in roles)
				{
					ManageRolesDS.RDAccessDataTable restrictions = ObjHelper.GetManageRolesData.GetRDBannedTemplates(role.code);
					if (restrictions == null)
						continue;
					foreach (ManageRolesDS.RDAccessRow row in restrictions)
					{
						if (row.CHARCODE != code || row.IsRESTRICTKINDNull())
							continue;
						if (row.RESTRICTKIND == (short)RDRestrictionKind.ReadOnly)
							readOnly = true;
						else if (row.RESTRICTKIND == (short)RDRestrictionKind.Edit)
							edit = true;
					}
				}
			bool result = readOnly && !edit;
			lock (_Lock)
				_ReadOnlyCache[key] = result;
			return result;
		}

		public static void ResetReadOnlyCache()
		{
			lock (_Lock)
				_ReadOnlyCache.Clear();
		}
	}
}
