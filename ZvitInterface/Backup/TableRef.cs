/*
 * One reference from a backup table's field to another table's field.
 */
using System;

namespace ZvitInterface.Backup
{
	[Serializable]
	public class TableRef
	{
		public string SrcField;
		public string DstTable;
		public string DstField;
		public string SDstTable;
	}
}
