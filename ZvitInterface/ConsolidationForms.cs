/*
 * One form of a consolidation setup; ConsolidationProperty copies and compares it by binary
 * serialization, so it and its members' types must stay [Serializable].
 */
using System;

namespace ZvitInterface
{
	[Serializable]
	public class ConsolidationForms
	{
		public string CharCode;
		public long Code;
		public System.Collections.Generic.List<ZvitInterface.ConsolidationFilters> Filters;
		public int Flags;
		public long IdParent;
		public string Name;
		public System.Collections.Generic.List<ZvitInterface.ConsolidationSections> Sections;
		public ZvitInterface.SortableBindingList<ZvitInterface.ConsolidationSort> Sort;
	}
}
