/*
 * Parses an IGR document and the records inside it. IgrDoc unpacks the stream, then reads a fixed
 * header (version, name, page, colours, fonts, optional sheet and extra data). After that comes a
 * body of five-character tagged records: Layer starts a layer, Strip joins the last layer, and
 * Cell_ joins that layer's last stripe. Cells decode their extra data by type, and every layer is
 * split into pages once the body is read. LineUpCell snaps cell edges to a shared, sorted list of
 * column guide lines.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.IO;
using System.Drawing;
using System.Text;
using Utils;

namespace MELVILIA.Tgr
{
    #region Enums

    /// <summary>
    /// IgrCell.CellType is cast to this enum, so 0 to 3 map to these names in order; any other
    /// value matches no case in ParseXData, and Text and Field stay unset.
    /// </summary>
    public enum CellTypes
    {
        Text,
        Image,
        Field,
        Graph
    }

    #endregion

    #region Pen, Brush, Font

    /// <summary>
    /// Shared prefix of pen, brush and font records: the three base bytes are read first, then each
    /// derived constructor reads its own fields. A pen or brush record is 4 bytes, and a font
    /// record is 8 bytes, ending with a two-byte Height.
    /// </summary>
    public class x_Style
    {
        public byte Style;
        public byte Color;
        public byte BackColor;

        public x_Style() { }

        public x_Style(BinaryReader br)
        {
            Style = br.ReadByte();
            Color = br.ReadByte();
            BackColor = br.ReadByte();
        }
    }

    //Обьект пера
    public class IgrPen : x_Style
    {
        public byte Width;

        public IgrPen() { }

        public IgrPen(BinaryReader br) :
            base(br)
        {
            Width = br.ReadByte();
        }

    }

    //Обьект кисти
    public class IgrBrush : x_Style
    {
        public byte hatch;

        public IgrBrush() { }

        public IgrBrush(BinaryReader br) :
            base(br)
        {
            hatch = br.ReadByte();
        }
    }

    //Обьект шрифта
    public class IgrFont : x_Style
    {
        public byte Align;
        public byte Decoration;
        public byte VAlign;
        public ushort Height;

        public IgrFont() { }

        public IgrFont(BinaryReader br) :
            base(br)
        {
            Align = br.ReadByte();
            Decoration = br.ReadByte();
            VAlign = br.ReadByte();
            Height = br.ReadUInt16();
        }
    }

    public class GuideLine
    {
        public static int Resolution = 1440;

        /// <summary>
        /// Tolerance used by LineUpCell: an edge within 1 of a line's X reuses that line instead of
        /// adding a new one.
        /// </summary>
        public static int TreshHold = 1;

        public int X;

        public GuideLine(int x)
        {
            X = x;
        }
    }

    #endregion

    #region Cell

    //Описатель обьекта - Ячейка
    public class IgrCell
    {
        public int version;

        public byte CellType;
        public byte Flags;
        public byte ExtendedFlags;
        public int MoreExtendedFlags;
        public byte chgrp;

        public Point Location;
        public Size Size;

        public int MarginLeft, MarginTop, MarginRight, MarginBottom;

        public bool isReadOnly;
        public bool isNotPrint;
        public bool isNotPrintValue;
        public bool isOtherColor;

        public IgrPen BorderLeft;
        public IgrPen BorderTop;
        public IgrPen BorderRight;
        public IgrPen BorderBottom;
        public IgrBrush Brush;
        public IgrFont Font;

        public byte[] xData;
        public String Text;
        public IgrCellDbData Field;

        public GuideLine line1;
        public GuideLine line2;

        public bool isFixed
        {
            get
            {
                return ((ExtendedFlags & 0x01) == 0x01);
            }
        }

        public bool isFree
        {
            get
            {
                return ((ExtendedFlags & 0x80) == 0x80);
            }
        }

        public IgrCell() { }

        /// <summary>
        /// Reads a fixed 56-byte block: 4 flag bytes, 16 bytes of location and size, 8 bytes of
        /// margins, four 4-byte pens, a 4-byte brush and an 8-byte font. When version is not 0, 4
        /// more flag bytes follow. Last comes the optional extra-data block that ParseXData
        /// decodes.
        /// </summary>
        public IgrCell(BinaryReader br, int version)
        {
            this.version = version;

            CellType = br.ReadByte();
            Flags = br.ReadByte();
            ExtendedFlags = br.ReadByte();
            chgrp = br.ReadByte();

            Location = new Point(br.ReadInt32(), br.ReadInt32());
            Size = new Size(br.ReadInt32(), br.ReadInt32());

            MarginLeft = br.ReadInt16();
            MarginTop = br.ReadInt16();
            MarginRight = br.ReadInt16();
            MarginBottom = br.ReadInt16();

            BorderLeft = new IgrPen(br);
            BorderTop = new IgrPen(br);
            BorderRight = new IgrPen(br);
            BorderBottom = new IgrPen(br);
            Brush = new IgrBrush(br);
            Font = new IgrFont(br);

            isNotPrint = false;
            isNotPrintValue = false;

            if (version != 0)
            {
                MoreExtendedFlags = br.ReadInt32();
                isNotPrint = (MoreExtendedFlags & 0x04) == 0x04;
                isOtherColor = (MoreExtendedFlags & 0x10) == 0x10;
                isNotPrintValue = (MoreExtendedFlags & 0x20) == 0x20;
            }

            xData = IgrDoc.ReadXData(br);

            // Must follow ReadXData, since every reader called from here works on xData.
            ParseXData();

            // Bit 0 of Flags set means the cell is editable; clear means read-only.
            isReadOnly = !((Flags & 0x01) == 0x01);
        }

        protected void ParseXData()
        {
            switch ((CellTypes)CellType)
            {
                case CellTypes.Text: ReadText(); break;
                case CellTypes.Image: ReadImage(); break;
                case CellTypes.Field: ReadField(); break;
                case CellTypes.Graph: ReadGraph(); break;
            }
        }

        protected virtual void ReadText()
        {
            // Absent or empty extra data gives empty text rather than an exception.
            if (xData == null || xData.Length == 0)
            {
                Text = String.Empty;
                return;
            }

            BinaryReader br = new BinaryReader(new MemoryStream(xData), Encoding.GetEncoding(1251));

            // Reads one character fewer than the byte count, so the last byte is left out; for
            // example, 6 bytes of extra data give 5 characters under code page 1251.
            Text = new String(br.ReadChars(xData.Length - 1));
        }

        /// <summary>
        /// Image cells use the field record layout. Any exception is swallowed, so a malformed
        /// image cell leaves Field null instead of stopping the read.
        /// </summary>
        protected virtual void ReadImage()
        {
            try
            {
                ReadField();
                Field.Type = "IMAGE";
            }
            catch
            {
            }
        }

        /// <summary>
        /// The field record is decoded with code page 1251 and the document version, which decides
        /// whether its last eight bytes are present.
        /// </summary>
        protected virtual void ReadField()
        {
            BinaryReader br = new BinaryReader(new MemoryStream(xData), Encoding.GetEncoding(1251));

            Field = new IgrCellDbData(br, version);
        }

        protected virtual void ReadGraph()
        {
            //Ничего не делать, так-как Объекты графика не имеют дополнительного описания
        }

    }

    #endregion

    /// <summary>
    /// Field descriptor decoded from a cell's extra data: a 32-character name, a node number, two
    /// shorts, a 16-character type name and eight single bytes. Eight more flag bytes follow only
    /// when version is above 1. Each boolean property tests one bit of these bytes. For version 1
    /// and below the extra bytes stay 0, so NotEdit and TriadsEnable read as true.
    /// </summary>
    public class IgrCellDbData
    {
        public String Name;

        public uint Node;

        public short MaxLength, ExFlgBig;

        public String Type;
        public byte TypeId;
        public byte Len;
        public byte Position;
        public byte Sign;
        public byte Flags;
        public byte UValue;
        public byte FixedPoint;

        public byte ExFlg;
        public byte Delimiter, ZvitFlg, DogFlg, publicFlg, SPR, Table, SplitToCells, LastFlg;


        public bool NotEdit
        {
            get
            {
                return !((ZvitFlg & 4) == 4);
            }
        }

        public bool IsSummary
        {
            get
            {
                return (Flags & 0x10) == 0x10;
            }
        }

        public bool IsHightPresicion
        {
            get
            {
                return (Flags & 0x20) == 0x20;
            }
        }

        public bool IsStrDouble
        {
            get
            {
                return (ExFlg & 4) == 4;
            }
        }

        public bool IsStrDoubleWithOutCurr
        {
            get
            {
                return (ExFlg & 32) == 32;
            }
        }

        public bool PadLeftZeroChar
        {
            get
            {
                return (ExFlg & 64) == 64;
            }
        }

        public bool TriadsEnable
        {
            get
            {
                return !((LastFlg & 1) == 1);
            }
        }

        public bool NegativeFrmtEnable
        {
            get
            {
                return (Flags & 8) == 8;
            }
        }

        public bool DisableDicInputMethod
        {
            get
            {
                return (publicFlg & 8) == 8;
            }
        }

        public IgrCellDbData() { }

        public IgrCellDbData(BinaryReader br, int version)
        {
            Name = new String(br.ReadChars(32));
            if (Name.IndexOf('\0') != -1)
                Name = Name.Substring(0, Name.IndexOf('\0'));

            Node = br.ReadUInt32();  //Читаем Unsigned Int

            MaxLength = br.ReadInt16();
            ExFlgBig = br.ReadInt16();

            // A type name that fills all 16 characters with no NUL is replaced by "STRING";
            // otherwise it is cut at the first NUL.
            Type = new String(br.ReadChars(16));
            if (Type.IndexOf('\0') != -1)
                Type = Type.Substring(0, Type.IndexOf('\0'));
            else
                Type = "STRING";

            TypeId = br.ReadByte();
            Len = br.ReadByte();
            Position = br.ReadByte();
            Sign = br.ReadByte();
            Flags = br.ReadByte();
            UValue = br.ReadByte();
            FixedPoint = br.ReadByte();
            ExFlg = br.ReadByte();

            // Version 1 cells still read MoreExtendedFlags in IgrCell but stop here, so their
            // field record is eight bytes shorter.
            if (version > 1)
            {
                //MoreProperties
                Delimiter = br.ReadByte();
                ZvitFlg = br.ReadByte();
                DogFlg = br.ReadByte();
                publicFlg = br.ReadByte();
                SPR = br.ReadByte();
                Table = br.ReadByte();
                SplitToCells = br.ReadByte();
                LastFlg = br.ReadByte();
            }
        }
    }

    public class IgrDoc
    {
        public byte DocType;
        public byte Flags;
        public byte ExtendedFlags;
        public byte CopyCount;

        public IgrPage Page;
        public IgrColorTable Colors;
        public IgrFontTable Fonts;

        public int hwnd;
        public IgrSheet Sheet;
        public string Name;
        public int version;

        public byte[] xData;

        public List<GuideLine> GuideLines = new List<GuideLine>();

        public List<IgrLayer> Layers = new List<IgrLayer>();

        /// <summary>
        /// Creates an empty layer on demand, so a Strip record seen before any Layer record still
        /// has somewhere to go.
        /// </summary>
        public IgrLayer LastLayer
        {
            get
            {
                if (Layers.Count == 0)
                    Layers.Add(new IgrLayer());
                return Layers[Layers.Count - 1];
            }
        }

        /// <summary>
        /// Field order here is the file order, and each part consumes exactly its own bytes;
        /// reading one out of place would misalign everything after it.
        /// </summary>
        public IgrDoc(BinaryReader br)
        {
            version = ReadVersion(br);
            Name = new String(br.ReadChars(80));
            if (Name.IndexOf('\0') != -1)
                Name = Name.Substring(0, Name.IndexOf('\0'));
            DocType = br.ReadByte();
            Flags = br.ReadByte();
            ExtendedFlags = br.ReadByte();
            CopyCount = br.ReadByte();
            Page = new IgrPage(br);
            Colors = new IgrColorTable(br);
            Fonts = new IgrFontTable(br);
            hwnd = br.ReadInt32();
            // The sheet record exists only from version 1 on.
            if (version > 0)
                Sheet = new IgrSheet(br);
            xData = ReadXData(br);

            ReadBody(br);

            // SplitPages runs after the whole body is read, because it numbers and groups the
            // layer's complete stripe list.
            foreach (IgrLayer layer in Layers)
            {
                layer.SplitPages();
            }
        }

        /// <summary>
        /// A leading byte of 1 or 2 is the version. Any other byte means version 0 and is pushed
        /// back so it becomes the first character of Name. For example, a file starting with byte 2
        /// reads version 2 and takes the name from the next byte.
        /// </summary>
        protected static int ReadVersion(BinaryReader br)
        {
            int result = br.ReadByte();
            if ((result != 2) && (result != 1))
            {
                result = 0;
                br.BaseStream.Position--;
            }

            return result;
        }


        /// <summary>
        /// Optional block: five 253 bytes, a 4-byte length, then that many bytes. Without the
        /// marker, the position moves back over the five bytes and null is returned, so every
        /// caller must accept a null xData.
        /// </summary>
        public static byte[] ReadXData(BinaryReader br)
        {
            byte[] xData;
            byte[] marker = br.ReadBytes(5);
            if ((marker[0] == 253) && (marker[1] == 253) && (marker[2] == 253) && (marker[3] == 253) && (marker[4] == 253))
            {
                int xDataLen = br.ReadInt32();
                xData = br.ReadBytes(xDataLen);
            }
            else
            {
                xData = null;
                br.BaseStream.Position -= 5;
            }

            return xData;
        }

        /// <summary>
        /// Reads tagged records until the stream ends; an unrecognised five-character tag consumes
        /// only those five characters before the next read. Any exception, including one from
        /// reading past the end, stops the loop quietly and keeps everything read so far.
        /// </summary>
        protected void ReadBody(BinaryReader br)
        {
            try
            {
                while (true)
                {
                    String ObjType = new String(br.ReadChars(5));

                    // ReadChars returns an empty array at end of stream, which ends the loop
                    // normally.
                    if (ObjType == null || ObjType.Length == 0)
                        break;

                    switch (ObjType)
                    {
                        case "Layer":
                            Layers.Add(new IgrLayer(br));
                            break;
                        case "Strip":
                            LastLayer.Stripes.Add(new IgrStripe(br, version));
                            break;
                        case "Cell_":
                            // Cells go to the last stripe of the last layer, and both are created
                            // on demand if missing.
                            LastLayer.LastStripe.Cells.Add(new IgrCell(br, version));
                            break;
                    }
                }
            }
            catch (Exception ex)//При достижении конца файла, в к-ром формат не предусматривает ExtraData - вылетает Exception
            {
                //ничего не выводить, т.к. возможен ввариант, что после табличной части идут объекты, к-рые мы считать не можем и мы просто выходим из цикла чтения объектов
            }
        }

        //cells are Regions of a doc's Layer
        //returns cell, that are Fixed to the [x] (column boundaries array)
        public virtual IgrCell LineUpCell(IgrCell c)
        {
            int xEnd = c.Location.X + c.Size.Width;

            // GuideLines stays sorted by X, because a new line is inserted before the first line
            // not left of the edge, or appended past all others. Example with lines at 100 and 500
            // and a cell at X=300, width 150: index 1 (500) takes the left edge and inserts 300
            // there. Index 2 (500 again) takes the right edge 450, leaving 100, 300, 450, 500. A
            // left edge of 499 would instead reuse 500.
            for (int i = 0; i < GuideLines.Count; i++)
            {
                GuideLine gl = GuideLines[i];
                // The left edge is placed first; the right edge is only tried on later iterations,
                // so both are never matched in the same step.
                if (c.line1 == null)
                {
                    if (c.Location.X <= gl.X + GuideLine.TreshHold)
                    {
                        if (c.Location.X < gl.X - GuideLine.TreshHold)
                        {
                            gl = new GuideLine(c.Location.X);
                            GuideLines.Insert(i, gl);
                        }
                        c.line1 = gl;
                    }
                }
                else
                {
                    if (xEnd <= gl.X + GuideLine.TreshHold)
                    {
                        if (xEnd < gl.X - GuideLine.TreshHold)
                        {
                            gl = new GuideLine(xEnd);
                            GuideLines.Insert(i, gl);
                        }
                        c.line2 = gl;
                        break;
                    }
                }
            }
            // An edge right of every line, beyond the tolerance, gets a new line appended at the
            // end.
            if (c.line1 == null)
            {
                c.line1 = new GuideLine(c.Location.X);
                GuideLines.Add(c.line1);
            }
            if (c.line2 == null)
            {
                c.line2 = new GuideLine(xEnd);
                GuideLines.Add(c.line2);
            }
            return c;
        }

        protected virtual void ClearNoise()
        {

        }

        //Распаковка файла (IGD)
        public static byte[] UnpackFile(string filename)
        {
            Stream s = new FileStream(filename, FileMode.Open, FileAccess.Read);
            try
            {
                return UnpackStream(s);
            }
            finally
            {
                s.Close();
            }
        }

        //Распаковка потока данных (Data Model document - IGD)
        public static byte[] UnpackStream(Stream s)
        {
            BinaryReader br = new BinaryReader(s, Encoding.Default);

            byte[] RawData;

            // Peeks at the first two bytes and rewinds, so both branches start reading from offset
            // 0.
            ushort header = br.ReadUInt16();
            br.BaseStream.Seek(0, SeekOrigin.Begin);
            if (header == 20555)
            {
                //Это отлично от IGR, т.к. IGR как-то сразу [uint SrcSize]
                br.ReadByte();
                br.ReadByte();
                br.ReadByte();
                br.ReadByte();

                // The unpacked size sits at offset 4 and the packed data runs from offset 8 to the
                // end; a negative size is rejected with InvalidDataException.
                int SrcSize = br.ReadInt32();
                if (SrcSize < 0)
                    throw new InvalidDataException();

                long readlen = s.Length - 8;

                RawData = br.ReadBytes((int)readlen);
                byte[] MemBuffer = new byte[SrcSize];
                // The buffer is sized by the stored size and the returned count is not used, so
                // any bytes the unpacker does not fill stay zero.
                ZipLib.UnPackBuffer(MemBuffer, SrcSize, RawData, (int)RawData.Length);

                return MemBuffer;
            }
            else
            {
                //Пришёл несжатый поток данных, вообще говоря, такого быть не должно...
                RawData = br.ReadBytes((int)s.Length);
            }
            // For input without the packed header this is the whole stream, read from offset 0.
            return RawData;
        }

        //Чтение файла и преобразование в осмысленные данные
        public static IgrDoc ReadFile(String filename)
        {
            return new IgrDoc(new BinaryReader(new MemoryStream(UnpackFile(filename)), Encoding.Default));
        }

        //Чтение потока байт и преобразование в осмысленные данные (стандартная ситуация, когда считывание происходит из файла)
        public static IgrDoc ReadStream(Stream s)
        {
            return new IgrDoc(new BinaryReader(new MemoryStream(UnpackStream(s)), Encoding.Default));
        }
    }

    /// <summary>
    /// Node of the group tree built by IgrLayer.ParsexData; a parentId of -1 marks a node without a
    /// known parent.
    /// </summary>
    public class IgrElement
    {
        public IgrDoc Doc;
        public string Name;
        public int Id;
        public ArrayList Children = new ArrayList();
        public ArrayList OwnStripes = new ArrayList();
        public int parentId = -1;

        public IgrElement() { }

        public IgrElement(IgrDoc doc, string name, int id)
        {
            Id = id;
            Name = name;
            Doc = doc;
        }

        /// <summary>
        /// Collects this node's own stripes, then each child's depth-first in insertion order; a
        /// root owning s1 with child A owning s2, whose child owns s3, yields s1, s2, s3.
        /// </summary>
        public virtual ArrayList GetStripes()
        {
            ArrayList result = new ArrayList();
            result.AddRange(OwnStripes);
            foreach (IgrElement e in Children)
            {
                result.AddRange(e.GetStripes());
            }

            return result;
        }

        public virtual void Add(IgrElement e)
        {
            Children.Add(e);
        }

        public virtual void Add(IgrStripe s)
        {
            OwnStripes.Add(s);
        }
    }

    //Описатель группировок строк
    public class IgrFragment
    {
        public uint Id;
        public uint GrpId;
        public ushort Index;
        public ushort repcnt;
        public FragmentType FragmentType;
        public byte FieldCount;

        public byte Print;
        public byte CurrFrg;
        public byte NextFrg;
        public byte ExtFlg;
        public byte DetailId;
        public byte FSPrgId;


        public IgrFragment() { }

        /// <summary>
        /// Reads a 20-byte record: two uints, two ushorts and eight single bytes, the first of
        /// which is cast to FragmentType. IgrLayer.SplitPages uses that type and GrpId to sort
        /// stripes into table bodies and footers.
        /// </summary>
        public IgrFragment(BinaryReader br)
        {
            Id = br.ReadUInt32();
            GrpId = br.ReadUInt32();
            Index = br.ReadUInt16();
            repcnt = br.ReadUInt16();
            FragmentType = (FragmentType)br.ReadByte();
            FieldCount = br.ReadByte();
            Print = br.ReadByte();
            CurrFrg = br.ReadByte();
            NextFrg = br.ReadByte();
            ExtFlg = br.ReadByte();
            DetailId = br.ReadByte();
            FSPrgId = br.ReadByte();
        }
    }

}
