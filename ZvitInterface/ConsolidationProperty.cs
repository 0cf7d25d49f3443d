using System;

namespace ZvitInterface
{
	[Serializable]
	public class ConsolidationProperty
	{
		public bool AddCons;
		public System.DateTime ConsDate;
		public ZvitInterface.ConsolidateStatus Consoled;
		public System.Collections.Generic.List<ZvitInterface.ConsolidationForms> Forms;
		public bool GenInfoInc;
		public System.Guid Id;
		public long? IdOrg;
		public long IdUser;
		public object Orgs;
		public long ParentCardCode;
		public System.DateTime? PerDate;
		public ZvitInterface.EPeriodType? PerType;
		public System.DateTime? SrcBegPerDate;
		public ZvitInterface.EPeriodType? SrcBegPerType;
		public System.DateTime? SrcEndPerDate;
		public ZvitInterface.EPeriodType? SrcEndPerType;
		public bool Tmpl;
	}
}
