using System;

namespace ZvitInterface
{
	[Serializable]
	public class DocErrorInfoList
	{
		public int Count;
	}
}
