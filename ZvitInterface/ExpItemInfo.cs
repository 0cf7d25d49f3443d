using System;

namespace ZvitInterface
{
	[Serializable]
	public class ExpItemInfo
	{
		public byte[] Data;
		public int CardCode;
	}
}
