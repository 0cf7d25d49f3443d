using System;

namespace ZvitInterface
{
	/// <summary>A filter of a form's consolidated data: the field (a column of the form's MAIN table, or a field of the
	/// organisation when OrgField) and the Value it must hold; the properties' filters grid edits Value.</summary>
	[Serializable]
	public class ConsolidationFilters
	{
		public bool OrgField { get; set; }
		public string FieldName { get; set; }
		public string FieldCaption { get; set; }
		public string Value { get; set; }
	}
}
