/*
 * One sort field of a form's consolidation, held in ConsolidationForms.Sort.
 */
using System;

namespace ZvitInterface
{
	[Serializable]
	public class ConsolidationSort
	{
		public short SortNum;
		public string TableName;
		public string FieldCaption;
		public string FieldName;
	}
}
