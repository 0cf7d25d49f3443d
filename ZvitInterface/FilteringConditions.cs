using System;
using System.Collections.Generic;

namespace ZvitInterface
{
	/// <summary>
	/// The conditions a register's filter puts on its fields; FilterChanged tells the register to read again.
	/// </summary>
	[Serializable]
	public class FilteringConditions : List<FilteringCondition>
	{
		public bool FilterChanged;

		/// <summary>
		/// Adds the condition that the field compares so with the value.
		/// </summary>
		public void AddCond(string fldName, FilteringConditionDataType dataType, RstCommon.ConditionType operation, object val)
		{
			Add(new FilteringCondition { FldName = fldName, DataType = dataType, Operation = operation, Val = val });
			FilterChanged = true;
		}

		/// <summary>
		/// Adds the condition on a grid column: a column of whole numbers compares as INT, any other as String.
		/// </summary>
		public void AddCond(Type columnType, RstCommon.ConditionType operation, string fldName, object val)
		{
			bool isInt = columnType == typeof(int) || columnType == typeof(long) || columnType == typeof(short)
				|| columnType == typeof(byte) || columnType == typeof(int?) || columnType == typeof(long?) || columnType == typeof(short?);
			AddCond(fldName, isInt ? FilteringConditionDataType.INT : FilteringConditionDataType.String, operation, val);
		}

		/// <summary>
		/// Adds the condition on a grid column whose conditions are joined by Or (anyOf) or by And.
		/// </summary>
		public void AddCond(Type columnType, RstCommon.ConditionType operation, string fldName, object val, bool anyOf)
		{
			AddCond(columnType, operation, fldName, val);
			this[Count - 1].AnyOf = anyOf;
		}
	}
}
