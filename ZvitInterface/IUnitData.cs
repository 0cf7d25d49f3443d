using System;

namespace ZvitInterface
{
	public interface IUnitData
	{
		bool CheckFriendOrFoe(object userID, object eDRPOU, object dept, object cardCode, string at, ref string message);
		void SetVisibleInGrid(string num, string dept, string item2, bool p4);
	}
}
