/*
 * Adapts a remote IZvitOleDbDataReader to DbDataReader, forwarding each call to it unchanged, so
 * rows, columns, types and schema all come from the remote side. GetBytes, GetChars and GetValues
 * pass a ref to the caller's array. They then copy whatever array comes back into the caller's
 * one. HasRows and enumeration are not supported and throw.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.Common;
using System.Text;
using ZvitOleDbBorder;

namespace ZvitOleDb
{
    public class ZOleDbDataReader : DbDataReader
    {
        /// <summary>
        /// Set once by the constructor from the reader that ZOleDbCommand obtains, and never
        /// replaced.
        /// </summary>
        IZvitOleDbDataReader _Rdr;

        internal ZOleDbDataReader(IZvitOleDbDataReader rdr)
        {
            this._Rdr = rdr;
        }

        #region Члены DbDataReader

        /// <summary>
        /// The base DbDataReader Dispose calls Close, so a using block also closes the remote
        /// reader.
        /// </summary>
        public override void Close()
        {
            this._Rdr.Close();
        }

        public override int Depth
        {
            get { return this._Rdr.Depth; }
        }

        public override int FieldCount
        {
            get { return this._Rdr.FieldCount; }
        }

        public override bool GetBoolean(int i)
        {
            return this._Rdr.GetBoolean(i);
        }

        public override byte GetByte(int i)
        {
            return this._Rdr.GetByte(i);
        }

        public override long GetBytes(int ordinal, long dataOffset, byte[] buffer, int bufferOffset, int length)
        {
            //тут странно буфер передается как значение, проходится
            //кроз остфер из полученного буфера будет ноль , копируем назад
            byte[] buff = buffer;
            // The remote side may hand back another array through ref; buff then points to it
            // while buffer still refers to the caller's array.
            long res = this._Rdr.GetBytes(ordinal, dataOffset, ref buff, bufferOffset, length);
            // A null buffer skips the copy, so a length query returns only res. The copy spans the
            // whole caller buffer, not just the bufferOffset window, so the returned array must be
            // at least buffer.Length long; e.g. with a 4096-byte buffer, bufferOffset 0 and length
            // 100, all 4096 bytes are overwritten from buff.
            if (buffer != null && buff != null)
                Array.Copy(buff,buffer,buffer.Length);
            return res;
        }

        public override char GetChar(int i)
        {
            return this._Rdr.GetChar(i);
        }

        public override long GetChars(int ordinal, long dataOffset, char[] buffer, int bufferOffset, int length)
        {
            //тут странно буфер передается как значение, проходится
            //кроз остфер из полученного буфера будет ноль , копируем назад
            char[] buff = buffer;
            long res = this._Rdr.GetChars(ordinal, dataOffset, ref buff, bufferOffset, length);
            // Same copy-back as GetBytes, applied to chars.
            if (buffer != null && buff != null)
                Array.Copy(buff, buffer, buffer.Length);
            return res;
        }

        public override string GetDataTypeName(int i)
        {
            return this._Rdr.GetDataTypeName(i);
        }

        public override DateTime GetDateTime(int i)
        {
            return this._Rdr.GetDateTime(i);
        }

        public override decimal GetDecimal(int i)
        {
            return this._Rdr.GetDecimal(i);
        }

        public override double GetDouble(int i)
        {
            return this._Rdr.GetDouble(i);
        }

        /// <summary>
        /// foreach over this reader throws, so callers must loop with Read.
        /// </summary>
        public override IEnumerator GetEnumerator()
        {
            throw new NotSupportedException();
        }

        public override Type GetFieldType(int i)
        {
            return this._Rdr.GetFieldType(i);
        }

        public override float GetFloat(int i)
        {
            return this._Rdr.GetFloat(i);
        }

        public override Guid GetGuid(int i)
        {
            return this._Rdr.GetGuid(i);
        }

        public override short GetInt16(int i)
        {
            return this._Rdr.GetInt16(i);
        }

        public override int GetInt32(int i)
        {
            return this._Rdr.GetInt32(i);
        }

        public override long GetInt64(int i)
        {
            return this._Rdr.GetInt64(i);
        }

        public override string GetName(int i)
        {
            return this._Rdr.GetName(i);
        }

        public override int GetOrdinal(string name)
        {
            return this._Rdr.GetOrdinal(name);
        }

        public override DataTable GetSchemaTable()
        {
            return this._Rdr.GetSchemaTable();
        }

        public override string GetString(int i)
        {
            return this._Rdr.GetString(i);
        }

        public override object GetValue(int i)
        {
            return this._Rdr.GetValue(i);
        }

        public override int GetValues(object[] values)
        {
            //тут странно буфер передается как значение, проходится
            //кроз остфер из полученного буфера будет ноль , копируем назад
            object[] buf = values;
            // values must not be null, as the copy below does not check it; every slot of values
            // is overwritten from buf and res is returned as the count.
            int res = this._Rdr.GetValues(ref buf);
            Array.Copy(buf, values, values.Length);
            return res;
        }

        public override bool HasRows
        {
            // Callers can't test for rows up front; they must call Read and check its result.
            get { throw new NotSupportedException(); }
        }

        public override bool IsClosed
        {
            get { return this._Rdr.IsClosed; }
        }

        public override bool IsDBNull(int i)
        {
            return this._Rdr.IsDBNull(i);
        }

        public override bool NextResult()
        {
            return this._Rdr.NextResult();
        }

        public override bool Read()
        {
            return this._Rdr.Read();
        }

        public override int RecordsAffected
        {
            get { return this._Rdr.RecordsAffected; }
        }

        /// <summary>
        /// Both indexers use the remote GetItemByName and GetItemByIndex rather than GetValue.
        /// </summary>
        public override object this[string name]
        {
            get { return this._Rdr.GetItemByName(name); }
        }

        public override object this[int i]
        {
            get { return this._Rdr.GetItemByIndex(i); }
        }

        #endregion Члены DbDataReader
    }
}
