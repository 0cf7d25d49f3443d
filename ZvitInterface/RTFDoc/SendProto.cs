using System;

namespace ZvitInterface.RTFDoc
{
	[Serializable]
	public class SendProto : System.Collections.Generic.List<ZvitInterface.RTFDoc.SendMessageProtoItem>
	{
		public bool AtLeastOneSucc;
		/// <summary>The sending stopped: the documents left were not sent (a signing error).</summary>
		public bool StopSign;
	}
}
