using System;
using System.Collections.Generic;

namespace ZvitInterface.RstCommon
{
	/// <summary>A register's query as RstCommonConfig.CreateQuery makes it: its SQL text and the values of its parameters.</summary>
	[Serializable]
	public class RstQuery
	{
		public string Text;
		public Dictionary<string, object> ParamValues = new Dictionary<string, object>();
	}
}
