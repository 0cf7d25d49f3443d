using System;

namespace ZvitInterface
{
	/// <summary>A line of the automatic processing's log kept for a document until it may be written (its card, text and error).</summary>
	[Serializable]
	public class LogDocItem
	{
		public long CardCode;
		public string Message;
		public string ErrText;
	}
}
