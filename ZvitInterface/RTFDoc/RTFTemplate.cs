using System;
using System.Collections.Generic;
using MELVILIA.Document;
using MELVILIA.Document.MetaInfo;

namespace ZvitInterface.RTFDoc
{
	/// <summary>
	/// What a document's template says of the document: its code, its route sides (a multi-sided template: the
	/// attributes doc_Multisided and doc_TTNsides, the sides' EDRPOU and department fields), whether it has a check
	/// script, whether it forbids new editions, and its fields that name the document's signers (the designer's
	/// SignerField and PartnerSignerField).
	/// </summary>
	[Serializable]
	public class RTFTemplate
	{
		public string Charcode;
		public bool HasMultiSides;
		public int DocRouteSides;
		public List<DocRouteSide> Sides = new List<DocRouteSide>();
		public bool HasCheckScript;
		/// <summary>The template forbids a new edition of its documents (attribute doc_forbidedition "1", as the template
		/// attributes' dialog stores its box and the RTF view reads it).</summary>
		public bool HasForbidEdition;
		public List<string> SignChekerFields = new List<string>();
		public List<string> PartnerSignChekerFields = new List<string>();

		public RTFTemplate(string charCode, RTFDocument tmpl)
		{
			Charcode = charCode;
			if (tmpl == null)
				return;
			DocAttributes attrs = tmpl.Attributes;
			string value;
			bool multisided = attrs != null && attrs.TryGetValue("doc_Multisided", out value) && string.Equals(value, "true", StringComparison.OrdinalIgnoreCase);
			int sides = 0;
			if (attrs != null && attrs.TryGetValue("doc_TTNsides", out value))
				int.TryParse(value, out sides);
			List<string> edrpous = tmpl.ExchangeSidesEDRPOU ?? new List<string>();
			List<string> depts = tmpl.ExchangeSidesDEPT ?? new List<string>();
			for (int i = 0; i < Math.Max(edrpous.Count, depts.Count); i++)
				Sides.Add(new DocRouteSide { SideEDRPOU = i < edrpous.Count ? edrpous[i] : null, SideDept = i < depts.Count ? depts[i] : null });
			HasMultiSides = multisided || sides > 0;
			DocRouteSides = sides > 0 ? sides : Sides.Count;
			HasCheckScript = tmpl.GlbCheckItem != null && tmpl.GlbCheckItem.Count > 0;
			HasForbidEdition = attrs != null && attrs.TryGetValue("doc_forbidedition", out value) && value == "1";
			AddFields(tmpl.Properties);
		}

		private void AddFields(PropertyInfo[] props)
		{
			if (props == null)
				return;
			foreach (PropertyInfo prop in props)
			{
				if (prop.CheckItems != null && prop.CheckItems.Count > 0)
					HasCheckScript = true;
				PropertyXInfo xProp = prop as PropertyXInfo;
				if (xProp != null)
				{
					if (IsSet(xProp, "SignerField"))
						SignChekerFields.Add(prop.Name);
					if (IsSet(xProp, "PartnerSignerField"))
						PartnerSignChekerFields.Add(prop.Name);
				}
				AddFields(prop.PropertyTable);
			}
		}

		private static bool IsSet(PropertyXInfo prop, string key)
		{
			object value = prop.ExtendedProperties[key];
			bool set;
			return value != null && bool.TryParse(value.ToString(), out set) && set;
		}
	}
}
