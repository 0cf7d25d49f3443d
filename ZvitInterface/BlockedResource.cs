using System;

namespace ZvitInterface
{
	[Serializable]
	public partial class BlockedResource
	{
	}
}
