using System;

namespace ZvitInterface
{
	/// <summary>
	/// What the support service says about an offer when it names no dealer (its text is shown to the user).
	/// </summary>
	[Serializable]
	public class ActionSupport
	{
		public string Text { get; set; }
	}
}
