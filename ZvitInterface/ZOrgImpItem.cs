using System;

namespace ZvitInterface
{
	[Serializable]
	public class ZOrgImpItem
	{
		public bool pImpOrgAlreadyExist;
	}
}
