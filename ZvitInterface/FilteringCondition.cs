using System;

namespace ZvitInterface
{
	/// <summary>
	/// One condition of a filter: the field, the kind of its values, the comparison and the value (and the upper
	/// bound of a range).
	/// </summary>
	[Serializable]
	public class FilteringCondition
	{
		public string FldName;
		public FilteringConditionDataType DataType;
		public RstCommon.ConditionType Operation;
		public object Val;
		public object Val2;
		/// <summary>The column's conditions are joined by Or: this one is one of a group of which any may hold.</summary>
		public bool AnyOf;
	}
}
