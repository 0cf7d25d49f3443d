using System;

namespace ZvitInterface
{
	[Serializable]
	public class CertSk
	{
		public byte[] Cert;
		public ZvitInterface.CertAppointment CertAppointment;
		public ZvitInterface.DocSignState SignState;
		public byte[] Sk;
		public ZvitInterface.UniCrypt.UADongleId Token;
		public bool IsSmartID;
		public bool IsKeyOnDevice;
		public bool Sessional;
		public string PosName;
		public string Pwd;
		public string SignerName;
		public string Serial;
		public string CertDRFO;
	}
}
