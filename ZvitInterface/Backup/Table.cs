using System;

namespace ZvitInterface.Backup
{
	[Serializable]
	public class Table
	{
		public bool OnlyNew;
		public bool FullBak;
		public string Gen;
		public string SName;
		public string Key;
		public string Name;
	}
}
