using System;

namespace ZvitInterface
{
	/// <summary>A field by which a form's consolidated data are sectioned: a column of the form's MAIN table, or a field of
	/// the organisation (OrgField); the properties' sections grid shows OrgField, FieldName and FieldCaption.</summary>
	[Serializable]
	public class ConsolidationSections
	{
		public bool OrgField { get; set; }
		public string FieldName { get; set; }
		public string FieldCaption { get; set; }
	}
}
