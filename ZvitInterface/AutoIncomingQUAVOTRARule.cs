using System;
using System.Collections.Generic;

namespace ZvitInterface
{
	/// <summary>
	/// A rule of the automatic processing of the incoming QUAVOTRA documents: the incoming documents of one template
	/// (and its owner), in the given statuses (none: all), make documents of the outgoing template, field by field.
	/// </summary>
	[Serializable]
	public class AutoIncomingQUAVOTRARule
	{
		public string Name { get; set; }
		public bool Enabled { get; set; }
		public string InCharCode { get; set; }
		public string InOwnerEdrpou { get; set; }
		public string OutCharCode { get; set; }
		public string OutOwnerEdrpou { get; set; }
		public List<DocSendStt> Statuses { get; set; }
		public AutoIncomingQUAVOTRARuleItems Items { get; set; }

		/// <summary>Takes the values of another rule; the edit form works on a copy and copies it back when saved.</summary>
		public void CopyFrom(AutoIncomingQUAVOTRARule rule)
		{
			Name = rule.Name;
			Enabled = rule.Enabled;
			InCharCode = rule.InCharCode;
			InOwnerEdrpou = rule.InOwnerEdrpou;
			OutCharCode = rule.OutCharCode;
			OutOwnerEdrpou = rule.OutOwnerEdrpou;
			Statuses = rule.Statuses == null ? null : new List<DocSendStt>(rule.Statuses);
			if (rule.Items == null)
			{
				Items = null;
				return;
			}
			// The items and their fields are copied too, so that edits of the copy leave the rule as it was.
			Items = new AutoIncomingQUAVOTRARuleItems();
			foreach (AutoIncomingQUAVOTRARuleItem item in rule.Items)
			{
				AutoIncomingQUAVOTRARuleItem copy = new AutoIncomingQUAVOTRARuleItem
				{
					InTab = item.InTab,
					InName = item.InName,
					OutTab = item.OutTab,
					OutName = item.OutName
				};
				if (item.Fields != null)
					copy.Fields = item.Fields.ConvertAll(field => new AutoIncomingQUAVOTRARuleField
					{
						InFieldName = field.InFieldName,
						InName = field.InName,
						OutFieldName = field.OutFieldName,
						OutName = field.OutName
					});
				Items.Add(copy);
			}
		}
	}
}
