using System;
using System.Collections.Generic;

namespace ZvitInterface.Backup
{
	/// <summary>
	/// The columns of a table saved to a backup, in the order that its schema XML names them.
	/// </summary>
	[Serializable]
	public class TableSchema : List<TableSchemaColumn>
	{
	}
}
