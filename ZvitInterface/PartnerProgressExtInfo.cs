using System;

namespace ZvitInterface
{
	/// <summary>
	/// What an import reports beside its progress (IProgressParam.ExtInfo): for how many partners it
	/// created reference book entries, and for how many of them document exchange is not possible.
	/// </summary>
	[Serializable]
	public class PartnerProgressExtInfo
	{
		public int NPartners;
		public int NDFNotAccessible;
	}
}
