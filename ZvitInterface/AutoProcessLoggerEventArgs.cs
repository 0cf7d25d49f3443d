using System;

namespace ZvitInterface
{
	/// <summary>
	/// An entry of the automatic processing's log: the firm and user it ran for, the document it concerns and its text.
	/// </summary>
	[Serializable]
	public class AutoProcessLoggerEventArgs : EventArgs
	{
		public long IDOrg;
		public long IDUsr;
		public long? CardCode;
		public long? IdAppendix;
		public string Text;
		public string ErrMsg;
		public int DocsSent;

		public AutoProcessLoggerEventArgs(long idOrg, long idUsr, string text, int count = 0)
			: this(idOrg, idUsr, null, text, count)
		{
		}

		public AutoProcessLoggerEventArgs(long idOrg, long idUsr, long? cardCode, string text, int count = 0)
		{
			IDOrg = idOrg;
			IDUsr = idUsr;
			CardCode = cardCode;
			Text = text;
			DocsSent = count;
		}

		/// <summary>An entry about one document, with the error's text when it failed.</summary>
		public AutoProcessLoggerEventArgs(long? cardCode, long idOrg, long idUsr, string text, string errMsg)
			: this(idOrg, idUsr, cardCode, text)
		{
			ErrMsg = errMsg;
		}
	}
}
