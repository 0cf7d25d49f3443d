using System;

namespace ZvitInterface
{
	[Serializable]
	public class PartnerIfrsInfo
	{
		public int OrgType;
		public int PtnCode;
		public string PtnEdrpou;
		public string PtnName;
	}
}
