using System;

namespace ZvitInterface
{
	/// <summary>
	/// The days a certificate request is valid; DateTime.MinValue where a bound is not set.
	/// </summary>
	[Serializable]
	public class CertActualPeriod
	{
		public DateTime DateFrom { get; set; }

		public DateTime DateTo { get; set; }
	}
}
