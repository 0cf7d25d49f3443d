using System;

namespace ZvitInterface
{
	/// <summary>
	/// What the invoice register keeps of an imported tax invoice's origin (INakl.UpdateNaklInfo1): the card, whether
	/// it is a form of appendix 2, who sent it and the sender firm's code from the message header.
	/// </summary>
	[Serializable]
	public class NaklInfo1
	{
		public long CardCode;
		public bool IsAdd2Form;
		public MailAddrType Sender;
		public string FirmEdrpou;
	}
}
