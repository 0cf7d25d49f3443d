using System;
using ZvitData;
using ZvitInterface;
using ZvitServerData;

namespace ZvitPublishedObjects.Server
{
	/// <summary>
	/// The server's departments book, published for IDepartment, over the data layer of the database
	/// that global.xml names (ZvitServerData.DataFactory).
	/// </summary>
	public class Department : MarshalByRefObject, IDepartment
	{
		public DepartmentDS.HBDEPARTDataTable GetDepartmentsByIDOrgAndDepCode(long currentFirm, long? depCode)
		{
			using (IDepartmetData data = DataFactory.GetZInterface<IDepartmetData>())
				return data.GetDepartmentsByIDOrgAndDepCode(currentFirm, depCode);
		}

		public void UpdateDept(object t)
		{
			using (IDepartmetData data = DataFactory.GetZInterface<IDepartmetData>())
				data.UpdateDept((DepartmentDS.HBDEPARTDataTable)t);
		}
	}
}
