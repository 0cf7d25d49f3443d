namespace ZvitShared.Mechanics
{
	/// <summary>
	/// The progress of a sending of several messages, handed to the sending (NaklManagerShared.SendNaklToDPAAction):
	/// it tells the watcher (the tax invoices' sender to the tax office) how many messages there are and which goes now.
	/// </summary>
	public class SendingMsgCounters
	{
		public delegate void MessageSendHandler(int allCnt, int curMsg);

		public event MessageSendHandler MessageSent;

		/// <summary>Tells the watcher that message <paramref name="curMsg"/> of <paramref name="allCnt"/> goes now.</summary>
		public void OnMessageSent(int allCnt, int curMsg)
		{
			MessageSendHandler handler = MessageSent;
			if (handler != null)
				handler(allCnt, curMsg);
		}
	}
}
