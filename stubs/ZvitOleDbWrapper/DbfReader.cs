/*
 * Serves the reader interface over an in-memory DataTable by forwarding each member to a
 * DataTableReader created from it, except GetData, which throws NotSupportedException.
 */
using System;
using System.Data;
using ZvitOleDbBorder;

namespace ZvitOleDbComWrapper
{
	/// <summary>Stand-in of a VFPOLEDB data reader: the rows of a table read or created, through a DataTableReader.</summary>
	public class DbfReader : IZvitOleDbDataReader
	{
		private readonly DataTableReader _Rdr;

		public DbfReader(DataTable table)
		{
			_Rdr = table.CreateDataReader();
		}

		public int FieldCount { get { return _Rdr.FieldCount; } }
		public object GetItemByIndex(int i) { return _Rdr[i]; }
		public object GetItemByName(string name) { return _Rdr[name]; }
		public bool GetBoolean(int i) { return _Rdr.GetBoolean(i); }
		public byte GetByte(int i) { return _Rdr.GetByte(i); }
		public long GetBytes(int i, long fieldOffset, ref byte[] buffer, int bufferoffset, int length) { return _Rdr.GetBytes(i, fieldOffset, buffer, bufferoffset, length); }
		public char GetChar(int i) { return _Rdr.GetChar(i); }
		public long GetChars(int i, long fieldoffset, ref char[] buffer, int bufferoffset, int length) { return _Rdr.GetChars(i, fieldoffset, buffer, bufferoffset, length); }
		public IZvitOleDbDataReader GetData(int i) { throw new NotSupportedException(); }
		public string GetDataTypeName(int i) { return _Rdr.GetDataTypeName(i); }
		public DateTime GetDateTime(int i) { return _Rdr.GetDateTime(i); }
		public decimal GetDecimal(int i) { return _Rdr.GetDecimal(i); }
		public double GetDouble(int i) { return _Rdr.GetDouble(i); }
		public Type GetFieldType(int i) { return _Rdr.GetFieldType(i); }
		public float GetFloat(int i) { return _Rdr.GetFloat(i); }
		public Guid GetGuid(int i) { return _Rdr.GetGuid(i); }
		public short GetInt16(int i) { return _Rdr.GetInt16(i); }
		public int GetInt32(int i) { return _Rdr.GetInt32(i); }
		public long GetInt64(int i) { return _Rdr.GetInt64(i); }
		public string GetName(int i) { return _Rdr.GetName(i); }
		public int GetOrdinal(string name) { return _Rdr.GetOrdinal(name); }
		public string GetString(int i) { return _Rdr.GetString(i); }
		public object GetValue(int i) { return _Rdr.GetValue(i); }
		public int GetValues(ref object[] values) { return _Rdr.GetValues(values); }
		public bool IsDBNull(int i) { return _Rdr.IsDBNull(i); }
		public int Depth { get { return _Rdr.Depth; } }
		public bool IsClosed { get { return _Rdr.IsClosed; } }
		public int RecordsAffected { get { return _Rdr.RecordsAffected; } }
		public void Close() { _Rdr.Close(); }
		public DataTable GetSchemaTable() { return _Rdr.GetSchemaTable(); }
		public bool NextResult() { return _Rdr.NextResult(); }
		public bool Read() { return _Rdr.Read(); }
		public void Dispose() { _Rdr.Dispose(); }
	}
}
