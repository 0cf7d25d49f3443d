using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;
using ZvitOleDbBorder;

namespace ZvitOleDbComWrapper
{
	/// <summary>
	/// Stand-in of a VFPOLEDB command, for the statements the callers send: "SELECT * FROM table" (a created table, or a
	/// DBF file read through ZvitInterface.DBF.TDBFImport), "CREATE TABLE name [CODEPAGE=n] (fields)", "INSERT INTO name
	/// [(columns)] VALUES (?, ...)" (the parameters in order; into a created table or an existing file, written back when
	/// the tables close), and the stored procedure ExecScript's lines: those statements, "USE
	/// name", "COPY TO file [TYPE FOXPLUS] [AS n]", "CLOSE TABLES ALL", "SET DELETED ON". Any other statement throws
	/// NotSupportedException.
	/// </summary>
	public class DbfCommand : IZvitOleDbCommand
	{
		private readonly DbfConnection _Con;
		private List<CrossDomainParam> _Params = new List<CrossDomainParam>();

		public DbfCommand(DbfConnection con)
		{
			_Con = con;
		}

		public string CommandText { get; set; }
		public int CommandTimeout { get; set; }
		public CommandType CommandType { get; set; }
		public IZvitOleDbConnection Connection { get { return _Con; } set { throw new NotSupportedException(); } }
		public DbParameterCollection Parameters { get { throw new NotSupportedException(); } }
		public IZvitOleDbTransaction Transaction { get { return null; } set { throw new NotSupportedException(); } }
		public UpdateRowSource UpdatedRowSource { get; set; }

		public void Cancel() { }
		public void Prepare() { }
		public Param CreateParameter() { return new Param(this); }
		public void UpdateParams(List<CrossDomainParam> prms) { _Params = prms; }
		public void Dispose() { }

		public int ExecuteNonQuery()
		{
			string sql = (CommandText ?? String.Empty).Trim();
			if (CommandType == CommandType.StoredProcedure && sql.Equals("ExecScript", StringComparison.OrdinalIgnoreCase))
			{
				Script(Convert.ToString(_Params[0].Value));
				return 0;
			}
			return Statement(sql);
		}

		/// <summary>CREATE TABLE or INSERT INTO a created table.</summary>
		private int Statement(string sql)
		{
			Match m = Regex.Match(sql, @"^CREATE\s+TABLE\s+(\S+)(?:\s+CODEPAGE\s*=\s*(\d+))?\s*\((.*)\)$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
			if (m.Success)
			{
				string name = m.Groups[1].Value.Trim('[', ']');
				_Con.Created[name.ToUpperInvariant()] = new DbfTable(name, m.Groups[3].Value, m.Groups[2].Success ? Int32.Parse(m.Groups[2].Value) : 1251);
				return 0;
			}
			m = Regex.Match(sql, @"^INSERT\s+INTO\s+([^\s(]+)\s*(?:\(([^)]*)\))?\s*VALUES\s*\(", RegexOptions.IgnoreCase);
			DbfTable table = null;
			string key = m.Success ? m.Groups[1].Value.Trim('[', ']').ToUpperInvariant() : null;
			if (m.Success && !_Con.Created.TryGetValue(key, out table) && File.Exists(_Con.PathOf(key)))
				_Con.Created[key] = table = DbfTable.Load(_Con.PathOf(key), m.Groups[1].Value.Trim('[', ']'));
			if (table != null)
			{
				// the values by the statement's columns, else in the table's order
				string[] columns = m.Groups[2].Success ? m.Groups[2].Value.Split(',') : null;
				DataRow row = table.Rows.NewRow();
				for (int i = 0; i < _Params.Count && i < (columns ?? new string[row.Table.Columns.Count]).Length; i++)
				{
					DataColumn column = columns == null ? row.Table.Columns[i] : row.Table.Columns[columns[i].Trim().Trim('"', '[', ']')];
					if (_Params[i].Value != null && _Params[i].Value != DBNull.Value)
						row[column] = Convert.ChangeType(_Params[i].Value, column.DataType, CultureInfo.InvariantCulture);
				}
				table.Rows.Rows.Add(row);
				return 1;
			}
			throw new NotSupportedException(sql);
		}

		/// <summary>The FoxPro lines of ExecScript the callers send.</summary>
		private void Script(string script)
		{
			DbfTable used = null;
			foreach (string raw in script.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
			{
				string line = raw.Trim();
				Match m;
				if (line.Length == 0 || Regex.IsMatch(line, @"^SET\s+DELETED\s+ON$", RegexOptions.IgnoreCase))
					continue;
				if (Regex.IsMatch(line, @"^CLOSE\s+TABLES\s+ALL$", RegexOptions.IgnoreCase))
					_Con.CloseTables();
				else if ((m = Regex.Match(line, @"^USE\s+(\S+)$", RegexOptions.IgnoreCase)).Success)
					used = _Con.Created[m.Groups[1].Value.Trim('[', ']').ToUpperInvariant()];
				else if (used != null && (m = Regex.Match(line, @"^COPY\s+TO\s+(\S+)(?:\s+TYPE\s+FOXPLUS)?(?:\s+AS\s+(\d+))?$", RegexOptions.IgnoreCase)).Success)
					used.Write(_Con.PathOf(m.Groups[1].Value), m.Groups[2].Success ? Int32.Parse(m.Groups[2].Value) : used.CodePage);
				else
					Statement(line);
			}
		}

		public IZvitOleDbDataReader ExecuteReader()
		{
			Match m = Regex.Match((CommandText ?? String.Empty).Trim(), @"^SELECT\s+\*\s+FROM\s+(.+)$", RegexOptions.IgnoreCase);
			if (!m.Success)
				throw new NotSupportedException(CommandText);
			string name = m.Groups[1].Value.Trim().Trim('[', ']');
			DbfTable table;
			if (_Con.Created.TryGetValue(name.ToUpperInvariant(), out table))
				return new DbfReader(table.Rows);
			// the code page the connection names (DOS 866 or Windows 1251), else the file's own mark
			var codePage = _Con.CodePage == 866 ? ZvitInterface.CodePage.DOS : _Con.CodePage == 0 ? ZvitInterface.CodePage.CP_Unknown : ZvitInterface.CodePage.Default;
			return new DbfReader(ZvitInterface.DBF.TDBFImport.GetDataTable(_Con.PathOf(name), codePage));
		}

		public IZvitOleDbDataReader ExecuteReader(int behavior)
		{
			return ExecuteReader();
		}

		public object ExecuteScalar()
		{
			using (IZvitOleDbDataReader rdr = ExecuteReader())
				return rdr.Read() ? rdr.GetValue(0) : null;
		}
	}
}
