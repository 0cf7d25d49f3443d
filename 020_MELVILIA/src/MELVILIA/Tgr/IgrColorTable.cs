/*
 * Reads the colour table: a count, then always 256 four-byte entries whatever the count says, so
 * the record after it starts in the right place.
 */
using System;
using System.IO;
using System.Text;

namespace MELVILIA.Tgr
{
    public class IgrColorTable
    {
        public int num = 0;
        public uint[] val = new uint[256];

        public IgrColorTable() { }

        public IgrColorTable(BinaryReader br)
        {
            num = br.ReadInt32();

            for (int i = 0; i < 256; i++)
            {
                byte[] color = BitConverter.GetBytes(br.ReadUInt32());
                // Swaps bytes 0 and 2 of each entry; for example, a value read as 0x11223344 is
                // stored as 0x11443322.
                uint COLORREF = BitConverter.ToUInt32(new byte[] { color[2], color[1], color[0], color[3] }, 0);
                val[i] = COLORREF;
            }
        }

    }
}
