/*
 * Pairs an organisation's EDRPOU with a department string; both start null.
 */
using System;

namespace ZvitInterface
{
	[Serializable]
	public class OrgMailbox
	{
		public string Dept;
		public string EDRPOU;
	}
}
