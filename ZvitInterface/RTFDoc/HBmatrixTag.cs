using System;

namespace ZvitInterface.RTFDoc
{
	[Serializable]
	public class HBmatrixTag
	{
		public int MatrixCode;
	}
}
