using System;

namespace ZvitInterface.Adm
{
	[Serializable]
	public class SubSystemSettings
	{
		public string CtrlName;
		public string CtrlType;
	}
}
