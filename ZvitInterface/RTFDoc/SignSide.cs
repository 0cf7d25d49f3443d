namespace ZvitInterface.RTFDoc
{
	/// <summary>
	/// The card's SIDESIGN values under the names the RTF view passes to its SetDocSideSign (an int): Alpha is the side
	/// that signs first (SideSign.First), as the view sets it when the mail filter reports the first-sign condition.
	/// </summary>
	public static class SignSide
	{
		public const int Alpha = (int)SideSign.First;
	}
}
