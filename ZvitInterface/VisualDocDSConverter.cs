using System;
using System.Data;
using MELVILIA.Document;
using MELVILIA.Document.MetaInfo;

namespace ZvitInterface
{
	/// <summary>
	/// Carries a document's values to a data set and back: the table MAIN holds the document's own fields in one row,
	/// and each table field of the document is a table of that name with its rows.
	/// </summary>
	[Serializable]
	public class VisualDocDSConverter
	{
		private const string MainTableName = "MAIN";

		private readonly VisualDocument document;

		public VisualDocDSConverter(VisualDocument document)
		{
			this.document = document;
		}

		/// <summary>The callers name no use of the two flags; the values carried are the same.</summary>
		public VisualDocDSConverter(VisualDocument document, bool flag1, bool flag2)
			: this(document)
		{
		}

		public VisualDocDSConverter(VisualDocument document, bool flag1)
			: this(document)
		{
		}

		public DataSet GetDS()
		{
			DataSet ds = new DataSet();
			DataTable main = ds.Tables.Add(MainTableName);
			foreach (PropertyInfo info in document.Properties)
			{
				if (info.Type != TypeProperty.typeTable)
					main.Columns.Add(info.Name, typeof(object));
			}
			DataRow mainRow = main.NewRow();
			foreach (PropertyInfo info in document.Properties)
			{
				if (info.Type == TypeProperty.typeTable)
					ds.Tables.Add(GetTable(document.GetTable(info.Name)));
				else
					mainRow[info.Name] = document.GetValue(info) ?? DBNull.Value;
			}
			main.Rows.Add(mainRow);
			return ds;
		}

		private static DataTable GetTable(MELVILIA.Document.Data.IDocumentTable docTable)
		{
			DataTable table = new DataTable(docTable.Name);
			// a number field CODE, the rows' key, is a number column: the adds of rows number their new rows by it (AutoIncrement)
			foreach (PropertyInfo col in docTable.Properties)
				table.Columns.Add(col.Name, col.Name == "CODE" && col.Type == TypeProperty.typeLong ? typeof(long) : typeof(object));
			for (int i = 0; i < docTable.GetRowCount(); i++)
			{
				MELVILIA.Document.Data.IDocumentRow docRow = docTable.GetRow(i);
				DataRow row = table.NewRow();
				foreach (PropertyInfo col in docTable.Properties)
					row[col.Name] = docRow.GetValue(col) ?? DBNull.Value;
				table.Rows.Add(row);
			}
			return table;
		}

		/// <summary>Writes every table of the data set that the document holds into the document.</summary>
		public void SetDS(DataSet ds)
		{
			foreach (DataTable table in ds.Tables)
				SetDS(table.TableName, ds);
		}

		/// <summary>Writes the data set's table at that position into the document.</summary>
		public void SetDS(int tableIndex, DataSet ds)
		{
			SetDS(ds.Tables[tableIndex].TableName, ds);
		}

		/// <summary>Writes the data set's table of that name into the document: MAIN into its own fields, another into its table.</summary>
		public void SetDS(string tableName, DataSet ds)
		{
			DataTable table = ds.Tables[tableName];
			if (table == null)
				return;
			if (tableName == MainTableName)
			{
				if (table.Rows.Count == 0)
					return;
				foreach (DataColumn col in table.Columns)
				{
					if (document.Class.GetPropertyByName(col.ColumnName) != null)
						document.SetValue(col.ColumnName, FromCell(table.Rows[0][col]));
				}
				return;
			}
			if (document.Class.GetPropertyByName(tableName) == null)
				return;
			MELVILIA.Document.Data.IDocumentTable docTable = document.GetTable(tableName);
			docTable.Clear();
			foreach (DataRow row in table.Rows)
			{
				if (row.RowState == DataRowState.Deleted)
					continue;
				MELVILIA.Document.Data.AbstractDocumentRow docRow = (MELVILIA.Document.Data.AbstractDocumentRow)docTable.GetRow(docTable.NewRow());
				foreach (DataColumn col in table.Columns)
				{
					if (docTable.GetPropertyByName(col.ColumnName) != null)
						docRow.SetValue(col.ColumnName, FromCell(row[col]));
				}
			}
		}

		private static object FromCell(object value)
		{
			return value == DBNull.Value ? null : value;
		}

		/// <summary>The type of a document's property that holds the values of a data column of this type.</summary>
		public static TypeProperty GetPropertyInfoByType(Type dataType)
		{
			return ConvertorPropertyValue.MapType(dataType);
		}

		/// <summary>The cell of the form's layout that shows the document's own field (of no table), or null.</summary>
		public static MELVILIA.Report.ReportDBCell GetReportDBCell(MELVILIA.Report.ReportShema shema, PropertyInfo property)
		{
			if (shema == null || property == null)
				return null;
			foreach (MELVILIA.Report.ReportRow row in shema.Rows)
			{
				foreach (MELVILIA.Report.ReportCell cell in row.Cells)
				{
					MELVILIA.Report.ReportDBCell dbCell = cell as MELVILIA.Report.ReportDBCell;
					if (dbCell != null && string.IsNullOrEmpty(dbCell.Table)
						&& string.Equals(dbCell.FieldName, property.Name, StringComparison.OrdinalIgnoreCase))
						return dbCell;
				}
			}
			return null;
		}
	}
}
