/*
 * Declares a superuser login check with an out error text, and two database-type probes that
 * return bool. It also declares a table upload that takes its table by ref.
 */
using System;

namespace ZvitInterface
{
	public interface IUpgFromPrev
	{
		bool CheckSuperuserLogin(string login, string password, out string sError);
		bool IsORA();
		bool IsPg();
		/// <summary>
		/// itmpTbl is passed by ref, so the call may replace the caller's table as well as return
		/// one.
		/// </summary>
		System.Data.DataTable UploadTable(System.Guid empty, ref System.Data.DataTable itmpTbl, string p3, string p4);
	}
}
