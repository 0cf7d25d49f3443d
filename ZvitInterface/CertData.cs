using System;

namespace ZvitInterface
{
	/// <summary>
	/// A certificate that the automatic processing proposes for signing, as the service hands it to its monitor.
	/// </summary>
	[Serializable]
	public class CertData
	{
		public long Code;
		public string Serial;
		public string DRFO;
		public string Owner;
		public string Issuer;
		public DateTime? DtStart;
		public DateTime? DtEnd;
		public DocSignState Level;
		public CertAppointment App;
		public bool IsKeyInDevice;
		public byte[] Data;
	}
}
