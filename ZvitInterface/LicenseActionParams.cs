using System;

namespace ZvitInterface
{
	/// <summary>
	/// An offer of a licence from the support service: the dealers that sell it, or the support's text when none does.
	/// </summary>
	[Serializable]
	public class LicenseActionParams
	{
		public DealersList Dealers { get; set; }

		public ActionSupport Support { get; set; } = new ActionSupport();
	}
}
