using System;
using System.IO;
using System.Net.Sockets;
using System.Xml.Serialization;
using ZvitInterface;
using ZvitServerMonitorIntf;

namespace MELVILIA.AppServer
{
	/// <summary>
	/// The monitor's user settings on the server, published as MonitorUser: each user's proxy is kept in
	/// config\UserProxy.{user id}.xml of the server's folder.
	/// </summary>
	public class MonitorUser : MarshalByRefObject, ZvitServerMonitorIntf.IUser
	{
		private const int CONNECT_TIMEOUT_MS = 5000;

		public UserProxyDesc GetUserProxy(long userID)
		{
			string path = ProxyFile(userID);
			if (!File.Exists(path))
				return new UserProxyDesc();
			using (FileStream fs = File.OpenRead(path))
				return (UserProxyDesc)new XmlSerializer(typeof(UserProxyDesc)).Deserialize(fs);
		}

		public void SetUserProxy(long userID, UserProxyDesc proxyDescr)
		{
			string path = ProxyFile(userID);
			Directory.CreateDirectory(Path.GetDirectoryName(path));
			using (FileStream fs = File.Create(path))
				new XmlSerializer(typeof(UserProxyDesc)).Serialize(fs, proxyDescr);
		}

		/// <summary>
		/// Through a proxy given by hand (2), its address must answer; going out directly (0) or through
		/// the system's proxy (1) needs nothing to be reached here.
		/// </summary>
		public bool CheckProxyConnection(int proxyUseVar, string addr, string login, string pwd, string domain, bool splitLoginDomainPair, out string errDesc)
		{
			errDesc = null;
			if (proxyUseVar != 2)
				return true;
			Uri uri;
			if (!Uri.TryCreate(addr, UriKind.Absolute, out uri))
			{
				errDesc = "Wrong proxy address: " + addr;
				return false;
			}
			using (TcpClient client = new TcpClient())
			{
				try
				{
					if (client.ConnectAsync(uri.Host, uri.Port).Wait(CONNECT_TIMEOUT_MS) && client.Connected)
						return true;
					errDesc = "No answer from " + uri.Host + ":" + uri.Port;
				}
				catch (Exception ex)
				{
					errDesc = (ex.InnerException ?? ex).Message;
				}
			}
			return false;
		}

		private static string ProxyFile(long userID)
		{
			return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "config", "UserProxy." + userID + ".xml");
		}
	}
}
