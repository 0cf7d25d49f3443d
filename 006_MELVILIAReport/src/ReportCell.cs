/*
 * Describes one report cell's layout: size, offsets, margins, border widths, print flags and a
 * stamp byte, plus a back reference to its row. It serializes itself field by field through a
 * SerializationContext carried in StreamingContext.Context. The constructor and GetObjectData must
 * keep the same field order, and subclasses append their own fields after these.
 */
namespace MELVILIA.Report
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.Serialization;

    [Serializable]
    [ComVisible( true )]
    [ClassInterface( ClassInterfaceType.AutoDispatch )]
    public class ReportCell : ISerializable, IDisposable, IReportCell
    {
        /// <summary>
        /// Border widths are stored as single bytes although the properties expose int.
        /// </summary>
        private byte prBorderLeftWidth;
        private byte prBorderRigthWidth;
        private byte prBorderTopWidth;
        private byte prBorderBottomWidth;
        /// <summary>
        /// Back reference to the owning row, cleared by Dispose.
        /// </summary>
        private ReportRow prRow;
        private int prCellIndex;
        private byte prStamp;

        public bool IsOtherColor { get; set; }

        public float Width { get; set; }

        public float Height { get; set; }

        public bool isPrinted { get; set; }

        private bool noPrintValue { get; set; }

        public bool NoPrintValue
        {
            get
            {
                return this.noPrintValue;
            }
            set
            {
                this.noPrintValue = value;
            }
        }

        public float OffsetX { get; set; }

        public float OffsetY { get; set; }

        public bool isFixed { get; set; }

        public bool isFree { get; set; }

        public float MarginLeft { get; set; }

        public float MarginTop { get; set; }

        public float MarginRight { get; set; }

        public float MarginBottom { get; set; }

        public int BorderLeftWidth
        {
            get
            {
                return this.prBorderLeftWidth;
            }
            set
            {
                // Only the low byte is kept, so 300 is stored as 44 and -1 as 255.
                this.prBorderLeftWidth = ( byte ) ( value & 0xFF );
            }
        }

        public int BorderRigthWidth
        {
            get
            {
                return this.prBorderRigthWidth;
            }
            set
            {
                this.prBorderRigthWidth = ( byte ) ( value & 0xFF );
            }
        }

        public int BorderTopWidth
        {
            get
            {
                return this.prBorderTopWidth;
            }
            set
            {
                this.prBorderTopWidth = ( byte ) ( value & 0xFF );
            }
        }

        public int BorderBottomWidth
        {
            get
            {
                return this.prBorderBottomWidth;
            }
            set
            {
                this.prBorderBottomWidth = ( byte ) ( value & 0xFF );
            }
        }

        public ReportRow Row
        {
            get
            {
                return this.prRow;
            }
            set
            {
                this.prRow = value;
            }
        }

        public int CellIndex
        {
            get
            {
                return this.prCellIndex;
            }
            set
            {
                this.prCellIndex = value;
            }
        }

        public byte Stamp
        {
            get
            {
                return this.prStamp;
            }
            set
            {
                this.prStamp = value;
            }
        }

        public ReportCell()
        {
        }

        /// <summary>
        /// Reads the fields in exactly the order GetObjectData writes them. A mismatch would shift
        /// every following value, including those read by subclasses.
        /// </summary>
        public ReportCell(SerializationInfo info, StreamingContext context)
        {
            SerializationContext si = context.Context as SerializationContext;
            isPrinted = si.ReadBool();
            OffsetX = si.ReadFloat();
            OffsetY = si.ReadFloat();
            isFixed = si.ReadBool();
            isFree = si.ReadBool();
            IsOtherColor = si.ReadBool();
            Width = si.ReadFloat();
            Height = si.ReadFloat();
            prBorderLeftWidth = si.ReadByte();
            prBorderRigthWidth = si.ReadByte();
            prBorderTopWidth = si.ReadByte();
            prBorderBottomWidth = si.ReadByte();
            // Margins are read Left, Right, Top, Bottom, unlike the property order, and the writer
            // uses the same sequence.
            MarginLeft = si.ReadFloat();
            MarginRight = si.ReadFloat();
            MarginTop = si.ReadFloat();
            MarginBottom = si.ReadFloat();
            // Streams of version 10 or lower have no NoPrintValue, so it defaults to false. Those
            // of version 14 or lower have no stamp byte, so Stamp keeps its default of 0.
            noPrintValue = false;
            if( si.StreamVersion > 10 )
            {
                noPrintValue = si.ReadBool();
            }
            if( si.StreamVersion > 14 )// ПО ПЕЧАТИ ШТАМПА ...
            {
                Stamp = si.ReadByte();
            }
        }

        /// <summary>
        /// Always writes the trailing NoPrintValue and Stamp fields, so the reader only parses what
        /// it writes when the context's StreamVersion is above 14.
        /// </summary>
        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            SerializationContext si = context.Context as SerializationContext;
            si.WriteBool(isPrinted);
            si.WriteFloat(OffsetX);
            si.WriteFloat(OffsetY);
            si.WriteBool(isFixed);
            si.WriteBool(isFree);
            si.WriteBool(IsOtherColor);
            si.WriteFloat(Width);
            si.WriteFloat(Height);
            si.WriteByte(prBorderLeftWidth);
            si.WriteByte(prBorderRigthWidth);
            si.WriteByte(prBorderTopWidth);
            si.WriteByte(prBorderBottomWidth);
            si.WriteFloat(MarginLeft);
            si.WriteFloat(MarginRight);
            si.WriteFloat(MarginTop);
            si.WriteFloat(MarginBottom);
            si.WriteBool(noPrintValue);
            si.WriteByte(Stamp);// ПО ПЕЧАТИ ШТАМПА ...
        }

        /// <summary>
        /// Only drops the row reference; no other resources are held here.
        /// </summary>
        public virtual void Dispose()
        {
            prRow = null;
        }
    }
}
