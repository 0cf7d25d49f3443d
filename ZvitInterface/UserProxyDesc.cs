using System;

namespace ZvitInterface
{
	[Serializable]
	public class UserProxyDesc
	{
		public bool SplitLoginDomainPair;
		public int UseProxyVar;
		public string Url;
		public string Domain;
	}
}
