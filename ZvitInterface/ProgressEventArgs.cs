using System;

namespace ZvitInterface
{
	public class ProgressEventArgs : EventArgs
	{
		public int Cur;
		public int Max;
	}
}
