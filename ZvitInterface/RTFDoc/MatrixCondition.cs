using System;

namespace ZvitInterface.RTFDoc
{
	[Serializable]
	public class MatrixCondition
	{
		public string Value;
	}
}
