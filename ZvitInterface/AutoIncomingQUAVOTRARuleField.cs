using System;

namespace ZvitInterface
{
	/// <summary>
	/// One field mapping of a rule of the incoming QUAVOTRA documents: the field of the incoming document (and its
	/// caption) whose value goes into the field of the outgoing one.
	/// </summary>
	[Serializable]
	public class AutoIncomingQUAVOTRARuleField
	{
		public string InFieldName { get; set; }
		public string InName { get; set; }
		public string OutFieldName { get; set; }
		public string OutName { get; set; }
	}
}
