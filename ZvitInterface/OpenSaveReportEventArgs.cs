using System;

namespace ZvitInterface
{
	public class OpenSaveReportEventArgs : EventArgs
	{
	}
}
