using System;

namespace ZvitInterface.Adm
{
	[Serializable]
	public class RoleOfTheUser
	{
		public System.Collections.Generic.List<int> Codes;
		public bool Modify;
		public System.Collections.Generic.List<string> Names;
	}
}
