using System;
using ZvitInterface.RTFDoc;

namespace ZvitInterface
{
	/// <summary>A notice to a subscriber of a document stuck in the exchange: its route, exchange code, text and address.</summary>
	[Serializable]
	public class DocSubscrInfo
	{
		public RTFDocRoute Route;
		public int XCode;
		public string Message;
		public string EMailAdr;
	}
}
