/*
 * The corporate settings, one field named after each CorpParamKind code.
 */
using System;

namespace ZvitInterface
{
	[Serializable]
	public class CorpParams
	{
		public bool AutoCreateAbsentOrg;
		public bool UpdateOrgs;
		public CorpDuplReps DuplReps;
		public CorpSendKvt2 SendKvt2;
	}
}
