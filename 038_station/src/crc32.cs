/*
 * Table-driven CRC-32 with the reflected polynomial 0xEDB88320 that keeps its running register in
 * the instance. The ComputeChecksum overloads feed bytes and return the complemented register,
 * while AddString feeds characters and Result returns the complement. The register starts at all
 * ones and is reset only by Clear. Each ComputeChecksum call or Result read stores its
 * complemented value back, so Clear is needed before starting a new checksum.
 */
using System;
using System.IO;

namespace MELVILIA.Common
{
    public class Crc32
    {
        uint crc = 0xFFFFFFFF;
        private uint[] table;

        public uint ComputeChecksum(byte[] bytes)
        {
            for (int i = 0; i < bytes.Length; ++i)
            {
                byte index = (byte)(((crc) & 0xff) ^ bytes[i]);
                crc = (uint)((crc >> 8) ^ table[index]);
            }

            crc = ~crc;
            return crc;
        }

        public void AddString(string s)
        {
            for (int i = 0; i < s.Length; i++)
            {
                // Each char is taken as its raw 16-bit value.
                ushort val = s[i];
                // The low byte goes in first and then the high byte, so 'A' (0x0041) feeds 0x41
                // and then 0x00.
                byte index = (byte)((crc ^ val) & 0xFF);
                crc = (uint)((crc >> 8) ^ table[index]);
                index = (byte)((crc ^ (val >> 8)) & 0xFF);
                crc = (uint)((crc >> 8) ^ table[index]);
            }
        }

        public uint Result
        {
            get 
            {
                // The complement is stored, so reading Result twice yields the uncomplemented
                // register the second time.
                crc = ~crc;
                return crc; 
            }
        }

        public uint ComputeChecksum(Stream stream)
        {
            // Data is read in 1000-byte chunks, and only the count returned by Read is processed
            // from each chunk.
            byte[] bytes = new byte[1000];
            int size = 0;

            while ((size = stream.Read(bytes, 0, bytes.Length)) > 0)
            {
                for (int i = 0; i < size; ++i)
                {
                    byte index = (byte)(((crc) & 0xff) ^ bytes[i]);
                    crc = (uint)((crc >> 8) ^ table[index]);
                }
            }

            crc = ~crc;
            // Reading starts at the stream's current position, but afterwards the stream is
            // rewound to its start, which requires a seekable stream.
            stream.Seek(0, SeekOrigin.Begin);
            return crc;
        }

        public void Clear()
        {
            crc = 0xFFFFFFFF;
        }

        public Crc32()
        {
            uint poly = 0xedb88320;
            table = new uint[256];
            uint temp = 0;
            for (uint i = 0; i < table.Length; ++i)
            {
                temp = i;
                for (int j = 8; j > 0; --j)
                {
                    if ((temp & 1) == 1)
                    {
                        temp = (uint)((temp >> 1) ^ poly);
                    }
                    else
                    {
                        temp >>= 1;
                    }
                }
                table[i] = temp;
            }
        }
    }
}
