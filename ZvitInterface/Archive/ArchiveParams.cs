using System;

namespace ZvitInterface.Archive
{
	[Serializable]
	public class ArchiveParams
	{
		public System.DateTime CrtDate;
		public System.DateTime Date_Beg;
		public System.DateTime Date_End;
		public string Directory;
		public bool ToDivide;
	}
}
