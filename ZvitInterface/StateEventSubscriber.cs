using System;

namespace ZvitInterface
{
	/// <summary>
	/// How far an organisation's automatic processing on the service has got, as its monitor shows it: the progress
	/// of the job that runs (documents, and the weights done and whole), its status line, and the receiving of mail.
	/// </summary>
	[Serializable]
	public class StateEventSubscriber
	{
		public int Cur;
		public int Max;
		public long CurWeight;
		public long MaxWeight;
		public string StatusText;
		public bool InProgressRcvMail;
		public string MailRcvStatusText;
		public int MailRcvProgressCur;
		public int MailRcvProgressMax;
	}
}
