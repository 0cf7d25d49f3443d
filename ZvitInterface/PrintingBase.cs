using System;

namespace ZvitInterface
{
	[Serializable]
	public class PrintingBase
	{
		public string ExportPath;
	}
}
