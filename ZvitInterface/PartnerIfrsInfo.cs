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
		/// <summary>The partner's stored IFRS licence key (as SavePartnerIfrsKey stores it); empty where none is stored.</summary>
		public string License;
	}
}
