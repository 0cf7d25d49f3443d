using System;

namespace ZvitInterface.RTFDoc
{
	/// <summary>
	/// A condition of the register's grid filter, handed from the client to the server with the search parameters.
	/// </summary>
	[Serializable]
	public class RDFilterCondition
	{
		public string CompareName;
		public object CompareValue;
		public NaklFilterComparisionOperator CompareOperator;
	}
}
