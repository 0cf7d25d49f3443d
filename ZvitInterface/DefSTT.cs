namespace ZvitInterface
{
	/// <summary>
	/// The states a card is set back to when its sending is undone (a rejected message): no send state (DocSendStt's
	/// STTWasNo) and no document-flow state.
	/// </summary>
	public static class DefSTT
	{
		public const int DefStt = (int)DocSendStt.STTWasNo;

		public const int defSkrStt = 0;
	}
}
