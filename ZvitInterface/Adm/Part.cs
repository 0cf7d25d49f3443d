using System;
using System.Collections.Generic;

namespace ZvitInterface.Adm
{
	/// <summary>
	/// A section of the blanks (the reports of one body), with its groups.
	/// </summary>
	[Serializable]
	public class Part
	{
		public int PartId { get; set; }

		public string Name { get; set; }

		public List<PartGroup> Groups { get; set; } = new List<PartGroup>();
	}
}
