using System;

namespace ZvitInterface
{
	[Serializable]
	public class AutoProcStartParams
	{
		public System.Collections.Generic.Dictionary<ZvitInterface.LogEnum, System.Collections.Generic.Dictionary<string, object>> ItemParams;
	}
}
