using System;

namespace ZvitInterface
{
	public interface ISpecOp
	{
		void CheckDbId(object userID, object sDOAddr);
		void ResetDbId();
	}
}
