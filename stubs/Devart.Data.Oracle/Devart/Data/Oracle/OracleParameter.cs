// A stand-in for Devart.Data.Oracle (dotConnect for Oracle): no Oracle server exists here, so a connection's Open fails
// with an OracleException, as it does when the server cannot be reached; the rest is plain ADO.NET.
using System.Data;
using System.Data.Common;

namespace Devart.Data.Oracle
{
    public class OracleParameter : DbParameter
    {
        private OracleDbType _oracleDbType = OracleDbType.VarChar;
        private DbType _dbType = DbType.String;

        public OracleParameter() { }

        public OracleParameter(string parameterName, object value) { ParameterName = parameterName; Value = value; }

        public OracleParameter(string parameterName, OracleDbType dbType) { ParameterName = parameterName; OracleDbType = dbType; }

        public OracleParameter(string parameterName, OracleDbType dbType, int size) : this(parameterName, dbType) { Size = size; }

        public OracleParameter(string parameterName, OracleDbType dbType, object value, ParameterDirection direction) : this(parameterName, dbType) { Value = value; Direction = direction; }

        public OracleParameter(string parameterName, OracleDbType dbType, int size, string sourceColumn) : this(parameterName, dbType, size) { SourceColumn = sourceColumn; }

        public OracleParameter(string parameterName, OracleDbType dbType, int size, ParameterDirection direction, bool isNullable, byte precision, byte scale, string sourceColumn, DataRowVersion sourceVersion, object value)
            : this(parameterName, dbType, size, sourceColumn)
        {
            Direction = direction;
            IsNullable = isNullable;
            Precision = precision;
            Scale = scale;
            SourceVersion = sourceVersion;
            Value = value;
        }

        public OracleDbType OracleDbType
        {
            get { return _oracleDbType; }
            set { _oracleDbType = value; _dbType = ToDbType(value); }
        }

        /// <summary>
        /// Setting DbType here only stores it and leaves OracleDbType as it was, unlike dotConnect
        /// for Oracle, where DbType and OracleDbType are linked and setting DbType also changes
        /// OracleDbType to a matching type.
        /// </summary>
        public override DbType DbType { get { return _dbType; } set { _dbType = value; } }

        public override ParameterDirection Direction { get; set; } = ParameterDirection.Input;

        public override bool IsNullable { get; set; }

        public override string ParameterName { get; set; } = "";

        public override int Size { get; set; }

        public override string SourceColumn { get; set; } = "";

        public override bool SourceColumnNullMapping { get; set; }

        public override DataRowVersion SourceVersion { get; set; } = DataRowVersion.Current;

        public override object Value { get; set; }

        /// <summary>The value as the provider holds it: a large object parameter holds an OracleLob.</summary>
        public object OracleValue
        {
            get
            {
                if ((_oracleDbType == OracleDbType.Blob || _oracleDbType == OracleDbType.Clob) && !(Value is OracleLob))
                    Value = new OracleLob(_oracleDbType);
                return Value;
            }
        }

        public override void ResetDbType() { OracleDbType = OracleDbType.VarChar; }

        private static DbType ToDbType(OracleDbType t)
        {
            switch (t)
            {
                case OracleDbType.Integer: case OracleDbType.Int: case OracleDbType.Int32: return DbType.Int32;
                case OracleDbType.Int64: return DbType.Int64;
                case OracleDbType.Number: return DbType.Decimal;
                case OracleDbType.Double: case OracleDbType.Float: return DbType.Double;
                case OracleDbType.Date: case OracleDbType.TimeStamp: return DbType.DateTime;
                case OracleDbType.Blob: case OracleDbType.Raw: case OracleDbType.LongRaw: return DbType.Binary;
                case OracleDbType.Boolean: return DbType.Boolean;
                case OracleDbType.Byte: return DbType.Byte;
                default: return DbType.String;
            }
        }
    }
}
