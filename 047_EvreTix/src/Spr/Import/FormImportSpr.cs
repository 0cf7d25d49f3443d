using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Text;

namespace EvreTix.Spr.Import
{
    /// <summary>
    /// The import of a reference book from a DBF file.
    /// </summary>
    public class FormImportSpr
    {
        /// <summary>
        /// Reads a DBF (dBase III) file into a table: a column for each field (texts as strings,
        /// numbers as decimals, dates, logical values), a row for each record not marked deleted.
        /// The texts are read in the code page the file names (866 or 1251; 866 when it names none).
        /// </summary>
        public static DataTable GetDBFTable(string fileName)
        {
            DataTable table = new DataTable(Path.GetFileNameWithoutExtension(fileName).ToUpper());
            using (var reader = new BinaryReader(File.OpenRead(fileName)))
            {
                byte[] header = reader.ReadBytes(32);
                int recordCount = BitConverter.ToInt32(header, 4);
                int headerLength = BitConverter.ToInt16(header, 8);
                int recordLength = BitConverter.ToInt16(header, 10);
                Encoding encoding = Encoding.GetEncoding(header[29] == 0x57 || header[29] == 0xC9 ? 1251 : 866);

                var types = new System.Collections.Generic.List<char>();
                var lengths = new System.Collections.Generic.List<int>();
                byte[] field;
                while ((field = reader.ReadBytes(32)).Length == 32 && field[0] != 0x0D)
                {
                    string name = Encoding.ASCII.GetString(field, 0, 11).TrimEnd('\0', ' ');
                    char type = (char)field[11];
                    types.Add(type);
                    lengths.Add(field[16]);
                    table.Columns.Add(name, type == 'N' || type == 'F' ? typeof(decimal) : type == 'D' ? typeof(DateTime) : type == 'L' ? typeof(bool) : typeof(string));
                }

                reader.BaseStream.Position = headerLength;
                for (int r = 0; r < recordCount; r++)
                {
                    byte[] record = reader.ReadBytes(recordLength);
                    if (record.Length < recordLength) break;
                    if (record[0] == (byte)'*') continue;
                    DataRow row = table.NewRow();
                    int pos = 1;
                    for (int i = 0; i < types.Count; i++)
                    {
                        string text = encoding.GetString(record, pos, lengths[i]).Trim();
                        pos += lengths[i];
                        if (text.Length == 0) continue;
                        switch (types[i])
                        {
                            case 'N':
                            case 'F':
                                row[i] = decimal.Parse(text, NumberStyles.Float, CultureInfo.InvariantCulture);
                                break;
                            case 'D':
                                row[i] = DateTime.ParseExact(text, "yyyyMMdd", CultureInfo.InvariantCulture);
                                break;
                            case 'L':
                                if (text != "?") row[i] = "TtYy".IndexOf(text[0]) >= 0;
                                break;
                            default:
                                row[i] = text;
                                break;
                        }
                    }
                    table.Rows.Add(row);
                }
            }
            return table;
        }
    }
}
