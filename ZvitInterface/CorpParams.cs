using System;

namespace ZvitInterface
{
	[Serializable]
	public class CorpParams
	{
		public bool AutoCreateAbsentOrg;
		public bool UpdateOrgs;
		public int DuplReps;
		public int SendKvt2;
	}
}
