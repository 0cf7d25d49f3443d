using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;
using System.Xml;

namespace ZvitInterface.DBF
{
	/// <summary>
	/// The export of data sets to dBase tables by a setup ("setup EXT": XML export/format/file with the file's name,
	/// code page and fields, each with a name and a type such as C(15), N(20,8), D(8) or M, and a script). The script
	/// is read in the statements the setups of the tree write: <c>set t = DS.GetTable("MAIN")</c> (a table of the data
	/// set by its name), <c>i = t.FieldIndex("X")</c> / <c>i = FILE.FieldIndex("X")</c>, <c>while t.Next()</c> ...
	/// <c>wend</c> over the table's rows, <c>FILE.PutByIndex i, t.ValueByIndex(j)</c> and <c>FILE.Post()</c> (the
	/// record put is added); any other statement stops the export with its text. Each file is written when the script
	/// has run (texts, memos included, as character fields of at most 254 characters).
	/// </summary>
	public class TDBFExport : DBFExportBase
	{
		private readonly bool useFoxFormat;
		private readonly List<DataTable> files = new List<DataTable>();
		private readonly List<string> fileNames = new List<string>();
		private string script = string.Empty;

		public TDBFExport(bool useFoxFormat)
		{
			this.useFoxFormat = useFoxFormat;
		}

		/// <summary>Reads the files, their fields and the script of the setup.</summary>
		public void LoadSetup(Stream setup)
		{
			XmlDocument doc = new XmlDocument();
			doc.Load(setup);
			files.Clear();
			fileNames.Clear();
			foreach (XmlElement file in doc.SelectNodes("//file"))
			{
				string name = file.GetAttribute("name");
				DataTable table = new DataTable(Path.GetFileNameWithoutExtension(name));
				foreach (XmlElement field in file.SelectNodes("fields/field"))
					table.Columns.Add(field.GetAttribute("name"), FieldType(field.GetAttribute("type")));
				files.Add(table);
				fileNames.Add(name);
			}
			XmlNode scriptNode = doc.SelectSingleNode("//script");
			script = scriptNode == null ? string.Empty : scriptNode.InnerText;
		}

		private static Type FieldType(string type)
		{
			Match m = Regex.Match(type ?? string.Empty, @"^\s*([A-Za-z])\s*(?:\(\s*(\d+)\s*(?:,\s*(\d+)\s*)?\))?");
			switch (m.Success ? char.ToUpperInvariant(m.Groups[1].Value[0]) : 'C')
			{
				case 'D': return typeof(DateTime);
				case 'L': return typeof(bool);
				case 'N':
				case 'F':
					return m.Groups[3].Success && m.Groups[3].Value != "0" ? typeof(decimal) : typeof(long);
				default: return typeof(string);
			}
		}

		/// <summary>Runs the script over the data sets and writes the setup's files into dir.</summary>
		public void Execute(DataSet[] data, string dir)
		{
			Execute(data, dir, null);
		}

		/// <summary>As Execute, the files written under the given names (in the setup's order) where given.</summary>
		public void Execute(DataSet[] data, string dir, string[] names)
		{
			Dictionary<string, DataSet> sets = new Dictionary<string, DataSet>(StringComparer.OrdinalIgnoreCase);
			foreach (DataSet set in data)
				sets[set.DataSetName] = set;
			Run(script.Replace("\r", string.Empty).Split('\n'), sets);
			for (int i = 0; i < files.Count; i++)
			{
				string name = names != null && i < names.Length ? names[i] : fileNames[i];
				ExportTable(dir, Path.GetFileNameWithoutExtension(name), null, files[i], null, false, useFoxFormat);
			}
		}

		public void Close()
		{
			Close(null);
		}

		/// <summary>Ends the export: the setup's files and script are let go.</summary>
		public void Close(string[] names)
		{
			files.Clear();
			fileNames.Clear();
			script = string.Empty;
		}

		private sealed class Cursor
		{
			public DataTable Table;
			public int Row = -1;
		}

