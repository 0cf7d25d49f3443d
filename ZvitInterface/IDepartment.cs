/*
 * Declares a lookup by organisation and optional department code, and an update taking an untyped
 * object.
 */
using System;

namespace ZvitInterface
{
	public interface IDepartment
	{
		ZvitData.DepartmentDS.HBDEPARTDataTable GetDepartmentsByIDOrgAndDepCode(long currentFirm, long? depCode);
		void UpdateDept(object t);
	}
}
