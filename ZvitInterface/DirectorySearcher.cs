using System;

namespace ZvitInterface
{
	[Serializable]
	public class DirectorySearcher
	{
	}
}
