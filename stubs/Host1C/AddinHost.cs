// Stand-in for the 1C:Enterprise host of ZvitClient1C: only what the add-in calls of it (RegisterZvit) and what the
// host does through the callback it is given (sends a book, asks for a report); the host's books are the data sets it is filled with.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Reflection;
using System.Text;

namespace Host1C
{
    /// <summary>
    /// The host's add-in object: the add-in registers its callback here (Zvit1C.RegisterZvit), and the host sends it
    /// a reference book as 1C does: it asks the book's schema, then writes its rows of the schema's tables and fields
    /// in the add-in's buffer (a table block, then a record block each row). The callback is reached by late binding,
    /// as 1C reaches it through IDispatch.
    /// </summary>
    public class AddinHost
    {
        private const byte TableBlock = 2, RecordBlock = 3, DtString = 1, DtNumber = 2, DtDate = 3;
        private static readonly Encoding Enc = Encoding.GetEncoding(1251);
        private object _Zvit;

        /// <summary>The host's reference books by their code (ORG, HBPARTNER): tables named as the schema names them.</summary>
        public Dictionary<string, DataSet> Books { get; } = new Dictionary<string, DataSet>(StringComparer.OrdinalIgnoreCase);

        public void RegisterZvit(object callback)
        {
            _Zvit = callback;
        }

        /// <summary>Sends the host's book of this code; true when the add-in took it.</summary>
        public bool SendBook(string code)
        {
            if (_Zvit == null)
                throw new InvalidOperationException("No add-in registered");
            object spr = Call(_Zvit, "GetImportSpr", code);
            if (spr == null)
                return false;
            byte[] scheme = (byte[])spr.GetType().InvokeMember("Scheme", BindingFlags.GetProperty, null, spr, null);
            Call(_Zvit, "SaveImportSpr", code, ToBuffer(scheme, Books[code]));
            return (bool)_Zvit.GetType().InvokeMember("ImportSprReady", BindingFlags.GetProperty, null, _Zvit, null);
        }

        /// <summary>Asks the add-in to open or create the report of a form and period for the host's organisation
        /// (OpenCreateReport, no report id of its own); the add-in's status (ReportCreateStatus's numbers) comes back.</summary>
        public int CreateReport(string edrpou, string charCode, int perType, int numInPer, int year)
        {
            if (_Zvit == null)
                throw new InvalidOperationException("No add-in registered");
            object report = Call(_Zvit, "OpenCreateReport", edrpou, charCode, perType, numInPer, year, null, 0);
            return (int)report.GetType().InvokeMember("CreateStatus", BindingFlags.GetProperty, null, report, null);
        }

        private static object Call(object target, string name, params object[] args)
        {
            return target.GetType().InvokeMember(name, BindingFlags.InvokeMethod, null, target, args);
        }

        /// <summary>The schema (code, id, name, period type and date, then each table's fields and types) read, and the book's rows written by it.</summary>
        private static byte[] ToBuffer(byte[] scheme, DataSet book)
        {
            var rdr = new BinaryReader(new MemoryStream(scheme));
            for (int i = 0; i < 3; i++) ReadZ(rdr);
            for (int i = 0; i < 4; i++) rdr.ReadInt32();
            var output = new MemoryStream();
            var wtr = new BinaryWriter(output);
            for (int tables = rdr.ReadInt32(); tables > 0; tables--)
            {
                string name = ReadZ(rdr);
                var fields = new List<KeyValuePair<string, byte>>();
                for (int count = rdr.ReadInt32(); count > 0; count--)
                    fields.Add(new KeyValuePair<string, byte>(ReadZ(rdr), rdr.ReadByte()));
                DataTable table = book.Tables[name];
                if (table == null)
                    continue;
                wtr.Write(TableBlock);
                WriteZ(wtr, name);
                wtr.Write(fields.Count);
                foreach (var field in fields) { WriteZ(wtr, field.Key); wtr.Write(field.Value); }
                foreach (DataRow row in table.Rows)
                    WriteRecord(wtr, row, fields);
            }
            return output.ToArray();
        }

        /// <summary>A record: a mask with a bit set for each field that has a value, then the values in field order.</summary>
        private static void WriteRecord(BinaryWriter wtr, DataRow row, List<KeyValuePair<string, byte>> fields)
        {
            byte[] mask = new byte[(fields.Count + 7) / 8];
            for (int i = 0; i < fields.Count; i++)
                if (row.Table.Columns.Contains(fields[i].Key) && !row.IsNull(fields[i].Key))
                    mask[i >> 3] |= (byte)(1 << (i & 7));
            wtr.Write(RecordBlock);
            wtr.Write(mask);
            for (int i = 0; i < fields.Count; i++)
            {
                if ((mask[i >> 3] & (1 << (i & 7))) == 0)
                    continue;
                object value = row[fields[i].Key];
                switch (fields[i].Value)
                {
                    case DtString: WriteZ(wtr, Convert.ToString(value)); break;
                    case DtNumber: wtr.Write(Convert.ToDouble(value)); break;
                    case DtDate:
                        DateTime date = Convert.ToDateTime(value);
                        wtr.Write((byte)date.Day); wtr.Write((byte)date.Month); wtr.Write((short)date.Year);
                        break;
                }
            }
        }

        private static string ReadZ(BinaryReader rdr)
        {
            var bytes = new List<byte>();
            for (byte b = rdr.ReadByte(); b != 0; b = rdr.ReadByte())
                bytes.Add(b);
            return Enc.GetString(bytes.ToArray());
        }

        private static void WriteZ(BinaryWriter wtr, string text)
        {
            wtr.Write(Enc.GetBytes(text));
            wtr.Write((byte)0);
        }
    }
}
