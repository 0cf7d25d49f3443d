using System;

namespace ZvitInterface
{
	/// <summary>One condition of the partner list's server-side filter: a column of HBPARTNER, the comparison, how the value
	/// is compared and the value (null for IsEmpty/NotEmpty, DBNull for "no value").</summary>
	[Serializable]
	public class PartnerFilterCondition
	{
		public string ColumnName;
		public CondOper Oper;
		public CondValType ValType;
		public object Value;

		public PartnerFilterCondition(string columnName, CondOper oper, CondValType valType, object value)
		{
			ColumnName = columnName;
			Oper = oper;
			ValType = valType;
			Value = value;
		}
	}
}
