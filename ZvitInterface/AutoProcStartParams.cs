using System;

namespace ZvitInterface
{
	/// <summary>
	/// What the monitor starts the automatic processing with for one organisation: its user, the
	/// common parameters and, by job, the values of the job's settings.
	/// </summary>
	[Serializable]
	public class AutoProcStartParams
	{
		public long IdOrg;
		public long IdUser;
		public AutoProcCommonParams CommonParams;
		public System.Collections.Generic.Dictionary<ZvitInterface.LogEnum, System.Collections.Generic.Dictionary<string, object>> ItemParams;
	}
}
