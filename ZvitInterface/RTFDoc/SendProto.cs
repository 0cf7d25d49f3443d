using System;

namespace ZvitInterface.RTFDoc
{
	[Serializable]
	public class SendProto : System.Collections.Generic.List<ZvitInterface.RTFDoc.SendMessageProtoItem>
	{
		public bool AtLeastOneSucc;
	}
}
