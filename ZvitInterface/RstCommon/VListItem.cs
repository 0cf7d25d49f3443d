using System;

namespace ZvitInterface.RstCommon
{
	/// <summary>One code of a register column's value list and what stands for it (a text, or a picture's name).</summary>
	[Serializable]
	public class VListItem
	{
		public object Code;
		public string Value;
	}
}
