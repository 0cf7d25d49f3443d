using System;
using System.Collections.Generic;

namespace ZvitInterface.Model
{
	/// <summary>A partner of the rules of the automatic acceptance, with the templates of its documents accepted.</summary>
	[Serializable]
	public class Partner
	{
		public string Edrpo { get; set; }
		public string Dept { get; set; }
		public string Name { get; set; }
		public string INN { get; set; }
		public List<Template> TemplatesList { get; set; } = new List<Template>();

		/// <summary>The template of this code and owner among the partner's; null when it has none.</summary>
		public Template GetTemplateByCharCode(string charCode, string globalEdrpou)
		{
			return TemplatesList.Find(t => AutoAcceptModel.Same(t.CharCode, charCode) && AutoAcceptModel.Same(t.GlobalEdrpou, globalEdrpou));
		}
	}
}
