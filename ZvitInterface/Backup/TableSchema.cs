using System;

namespace ZvitInterface.Backup
{
	[Serializable]
	public class TableSchema
	{
		public int Count;
	}
}
