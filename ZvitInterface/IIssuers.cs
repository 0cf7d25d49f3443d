/*
 * Declares one table query by form code string, firm, period date and an int.
 */
using System;

namespace ZvitInterface
{
	public interface IIssuers
	{
		System.Data.DataTable GetIssuersData(string formCd, long currentFirm, System.DateTime perDate, int p4);
	}
}
