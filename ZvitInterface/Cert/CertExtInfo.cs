using System;

namespace ZvitInterface.Cert
{
	/// <summary>
	/// What the certification centre says of the prolongation of the current organisation's certificates: the
	/// days they have left, whether a request may be sent, prolonged or made through Smart ID, and which banner
	/// the client shows (0: none).
	/// </summary>
	[Serializable]
	public class CertExtInfo
	{
		public int CertDaysRemain { get; set; }

		public bool CanSend { get; set; }

		public bool CanProlong { get; set; }

		public bool CanSmartId { get; set; }

		public int BannerStage { get; set; }

		public CertExtInfoDefaultInvoice DefaultInvoice { get; set; }
	}
}
