using System;

namespace ZvitInterface.RTFDoc
{
	[Serializable]
	public class HBMatrixSum
	{
		public int MatrixCode;
		public int Code;
	}
}
