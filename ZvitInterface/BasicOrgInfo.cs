using System;

namespace ZvitInterface
{
	[Serializable]
	public class BasicOrgInfo
	{
		public long Code;
		public object DEPT;
		public object Name;
		public object EDRPOU;
	}
}
