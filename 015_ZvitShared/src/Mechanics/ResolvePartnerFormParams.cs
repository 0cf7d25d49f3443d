using System.Collections.Generic;
using ZvitInterface;

namespace ZvitShared.Mechanics
{
	/// <summary>
	/// What the partner mismatch dialog is given and gives back: the partners checked (or, without them, the
	/// message shown), whether sending may be cancelled, the answers offered, and the answers chosen for the
	/// partners found in the central directory and for those not found there.
	/// </summary>
	public class ResolvePartnerFormParams
	{
		public List<PartnerInfo> PartnersInfo { get; set; }

		public string Message { get; set; }

		public bool CanCancelSending { get; set; }

		/// <summary>
		/// Some partner is missing from the central directory, so its data may be written there.
		/// </summary>
		public bool EditablePresent { get; set; }

		public ResolveMismatchOptions InOptions { get; set; }

		public ResolveMismatchOptions OutOptionsPresent { get; set; }

		public ResolveMismatchOptions OutOptionsAbsent { get; set; }
	}
}
