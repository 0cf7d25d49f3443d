using System;

namespace ZvitInterface
{
	public class ProgressEventArgs : EventArgs
	{
	}
}
