using System;

namespace ZvitInterface
{
	public class ProgressEventArgs : EventArgs
	{
		public int Min;
		public int Cur;
		public int Max;
		/// <summary>The weight done and the whole weight (bytes, say), when the progress counts more than documents.</summary>
		public long CurWeight;
		public long MaxWeight;
	}
}
