using System;

namespace ZvitInterface
{
	[Serializable]
	public class ConsolidationProperty
	{
		public ConsolidationProperty()
		{
		}

		/// <summary>A copy of another consolidation's setup (a template is run through a copy, the properties' view keeps one
		/// to tell changes by); the lists are copied with their entries, so that a form's sections, filters and sort edited in
		/// the one are not edited in the other.</summary>
		public ConsolidationProperty(ConsolidationProperty source)
		{
			AddCons = source.AddCons;
			ConsDate = source.ConsDate;
			Consoled = source.Consoled;
			Forms = source.Forms == null ? null : Clone(source.Forms);
			GenInfoInc = source.GenInfoInc;
			Id = source.Id;
			IdOrg = source.IdOrg;
			IdUser = source.IdUser;
			Orgs = source.Orgs == null ? null : Clone(source.Orgs);
			ParentCardCode = source.ParentCardCode;
			PerDate = source.PerDate;
			PerType = source.PerType;
			SrcBegPerDate = source.SrcBegPerDate;
			SrcBegPerType = source.SrcBegPerType;
			SrcEndPerDate = source.SrcEndPerDate;
			SrcEndPerType = source.SrcEndPerType;
			Tmpl = source.Tmpl;
			Name = source.Name;
			GroupName = source.GroupName;
			SrcConsPeriodType = source.SrcConsPeriodType;
			consOrgLinkType = source.consOrgLinkType;
			Flags = source.Flags;
			ExecuteScript = source.ExecuteScript;
			Script = source.Script;
			IncMainZvit = source.IncMainZvit;
			AutoCalculate = source.AutoCalculate;
		}

		/// <summary>0 when other holds the same setup as this one (every field and list entry alike), else non-zero: the two are
		/// compared in their serialized form, the form in which the setup goes to the server.</summary>
		public int CompareTo(ConsolidationProperty other)
		{
			if (other == null)
				return 1;
			byte[] a = Serialize(this);
			byte[] b = Serialize(other);
			if (a.Length != b.Length)
				return a.Length.CompareTo(b.Length);
			for (int i = 0; i < a.Length; i++)
			{
				if (a[i] != b[i])
					return a[i].CompareTo(b[i]);
			}
			return 0;
		}

		private static byte[] Serialize(object o)
		{
			using (System.IO.MemoryStream ms = new System.IO.MemoryStream())
			{
				new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter().Serialize(ms, o);
				return ms.ToArray();
			}
		}

		private static T Clone<T>(T o)
		{
			using (System.IO.MemoryStream ms = new System.IO.MemoryStream(Serialize(o)))
				return (T)new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter().Deserialize(ms);
		}

		/// <summary>The card flags the consolidated card takes (the callers set them from the source card's FLAGS).</summary>
		public int Flags;
		public System.DateTime ConsDate;
		public ZvitInterface.ConsolidateStatus Consoled;
		public System.Collections.Generic.List<ZvitInterface.ConsolidationForms> Forms;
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
		// properties, not fields: the properties' view binds its editors and combos to them by name
		public string Name { get; set; }
		/// <summary>The group the setup is listed under among the saved templates.</summary>
		public string GroupName { get; set; }
		public bool GenInfoInc { get; set; }
		public bool Tmpl { get; set; }
		public bool AddCons { get; set; }
		/// <summary>Whether the consolidated document runs Script after it is built, and that script's text.</summary>
		public bool ExecuteScript { get; set; }
		public string Script { get; set; }
		public bool IncMainZvit { get; set; }
		public bool AutoCalculate { get; set; }
		public ZvitInterface.ConsPeriodType? SrcConsPeriodType { get; set; }
		public ZvitInterface.ConsOrgLinkType? consOrgLinkType { get; set; }
	}
}
