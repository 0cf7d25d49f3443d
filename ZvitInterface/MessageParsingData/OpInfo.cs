/*
 * Holds what parsing a signed message yields: its signers, timestamps, OCSP answers, signed bytes,
 * text and transport header.
 */
using System;

namespace ZvitInterface.MessageParsingData
{
	[Serializable]
	public class OpInfo
	{
		public System.Collections.Generic.List<ZvitInterface.MessageParsingData.OpSigner> Signers = new System.Collections.Generic.List<ZvitInterface.MessageParsingData.OpSigner>();
		/// <summary>
		/// Unlike Signers and TimeStamps, OCSP starts null until it is assigned.
		/// </summary>
		public System.Collections.Generic.List<ZvitInterface.UniCrypt.UAOCSPCertInfo> OCSP;
		public byte[] SignedBlock;
		public string Text;
		public System.Collections.Generic.List<System.DateTime> TimeStamps = new System.Collections.Generic.List<System.DateTime>();
		public ZvitInterface.Mail.MailHeader TransHeader;
	}
}
