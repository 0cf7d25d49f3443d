using System;
using System.Collections.Generic;
using ZvitInterface;

namespace ZvitShared.Client
{
	/// <summary>
	/// The resources (a document, a register) that this client has blocked on the server and holds while it works
	/// with them: each is added when taken and released on the server when given back.
	/// </summary>
	public class ClientLifeTimeResources
	{
		private readonly List<Guid> _Resources = new List<Guid>();

		/// <summary>The server's blocking of resources.</summary>
		public IBlockResource BlockResourceInterface
		{
			get { return ObjHelper.GetBlockedResource; }
		}

		/// <summary>Holds the resource (the empty id is none).</summary>
		public void AddClientLifeTimeResource(Guid resourceId)
		{
			if (resourceId == Guid.Empty)
				return;
			lock (_Resources)
				if (!_Resources.Contains(resourceId))
					_Resources.Add(resourceId);
		}

		public void AddManyClientLifeTimeResources(List<Guid> resourceIds)
		{
			if (resourceIds != null)
				foreach (Guid resourceId in resourceIds)
					AddClientLifeTimeResource(resourceId);
		}

		/// <summary>True when this client holds the resource.</summary>
		public bool IsResourceExists(Guid resourceId)
		{
			lock (_Resources)
				return _Resources.Contains(resourceId);
		}

		/// <summary>Gives back a resource this client holds: it is released on the server. Others' resources stay.</summary>
		public void ReleaseResource(Guid resourceId)
		{
			bool held;
			lock (_Resources)
				held = _Resources.Remove(resourceId);
			if (held)
				BlockResourceInterface.ReleaseResource(resourceId);
		}
	}
}
