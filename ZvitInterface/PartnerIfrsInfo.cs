using System;

namespace ZvitInterface
{
	[Serializable]
	public class PartnerIfrsInfo
	{
		public string EdrpouChild;
		public string NameChild;
		public int OrgType;
		public int PtnCode;
		public string PtnEdrpou;
		public string PtnName;
	}
}
