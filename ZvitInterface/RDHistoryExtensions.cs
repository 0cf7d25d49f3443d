namespace ZvitInterface
{
	/// <summary>
	/// IRDHistory's calls in the form of the callers that pass the two states by ref (the document editor's stamps).
	/// </summary>
	public static class RDHistoryExtensions
	{
		public static void GetNaklSendStatuses(this Archive.IRDHistory history, long fCardCode, long? formCode, ref int nStatusStampNakl, ref int nStatusStampPerson)
		{
			history.GetNaklSendStatuses(fCardCode, formCode, out nStatusStampNakl, out nStatusStampPerson);
		}
	}
}
