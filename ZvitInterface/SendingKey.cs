using System;

namespace ZvitInterface
{
	[Serializable]
	public class SendingKey
	{
		public ZvitInterface.CertAppointment Appointment;
		public long IdOrg;
		public string Serial;
		public byte[] SkBody;
		public string SkPwd;
		public ZvitInterface.UniCrypt.UADongleId Token;
		/// <summary>The certificate's code in the register (CertSk.CertCode).</summary>
		public long Code;
	}
}
