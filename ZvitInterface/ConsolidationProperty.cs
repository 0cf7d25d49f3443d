using System;

namespace ZvitInterface
{
	[Serializable]
	public class ConsolidationProperty
	{
		public ConsolidationProperty()
		{
		}

		/// <summary>A copy of another consolidation's setup (a template is run through a copy); the lists are copied.</summary>
		public ConsolidationProperty(ConsolidationProperty source)
		{
			AddCons = source.AddCons;
			ConsDate = source.ConsDate;
			Consoled = source.Consoled;
			Forms = source.Forms == null ? null : new System.Collections.Generic.List<ZvitInterface.ConsolidationForms>(source.Forms);
			GenInfoInc = source.GenInfoInc;
			Id = source.Id;
			IdOrg = source.IdOrg;
			IdUser = source.IdUser;
			Orgs = source.Orgs == null ? null : new System.Collections.Generic.List<ZvitInterface.ConsolidationOrgs>(source.Orgs);
			ParentCardCode = source.ParentCardCode;
			PerDate = source.PerDate;
			PerType = source.PerType;
			SrcBegPerDate = source.SrcBegPerDate;
			SrcBegPerType = source.SrcBegPerType;
			SrcEndPerDate = source.SrcEndPerDate;
			SrcEndPerType = source.SrcEndPerType;
			Tmpl = source.Tmpl;
			Name = source.Name;
			SrcConsPeriodType = source.SrcConsPeriodType;
			consOrgLinkType = source.consOrgLinkType;
			Flags = source.Flags;
		}

		public bool AddCons;
		/// <summary>The card flags the consolidated card takes (the callers set them from the source card's FLAGS).</summary>
		public int Flags;
		public System.DateTime ConsDate;
		public ZvitInterface.ConsolidateStatus Consoled;
		public System.Collections.Generic.List<ZvitInterface.ConsolidationForms> Forms;
		public bool GenInfoInc;
		public System.Guid Id;
		public long? IdOrg;
		public long IdUser;
		public System.Collections.Generic.List<ZvitInterface.ConsolidationOrgs> Orgs;
		public long ParentCardCode;
		public System.DateTime? PerDate;
		public ZvitInterface.EPeriodType? PerType;
		public System.DateTime? SrcBegPerDate;
		public ZvitInterface.EPeriodType? SrcBegPerType;
		public System.DateTime? SrcEndPerDate;
		public ZvitInterface.EPeriodType? SrcEndPerType;
		public bool Tmpl;
		public string Name;
		// properties, not fields: the properties' view binds its combos to them by name
		public ZvitInterface.ConsPeriodType? SrcConsPeriodType { get; set; }
		public ZvitInterface.ConsOrgLinkType? consOrgLinkType { get; set; }
	}
}
