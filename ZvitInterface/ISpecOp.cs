using System;

namespace ZvitInterface
{
	public interface ISpecOp
	{
		void CheckDbId(object userID, object sDOAddr);
		bool GetSdoUseSync(long currentFirm);
		void ResetDbId();
		void SetSdoUseSync(object currentFirm, object @checked);
	}
}
