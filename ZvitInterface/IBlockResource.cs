using System;

namespace ZvitInterface
{
	public interface IBlockResource
	{
		System.Guid GetRnnResourceID(long naklDbCode);
		void ReconfigureProxy(object userID);
		void ReleaseResource(System.Guid docResourceID);
	}
}
