using System;

namespace ZvitInterface
{
	[Serializable]
	public class CertSk : CertInfo
	{
		public byte[] Sk;
		public ZvitInterface.UniCrypt.UADongleId Token;
		public bool IsSmartID;
		public bool IsKeyOnDevice;
		public bool Sessional;
		public string Pwd;

		/// <summary>The certificate part of this key.</summary>
		public CertInfo CertInfo => this;
	}
}
