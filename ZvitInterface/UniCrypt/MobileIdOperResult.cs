using System;

namespace ZvitInterface.UniCrypt
{
	/// <summary>An operator's answer and, when it is not a success, the operator's own fault text.</summary>
	[Serializable]
	public class MobileIdOperResult
	{
		public MobileIdResult Result { get; set; }

		public string Fault { get; set; }
	}
}
