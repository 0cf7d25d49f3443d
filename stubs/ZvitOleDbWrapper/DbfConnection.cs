using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text.RegularExpressions;
using ZvitOleDbBorder;

namespace ZvitOleDbComWrapper
{
	/// <summary>
	/// Stand-in of a VFPOLEDB connection: "Data Source" names the folder whose DBF files are its tables, "CODEPAGE" the
	/// code page they are read in (else the file's own mark). The tables it creates are kept with their fields' sizes
	/// and written to their files when the tables are closed. No transactions.
	/// </summary>
	public class DbfConnection : IZvitOleDbConnection
	{
		private ConnectionState _State = ConnectionState.Closed;

		/// <summary>The tables made by CREATE TABLE, by their name in upper case.</summary>
		internal readonly Dictionary<string, DbfTable> Created = new Dictionary<string, DbfTable>();

		public string ConnectionString { get; set; }
		public int ConnectionTimeout { get { return 0; } }
		public string Database { get { return Folder; } }
		public ConnectionState State { get { return _State; } }

		private string Part(string key)
		{
			Match m = Regex.Match(ConnectionString ?? String.Empty, key + @"\s*=\s*([^;]*)", RegexOptions.IgnoreCase);
			return m.Success ? m.Groups[1].Value.Trim() : String.Empty;
		}

		internal string Folder { get { return Part("Data Source"); } }

		/// <summary>The code page the connection string names; 0 for none.</summary>
		internal int CodePage { get { int cp; return Int32.TryParse(Part("CODEPAGE"), out cp) ? cp : 0; } }

		/// <summary>The file of a table named in a statement: brackets dropped, ".dbf" added when it has no extension,
		/// under the folder unless it is a full path; a name with one leading separator alone ("\name.dbf", "/name.dbf"), as
		/// the callers that split a file's path send it, is the folder's file.</summary>
		internal string PathOf(string table)
		{
			string name = table.Trim().Trim('[', ']', '"', '\'');
			if (name.LastIndexOfAny(new[] { '\\', '/' }) == 0)
				name = name.Substring(1);
			if (String.IsNullOrEmpty(Path.GetExtension(name)))
				name += ".dbf";
			return Path.Combine(Folder, name);
		}

		public IZvitOleDbTransaction BeginTransaction() { throw new NotSupportedException(); }
		public IZvitOleDbTransaction BeginTransaction(int il) { throw new NotSupportedException(); }
		public void ChangeDatabase(string databaseName) { throw new NotSupportedException(); }

		/// <summary>CLOSE TABLES ALL: the created tables written to their files.</summary>
		internal void CloseTables()
		{
			foreach (DbfTable table in Created.Values)
				table.Write(PathOf(table.Rows.TableName), table.CodePage);
		}

		public void Close()
		{
			if (_State == ConnectionState.Open)
				CloseTables();
			_State = ConnectionState.Closed;
		}

		public IZvitOleDbCommand CreateCommand()
		{
			return new DbfCommand(this);
		}

		public void Open()
		{
			_State = ConnectionState.Open;
		}

		public void Dispose()
		{
			Close();
		}
	}
}
