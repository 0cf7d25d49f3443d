using System;
using System.Collections.Generic;

namespace ZvitInterface
{
	/// <summary>
	/// The forms chosen in one group of a section of the blanks: the form codes chosen (kept sorted), how many
	/// the group has and how many are chosen.
	/// </summary>
	[Serializable]
	public class SelFormsCountInfo
	{
		public int Part { get; set; }

		public int Grp { get; set; }

		public List<long> Selected { get; set; } = new List<long>();

		public int CountAll { get; set; }

		public int CountSelected { get; set; }
	}
}
