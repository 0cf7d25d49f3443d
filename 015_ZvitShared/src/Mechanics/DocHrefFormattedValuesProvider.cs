using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using MELVILIA.DocEngine;
using MELVILIA.Document;
using MELVILIA.Document.Data;
using MELVILIA.Document.MetaInfo;
using ZvitInterface;

namespace ZvitShared.Mechanics
{
	/// <summary>
	/// The values of a document that came by link, as its printed form shows them: the header's
	/// fields, and the rows of its tables numbered from one in the order the document describes
	/// them. It only reads: the form is printed or exported, not edited.
	/// </summary>
	public class DocHrefFormattedValuesProvider : FormattedValuesProviderBase
	{
		private const string HEADER = "MAIN";

		private readonly bool _ForExport;
		private readonly string _CharCode;
		private readonly RTFDocument _Doc;
		private readonly DocSendStt _Status;
		private readonly List<string> _Tables;

		public DocHrefFormattedValuesProvider(bool forExport, string charCode, RTFDocument rtfDoc, DocSendStt statusImage)
		{
			_ForExport = forExport;
			_CharCode = charCode;
			_Doc = rtfDoc;
			_Status = statusImage;
			_Tables = rtfDoc.Properties.Where(p => p.Type == TypeProperty.Table).Select(p => p.Name).ToList();
			InitializeTempStorage();
		}

		public override string CharCode
		{
			get { return _CharCode; }
		}

		public override string Guid
		{
			get { return null; }
		}

		public override int TabNum { get; set; }

		public override int RowIndex { get; set; }

		public override List<ReportSignerItem> SignerImages { get; set; }

		public override event DataFieldChanged FieldChanged;

		private string TableName(int tabNum)
		{
			return tabNum == 0 ? HEADER : _Tables[tabNum - 1];
		}

		private PropertyInfo[] TableProperties(int tabNum)
		{
			return tabNum == 0 ? _Doc.Properties.Where(p => p.Type != TypeProperty.Table).ToArray() : _Doc.GetTable(TableName(tabNum)).Properties;
		}

		private PropertyXInfo FindProperty(int tabNum, string name)
		{
			return TableProperties(tabNum).FirstOrDefault(p => p.Name == name) as PropertyXInfo;
		}

		public override FormattedValuesProviderBase CreateForTable(int tabNum, int rowNum)
		{
			return new DocHrefFormattedValuesProvider(_ForExport, _CharCode, _Doc, _Status)
			{
				TabNum = tabNum,
				RowIndex = tabNum == 0 ? 0 : rowNum,
				SignerImages = SignerImages
			};
		}

		public override int GetTableRowsCount(int tabNum)
		{
			return _Doc.GetTableRowCount(TableName(tabNum));
		}

		public override bool TryGetValue(string name, out string value, ref Style style)
		{
			return TryGetValueRaw(name, out value);
		}

		/// <summary>A field of the current table's row, else of the header.</summary>
		public override bool TryGetValueRaw(string name, out string value)
		{
			if (TabNum > 0 && FindProperty(TabNum, name) != null)
			{
				value = _Doc.GetTableField(TableName(TabNum), RowIndex, name, false);
				return true;
			}
			if (FindProperty(0, name) != null)
			{
				value = _Doc.GetField(name, false);
				return true;
			}
			value = string.Empty;
			return false;
		}

		public override bool TryGetProp(string name, out SimpleVisualDocument.PropertyInfo prop)
		{
			int tabNum = TabNum > 0 && FindProperty(TabNum, name) != null ? TabNum : GetTableIndex(name);
			PropertyXInfo pXInfo = FindProperty(tabNum, name);
			prop = pXInfo == null ? null : new SimpleVisualDocument.PropertyInfo(pXInfo, tabNum, false);
			return prop != null;
		}

		/// <summary>The table that holds the property; the header (0) when none does.</summary>
		public override int GetTableIndex(string propertyName)
		{
			for (int tabNum = 1; tabNum <= _Tables.Count; tabNum++)
				if (FindProperty(tabNum, propertyName) != null)
					return tabNum;
			return 0;
		}

		/// <summary>A value typed in a field on screen goes into the document: the current table's row, else the header.</summary>
		public override void SaveValue(SimpleVisualDocument.PropertyInfo propertyInfo, object value, bool dictionarySelection)
		{
			if (TabNum > 0)
				_Doc.SetTableField(TableName(TabNum), RowIndex, propertyInfo.PXInfo.Name, value == null ? null : Convert.ToString(value));
			else
				_Doc.SetValue(propertyInfo.PXInfo, value);
		}

		public override string GetRefBookValue(PropertyXInfo propertyXInfo, string value)
		{
			throw new NotSupportedException();
		}

		public override void AddTableRow(int table, int beforeRow)
		{
			throw new NotSupportedException();
		}

		public override bool RemoveTableRow(int table, int row)
		{
			throw new NotSupportedException();
		}

		public override Dictionary<string, object> GetRecord(System.Data.DataTable table, string num, string caption)
		{
			throw new NotSupportedException();
		}

		/// <summary>The header's signers' names and positions are filled by FillTempStorage.</summary>
		protected override void InitializeTempStorage()
		{
			foreach (PropertyInfo prop in TableProperties(0))
				if (prop.Name.StartsWith(POSNAME) || prop.Name.StartsWith(SIGNERINFO) || prop.Name.StartsWith(POSTNAME))
					_TempValueStorage[prop.Name] = null;
		}

		/// <summary>The stamp of the document's state: accepted, returned, delivered or cancelled; none for the others.</summary>
		public override Bitmap GetStatusStamp()
		{
			switch (_Status)
			{
				case DocSendStt.Accepted:
					return MELVILIA.DocEngine.Resources.Images.imgDocImported;
				case DocSendStt.Rejected:
					return MELVILIA.DocEngine.Resources.Images.imgDocReturned;
				case DocSendStt.Delivered:
					return MELVILIA.DocEngine.Resources.Images.imgDocDelivered;
				case DocSendStt.Annulled:
					return MELVILIA.DocEngine.Resources.Images.imgDocCanceled;
				default:
					return null;
			}
		}

		public override DocumentRowMerge[] GetMerges()
		{
			return null;
		}
	}
}
