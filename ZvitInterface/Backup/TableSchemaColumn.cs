/*
 * A column of a table's backup schema; the two-argument constructor fills ColumnName and DataType
 * and leaves Name null.
 */
using System;

namespace ZvitInterface.Backup
{
	[Serializable]
	public class TableSchemaColumn
	{
		public System.Type DataType;

		public string ColumnName;
		public string Name;

		public TableSchemaColumn()
		{
		}

		public TableSchemaColumn(string columnName, System.Type dataType)
		{
			ColumnName = columnName;
			DataType = dataType;
		}
	}
}
