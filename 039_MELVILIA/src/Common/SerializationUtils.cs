using System;
using System.IO;
using System.Text;

namespace MELVILIA.Common
{
    /// <summary>
    /// Strings in the packed binary form of the document metadata: a 4-byte length of the UTF-8 bytes
    /// (-1 for null), then the bytes.
    /// </summary>
    public static class SerializationUtils
    {
        public static void WriteStr(Stream stream, string value)
        {
            byte[] data = value == null ? null : Encoding.UTF8.GetBytes(value);
            byte[] len = BitConverter.GetBytes(data == null ? -1 : data.Length);
            stream.Write(len, 0, len.Length);
            if (data != null)
                stream.Write(data, 0, data.Length);
        }

        public static string ReadStr(Stream stream)
        {
            byte[] len = new byte[4];
            if (stream.Read(len, 0, 4) < 4)
                return null;
            int count = BitConverter.ToInt32(len, 0);
            if (count < 0)
                return null;
            byte[] data = new byte[count];
            int read = 0;
            while (read < count)
            {
                int n = stream.Read(data, read, count - read);
                if (n <= 0)
                    throw new EndOfStreamException();
                read += n;
            }
            return Encoding.UTF8.GetString(data);
        }
    }
}
