using System;
using System.Data;
using ZvitInterface;
using ZvitServerData;

namespace ZvitPublishedObjects.Server
{
	/// <summary>
	/// The server's tasks and terms of an organisation's departments, published for ICorpDept, over the
	/// data layer of the database that global.xml names (ZvitServerData.DataFactory).
	/// </summary>
	public class CorpDept : MarshalByRefObject, ICorpDept
	{
		public DataTable GetDeptsForms(object currentFirm)
		{
			return DataFactory.GetZInterface<ICorpDeptData>().GetDeptsForms(Convert.ToInt64(currentFirm));
		}

		public DataTable GetDeptsTerm(object currentFirm)
		{
			return DataFactory.GetZInterface<ICorpDeptData>().GetDeptsTerm(Convert.ToInt64(currentFirm));
		}

		public void SaveDeptsForms(object currentFirm, object dt)
		{
			DataFactory.GetZInterface<ICorpDeptData>().SaveDeptsForms(Convert.ToInt64(currentFirm), (ZvitData.CorpDept.DEPTFORMDataTable)dt);
		}

		public void SaveDeptsTerm(object currentFirm, object dt)
		{
			DataFactory.GetZInterface<ICorpDeptData>().SaveDeptsTerm(Convert.ToInt64(currentFirm), (ZvitData.CorpDept.DEPTTERMDataTable)dt);
		}
	}
}
