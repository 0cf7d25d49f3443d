using System;
using System.Collections.Generic;
using MELVILIA.Document;
using MELVILIA.Document.MetaInfo;
using ZvitInterface.RTFDoc;

namespace ZvitShared.TextControl
{
	/// <summary>
	/// The designer's grouping of a template's table rows into sections: each table of the text (by the number
	/// its description's tableid names) keeps the fields of its section with their types in the description's
	/// extended property "section" ("NAME=type;..."). The dialog (ISectionView) lists the tables and edits the
	/// chosen table's fields; Process writes what it kept back into the template.
	/// </summary>
	public class SectionOperations
	{
		private const string SectionKey = "section";

		private readonly RTFDocument _Doc;
		private readonly TXTextControlAdapterCommon _Adapter;
		private readonly ISectionView _View;
		private readonly Dictionary<int, PropertyXInfo> _Tables = new Dictionary<int, PropertyXInfo>();
		private readonly Dictionary<int, Dictionary<string, TypeProperty>> _Sections = new Dictionary<int, Dictionary<string, TypeProperty>>();
		private int _CurrentTable = -1;

		public SectionOperations(RTFDocument doc, TXTextControlAdapterCommon adapter, ISectionView view)
		{
			_Doc = doc;
			_Adapter = adapter;
			_View = view;
			_View.Action += OnViewAction;
		}

		/// <summary>
		/// The text's tables that show a table of the template go to the dialog, each with its kept section
		/// fields and, as the defaults of a table with none, the fields its last row shows below the data rows.
		/// </summary>
		public void Load()
		{
			Utils.CalcTableID(_Adapter, _Doc);
			Dictionary<int, DocumentSummariesContent> summaries = new Dictionary<int, DocumentSummariesContent>();
			if (_Doc != null && _Doc.Properties != null)
			{
				foreach (PropertyInfo prop in _Doc.Properties)
				{
					PropertyXInfo xProp = prop as PropertyXInfo;
					if (xProp == null || prop.Type != TypeProperty.Table || !xProp.ExtendedProperties.Contains("tableid"))
						continue;
					int id = Convert.ToInt32(xProp.ExtendedProperties["tableid"]);
					if (_Tables.ContainsKey(id))
						continue;
					_Tables.Add(id, xProp);
					Dictionary<string, TypeProperty> section = Parse(xProp.ExtendedProperties[SectionKey] as string);
					if (section != null)
						_Sections[id] = section;
					summaries[id] = GetFooterItems(id);
				}
			}
			_View.SetSummariesContent(summaries);
			foreach (KeyValuePair<int, PropertyXInfo> table in _Tables)
				_View.AddTable(string.IsNullOrEmpty(table.Value.Description) ? table.Value.Name : table.Value.Description, table.Key);
		}

		/// <summary>Writes each table's section fields into its description; a table with none loses the property.</summary>
		public void Process()
		{
			foreach (KeyValuePair<int, PropertyXInfo> table in _Tables)
			{
				Dictionary<string, TypeProperty> section;
				if (_Sections.TryGetValue(table.Key, out section) && section != null && section.Count > 0)
					table.Value.ExtendedProperties[SectionKey] = Format(section);
				else if (table.Value.ExtendedProperties.Contains(SectionKey))
					table.Value.ExtendedProperties.Remove(SectionKey);
			}
		}

		/// <summary>
		/// Ref shows the chosen table's fields; Save keeps the fields shown under the table they were shown for
		/// and, when another table has been chosen since, shows that table's.
		/// </summary>
		private void OnViewAction(SectionOperKind kind)
		{
			int table = _View.GetTable();
			if (kind == SectionOperKind.Save && _CurrentTable >= 0)
			{
				Dictionary<string, TypeProperty> props = _View.GetProperties();
				_Sections[_CurrentTable] = props == null ? null : new Dictionary<string, TypeProperty>(props);
				if (table == _CurrentTable)
					return;
			}
			_CurrentTable = table;
			if (table < 0)
				return;
			Dictionary<string, TypeProperty> kept;
			_Sections.TryGetValue(table, out kept);
			_View.SetProperties(kept == null ? null : new Dictionary<string, TypeProperty>(kept));
		}

		private DocumentSummariesContent GetFooterItems(int tableId)
		{
			DocumentSummariesContent content = new DocumentSummariesContent();
			TXTextControl.Table table = _Adapter.TextControl.Tables.GetItem(tableId);
			if (table == null || table.Rows.Count < 2)
				return content;
			int lastRow = table.Rows.Count;
			for (int column = 1; table.Cells.GetItem(lastRow, column) != null; column++)
			{
				TXTextControl.TableCell cell = table.Cells.GetItem(lastRow, column);
				foreach (TXTextControl.TextField field in _Adapter.TextControl.TextFields)
				{
					if (field.Start < cell.Start || field.Start >= cell.Start + cell.Length)
						continue;
					string name = RtfFieldsHelper.RemoveLeftAndRightCharField(field.Text);
					if (!string.IsNullOrEmpty(name) && !content.FooterItems.Contains(name))
						content.FooterItems.Add(name);
				}
			}
			return content;
		}

		private static Dictionary<string, TypeProperty> Parse(string text)
		{
			if (string.IsNullOrEmpty(text))
				return null;
			Dictionary<string, TypeProperty> result = new Dictionary<string, TypeProperty>();
			foreach (string item in text.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
			{
				int eq = item.LastIndexOf('=');
				if (eq <= 0)
					continue;
				int type;
				result[item.Substring(0, eq)] = int.TryParse(item.Substring(eq + 1), out type) ? (TypeProperty)type : TypeProperty.String;
			}
			return result;
		}

		private static string Format(Dictionary<string, TypeProperty> section)
		{
			List<string> items = new List<string>();
			foreach (KeyValuePair<string, TypeProperty> item in section)
				items.Add(item.Key + "=" + (int)item.Value);
			return string.Join(";", items.ToArray());
		}
	}
}
