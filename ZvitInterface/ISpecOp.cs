using System;

namespace ZvitInterface
{
	public interface ISpecOp
	{
		void CheckDbId(object userID, object sDOAddr);
		void ResetDbId();
		void SetSdoUseSync(object currentFirm, object @checked);
	}
}
