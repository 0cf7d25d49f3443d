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
		public long IdOrg;
		public string OrgEDRPOU;
		public string OrgDEPT;
		public string Version;
		public ZvitInterface.IProgressParam Progress;
	}
}
