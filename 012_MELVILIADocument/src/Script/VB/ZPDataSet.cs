/*
 * Gives scripts a record cursor over the first table of a DataSet. The position pos indexes that
 * table's DefaultView, so RowFilter and Sort decide which row a given index means. After each move
 * or edit, ReSetBOFAndEOF clamps pos into range and resets the BOF and EOF flags. The DataSet is
 * supplied directly, built around a single table, or fetched from a loader on first use. A row
 * added by Append or Insert stays pending, and Cancel can remove it, until Post forgets it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using MELVILIA.Document.Setter;
using MELVILIA.Document.MetaInfo;

namespace MELVILIA.Document.Script.VB
{
	[Serializable]
	public class ZPDataSet : IZDataSet, ICloneable
	{
		private bool _EOF;
		/// <summary>
		/// Zero-based index into the view's rows, not the table's Rows collection; get_RecNo
		/// reports pos + 1.
		/// </summary>
		private int pos;
		private IZPDataSetLoader zDSLoader;
		
		
		private DataSet _zDS;
		
		/// <summary>
		/// Before any DataSet is held, reading EOF goes through zDSTable, which loads the data from
		/// the loader, and then takes the flag from the view's row count.
		/// </summary>
		private bool EOF
		{
			get
			{
				if (_zDS == null)
				{
					_EOF = zDSTable.Count == 0;
				}
				return _EOF;
			}
			set
			{
				_EOF = value;
			}
		}
		
		/// <summary>
		/// Double-checked lazy load under lock(this), so concurrent first readers call the loader
		/// only once; without a loader and data it returns null.
		/// </summary>
		private DataSet zDS
		{
			get
			{
				if (_zDS == null && zDSLoader != null)
				{
					lock (this)
					{
						if (_zDS == null)
						{
							SetDataSet(zDSLoader.GetDataSet(), null);
						}
					}
				}
				return _zDS;
			}
			
			set
			{
				lock (this)
				{
					SetDataSet(value, null);
				}
			}
		}
		
		/// <summary>
		/// Every cursor operation works on this view of Tables[0], so the filter and sort shape all
		/// positions.
		/// </summary>
		private DataView zDSTable
		{
			get
			{
				return zDS.Tables[0].DefaultView;
			}
		}
		private bool BOF = true;
		/// <summary>
		/// The row added by Append or Insert and not yet posted; Cancel takes out only this row.
		/// </summary>
		[NonSerialized]
		private DataRow appRow;
		
		public ZPDataSet(DataSet z_ds)
		{
			SetDataSet(z_ds, null);
		}
		
		public ZPDataSet(DataTable table)
		{
			SetDataSet(null, table);
		}
		
		public ZPDataSet(IZPDataSetLoader dsLoader)
		{
			_zDS = null;
			zDSLoader = dsLoader;
			pos = 0;
		}
		
		#region IZDataSetEx Members
		
		public string Name
		{
			get
			{
				return zDSTable.Table.TableName;
			}
		}
		
		public DataSet GetDataSet()
		{
			return zDS;
		}
		
		/// <summary>
		/// A null ds is replaced by a new DataSet, and an empty one gets a blank table so Tables[0]
		/// always exists. Turning EnforceConstraints off keeps constraint checks from running on
		/// later edits. The cursor restarts at the first row.
		/// </summary>
		public void SetDataSet(DataSet ds, DataTable tab)
		{
			if (ds == null)
			{
				ds = new DataSet();
			}
			if (tab != null)
			{
				ds.Tables.Add(tab);
			}
			if (ds.Tables.Count == 0)
			{
				ds.Tables.Add(new DataTable());
			}
			_zDS = ds;
			_zDS.EnforceConstraints = false;
			pos = 0;
			EOF = zDSTable.Count == 0;
		}
		
		public void Append()
		{
			// In a sorted or filtered view the new row need not be last, so SetPosToRow searches
			// for it.
			DataRow row = zDSTable.Table.NewRow();
			zDSTable.Table.Rows.Add(row);
			appRow = row;
			SetPosToRow(row);
		}

		/// <summary>
		/// Linear search of the view for the row. Example: with filter "A &gt; 5", a new row whose
		/// A is null is not shown, so pos becomes -1 and both flags end up true, which makes
		/// put_FldVal ignore writes until the cursor moves.
		/// </summary>
		private void SetPosToRow(DataRow row)
		{
			pos = -1;
			for (int i = 0; i < zDSTable.Count; i++)
			{
				if (zDSTable[i].Row == row)
				{
					pos = i;
					break;
				}
			}
			bool hidden = pos < 0;
			ReSetBOFAndEOF();
			if (hidden)
			{
				// The row lies outside the filter, so no visible row is current.
				BOF = true;
				EOF = true;
			}
		}
		
		public void Insert()
		{
			Insert(1);
		}
		
		/// <summary>
		/// A value of 1 places the row after the current one, and any other value places it before.
		/// Example: on row 4 of 5, pos 4 becomes 5, which is past the end, so the row is appended.
		/// </summary>
		public void Insert(int afterCurrent)
		{
			if (afterCurrent == 1)
			{
				pos++;
			}
			
			if (pos < 0 || pos >= zDSTable.Count)
			{
				Append();
				return;
			}
			
			DataRow row = zDSTable.Table.NewRow();
			// The row goes into the table just before the row shown at pos in the view.
			zDSTable.Table.Rows.InsertAt(row, zDSTable.Table.Rows.IndexOf(zDSTable[pos].Row));
			appRow = row;
			SetPosToRow(row);
		}

		/// <summary>
		/// The first branch drops the pending row and steps back to the previous position.
		/// Otherwise an edited existing row is reverted.
		/// </summary>
		public void Cancel()
		{
			if (appRow != null && appRow.RowState != DataRowState.Detached)
			{
				zDSTable.Table.Rows.Remove(appRow);
				appRow = null;
				pos--;
				ReSetBOFAndEOF();
			}
			else if (pos < zDSTable.Count && zDSTable[pos].Row.RowState == DataRowState.Modified)
			{
				// Only a row read in unchanged has original values to go back to.
				zDSTable[pos].Row.RejectChanges();
				ReSetBOFAndEOF();
			}
		}

		/// <summary>
		/// Removes all rows but keeps the columns.
		/// </summary>
		public void Clear()
		{
			zDSTable.Table.Clear();
			pos = 0;
			ReSetBOFAndEOF();
		}

		/// <summary>
		/// The row leaves the table outright, with no Deleted state left behind. The cursor moves
		/// to the previous row, or stays at 0 with BOF set when the first row went.
		/// </summary>
		public void Delete()
		{
			zDSTable.Table.Rows.Remove(zDSTable[pos].Row);
			pos--;
			ReSetBOFAndEOF();
		}

		public void First()
		{
			pos = 0;
			ReSetBOFAndEOF();
		}

		public void Last()
		{
			pos = zDSTable.Count - 1;
			ReSetBOFAndEOF();
		}

		public int MoveBy(int NumRecords)
		{
			ReSetBOFAndEOF();
			return pos;
		}

		/// <summary>
		/// Stepping past the last row clamps back onto it. Example: 5 rows, pos 4 → 5 → 4 with EOF
		/// true.
		/// </summary>
		public void Next()
		{
			pos = pos + 1;
			ReSetBOFAndEOF();
		}

		/// <summary>
		/// Values are already written straight into the row, so posting only ends the pending state
		/// that Cancel relies on.
		/// </summary>
		public void Post()
		{
			appRow = null;
		}

		public void Prior()
		{
			pos = pos - 1;
			ReSetBOFAndEOF();
		}

		/// <summary>
		/// Example: 3 rows and pos -1 gives pos 0 with BOF true; pos 7 gives pos 2 with EOF true.
		/// An empty view gives pos 0 with both flags true.
		/// </summary>
		public void ReSetBOFAndEOF()
		{
			int recCount = get_RecordCount();
			if (recCount == 0)
			{
				pos = 0;
				BOF = true;
				EOF = true;
				return;
			}
			BOF = false;
			EOF = false;
			if (pos < 0)
			{
				pos = 0;
				BOF = true;
			}
			if (pos >= recCount)
			{
				pos = recCount - 1;
				EOF = true;
			}
		}
		
		public bool get_Bof()
		{
			return BOF;
		}

		public bool get_Eof()
		{
			return EOF;
		}

		/// <summary>
		/// Reads the same current value as get_FldVal, but maps DBNull to null and applies no type
		/// defaults.
		/// </summary>
		public object get_FldOrigVal(string index)
		{
			object val = null;
			Type type;
			getFieldValueAndType(index, out val, out type);
			
			if (val == DBNull.Value)
			{
				val = null;
			}
			return val;
		}
		
		/// <summary>
		/// A null or DBNull field becomes "" for string columns, stays null for DateTime, and
		/// becomes 0.0 for every other type. An unknown column yields null.
		/// </summary>
		public object get_FldVal(string index)
		{
			object val = null;
			Type type;
			getFieldValueAndType(index, out val, out type);
			
			if (type != null)
			{
				if (val == null || val == DBNull.Value)
				{
					//Допишем умолчальные значения val, в зависимости от типов данных
					if (type == typeof(string))
					{
						val = string.Empty;
					}
 					else if (type == typeof(DateTime))
					{
					}
					else
					{
						val = 0.0;
					}
				}
			}
			return val;
		}

        /// <summary>
        /// Names match case-insensitively, with only the requested name trimmed. Int64 and Decimal
        /// come back as double, while Int32 is left as it is. Out of range pos leaves both outputs
        /// null, and a DBNull field sets only the type.
        /// </summary>
        private void getFieldValueAndType(string index, out object val, out Type type)
		{
			val = null;
			type = null;
			if (pos < zDSTable.Count && pos >= 0)
			{
				foreach (DataColumn col in zDSTable.Table.Columns)
				{
					if (col.ColumnName.ToUpper() == index.ToUpper().Trim())
					{
						type = col.DataType;
						if (zDSTable[pos].Row[col] == DBNull.Value)
							return;
						val = zDSTable[pos].Row[col];
						if (val is Int64)
						{
							val = Convert.ToDouble(val);
						}
						if (val is Decimal)
						{
							val = Convert.ToDouble(val);
						}
						break;
					}
				}
			}
		}

		public int get_MaxRecords()
		{
			return zDSTable.Count;
		}

		/// <summary>
		/// Текущий номер записи в ДатаСете
		/// </summary>
		public int get_RecNo()
		{
			return pos + 1;
		}

		public int get_RecordCount()
		{
			return zDSTable.Count;
		}

		/// <summary>
		/// Writes the current value, exactly like put_FldVal.
		/// </summary>
		public void put_FldOrigVal(string index, object val)
		{
			put_FldVal(index, val);
		}

		/// <summary>
		/// Writes are dropped when BOF and EOF are both set, as in an empty view or after a hidden
		/// row is added. Null is stored as DBNull, and an unknown column is silently skipped.
		/// </summary>
		public void put_FldVal(string index, object val)
		{
			if (BOF && EOF)
				return;
			if (val == null)
			{
				val = DBNull.Value;
			}
			foreach (DataColumn col in zDSTable.Table.Columns)
			{
				if (col.ColumnName.ToUpper() == index.ToUpper().Trim())
				{
					zDSTable[pos].Row[col] = val;
					break;
				}
			}
		}

        /// <summary>
        /// One-based: 3 sets pos 2, then clamps.
        /// </summary>
        public void put_RecNo(int p)
        {
            pos = p - 1;
            ReSetBOFAndEOF();
        }
		/// <summary>
		///  View fields properties
		///    Name
		///    Type(typefloat, typelong, typestr)
		/// </summary>
		/// <param name="Index"></param>
		public MELVILIA.Document.MetaInfo.PropertyInfo get_FieldProp(int Index)
		{
			if (Index >= zDSTable.Table.Columns.Count)
			{
				return new PropertyInfo();
			}
			DataColumn col = zDSTable.Table.Columns[Index];
			PropertyInfo prop = new PropertyInfo();
			SetterPropertyInfo.SetParam(prop, "name", col.ColumnName);
			prop.Description = col.Caption;
			if (col.DataType == typeof(DateTime))
			{
				prop.Type = TypeProperty.typeDateTime;
			}
			else if (col.DataType == typeof(Single) ||
					col.DataType == typeof(Decimal) ||
					col.DataType == typeof(Double))
			{
				prop.Type = TypeProperty.typeFloat;
			}
			else if (col.DataType == typeof(Int64))
			{
				prop.Type = TypeProperty.typeLong;
			}
			else if (col.DataType == typeof(Boolean))
			{
				prop.Type = TypeProperty.typeBool;
			}
			return prop;
		}

		public int get_FieldsCount()
		{
			return zDSTable.Table.Columns.Count;
		}

		public string get_Filter()
		{
			return zDSTable.RowFilter;
		}

		public string get_Sort()
		{
			return zDSTable.Sort;
		}

		/// <summary>
		/// The cursor returns to the first visible row, and an invalid filter expression propagates
		/// to the caller.
		/// </summary>
		public void put_Filter(string filterVal)
		{
			try
			{
				zDSTable.RowFilter = filterVal;
				pos = 0;
				ReSetBOFAndEOF();
			}
			catch (Exception)
			{
				//ошибка в установке фильтра
				throw;
			}
		}

		public void put_Sort(string sortVal)
		{
			try
			{
				// Example: "Name;Date DESC" becomes "Name,Date DESC". A bad sort expression is
				// swallowed, leaving the sort and the position unchanged.
				sortVal = sortVal.Replace(';', ',');
				zDSTable.Sort = sortVal;
				pos = 0;
				ReSetBOFAndEOF();
			}
			catch (Exception)
			{
				//ошибка в сортировке
			}
		}

		/// <summary>
		/// The schema is copied first and then the rows are merged in. The copy gets the same sort
		/// and filter, starts at the first row, and carries no pending row.
		/// </summary>
		public object Clone()
		{
			DataSet ds = zDS.Clone();
			ds.Merge(zDS);
			ZPDataSet dsNew = new ZPDataSet(ds);
			dsNew.put_Sort(get_Sort());
			dsNew.put_Filter(get_Filter());
			dsNew.pos = 0;
			dsNew.ReSetBOFAndEOF();
			return dsNew;
		}

		/// <summary>
		/// The row is only marked Deleted, which the default view hides, and pos and the flags are
		/// not recomputed.
		/// </summary>
		public void Remove()
		{
			zDSTable[pos].Row.Delete();
		}
		#endregion
		/// <summary>
		/// Next dataset methods
		/// </summary>
		/// <param name="fieldName"></param>
		public void AddField(string fieldName, Type fieldType)
		{
			zDSTable.Table.Columns.Add(fieldName, fieldType);
		}

		/// <summary>
		/// Codes 0 Int64, 1 Double, 2 string, 3 Int32, 4 to 6 DateTime; any other code gives
		/// string.
		/// </summary>
		public void AddFieldEx(string fieldName, short iFieldType)
		{
			Type fType = typeof(string);
			switch (iFieldType)
			{
				case 0:
					fType = typeof(Int64);
					break;
				case 1:
					fType = typeof(Double);
					break;
				case 2:
					fType = typeof(string);
					break;
				case 3:
					fType = typeof(int);
					break;
				case 4:
				case 5:
				case 6:
					fType = typeof(DateTime);
					break;
			}
			zDSTable.Table.Columns.Add(fieldName, fType);
		}

		#region IZDataSetEx Members


		public bool get_FldEditable(string index)
		{
			return true;
		}

		public void put_FldEditable(string index, bool val)
		{
		}

		public void SetFontSize(string fieldName, int val)
		{
		}

		public void ResetFontSize(string fieldName)
		{
		}

        public void SetFontBold(string fieldName, bool val)
		{
		}

		public void ResetFontBold(string fieldName)
		{
		}

		public void SetFontItalic(string fieldName, bool val)
		{
		}

		public void ResetFontItalic(string fieldName)
		{
		}

        public void SetFontUnderline(string fieldName, bool val)
		{
		}

		public void ResetFontUnderline(string fieldName)
		{
		}

        public void SetForeColor(string fieldName, int val)
		{
		}

		public void ResetForeColor(string fieldName)
		{
		}

        public void SetBackColor(string fieldName, int val)
		{
		}

		public void ResetBackColor(string fieldName)
		{
		}

        public void SetBorderLeft(string fieldName, bool val)
		{
		}

		public void ResetBorderLeft(string fieldName)
		{
		}

        public void SetBorderRight(string fieldName, bool val)
		{
		}

		public void ResetBorderRight(string fieldName)
		{
		}

        public void SetBorderTop(string fieldName, bool val)
		{
		}

		public void ResetBorderTop(string fieldName)
		{
		}

        public void SetBorderBottom(string fieldName, bool val)
		{
		}

		public void ResetBorderBottom(string fieldName)
		{
		}

        public void SetHAlign(string fieldName, int val)
        {
        }

		public void ResetHAlign(string fieldName)
		{
		}

        public void SetLeftIdent(string fieldName, int val)
        {
        }

		public void ResetLeftIdent(string fieldName)
		{
		}

		public void MergeWithField(int colStart, int colLength, int rowStart, int rowLength, string fieldName)
		{
		}

		public void MergeWithText(int colStart, int colLength, int rowStart, int rowLength, string fieldName)
		{
		}
		#endregion
	}
}
