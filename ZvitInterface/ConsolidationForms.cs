using System;

namespace ZvitInterface
{
	[Serializable]
	public class ConsolidationForms
	{
		public string CharCode;
		public long Code;
		public object Filters;
		public int Flags;
		public long IdParent;
		public string Name;
		public object Sections;
		public ZvitInterface.SortableBindingList<ZvitInterface.ConsolidationSort> Sort;
	}
}
