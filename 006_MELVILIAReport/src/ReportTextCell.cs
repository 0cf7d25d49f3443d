/*
 * Represents a text cell: the string, its StringFormat, ARGB text and back colours, a
 * vertical-direction flag and three byte brush settings. Its Font and Brush are taken from the
 * shared ReportShema GDI cache rather than owned. Serialization appends these values after the
 * base cell data through the SerializationContext, and reading skips the brush bytes and back
 * colour on older stream versions.
 */
using System;
using System.Drawing;
using System.Runtime.Serialization;

namespace MELVILIA.Report
{
    [Serializable]
    public class ReportTextCell : ReportCell
    {
        private StringFormat format;

        private Int32 prColorARGB;

        /// <summary>
        /// Shared instance from the cache: identical font parameters in different cells give the
        /// same Font object, so this cell does not dispose it.
        /// </summary>
        private Font prFontKey;

        public Font Font
        {
            get { return prFontKey; }
        }

        public StringFormat Format
        {
            get { return format; }
            set { format = value; }
        }

        /// <summary>
        /// Looked up in the cache on each access, keyed by BrushColor; callers must not dispose it
        /// because other cells share it.
        /// </summary>
        public Brush Brush
        {
            get
            {
                return ReportShema.GetGDICache().GetBrush(BrushColor);
            }
        }

        public String Text { get; set; }

        public Color BrushColor
        {
            // Stored as a packed ARGB int, and reading rebuilds an unnamed colour, so a named
            // colour such as Color.Red comes back as its ARGB equivalent.
            get { return Color.FromArgb(this.prColorARGB); }
            set { this.prColorARGB = value.ToArgb(); }
        }

        private Boolean _VerticalDirection = false;
        public Boolean VerticalDirection
        {
            get { return _VerticalDirection; }
            set { _VerticalDirection = value; }
        }

        // Дополнительные возможности
        public byte IgrBrushStyle
        {
            get { return _IgrBrushStyle; }
            set { _IgrBrushStyle = value; }
        }
        public byte IgrBrushColor
        {
            get { return _IgrBrushColor; }
            set { _IgrBrushColor = value; }
        }
        public byte IgrBrushBackColor
        {
            get { return _IgrBrushBackColor; }
            set { _IgrBrushBackColor = value; }
        }
        private byte _IgrBrushStyle = 1;
        private byte _IgrBrushColor = 7;
        private byte _IgrBrushBackColor = 7;

        public ReportTextCell()
        {
            // Font stays null until SetFontData is called, and GetObjectData reads Font, so it
            // must be set before serialization.
            format = new StringFormat();
        }

        public ReportTextCell(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            SerializationContext sc = context.Context as SerializationContext;

            Text = sc.ReadString();
            Format = sc.ReadStringFormat();
            _VerticalDirection = sc.ReadBool();
            prColorARGB = sc.ReadInt();

            String fontFamily = sc.ReadString();
            Single fontSize = sc.ReadFloat();
            FontStyle fontStyle = (FontStyle)sc.ReadInt();
            GraphicsUnit fontUnit = (GraphicsUnit)sc.ReadInt();
            // Требуемое значение шрифта будет получено из кеша
            SetFontData(fontFamily, fontSize, fontStyle, fontUnit);
            // Brush bytes exist from version 10 on and the back colour from version 14 on; older
            // streams keep 1, 7, 7 and a zero ARGB, which is fully transparent.
            if (sc.StreamVersion > 9)
            {
                _IgrBrushStyle = sc.ReadByte();
                _IgrBrushColor = sc.ReadByte();
                _IgrBrushBackColor = sc.ReadByte();
            }

            if (sc.StreamVersion > 13)
            {
                prBackColorARGB = sc.ReadInt();
            }

        }

        private Int32 prBackColorARGB;

        public Color BackColor
        {
            get { return Color.FromArgb(this.prBackColorARGB); }
            set { this.prBackColorARGB = value.ToArgb(); }
        }

        public override void GetObjectData(
            SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);

            SerializationContext sc = context.Context as SerializationContext;

            sc.WriteString(Text);
            sc.WriteStringFormat(Format);
            sc.WriteBool(_VerticalDirection);
            sc.WriteInt(prColorARGB);


            // The font is written as family name, size, style and unit, which the reading
            // constructor passes back through SetFontData to the cache.
            sc.WriteString(Font.FontFamily.Name);
            sc.WriteFloat(Font.Size);
            sc.WriteInt((Int32)Font.Style);
            sc.WriteInt((Int32)Font.Unit);
            sc.WriteByte(_IgrBrushStyle);
            sc.WriteByte(_IgrBrushColor);
            sc.WriteByte(_IgrBrushBackColor);

            sc.WriteInt(prBackColorARGB);
        }

        public virtual String GetText()
        {
            return Text;
        }

        public void SetFontData(String fontFamily,
           Single fontSize,
           FontStyle fontStyle,
           GraphicsUnit fontUnit)
        {
            // The cache returns an existing Font for a matching family, size, style and unit,
            // creating one only on the first request.
            prFontKey = ReportShema.GetGDICache().GetFont(fontFamily, fontSize, fontStyle, fontUnit);
        }

        public override void Dispose()
        {
            base.Dispose();
            // Only Format belongs to this cell; Font and Brush remain in the shared cache.
            Format.Dispose();
        }

    }//ReportTextCell
}//MELVILIA.Report
