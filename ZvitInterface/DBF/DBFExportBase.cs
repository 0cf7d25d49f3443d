using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Text;

namespace ZvitInterface.DBF
{
	/// <summary>
	/// The base of the exports of a reference book to dBase tables: writes a DataTable as a DBF file in the Windows
	/// Cyrillic code page 1251, which holds the Ukrainian letters (dBase III, or Visual FoxPro when asked), names the file in the export's message and, when a
	/// result is handed in, adds the file to it.
	/// </summary>
	public class DBFExportBase
	{
		/// <summary>When set, an empty value of a written column takes ReplaceNullValue's value for that column.</summary>
		protected bool _CheckReplaceNulls;

		/// <summary>The value an empty cell of the named column is written with (null: it stays empty).</summary>
		protected virtual object ReplaceNullValue(string propName)
		{
			return null;
		}

		/// <summary>
		/// Writes table to dir\tableName.DBF (or, with onlyToResult, only into result); the file's name is
		/// appended to msg.
		/// </summary>
		protected void ExportTable(string dir, string tableName, ZSprExportResult result, DataTable table, StringBuilder msg, bool onlyToResult, bool useFoxFormat)
		{
			string fileName = tableName + ".DBF";
			byte[] body = WriteTable(table, useFoxFormat);
			if (!onlyToResult)
			{
				Directory.CreateDirectory(dir);
				File.WriteAllBytes(Path.Combine(dir, fileName), body);
			}
			if (result != null)
				result.ExportItems.Add(new ZSprExportItem { FileName = fileName, FileBody = body });
			if (msg != null)
			{
				msg.Append("\n  ");
				msg.Append(fileName);
			}
		}

		private byte[] WriteTable(DataTable table, bool useFoxFormat)
		{
			Encoding enc = Encoding.GetEncoding(1251);
			int n = table.Columns.Count;
			char[] types = new char[n];
			int[] lengths = new int[n];
			int[] decimals = new int[n];
			for (int i = 0; i < n; i++)
			{
				DataColumn col = table.Columns[i];
				Type t = col.DataType;
				if (t == typeof(DateTime)) { types[i] = 'D'; lengths[i] = 8; }
				else if (t == typeof(bool)) { types[i] = 'L'; lengths[i] = 1; }
				else if (t == typeof(int) || t == typeof(long) || t == typeof(short) || t == typeof(byte)) { types[i] = 'N'; lengths[i] = 19; }
				else if (t == typeof(decimal) || t == typeof(double) || t == typeof(float)) { types[i] = 'N'; lengths[i] = 20; decimals[i] = 4; }
				else
				{
					types[i] = 'C';
					int max = 1;
					foreach (DataRow row in table.Rows)
						if (!row.IsNull(i))
							max = Math.Max(max, enc.GetByteCount(Convert.ToString(row[i], CultureInfo.InvariantCulture)));
					lengths[i] = Math.Min(max, 254);
				}
			}
			return Write(table, types, lengths, decimals, 1251, useFoxFormat, i => _CheckReplaceNulls ? ReplaceNullValue(table.Columns[i].ColumnName) : null);
		}

		/// <summary>
		/// The rows as a DBF file of the fields given (type C, N, D or L, length, decimals), in the code page given (1251 or
		/// 866, marked in the header); an empty cell is written as nullValue gives it for its column (none: empty).
		/// </summary>
		public static byte[] Write(DataTable table, char[] types, int[] lengths, int[] decimals, int codePage, bool useFoxFormat, Func<int, object> nullValue = null)
		{
			Encoding enc = Encoding.GetEncoding(codePage == 866 ? 866 : 1251);
			int n = types.Length;
			int recLen = 1;
			foreach (int l in lengths) recLen += l;
			int headerLen = 32 + 32 * n + 1 + (useFoxFormat ? 263 : 0);

			using (MemoryStream ms = new MemoryStream())
			using (BinaryWriter w = new BinaryWriter(ms))
			{
				DateTime now = DateTime.Now;
				w.Write((byte)(useFoxFormat ? 0x30 : 0x03));
				w.Write((byte)(now.Year % 100));
				w.Write((byte)now.Month);
				w.Write((byte)now.Day);
				w.Write(table.Rows.Count);
				w.Write((short)headerLen);
				w.Write((short)recLen);
				w.Write(new byte[17]);
				w.Write((byte)(codePage == 866 ? 0x65 : 0xC9)); // code page mark: DOS 866 or Windows 1251
				w.Write(new byte[2]);
				int offset = 1;
				for (int i = 0; i < n; i++)
				{
					byte[] name = new byte[11];
					byte[] src = Encoding.ASCII.GetBytes(table.Columns[i].ColumnName.ToUpperInvariant());
					Array.Copy(src, name, Math.Min(10, src.Length));
					w.Write(name);
					w.Write((byte)types[i]);
					w.Write(useFoxFormat ? offset : 0);
					w.Write((byte)lengths[i]);
					w.Write((byte)decimals[i]);
					w.Write(new byte[14]);
					offset += lengths[i];
				}
				w.Write((byte)0x0D);
				if (useFoxFormat)
					w.Write(new byte[263]);

				foreach (DataRow row in table.Rows)
				{
					w.Write((byte)' ');
					for (int i = 0; i < n; i++)
						w.Write(FieldBytes(enc, types[i], lengths[i], decimals[i], row.IsNull(i) ? nullValue?.Invoke(i) : row[i]));
				}
				w.Write((byte)0x1A);
				return ms.ToArray();
			}
		}

		private static byte[] FieldBytes(Encoding enc, char type, int length, int decimals, object value)
		{
			string text;
			bool padLeft = false;
			if (value == null)
				text = String.Empty;
			else if (type == 'D')
				text = Convert.ToDateTime(value).ToString("yyyyMMdd", CultureInfo.InvariantCulture);
			else if (type == 'L')
				text = Convert.ToBoolean(value) ? "T" : "F";
			else if (type == 'N')
			{
				text = Convert.ToDecimal(value).ToString(decimals > 0 ? "F" + decimals : "F0", CultureInfo.InvariantCulture);
				padLeft = true;
			}
			else
				text = Convert.ToString(value, CultureInfo.InvariantCulture);

			byte[] bytes = enc.GetBytes(text);
			byte[] field = new byte[length];
			for (int i = 0; i < length; i++) field[i] = (byte)' ';
			int count = Math.Min(bytes.Length, length);
			Array.Copy(bytes, 0, field, padLeft ? length - count : 0, count);
			return field;
		}
	}
}
