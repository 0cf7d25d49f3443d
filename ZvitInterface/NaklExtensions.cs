namespace ZvitInterface
{
	/// <summary>
	/// INakl's calls in the form of the callers that pass the two states by ref (the doc-flow register).
	/// </summary>
	public static class NaklExtensions
	{
		public static void GetNaklSendStatuses(this INakl nakl, long cardCode, object p2, ref int maxKvitType, ref int curKvitType)
		{
			nakl.GetNaklSendStatuses(cardCode, p2, out maxKvitType, out curKvitType);
		}

		/// <summary>The tax service's registration of the invoice (its time and receipt code), in the mailer's ref form.</summary>
		public static bool GetDPARegInfo(this INakl nakl, long cardCode, ref System.DateTime sendDate, ref string sendCode)
		{
			return nakl.GetDPARegInfo(cardCode, out sendDate, out sendCode);
		}
	}
}
