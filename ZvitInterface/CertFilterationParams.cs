using System;
using System.Collections.Generic;

namespace ZvitInterface
{
	/// <summary>
	/// The conditions the certificate register's grid filter holds, one a column, handed to the server so that
	/// a large register is filtered there rather than in the grid.
	/// </summary>
	[Serializable]
	public class CertFilterationParams
	{
		[Serializable]
		public class Cond
		{
			public string Column;
			public CertFilterDataType DataType;
			public CertFilterOper Oper;
			public object Value;
		}

		public List<Cond> Conds { get; } = new List<Cond>();

		public void Clear()
		{
			Conds.Clear();
		}

		public void AddCond(string column, CertFilterDataType dataType, CertFilterOper oper, object value)
		{
			Conds.Add(new Cond { Column = column, DataType = dataType, Oper = oper, Value = value });
		}
	}
}
