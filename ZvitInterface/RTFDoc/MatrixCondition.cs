using System;

namespace ZvitInterface.RTFDoc
{
	[Serializable]
	public class MatrixCondition
	{
		public RTFSSConditionType Code;
		public string Value;
	}
}