		private void Run(string[] lines, Dictionary<string, DataSet> sets)
		{
			Dictionary<string, Cursor> cursors = new Dictionary<string, Cursor>(StringComparer.OrdinalIgnoreCase);
			Dictionary<string, int> indexes = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
			Dictionary<string, DataRow> records = new Dictionary<string, DataRow>(StringComparer.OrdinalIgnoreCase);
			Stack<int> loops = new Stack<int>();
			for (int pc = 0; pc < lines.Length; pc++)
			{
				string line = lines[pc].Trim();
				Match m;
				if (line.Length == 0 || line.StartsWith("'", StringComparison.Ordinal))
					continue;
				if ((m = Regex.Match(line, @"^set\s+(\w+)\s*=\s*(\w+)\.GetTable\(\s*""([^""]*)""\s*\)$", RegexOptions.IgnoreCase)).Success)
					cursors[m.Groups[1].Value] = new Cursor { Table = sets[m.Groups[2].Value].Tables[m.Groups[3].Value] };
				else if ((m = Regex.Match(line, @"^(\w+)\s*=\s*(\w+)\.FieldIndex\(\s*""([^""]*)""\s*\)$", RegexOptions.IgnoreCase)).Success)
				{
					string owner = m.Groups[2].Value;
					DataTable table = cursors.ContainsKey(owner) ? cursors[owner].Table : File(owner);
					indexes[m.Groups[1].Value] = table.Columns.IndexOf(m.Groups[3].Value);
				}
				else if ((m = Regex.Match(line, @"^while\s+(\w+)\.Next\(\s*\)$", RegexOptions.IgnoreCase)).Success)
				{
					Cursor cursor = cursors[m.Groups[1].Value];
					cursor.Row++;
					if (cursor.Row < cursor.Table.Rows.Count)
						loops.Push(pc);
					else
						pc = LoopEnd(lines, pc);
				}
				else if (Regex.IsMatch(line, @"^wend$", RegexOptions.IgnoreCase))
					pc = loops.Pop() - 1;
				else if ((m = Regex.Match(line, @"^(\w+)\.PutByIndex\s+(\w+)\s*,\s*(\w+)\.ValueByIndex\(\s*(\w+)\s*\)$", RegexOptions.IgnoreCase)).Success)
				{
					DataRow record;
					if (!records.TryGetValue(m.Groups[1].Value, out record))
						records[m.Groups[1].Value] = record = File(m.Groups[1].Value).NewRow();
					Cursor cursor = cursors[m.Groups[3].Value];
					int to = indexes[m.Groups[2].Value], from = indexes[m.Groups[4].Value];
					if (to >= 0 && from >= 0)
						record[to] = Convert(cursor.Table.Rows[cursor.Row][from], record.Table.Columns[to].DataType);
				}
				else if ((m = Regex.Match(line, @"^(\w+)\.Post\(\s*\)$", RegexOptions.IgnoreCase)).Success)
				{
					DataRow record;
					DataTable file = File(m.Groups[1].Value);
					if (!records.TryGetValue(m.Groups[1].Value, out record))
						record = file.NewRow();
					file.Rows.Add(record);
					records.Remove(m.Groups[1].Value);
				}
				else
					throw new NotSupportedException("Інструкція сценарію експорту не підтримується: " + line);
			}
		}

		private static int LoopEnd(string[] lines, int pc)
		{
			int depth = 0;
			for (int i = pc + 1; i < lines.Length; i++)
			{
				string line = lines[i].Trim();
				if (Regex.IsMatch(line, @"^while\s", RegexOptions.IgnoreCase))
					depth++;
				else if (Regex.IsMatch(line, @"^wend$", RegexOptions.IgnoreCase) && depth-- == 0)
					return i;
			}
			return lines.Length;
		}

		private DataTable File(string name)
		{
			foreach (DataTable table in files)
				if (string.Equals(table.TableName, name, StringComparison.OrdinalIgnoreCase))
					return table;
			throw new KeyNotFoundException("Файл експорту не описано: " + name);
		}

		private static object Convert(object value, Type type)
		{
			if (value == null || value == DBNull.Value)
				return DBNull.Value;
			if (type == typeof(string))
				return System.Convert.ToString(value, CultureInfo.InvariantCulture);
			return System.Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
		}
	}
}
