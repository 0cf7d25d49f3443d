using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using ZvitInterface;

namespace ZvitPublishedObjects.Server
{
	/// <summary>
	/// The SIUR readings, published for ISIURSpr: the two lists' Excel export of UCSIURSpr (the rows the client hands
	/// over, laid out by its grids' columns) kept as a temporary file that the client reads and deletes through IProgress.
	/// The warehouses and the period's readings and summaries throw NotImplementedException: no view of the main window
	/// asks them yet.
	/// </summary>
	public class SIURSpr : MarshalByRefObject, ISIURSpr
	{
		/// <summary>
		/// A workbook of the tank gauges' and the flow meters' readings, a sheet each, the columns as the headers give them
		/// (caption, position, width) in the grids' sorting; .xls while both lists are under 65530 rows, as the client
		/// names the file, else .xlsx. The temporary file's id.
		/// </summary>
		public Guid GetSIURExportedXLS(object seekParams, object colHeadersPump, object colHeadersTank)
		{
			var sp = (SIURSeekParams)seekParams;
			int tanks = sp.tableTank == null ? 0 : sp.tableTank.Rows.Count, pumps = sp.tablePump == null ? 0 : sp.tablePump.Rows.Count;
			IWorkbook book = tanks < 65530 && pumps < 65530 ? (IWorkbook)new HSSFWorkbook() : new XSSFWorkbook();
			ICellStyle date = book.CreateCellStyle();
			date.DataFormat = book.CreateDataFormat().GetFormat("dd.mm.yyyy hh:mm");
			Sheet(book, "Рівнеміри", sp.tableTank, (List<SIURColumnHeader>)colHeadersTank, sp.ColumnsSorting, date);
			Sheet(book, "Витратоміри", sp.tablePump, (List<SIURColumnHeader>)colHeadersPump, sp.ColumnsSorting, date);
			Guid id = Guid.NewGuid();
			using (var file = new FileStream(Path.Combine(Path.GetTempPath(), id.ToString()), FileMode.Create))
				book.Write(file);
			return id;
		}

		private static void Sheet(IWorkbook book, string name, DataTable table, List<SIURColumnHeader> headers, Dictionary<string, SrvSortOrder> sorting, ICellStyle date)
		{
			ISheet sheet = book.CreateSheet(name);
			IRow top = sheet.CreateRow(0);
			for (int i = 0; i < headers.Count; i++)
			{
				top.CreateCell(i).SetCellValue(headers[i].Caption);
				sheet.SetColumnWidth(i, Math.Min(255, Math.Max(1, headers[i].With / 7)) * 256);
			}
			if (table == null)
				return;
			var view = new DataView(table);
			var sort = new List<string>();
			if (sorting != null)
				foreach (KeyValuePair<string, SrvSortOrder> column in sorting)
					if (table.Columns.Contains(column.Key))
						sort.Add("[" + column.Key + "]" + (column.Value.ToString().StartsWith("Desc", StringComparison.OrdinalIgnoreCase) || column.Value == SrvSortOrder.desending ? " DESC" : string.Empty));
			view.Sort = string.Join(", ", sort);
			int r = 1;
			foreach (DataRowView row in view)
			{
				IRow line = sheet.CreateRow(r++);
				for (int i = 0; i < headers.Count; i++)
				{
					object value = table.Columns.Contains(headers[i].FieldName) ? row[headers[i].FieldName] : DBNull.Value;
					if (value == DBNull.Value)
						continue;
					ICell cell = line.CreateCell(i);
					if (value is DateTime)
					{
						cell.SetCellValue((DateTime)value);
						cell.CellStyle = date;
					}
					else if (value is bool)
						cell.SetCellValue((bool)value ? "так" : "ні");
					else if (value is IConvertible && !(value is string) && !(value is char))
						cell.SetCellValue(Convert.ToDouble(value));
					else
						cell.SetCellValue(Convert.ToString(value));
				}
			}
		}

		public List<string> GetWarehouses(object currentFirm, DateTime selectedDate) { throw new NotImplementedException(); }
		public List<string> GetWarehousesFromMonth(object currentFirm, DateTime selectedDate) { throw new NotImplementedException(); }
		public ZvitData.SIURDS.HBTANKSTATEDataTable GetHBTANKSTATEDataTableByDate(long idFirm, List<string> warehouses, DateTime date, EPeriodType perType) { throw new NotImplementedException(); }
		public ZvitData.SIURDS.HBPUMPSTATEDataTable GetHBPUMPSTATEDataTableByDate(long idFirm, List<string> warehouses, DateTime date, EPeriodType perType) { throw new NotImplementedException(); }
		public List<SIURSummary> GetHBTANKSTATESummary(long idFirm, string warehouse, DateTime date, EPeriodType perType) { throw new NotImplementedException(); }
		public List<SIURSummary> GetHBPUMPSTATESummary(long idFirm, DateTime date, EPeriodType perType, List<string> warehouses) { throw new NotImplementedException(); }
	}
}
