/*
 * Locks on shared resources, each named by a Guid: documents by card code, Rnn records, backups
 * and a register. That Guid is what the Guid overloads take to read the holder or to free the
 * lock. The interface also checks and reconfigures the proxy and reports the current version.
 */
using System;

namespace ZvitInterface
{
	public interface IBlockResource
	{
		/// <summary>
		/// The outcome comes back as the bool, with its text in message.
		/// </summary>
		bool CheckProxyConnection(int proxyVar, string url, string login, string pass, object text, object @checked, out string message);
		/// <summary>Locks the documents: the ones another holds already come back in blockedResources, the locks made in createdIds.</summary>
		void CreateResourcesForManyDocs(System.Collections.Generic.List<BlockedResource.BlockDocResource> resources, out System.Collections.Generic.List<BlockedResource.BlockDocResource> blockedResources, out System.Collections.Generic.List<System.Guid> createdIds);
		bool DocResourceBlocked(long cardcode);
		System.Guid GetBackupBlocking(object file);
		System.Guid GetDocResourceID(long crdCode);
		System.Guid GetRnnResourceID(long naklDbCode);
		bool IsResourceBlocking(long cARDCODE);
		bool IsResourceBlocking(System.Guid resourceId);
		System.Guid CreateRnnRstBlockedResource(long cardCode);
		ZvitInterface.UserInfo GetUserInfo(System.Guid resourceId);
		void ReconfigureProxy(object userID);
		void ReleaseResource(System.Guid docResourceID);
		void SetTask(object blockUserID, RunningTask task);
		string GetCurrVersion();
	}
}
