using System;

namespace ZvitInterface
{
	/// <summary>
	/// The automatic handler that runs an organisation's processing on the server: who started it, from which machine
	/// and when, and when it checks next (DateTime.MinValue for not known).
	/// </summary>
	[Serializable]
	public class AutoHandlerParams
	{
		public long IdUser;
		public string MachineName;
		public string MachineIP;
		public DateTime CreationTime;
		public DateTime NextCheck;
	}
}
