using System;
using System.Data;

namespace ZvitOleDbBorder
{
	/// <summary>
	/// The data reader as it crosses the process border: buffers go by ref so that the filled
	/// copy comes back, and items are read through methods, as there is no indexer.
	/// </summary>
	public interface IZvitOleDbDataReader : IDisposable
	{
		int FieldCount { get; }
		object GetItemByIndex(int i);
		object GetItemByName(string name);
		bool GetBoolean(int i);
		byte GetByte(int i);
		long GetBytes(int i, long fieldOffset, ref byte[] buffer, int bufferoffset, int length);
		char GetChar(int i);
		long GetChars(int i, long fieldoffset, ref char[] buffer, int bufferoffset, int length);
		IZvitOleDbDataReader GetData(int i);
		string GetDataTypeName(int i);
		DateTime GetDateTime(int i);
		decimal GetDecimal(int i);
		double GetDouble(int i);
		Type GetFieldType(int i);
		float GetFloat(int i);
		Guid GetGuid(int i);
		short GetInt16(int i);
		int GetInt32(int i);
		long GetInt64(int i);
		string GetName(int i);
		int GetOrdinal(string name);
		string GetString(int i);
		object GetValue(int i);
		int GetValues(ref object[] values);
		bool IsDBNull(int i);
		int Depth { get; }
		bool IsClosed { get; }
		int RecordsAffected { get; }
		void Close();
		DataTable GetSchemaTable();
		bool NextResult();
		bool Read();
	}
}
