using System;

namespace ZvitInterface
{
	/// <summary>
	/// A frequent question of the support chat with its ready answer, grouped by category, as the support service
	/// hands them when a chat opens.
	/// </summary>
	[Serializable]
	public class Popularquestion
	{
		public int Id { get; set; }

		public string Question { get; set; }

		public string Answer { get; set; }

		public int CategoryId { get; set; }

		public string CategoryName { get; set; }
	}
}
