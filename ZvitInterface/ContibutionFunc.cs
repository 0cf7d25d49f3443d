using System;

namespace ZvitInterface
{
	[Serializable]
	public class ContibutionFunc
	{
		public static readonly DateTime DTContributionFrom09_11 = new DateTime(2011, 9, 1);
		public static readonly DateTime DTContributionFrom01_12 = new DateTime(2012, 1, 1);
	}
}
