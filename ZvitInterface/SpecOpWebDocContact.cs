using System;

namespace ZvitInterface
{
	[Serializable]
	public class SpecOpWebDocContact
	{
		public string Phone;
		public string EmailGuid;
		public string EMail;
	}
}
