using System;

namespace ZvitInterface
{
	[Serializable]
	public class ZOrgImpItem
	{
		public string pImpFilesOrgDept;
		public string pImpFilesOrgEDRPOU;
		public string pImpFilesOrgName;
		public bool pImpOrgAlreadyExist;
		public System.Collections.Generic.List<string> ErrorList = new System.Collections.Generic.List<string>();
	}
}
