using System;
using System.Data;
using ZvitInterface;
using ZvitServerData;

namespace ZvitPublishedObjects.Server
{
	/// <summary>
	/// The server's loading of data from an earlier database (the organisation wizard, the corporate mail's new
	/// report codes), published for IUpgFromPrev, over the upgrade manager of the data layer that global.xml
	/// names (ZvitServerData.DataFactory).
	/// </summary>
	public class UpgFromPrev : MarshalByRefObject, IUpgFromPrev
	{
		public bool CheckSuperuserLogin(string login, string password, out string sError)
		{
			return DataFactory.GetZInterface<IUpgFromPrev>().CheckSuperuserLogin(login, password, out sError);
		}

		public bool IsORA()
		{
			return DataFactory.GetZInterface<IUpgFromPrev>().IsORA();
		}

		public bool IsPg()
		{
			return DataFactory.GetZInterface<IUpgFromPrev>().IsPg();
		}

		public DataTable UploadTable(Guid empty, ref DataTable itmpTbl, string p3, string p4)
		{
			return DataFactory.GetZInterface<IUpgFromPrev>().UploadTable(empty, ref itmpTbl, p3, p4);
		}
	}
}
