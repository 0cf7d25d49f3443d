using System;

namespace ZvitInterface.UniCrypt
{
	/// <summary>
	/// One item of a signing batch (UniCryptWrapper.MakeSignPacket): the data, the key and certificate that sign
	/// it and how; the call fills OutBuf with the signed data and Result with the engine's answer (0 is success).
	/// </summary>
	public class MakeSignPacketParams
	{
		public byte[] InBuf { get; set; }
		public byte[] SKBuf { get; set; }
		public UADongleId Token { get; set; }
		public byte[] CertBuf { get; set; }
		public string Password { get; set; }
		public bool UseOCSP_TSP { get; set; }
		public bool AllowOtherCSK { get; set; }
		public bool IsCertReq { get; set; }
		public bool CadesSign { get; set; }
		public PrgInteropMode InteropMode { get; set; }
		public bool LogErrors { get; set; }
		public bool RequiredOCSPTSP { get; set; }

		/// <summary>The caller's own object for this item (the packet or appendix the signed data goes back to).</summary>
		public object UserData { get; set; }

		public byte[] OutBuf { get; set; }
		public int Result { get; set; }
	}
}
