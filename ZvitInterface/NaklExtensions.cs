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
	}
}
