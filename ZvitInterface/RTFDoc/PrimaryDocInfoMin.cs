/*
 * A primary document's card code, form code, sender and export kind.
 */
using System;

namespace ZvitInterface.RTFDoc
{
	[Serializable]
	public class PrimaryDocInfoMin
	{
		public long CardCode;
		public ZvitInterface.MailAddrType DocSender;
		public ZvitInterface.RTFDoc.PrimaryDocKind ExpKind;
		public long FormCode;
	}
}
