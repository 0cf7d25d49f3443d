/*
 * Event data that carries a send status, a performed flag and protocol text.
 */
using System;

namespace ZvitInterface.Doc
{
	public class ProtoEventArgs : EventArgs
	{
		public ZvitInterface.DocSendStt SendStt;
		public bool Performed;
		public string ProtoText;
	}
}
