using System;
using System.Collections.Generic;

namespace ZvitInterface
{
	/// <summary>
	/// The conditions of the certificate list's column filters, handed to the server with the
	/// request for the certificate register.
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
