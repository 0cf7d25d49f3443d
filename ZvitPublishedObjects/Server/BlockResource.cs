using System;
using System.Collections.Generic;
using ZvitInterface;

namespace ZvitPublishedObjects.Server
{
	/// <summary>
	/// The server's blocking of resources, published for IBlockResource: only what the settings window's save and a new register's
	/// save call is written; the locks of documents are not kept.
	/// </summary>
	public class BlockResource : MarshalByRefObject, IBlockResource
	{
		/// <summary>The server's running jobs take the user's new proxy: none of this server's jobs keeps a proxy, so none is reconfigured.</summary>
		public void ReconfigureProxy(object userID) { }

		/// <summary>
		/// The proxy settings' connection check (FormProxySettings): a connection opened to the proxy's host and port; false, with
		/// the error, where none opens.
		/// </summary>
		public bool CheckProxyConnection(int proxyVar, string url, string login, string pass, object text, object @checked, out string message)
		{
			message = string.Empty;
			try
			{
				var proxy = new Uri(url);
				using (var client = new System.Net.Sockets.TcpClient())
					client.Connect(proxy.Host, proxy.Port);
				return true;
			}
			catch (Exception ex)
			{
				message = ex.Message;
				return false;
			}
		}
		public void CreateResourcesForManyDocs(List<BlockedResource.BlockDocResource> resources, out List<BlockedResource.BlockDocResource> blockedResources, out List<Guid> createdIds) { throw new NotImplementedException(); }
		public bool DocResourceBlocked(long cardcode) { throw new NotImplementedException(); }
		public Guid GetBackupBlocking(object file) { throw new NotImplementedException(); }
		public Guid GetDocResourceID(long crdCode) { throw new NotImplementedException(); }
		public Guid GetRnnResourceID(long naklDbCode) { throw new NotImplementedException(); }
		/// <summary>Whether another user holds the card's document: no lock of a document is kept, so none does.</summary>
		public bool IsResourceBlocking(long cARDCODE) { return false; }
		public bool IsResourceBlocking(Guid resourceId) { throw new NotImplementedException(); }
		/// <summary>A new register's lock: none is kept by this server, so the empty id, which the client holds as none.</summary>
		public Guid CreateRnnRstBlockedResource(long cardCode) { return Guid.Empty; }
		public UserInfo GetUserInfo(Guid resourceId) { throw new NotImplementedException(); }
		public void ReleaseResource(Guid docResourceID) { throw new NotImplementedException(); }
		public void SetTask(object blockUserID, RunningTask task) { throw new NotImplementedException(); }
		public string GetCurrVersion() { throw new NotImplementedException(); }
	}
}
