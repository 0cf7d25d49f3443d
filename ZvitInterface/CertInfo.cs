using System;

namespace ZvitInterface
{
	/// <summary>
	/// What names one certificate: its body, serial, owner and the role it signs for. CertSk adds the key to it,
	/// so lists of chosen keys and lists of acceptable certificates hold the same type.
	/// </summary>
	[Serializable]
	public class CertInfo
	{
		public byte[] Cert;
		public ZvitInterface.CertAppointment CertAppointment;
		public ZvitInterface.DocSignState SignState;
		public string PosName;
		public string SignerName;
		public string Serial;
		public string CertDRFO;
		public string CertEDRPOU;
	}
}
