using System;

namespace ZvitInterface
{
	[Serializable]
	public class NavFltrItem
	{
		public string NameOne;
		public System.Collections.Generic.List<ZvitInterface.DocStatus> Statuses = new System.Collections.Generic.List<ZvitInterface.DocStatus>();
	}
}
