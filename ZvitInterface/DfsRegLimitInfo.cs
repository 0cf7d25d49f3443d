using System;
using System.Collections.Generic;

namespace ZvitInterface
{
	/// <summary>
	/// The registration limit that the tax service last reported for the organisation: its sum, the date it
	/// stands at, the reply document (its card code and name) and the reply's figures by field ("A3_3" ... "A11_3").
	/// </summary>
	[Serializable]
	public class DfsRegLimitInfo
	{
		public double Sum;
		public DateTime Date;
		public long CardCode;
		public string DocName;
		public Dictionary<string, object> Values;
	}
}
