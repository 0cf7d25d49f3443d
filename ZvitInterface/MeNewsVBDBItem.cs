/*
 * A serializable news record carrying image bytes, a link and a single kind.
 */
using System;

namespace ZvitInterface
{
	[Serializable]
	public class MeNewsVBDBItem
	{
		public long Code;
		public System.DateTime? Date;
		public byte[] Image;
		public ZvitInterface.MeNewsVBItemFlag ItemFlag;
		public string Title;
		public string Link;
	}
}
