using System;

namespace ZvitInterface
{
	/// <summary>
	/// What the support service answers when a chat opens: the polling times in milliseconds and the frequent questions.
	/// </summary>
	[Serializable]
	public class WebChatParam
	{
		public double FirstMessageTimeOut { get; set; }

		public double DefaultTimeOut { get; set; }

		public Popularquestion[] PopularQuestions { get; set; }
	}
}
