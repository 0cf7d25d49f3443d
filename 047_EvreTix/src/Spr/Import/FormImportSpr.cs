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

        /// <summary>
        /// The import of reference books from DBF files, the counterpart of FormExportSpr: each chosen file is read
        /// and its rows replace the rows of the book whose table it was written from (the file is named by the
        /// table's name, cut to 8 characters), and the counts of the rows imported and refused are shown.
        /// </summary>
        public static void CallFormImportSpr()
        {
            using (System.Windows.Forms.OpenFileDialog dlg = new System.Windows.Forms.OpenFileDialog { Filter = "DBF файли (*.dbf)|*.dbf", Multiselect = true })
            {
                if (dlg.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                    return;
                ZvitInterface.IRefBook refBook = MELVILIA.Config.MELVILIAEnvironment.GetObject<ZvitInterface.IRefBook>();
                var tables = new System.Collections.Generic.List<string>();
                foreach (var item in refBook.GetZvitSprList())
                    if (item.Value.ContainsKey("tablename") && !string.IsNullOrEmpty(item.Value["tablename"]))
                        tables.Add(item.Value["tablename"].ToUpper());
                var result = new StringBuilder();
                foreach (string fileName in dlg.FileNames)
                {
                    string name = Path.GetFileNameWithoutExtension(fileName).ToUpper();
                    string tableName = tables.Find(t => t == name) ?? tables.Find(t => t.Length > 8 && t.Remove(8) == name);
                    if (tableName == null)
                    {
                        result.AppendLine(Path.GetFileName(fileName) + ": довідник не знайдено");
                        continue;
                    }
                    try
                    {
                        int nImport, nError;
                        refBook.ImportFromDBF(GetDBFTable(fileName), tableName, true, ZvitClientInterface.Client.Globals.CurrentFirm, out nImport, out nError);
                        result.AppendLine(string.Format("{0}: імпортовано записів: {1}{2}", Path.GetFileName(fileName), nImport,
                            nError > 0 ? ", не вдалося імпортувати - " + nError : string.Empty));
                    }
                    catch (Exception ex)
                    {
                        result.AppendLine(Path.GetFileName(fileName) + ": не вдалося виконати імпорт довідника. " + ex.Message);
                    }
                }
                ZvitClientInterface.MsgBox.Show(result.ToString(), ZvitClientInterface.Client.Globals.PrgName,
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
            }
        }
    }
}
