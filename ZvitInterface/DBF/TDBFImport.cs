using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Text;

namespace ZvitInterface.DBF
{
	/// <summary>
	/// Reads a dBase (III / FoxPro) table file into a DataTable: one column a field (C as string, N/F as decimal,
	/// D as DateTime, L as bool, others as string), one row a record that is not marked deleted; an empty
	/// value is DBNull.
	/// </summary>
	public static class TDBFImport
	{
		public static DataTable GetDataTable(string path, CodePage codePage)
		{
			Encoding enc = GetEncoding(codePage);
			DataTable table = new DataTable(Path.GetFileNameWithoutExtension(path));
			using (BinaryReader reader = new BinaryReader(File.OpenRead(path)))
			{
				byte[] header = reader.ReadBytes(32);
				if (header.Length < 32)
					throw new InvalidDataException("Файл " + path + " не є таблицею DBF.");
				int recCount = BitConverter.ToInt32(header, 4);
				int headerLen = BitConverter.ToInt16(header, 8);
				int recLen = BitConverter.ToInt16(header, 10);
				if (codePage == CodePage.CP_Unknown && (header[29] == 0x65 || header[29] == 0x26))
					enc = Encoding.GetEncoding(866); // unknown: the file's own mark of DOS 866

				var types = new System.Collections.Generic.List<char>();
				var lengths = new System.Collections.Generic.List<int>();
				while (reader.BaseStream.Position < headerLen)
				{
					byte[] field = reader.ReadBytes(32);
					if (field.Length == 0 || field[0] == 0x0D)
						break;
					string name = Encoding.ASCII.GetString(field, 0, 11).TrimEnd('\0', ' ');
					char type = (char)field[11];
					types.Add(type);
					lengths.Add(field[16]);
					table.Columns.Add(name, ColumnType(type));
				}

				reader.BaseStream.Position = headerLen;
				for (int r = 0; r < recCount; r++)
				{
					byte[] rec = reader.ReadBytes(recLen);
					if (rec.Length < recLen)
						break;
					if (rec[0] == (byte)'*')
						continue;
					DataRow row = table.NewRow();
					int pos = 1;
					for (int i = 0; i < types.Count; i++)
					{
						string text = enc.GetString(rec, pos, lengths[i]);
						pos += lengths[i];
						row[i] = ParseValue(types[i], text);
					}
					table.Rows.Add(row);
				}
			}
			return table;
		}

		/// <summary>The DOS code pages read as 866; the others as the Windows Cyrillic 1251 (an unknown one as the file marks it).</summary>
		private static Encoding GetEncoding(CodePage codePage)
		{
			switch (codePage)
			{
				case CodePage.DOS:
				case CodePage.FromOEM866:
				case CodePage.FromOEM866_Ukr:
				case CodePage.Cp866:
					return Encoding.GetEncoding(866);
				default:
					return Encoding.GetEncoding(1251);
			}
		}

		private static Type ColumnType(char type)
		{
			switch (type)
			{
				case 'N':
				case 'F':
					return typeof(decimal);
				case 'D':
					return typeof(DateTime);
				case 'L':
					return typeof(bool);
				default:
					return typeof(string);
			}
		}

		private static object ParseValue(char type, string text)
		{
			string value = text.Trim('\0').Trim();
			if (value.Length == 0)
				return DBNull.Value;
			switch (type)
			{
				case 'N':
				case 'F':
					decimal d;
					return Decimal.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out d) ? (object)d : DBNull.Value;
				case 'D':
					DateTime dt;
					return DateTime.TryParseExact(value, "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out dt) ? (object)dt : DBNull.Value;
				case 'L':
					if ("YyTt".IndexOf(value[0]) >= 0) return true;
					if ("NnFf".IndexOf(value[0]) >= 0) return false;
					return DBNull.Value;
				default:
					return text.TrimEnd('\0', ' ');
			}
		}
	}
}
