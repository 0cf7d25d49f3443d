using System;

namespace ZvitInterface.RTFDoc
{
	[Serializable]
	public class HBMatrixSum
	{
		public int MatrixCode;
		public int Code;
		// the document's sum from and to (either may be open)
		public decimal? MinSum;
		public decimal? MaxSum;
	}
}
