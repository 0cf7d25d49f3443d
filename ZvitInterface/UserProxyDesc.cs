/*
 * A user's proxy settings; ProxyConfigurator applies Url and credentials only when UseProxyVar is
 * USE_PROXY.
 */
using System;

namespace ZvitInterface
{
	[Serializable]
	public class UserProxyDesc
	{
		public string Domain;
		public string Login;
		public string Pass;
		public bool SharedAdminParams;
		public bool SplitLoginDomainPair;
		public string Url;
		public int UseProxyVar;
	}
}
