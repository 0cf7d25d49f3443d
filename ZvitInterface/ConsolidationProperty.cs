using System;

namespace ZvitInterface
{
	[Serializable]
	public class ConsolidationProperty
	{
		public System.DateTime ConsDate;
		public ZvitInterface.ConsolidateStatus Consoled;
		public System.Collections.Generic.List<ZvitInterface.ConsolidationForms> Forms;
		public System.Guid Id;
		public long? IdOrg;
		public System.DateTime? PerDate;
		public ZvitInterface.EPeriodType? PerType;
		public System.DateTime SrcBegPerDate;
		public ZvitInterface.EPeriodType SrcBegPerType;
		public System.DateTime SrcEndPerDate;
		public ZvitInterface.EPeriodType SrcEndPerType;
		public bool GenInfoInc;
		public bool Tmpl;
		public bool AddCons;
		public long ParentCardCode;
	}
}
