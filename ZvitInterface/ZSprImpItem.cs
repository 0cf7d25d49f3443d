using System;

namespace ZvitInterface
{
	/// <summary>One partner of an imported reference-book file and the errors its import met.</summary>
	[Serializable]
	public class ZSprImpItem
	{
		public System.Collections.Generic.List<string> ErrorList = new System.Collections.Generic.List<string>();
		public string pImpFilesPartDept;
		public string pImpFilesPartEDRPOU;
		public string pImpFilesPartName;
	}
}
