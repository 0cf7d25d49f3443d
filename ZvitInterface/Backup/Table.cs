/*
 * A table in the backup tree, found by its short name through IBackTree; RefsTo and OnlyNewKeys
 * start as empty lists.
 */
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
		public System.Collections.Generic.List<string> OnlyNewKeys = new System.Collections.Generic.List<string>();
		public string SName;
		public string Key;
		public string Name;
	}
}
