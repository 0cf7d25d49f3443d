/*
 * Fixed-layout readers for the page and sheet records of the document header. IgrPage reads 44
 * bytes: eight ints, four ushorts and four bytes. IgrSheet reads 12 bytes, two ints and four
 * bytes, and its record is present only when IgrDoc finds a version above 0.
 */
using System.IO;

namespace MELVILIA.Tgr
{
    //Описатель страницы вывода
    public class IgrPage
    {
        public int Width;
        public int Height;
        public int MarginLeft;
        public int MarginTop;
        public int MarginRight;
        public int MarginBottom;
        public int FooterHeight;
        public int DefaultFontHeight;

        public ushort DefaultLanguage;
        public ushort DefaultCharset;
        public ushort DefaultTabSize;
        public ushort DefaultIndent;

        public byte DefaultFontNo;
        public byte DefaultBackGroundNo;
        public byte DefaultForegroundNo;
        public byte SubPagescount;       //Количество субстраниц

        public IgrPage() { }

        /// <summary>
        /// Reads sizes and margins first, then the four ushort defaults, then four single bytes, in
        /// exactly the order the fields are declared.
        /// </summary>
        public IgrPage(BinaryReader br)
        {
            Width = br.ReadInt32();
            Height = br.ReadInt32();
            MarginLeft = br.ReadInt32();
            MarginTop = br.ReadInt32();
            MarginRight = br.ReadInt32();
            MarginBottom = br.ReadInt32();
            FooterHeight = br.ReadInt32();
            DefaultFontHeight = br.ReadInt32();
            DefaultLanguage = br.ReadUInt16();
            DefaultCharset = br.ReadUInt16();
            DefaultTabSize = br.ReadUInt16();
            DefaultIndent = br.ReadUInt16();
            DefaultFontNo = br.ReadByte();
            DefaultBackGroundNo = br.ReadByte();
            DefaultForegroundNo = br.ReadByte();
            SubPagescount = br.ReadByte();
        }
    }

    //Описатель листа вывода
    public class IgrSheet
    {
        public int Width;
        public int Height;

        public byte HResolution;
        public byte VResolution;
        public byte dupecnt;
        public byte res2;

        public IgrSheet() { }

        /// <summary>
        /// Called from IgrDoc only when the version is above 0; a version 0 file leaves
        /// IgrDoc.Sheet null.
        /// </summary>
        public IgrSheet(BinaryReader br)
        {
            Width = br.ReadInt32();
            Height = br.ReadInt32();
            HResolution = br.ReadByte();
            VResolution = br.ReadByte();
            dupecnt = br.ReadByte();
            res2 = br.ReadByte();
        }
    } 
}
