/*
 * Computes a CRC-32 with the reflected polynomial 0xEDB88320 over raw memory read byte by byte
 * from pAddr, using a table filled on the first call; no initial or final inversion is applied, so
 * the result can be passed back as pStartCRC for the next block.
 */
using System;
using System.Runtime.InteropServices;

namespace station 
{
    static class CRC322
    {
        static Int64[] gsCRC32_Table = new Int64[256];
        static bool gsCRC32_Inited = false;
        public static Int64 s_Crc32(Int64 pStartCRC, Int32 pAddr, Int64 pSize)
        {
            if (!gsCRC32_Inited) _InitCrc();

            for (long i = 0; i < pSize; i++)
            {
                // The low byte of register XOR input picks the table entry, which is XORed with
                // the register shifted right by 8; a pSize of zero or less returns pStartCRC
                // unchanged.
                pStartCRC = gsCRC32_Table[(pStartCRC ^ Marshal.ReadByte(new IntPtr(pAddr + i))) & 0xFF] ^ pStartCRC >> 8;
            }
            return pStartCRC;
        }
        static private void _InitCrc()
        {
            gsCRC32_Inited = true;
            for (int i = 0; i < 256; i++)
            {
                int j;
                Int64 k = i;
                for (j = 0; j < 8; j++)
                {
                    k = (k & 1) == 1 ? (k >> 1) ^ 0xEDB88320 : k >> 1;
                }
                gsCRC32_Table[i] = k;
            }
        }
    }
}
