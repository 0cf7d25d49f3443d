/*
 * Reads one stripe (a row of cells) from the document body. The record is a fixed header, two
 * extra ushorts for non-zero versions, an optional extra-data block, and a fragment descriptor
 * parsed from that block. IgrDoc.ReadBody creates the stripes and appends the cells that follow to
 * the last one. Height and the flag properties are derived from what was read.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using MELVILIA.Tgr;

namespace MELVILIA.Tgr
{
    public class IgrStripe
    {
        private int prHeight;

        public int Table;
        public byte StripeType;
        public byte Flags;
        public byte ExtendedFlags;
        public byte ProgramCount;
        public int X, Y, Width;
        public int Height
        {
            get
            {
                // Starts from the stored height and takes the tallest cell; for example, a stored
                // 200 with cells of 150 and 300 gives 300.
                int m = prHeight;
                foreach(IgrCell c in Cells)
                {
                    m = Math.Max(c.Size.Height, m);
                }
                return m;
            }
        }

        public ushort res;
        public ushort zflg;

        public byte[] xData;
        public IgrFragment Fragment;
        public int LineNumber = -1;

        public List<IgrCell> Cells = new List<IgrCell>();

        public IgrStripe() { }

        public IgrStripe(BinaryReader br, int version)
        {
            StripeType = br.ReadByte();
            Flags = br.ReadByte();
            ExtendedFlags = br.ReadByte();
            ProgramCount = br.ReadByte();
            X = br.ReadInt32();
            Y = br.ReadInt32();
            Width = br.ReadInt32();
            prHeight = br.ReadInt32();
            // Version 0 files have no zflg/res words, and reading them there would shift every
            // later field.
            if (version != 0)
            { 
                zflg = br.ReadUInt16();            
                res = br.ReadUInt16();
            }
            xData = IgrDoc.ReadXData(br);

            MemoryStream MemStr = new MemoryStream(xData);
            // The fragment is decoded from xData with code page 1251; SplitPages later groups
            // stripes by its type and GrpId.
            Fragment = new IgrFragment(new BinaryReader(MemStr, Encoding.GetEncoding(1251)));
        }

        public FragmentType FT
        {
            get
            {
                return Fragment.FragmentType;
            }
        }

        public bool PageBreak
        {
            get
            {
                return (ExtendedFlags & 0x40) > 0;
            }
        }

        public bool NoPrint
        {
            get
            {
                return (ExtendedFlags & 0x01) > 0;
            }
        }
        public bool KeepPrevious
        {
            get
            {
                return (ExtendedFlags & 0x20) > 0;
            }
        }
    }
}
