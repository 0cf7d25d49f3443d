using System;
using System.Data;
using System.Diagnostics;
using MELVILIA.Document.MetaInfo;
using ZvitData;
using ZvitInterface;

namespace ZvitShared.TextControl
{
	/// <summary>
	/// The text views' and the template designer's helpers over a template's fields and text; the client's
	/// ZvitClientInterface.Utils offers them as its own.
	/// </summary>
	public class Utils
	{
		protected Utils()
		{
		}

		/// <summary>
		/// The field of this name among the fields and, below them, their tables' fields; names compare without
		/// case. Null when no field has it.
		/// </summary>
		public static PropertyInfo FindPropertyInfo(PropertyInfo[] props, string name)
		{
			if (props == null || string.IsNullOrEmpty(name))
				return null;
			foreach (PropertyInfo pInfo in props)
			{
				if (string.Equals(pInfo.Name, name, StringComparison.OrdinalIgnoreCase))
					return pInfo;
				PropertyInfo inTable = FindPropertyInfo(pInfo.PropertyTable, name);
				if (inTable != null)
					return inTable;
			}
			return null;
		}

		/// <summary>The text field under the point of the text control; null when the point is on no field.</summary>
		public static TXTextControl.TextField GetTextFieldFromLocation(TXTextControlAdapterCommon adapter, System.Drawing.Point location)
		{
			TXTextControl.TextControl tc = adapter.TextControl;
			int index = tc.GetCharIndexFromPosition(location);
			foreach (TXTextControl.TextField field in tc.TextFields)
			{
				if (index >= field.Start - 1 && index < field.Start - 1 + field.Length)
					return field;
			}
			return null;
		}

		/// <summary>True when the table cell holds nothing but the data field.</summary>
		public static bool HasTableCellSingleDBData(TXTextControl.TableCell cell, TXTextControl.TextField field)
		{
			return cell != null && field != null && cell.Text.Trim() == field.Text.Trim();
		}

		/// <summary>
		/// Gives each table of the document's description the number of the text's table that shows its fields (the
		/// field's extended property tableid), as the designer finds a table's description by the table under the
		/// caret.
		/// </summary>
		public static void CalcTableID(TXTextControlAdapterCommon adapter, MELVILIA.Document.RTFDocument doc)
		{
			if (doc == null || doc.Properties == null)
				return;
			TXTextControl.TextControl tc = adapter.TextControl;
			foreach (TXTextControl.Table table in tc.Tables)
			{
				foreach (TXTextControl.TextField field in tc.TextFields)
				{
					if (field.Start < table.Start || field.Start >= table.Start + table.Length)
						continue;
					string name = ZvitInterface.RTFDoc.RtfFieldsHelper.RemoveLeftAndRightCharField(field.Text);
					foreach (PropertyInfo prop in doc.Properties)
					{
						PropertyXInfo xProp = prop as PropertyXInfo;
						if (xProp != null && prop.Type == TypeProperty.Table && FindPropertyInfo(prop.PropertyTable, name) != null)
							xProp.ExtendedProperties["tableid"] = table.ID;
					}
				}
			}
		}

		static PctDS.HBPCTTYPDataTable _HBPCType;
		static PctDS.HBOPTYPDataTable _HBOpType;

		/// <summary>
		/// The types of primary documents (the reference book HBPCTTYP), active or not, read once and kept;
		/// reload reads them again.
		/// </summary>
		public static PctDS.HBPCTTYPDataTable GetHBPCType(bool reload)
		{
			if (_HBPCType == null || reload)
				_HBPCType = Fill(new PctDS.HBPCTTYPDataTable(), "HBPCTTYP");
			return _HBPCType;
		}

		/// <summary>
		/// The types of operations on primary documents (the reference book HBOPTYP), read once and kept; reload
		/// reads them again.
		/// </summary>
		public static PctDS.HBOPTYPDataTable GetHBOpType(bool reload)
		{
			if (_HBOpType == null || reload)
				_HBOpType = Fill(new PctDS.HBOPTYPDataTable(), "HBOPTYP");
			return _HBOpType;
		}

		/// <summary>
		/// The name of the operation type with this code; empty when there is none.
		/// </summary>
		public static string GetHBOpTypeName(int code)
		{
			foreach (PctDS.HBOPTYPRow row in GetHBOpType(false))
			{
				if (row.CODE == code)
					return row.NAME;
			}
			return string.Empty;
		}

		/// <summary>
		/// The name of a periodical operation's period (RDOPERS.PERINTERVALTYPE): days is the one period the files name;
		/// another code is shown as its number.
		/// </summary>
		public static string GetHBPerIntervalName(short code)
		{
			if (code == (short)ZvitInterface.RTFDoc.RtfOperPerIntervalType.ptDays)
				return "Дні";
			return code.ToString();
		}

		static T Fill<T>(T table, string refBook) where T : DataTable
		{
			DataTable rows = ObjHelper.GetRefBook.GetSprTable(refBook);
			foreach (DataRow row in rows.Rows)
			{
				DataRow typed = table.NewRow();
				foreach (DataColumn column in table.Columns)
				{
					if (rows.Columns.Contains(column.ColumnName))
						typed[column] = row[column.ColumnName];
				}
				table.Rows.Add(typed);
			}
			table.AcceptChanges();
			return table;
		}

		/// <summary>
		/// A process that opens the link in the user's browser; the caller starts it.
		/// </summary>
		public static Process GetBrowserProcessObject(string link)
		{
			Process process = new Process();
			process.StartInfo = new ProcessStartInfo(link) { UseShellExecute = true };
			return process;
		}
	}
}
