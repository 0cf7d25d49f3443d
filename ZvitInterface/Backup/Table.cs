using System;

namespace ZvitInterface.Backup
{
	[Serializable]
	public class Table
	{
		public bool OnlyNew;
		public bool FullBak;
		public string Gen;
		public ZvitInterface.Backup.TableRefList RefsTo = new ZvitInterface.Backup.TableRefList();
		public string SName;
		public string Key;
		public string Name;
	}
}
