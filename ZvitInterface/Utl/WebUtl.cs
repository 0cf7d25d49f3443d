using System.Net;
using System.Reflection;

namespace ZvitInterface.Utl
{
	/// <summary>The web requests' common settings: the program's name for the services and the user's proxy.</summary>
	public static class WebUtl
	{
		/// <summary>The running program's name and version, as a web request names its client.</summary>
		public static string GetUserAgent()
		{
			AssemblyName program = (Assembly.GetEntryAssembly() ?? Assembly.GetExecutingAssembly()).GetName();
			return program.Name + "/" + program.Version;
		}
	}

	/// <summary>The proxy of a user's settings (IUser.GetUserProxy, as the organisation wizard's proxy page keeps them).</summary>
	public static class ProxyConfigurator
	{
		/// <summary>
		/// The client reaches the address through the user's proxy when the settings name one (USE_PROXY with its
		/// address), with the settings' login; else it keeps its own. False, with the error, when the settings cannot be read.
		/// </summary>
		public static bool SetProxy(WebClient client, string url, long userID, bool bypassOnLocal, out string err)
		{
			err = null;
			try
			{
				UserProxyDesc proxy = ObjHelper.GetUser.GetUserProxy(userID);
				if (proxy == null || proxy.UseProxyVar != (int)ProxyUsageVariant.USE_PROXY || string.IsNullOrEmpty(proxy.Url))
					return true;
				client.Proxy = new WebProxy(proxy.Url, bypassOnLocal)
				{
					Credentials = string.IsNullOrEmpty(proxy.Login) ? null : new NetworkCredential(proxy.Login, proxy.Pass, proxy.Domain)
				};
				return true;
			}
			catch (System.Exception ex)
			{
				err = ex.Message;
				return false;
			}
		}
	}
}
