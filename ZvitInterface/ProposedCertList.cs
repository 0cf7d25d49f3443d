using System;

namespace ZvitInterface
{
	[Serializable]
	public class ProposedCertList
	{
		public int Count;
	}
}
