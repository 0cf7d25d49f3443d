using System;

namespace ZvitInterface.UniCrypt
{
	/// <summary>A started signing transaction: the answer, and the two ids by which it is polled.</summary>
	[Serializable]
	public class MobileIdTransaction : MobileIdOperResult
	{
		public string TransId { get; set; }

		public string MSSPTransID { get; set; }
	}
}
