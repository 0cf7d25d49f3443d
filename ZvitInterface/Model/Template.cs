using System;

namespace ZvitInterface.Model
{
	/// <summary>A template of the documents that the automatic acceptance accepts from a partner: its name, code and owner.</summary>
	[Serializable]
	public class Template
	{
		public Template()
		{
		}

		public Template(string name, string charCode, string globalEdrpou)
		{
			Name = name;
			CharCode = charCode;
			GlobalEdrpou = globalEdrpou;
		}

		public string Name { get; set; }
		public string CharCode { get; set; }
		public string GlobalEdrpou { get; set; }
	}
}
