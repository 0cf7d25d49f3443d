using System;

namespace ZvitInterface
{
	public interface ISpecOp
	{
		void CheckDbId(object userID, object sDOAddr);
		bool GetSdoUseSync(long currentFirm);
		void ResetDbId();
		void SetSdoUseSync(object currentFirm, object @checked);
		int SendWebDoc(long userID, string fileName, System.Collections.Generic.List<ZvitInterface.SpecOpWebDocContact> recipients, out string url);
	}
}
