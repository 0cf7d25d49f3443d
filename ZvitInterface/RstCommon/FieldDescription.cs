using System;

namespace ZvitInterface.RstCommon
{
	[Serializable]
	public class FieldDescription
	{
		public System.Type FieldType;
		public string Name;
		public bool Visual;
		public bool OnlyInSummaries;
		public bool Excluded;
		/// <summary>The codes the column holds and what is shown for them; null for a column of plain values.</summary>
		public ZvitInterface.RstCommon.VList ValList;
		/// <summary>The book the column's value is chosen from; null when it is typed in.</summary>
		public string ValChoise;
	}
}
