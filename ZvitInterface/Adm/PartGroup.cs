using System;

namespace ZvitInterface.Adm
{
	/// <summary>
	/// A group of blanks in a section.
	/// </summary>
	[Serializable]
	public class PartGroup
	{
		public int PartId { get; set; }

		public int GroupId { get; set; }

		public string Name { get; set; }
	}
}
