/*
 * A text cell bound to a data field through Table and FieldName, with flags and digit settings for
 * formatting numbers and dates. It extends the base serialization by appending its own fields
 * after everything ReportTextCell writes.
 */
namespace MELVILIA.Report
{
    using System;
    using System.Runtime.Serialization;

    [Serializable]
    public class ReportDBCell : ReportTextCell
    {
        public bool EnableTriads { get; set; }

        public bool EnableNegativeFrmt { get; set; }

        public bool HightPrecision { get; set; }

        public sbyte HightPrecisionDigitVal { get; set; }
        
        public bool IsNumStr { get; set; }

        public bool IsNumStrWithOutCurr { get; set; }
        
        public bool IsSummary { get; set; }

        public byte DateFormatData { get; set; }
        
        public bool IsReadOnly { get; set; }
        
        public string Table { get; set; }
        
        public string FieldName { get; set; }
        
        public byte SplitToCells { get; set; }
        
        public sbyte Digits { get; set; }

        public bool PadLeftZeroChar { get; set; }
        
        public bool DisableDicInputMethod { get; set; }

        public ReportDBCell()
        {
        }

        /// <summary>
        /// The base constructor consumes the inherited fields first. These reads must then follow
        /// the same order as GetObjectData below.
        /// </summary>
        public ReportDBCell(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            SerializationContext si = context.Context as SerializationContext;
            IsReadOnly = si.ReadBool();
            Table = si.ReadString();
            FieldName = si.ReadString();
            SplitToCells = si.ReadByte();
            Digits = si.ReadSByte();
            HightPrecisionDigitVal = si.ReadSByte();
            DateFormatData = si.ReadByte();
            IsSummary = si.ReadBool();
            IsNumStr = si.ReadBool();
            IsNumStrWithOutCurr = si.ReadBool();
            HightPrecision = si.ReadBool();
            EnableTriads = si.ReadBool();
            EnableNegativeFrmt = si.ReadBool();
            PadLeftZeroChar = si.ReadBool();
            DisableDicInputMethod = si.ReadBool();
        }

        /// <summary>
        /// The base data is written first so the stream layout matches the reading constructor.
        /// </summary>
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            SerializationContext si = context.Context as SerializationContext;
            si.WriteBool(IsReadOnly);
            si.WriteString(Table);
            si.WriteString(FieldName);
            si.WriteByte(SplitToCells);
            si.WriteSByte(Digits);
            si.WriteSByte(HightPrecisionDigitVal);
            si.WriteByte(DateFormatData);
            si.WriteBool(IsSummary);
            si.WriteBool(IsNumStr);
            si.WriteBool(IsNumStrWithOutCurr);
            si.WriteBool(HightPrecision);
            si.WriteBool(EnableTriads);
            si.WriteBool(EnableNegativeFrmt);
            si.WriteBool(PadLeftZeroChar);
            si.WriteBool(DisableDicInputMethod);
        }

        /// <summary>
        /// Returns the bound field name instead of a data value.
        /// </summary>
        public override string GetText()
        {
            return FieldName;
        }
    }
}
