using System;

namespace ZvitInterface
{
	/// <summary>
	/// One message of the support chat; the chat window keeps its history as these items serialized to XML.
	/// </summary>
	[Serializable]
	public class WebChatItem
	{
		/// <summary>The server's number of the message; messages are asked for from the last one received.</summary>
		public int Id { get; set; }

		public string DisplayName { get; set; }

		public string Message { get; set; }

		public DateTime Date { get; set; } = DateTime.Now;

		/// <summary>The user's own message (shown on the other side).</summary>
		public bool IsMyMessage { get; set; }

		/// <summary>Set by the service on the answer to a sent message when no operator is there to take it.</summary>
		public bool NoConsultant { get; set; }
	}
}
