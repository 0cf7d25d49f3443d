using System;

namespace ZvitInterface.RTFDoc
{
	[Serializable]
	public class SendProto
	{
		public bool AtLeastOneSucc;
		public int Count;
	}
}
