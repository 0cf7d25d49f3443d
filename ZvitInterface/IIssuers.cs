using System;

namespace ZvitInterface
{
	public interface IIssuers
	{
		System.Data.DataTable GetIssuersData(string formCd, object currentFirm, System.DateTime perDate, int p4);
	}
}
