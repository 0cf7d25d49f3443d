using System;

namespace ZvitInterface
{
	public interface IUnitData
	{
		bool CheckFriendOrFoe(object userID, object eDRPOU, object dept, object cardCode, string at, ref string message);
		void SetVisibleInGrid(string num, string dept, string item2, bool p4);
		/// <summary>
		/// The e-mail addresses (address, name) of the partner with this number and department, and
		/// the time after which they are to be asked again.
		/// </summary>
		System.Collections.Generic.List<(string, string)> GetOrgEmails(long userID, string num, string dept, long groupId, string checkTime, out string nextCheckTime, bool auto);
	}
}
