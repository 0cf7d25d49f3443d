using System;

namespace ZvitInterface
{
	public class AutoProcessLoggerEventArgs : EventArgs
	{
	}
}
