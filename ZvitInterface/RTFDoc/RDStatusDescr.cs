using System;

namespace ZvitInterface.RTFDoc
{
	[Serializable]
	public class RDStatusDescr
	{
		public string SName;
	}
}
