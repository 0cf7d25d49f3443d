using System;

namespace ZvitInterface
{
	public class OpenSaveReportEventArgs : EventArgs
	{
		public string FileName;
	}
}
