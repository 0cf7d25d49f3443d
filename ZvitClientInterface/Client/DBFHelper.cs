using System;
using System.Data;
using System.IO;
using System.Text;

namespace ZvitClientInterface.Client
{
    /// <summary>
    /// DBF (dBase III) files of the reference books: an empty file with the structure of a table,
    /// which the export then fills row by row.
    /// </summary>
    public static class DBFHelper
    {
        /// <summary>
        /// Writes <paramref name="path"/>\<paramref name="tableName"/>.DBF (the name cut to 8
        /// characters, the field names to 10) with a field for each column of the table and no
        /// records; false when the file cannot be written.
        /// </summary>
        public static bool CreateDBF(DataTable dt, string path, string tableName)
        {
            string fileName = (tableName.Length > 8 ? tableName.Remove(8) : tableName).ToUpper() + ".DBF";
            try
            {
                using (var writer = new BinaryWriter(File.Create(Path.Combine(path, fileName))))
                {
                    int recordLength = 1;
                    foreach (DataColumn c in dt.Columns)
                        recordLength += FieldLength(c);
                    DateTime now = DateTime.Now;
                    writer.Write((byte)0x03);
                    writer.Write((byte)(now.Year - 1900));
                    writer.Write((byte)now.Month);
                    writer.Write((byte)now.Day);
                    writer.Write(0);
                    writer.Write((short)(32 + 32 * dt.Columns.Count + 1));
                    writer.Write((short)recordLength);
                    writer.Write(new byte[17]);
                    writer.Write((byte)0xC9); // the code page of the fields' texts: 1251 (866 has no Ukrainian і, ї)
                    writer.Write(new byte[2]);
                    foreach (DataColumn c in dt.Columns)
                    {
                        string name = (c.ColumnName.Length > 10 ? c.ColumnName.Remove(10) : c.ColumnName).ToUpper();
                        byte[] nameBytes = new byte[11];
                        Encoding.ASCII.GetBytes(name, 0, name.Length, nameBytes, 0);
                        writer.Write(nameBytes);
                        writer.Write((byte)FieldType(c));
                        writer.Write(0);
                        writer.Write((byte)FieldLength(c));
                        writer.Write((byte)(FieldType(c) == 'N' && !IsInteger(c.DataType) ? 4 : 0));
                        writer.Write(new byte[14]);
                    }
                    writer.Write((byte)0x0D);
                    writer.Write((byte)0x1A);
                }
                return true;
            }
            catch (IOException)
            {
                return false;
            }
            catch (UnauthorizedAccessException)
            {
                return false;
            }
        }

        private static bool IsInteger(Type t)
        {
            return t == typeof(int) || t == typeof(long) || t == typeof(short) || t == typeof(byte);
        }

        private static char FieldType(DataColumn c)
        {
            if (c.DataType == typeof(DateTime)) return 'D';
            if (c.DataType == typeof(bool)) return 'L';
            if (IsInteger(c.DataType) || c.DataType == typeof(decimal) || c.DataType == typeof(double) || c.DataType == typeof(float)) return 'N';
            return 'C';
        }

        private static int FieldLength(DataColumn c)
        {
            switch (FieldType(c))
            {
                case 'D': return 8;
                case 'L': return 1;
                case 'N': return 20;
                default: return c.MaxLength > 0 && c.MaxLength < 254 ? c.MaxLength : 254;
            }
        }
    }
}
