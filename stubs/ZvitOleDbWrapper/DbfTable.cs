using System;
using System.Data;
using System.IO;
using System.Text;

namespace ZvitOleDbComWrapper
{
	/// <summary>
	/// Stand-in's table made by CREATE TABLE (or an existing file's, inserted into): its rows, each field's type (C, N, D, L; an integer I is written as N(11),
	/// a memo M as C(254)), length and decimals, and its code page; written as a dBase III (FoxPlus) file.
	/// </summary>
	internal class DbfTable
	{
		public readonly DataTable Rows;
		public readonly char[] Types;
		public readonly int[] Lengths;
		public readonly int[] Decimals;
		public readonly int CodePage;

		/// <summary>defs: the statement's field list, "NAME C(20), SUM N(12,2), DT D, ...".</summary>
		public DbfTable(string name, string defs, int codePage)
		{
			Rows = new DataTable(name);
			CodePage = codePage;
			var fields = System.Text.RegularExpressions.Regex.Matches(defs, @"(\w+)\s+([A-Za-z])\s*(?:\(\s*(\d+)\s*(?:,\s*(\d+)\s*)?\))?");
			Types = new char[fields.Count];
			Lengths = new int[fields.Count];
			Decimals = new int[fields.Count];
			for (int i = 0; i < fields.Count; i++)
			{
				var f = fields[i].Groups;
				char type = Char.ToUpperInvariant(f[2].Value[0]);
				int length = f[3].Success ? Int32.Parse(f[3].Value) : 0;
				Decimals[i] = f[4].Success ? Int32.Parse(f[4].Value) : 0;
				switch (type)
				{
					case 'N': case 'F': Types[i] = 'N'; Lengths[i] = length; Rows.Columns.Add(f[1].Value, typeof(decimal)); break;
					case 'I': Types[i] = 'N'; Lengths[i] = 11; Rows.Columns.Add(f[1].Value, typeof(int)); break;
					case 'D': Types[i] = 'D'; Lengths[i] = 8; Rows.Columns.Add(f[1].Value, typeof(DateTime)); break;
					case 'L': Types[i] = 'L'; Lengths[i] = 1; Rows.Columns.Add(f[1].Value, typeof(bool)); break;
					case 'M': Types[i] = 'C'; Lengths[i] = 254; Rows.Columns.Add(f[1].Value, typeof(string)); break;
					default: Types[i] = 'C'; Lengths[i] = length; Rows.Columns.Add(f[1].Value, typeof(string)); break;
				}
			}
		}

		/// <summary>An existing file's table, its fields as its header gives them and its rows, to be written back on close
		/// under its name.</summary>
		public static DbfTable Load(string path, string name)
		{
			byte[] header = new byte[32];
			var defs = new StringBuilder();
			using (var r = new BinaryReader(File.OpenRead(path)))
			{
				r.Read(header, 0, 32);
				for (byte[] field = r.ReadBytes(32); field.Length == 32 && field[0] != 0x0D; field = r.ReadBytes(32))
					defs.AppendFormat("{0} {1}({2},{3}), ", Encoding.ASCII.GetString(field, 0, 11).TrimEnd('\0', ' '), (char)field[11], field[16], field[17]);
			}
			var table = new DbfTable(name, defs.ToString(), header[29] == 0x65 || header[29] == 0x26 ? 866 : 1251);
			foreach (DataRow row in ZvitInterface.DBF.TDBFImport.GetDataTable(path, ZvitInterface.CodePage.CP_Unknown).Rows)
				table.Rows.Rows.Add(row.ItemArray);
			return table;
		}

		/// <summary>Writes the rows to path in the code page given (866 or 1251, marked in the header), as ZvitInterface's
		/// exports write theirs.</summary>
		public void Write(string path, int codePage)
		{
			File.WriteAllBytes(path, ZvitInterface.DBF.DBFExportBase.Write(Rows, Types, Lengths, Decimals, codePage, false));
		}
	}
}
