/*
 * Base for COM-visible reference-data sets. A derived class fills _SprDS from the constructor
 * through MakeDataSet. The base class turns that schema into a 1C scheme buffer, clears rows, and
 * clears provider tables by name. Zvit1CSprCat maps a category code to the matching subclass.
 */
using System;
using static ZvitClient1C.Zvit1C;
using System.Data;
using System.Runtime.InteropServices;
using ZvitShared;
using ZvitInterface;

namespace ZvitClient1C.Spr
{
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public class Zvit1CSpr
	{
		protected DataSet _SprDS;
		protected string _CharCode;

		/// <summary>
		/// MakeDataSet is virtual and runs before the derived constructor body. With the empty base
		/// version, _SprDS stays null and ToSchema yields a report with no tables.
		/// </summary>
		public Zvit1CSpr(string charCode)
		{
			_CharCode = charCode;
			MakeDataSet();
		}

		// ***************** Public methods *****************
		public DataSet SprDS { get { return _SprDS; } }
		public string CharCode { get { return _CharCode; } }
		/// <summary>
		/// Built anew on every read.
		/// </summary>
		public byte[] Scheme { get { return ToSchema(); } }

		protected byte[] ToSchema()
		{
			Rep1C report = new Rep1C();
			report.CharCode = _CharCode;
			report.PerType = 0;	// no type by sprav
			report.PerDate = DateTime.MinValue;
			if (_SprDS != null)
			{
				foreach (DataTable table in _SprDS.Tables)
				{
					Rep1CTab repTable = new Rep1CTab();
					repTable.Name = table.TableName;
					report.Tables.Add(repTable.Name, repTable);
					TableToSchema(report, repTable, table);
				}
			}
			return report.ToBuffer();
		}

		private void TableToSchema(Rep1C report, Rep1CTab repTable, DataTable table)
		{
			byte im1CDataType;
			Rep1CField field;
			foreach (DataColumn column in table.Columns)
			{
				// Numbers and booleans map to 2, strings to 1 and DateTime to 3. For example, an
				// Int16 JUR column becomes a type-2 field, while a decimal column throws.
				if (column.DataType == typeof(Int64) ||
					column.DataType == typeof(Int32) ||
					column.DataType == typeof(Int16) ||
					column.DataType == typeof(byte) ||
					column.DataType == typeof(float) ||
					column.DataType == typeof(double) ||
					column.DataType == typeof(Boolean)
					)
					im1CDataType = 2; //dtDOUBLE;
				else if (column.DataType == typeof(string))
					im1CDataType = 1; //dtSTRING;
				else if (column.DataType == typeof(DateTime))
					im1CDataType = 3;	// dtDATE;
				else
					throw new Exception("Unknown column type " + column.DataType.Name);
				field = new Rep1CField();
				field.Name = column.ColumnName;
				field.DtType = im1CDataType;
				repTable.Fields.Add(field);
			}
		}
		public void ClearAll()
		{
			if (_SprDS != null)
			{
				foreach (DataTable tab in _SprDS.Tables)
				{
					tab.Rows.Clear();
					// AcceptChanges after Clear leaves each table empty with no pending row
					// changes.
					tab.AcceptChanges();
				}
			}
		}

		public virtual void FromBuffer(byte[] buffer)
		{
			if (_SprDS == null)
				return;
			// The base version reads into a temporary clone and leaves _SprDS as it was; Org and
			// HBPartner override it to keep the result.
			DataSet tmpDS = _SprDS.Clone();
			Zvit1C.DocFrom1CRep(buffer, tmpDS);
		}
		protected virtual void MakeDataSet()
		{
		}
		public virtual void ClearSprTables()
		{
			IRefBook refBookProvider = MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IRefBook)) as IRefBook;
			foreach (DataTable table in _SprDS.Tables)
				refBookProvider.ClearSprTable(table.TableName);
		}
		public virtual void SaveSprTables()
		{
		}
	}
	/// <summary>
	/// Категории справочных данных
	/// </summary>
	internal static class Zvit1CSprCat
	{
		public const string ORG = "ORG";
		public const string HBPARTNER = "HBPARTNER";

		public static Zvit1CSpr GetSprByCode(string charCode)
		{
			// Matching is case-insensitive through ToUpper, so "org" gives a new Org, and an
			// unknown code gives null.
			string charUp = charCode.ToUpper();
			if (charUp == ORG)
				return new Spr.Org();
			else if (charUp == HBPARTNER)
				return new Spr.HBPartner();
			return null;
		}
	}
}
