using System;
using System.Data;
using ZvitInterface;
using ZvitServerData;

namespace ZvitPublishedObjects.Server
{
	/// <summary>
	/// The issuers' reports, published for IIssuers: the saved documents of a form for the firm and period that the
	/// issuers' export offers (FormExpDBFIssuers), over the data layer of the database that global.xml names.
	/// </summary>
	public class Issuers : MarshalByRefObject, IIssuers
	{
		public DataTable GetIssuersData(string formCd, long currentFirm, DateTime perDate, int p4)
		{
			using (IIssuersData data = DataFactory.GetZInterface<IIssuersData>())
				return data.GetIssuersData(formCd, currentFirm, perDate, p4);
		}
	}
}
