/*
 * A serializable news record: its code, optional date, category flags and texts.
 */
using System;

namespace ZvitInterface
{
	[Serializable]
	public class MeNewsDBItem
	{
		public long Code;
		public System.DateTime? Date;
		public ZvitInterface.MeNewsItemFlag ItemFlag;
		public string Text;
		public string Title;
		public string Description;
	}
}
