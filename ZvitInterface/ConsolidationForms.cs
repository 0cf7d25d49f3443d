using System;

namespace ZvitInterface
{
	[Serializable]
	public class ConsolidationForms
	{
		public ZvitInterface.SortableBindingList Sort;
		public int Flags;
		public long Code;
		public long IdParent;
		public string CharCode;
		public string Name;
	}
}
