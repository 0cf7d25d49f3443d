// A stand-in for Devart.Data.Oracle (dotConnect for Oracle): no Oracle server exists here, so a connection's Open fails
// with an OracleException, as it does when the server cannot be reached; the rest is plain ADO.NET.
namespace Devart.Data.Oracle
{
    public enum OracleDbType
    {
        Array, BFile, Blob, Boolean, Byte, Char, Clob, Cursor, Date, Double, Float, Int, Int32, Int64, Integer, IntervalDS, IntervalYM,
        Long, LongRaw, NChar, NClob, Number, NVarChar, Object, Raw, RowId, String, Table, TimeStamp, TimeStampLTZ, TimeStampTZ, VarChar, Xml
    }
}
