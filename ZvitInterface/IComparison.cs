using System;

namespace ZvitInterface
{
	public interface IComparison
	{
		bool CheckDocSMKOR(object currentFirm, out bool hasUnlocked);
		System.Data.DataTable GetRegStatCounters(object currentFirm, System.DateTime date_beg, System.DateTime date_end, bool p4, bool p5);
		System.Data.DataTable GetRegStatCountersDetail(object currentFirm, System.DateTime date_beg, System.DateTime date_end, bool p4 = default, bool p5 = default, bool p6 = default);
		void UpdateCHKBYDATE(long currentFirm, System.DateTime dateupd, bool p3 = default, bool p4 = default, ZvitInterface.RTFDoc.RTFDocRoute undefined = default, bool isSMKOR = default);
		void UpdateCHKBYLIST(long currentFirm, System.DateTime dateupd, bool p3 = default, bool p4 = default, ZvitInterface.RTFDoc.RTFDocRoute undefined = default);
		void UpdateDocRegCounter(long firmCode, System.DateTime date, System.DateTime p3, bool p4 = default, bool p5 = default, bool isSMKOR = default, long item2 = default);
		void UpdateStopAtRegInProd(object currentFirm, System.DateTime date_beg, System.DateTime date_end, long p4);
	}
}
