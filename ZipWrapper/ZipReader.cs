using System;
using System.IO;
using ICSharpCode.SharpZipLib.Zip;

namespace ZipWrapper
{
    /// <summary>
    /// Reads a zip archive entry by entry: GetNextEntry moves to the next entry (null after the
    /// last), Read takes bytes from it.
    /// </summary>
    public class ZipReader : IDisposable
    {
        private readonly ZipInputStream _Zip;

        public ZipReader(string fileName)
            : this(File.OpenRead(fileName))
        {
        }

        /// <summary>
        /// Reads from a stream already open, such as the FileStream of an archive being restored.
        /// </summary>
        public ZipReader(Stream stream)
        {
            _Zip = new ZipInputStream(stream);
        }

        public ZipEntry GetNextEntry()
        {
            ICSharpCode.SharpZipLib.Zip.ZipEntry zipEntry = _Zip.GetNextEntry();
            if (zipEntry == null)
                return null;
            return new ZipEntry(zipEntry.Name) { Length = zipEntry.Size };
        }

        /// <summary>
        /// Reads count bytes of the current entry, fewer only at its end; returns how many.
        /// </summary>
        public int Read(byte[] buffer, int offset, int count)
        {
            int total = 0;
            while (total < count)
            {
                int read = _Zip.Read(buffer, offset + total, count - total);
                if (read <= 0)
                    break;
                total += read;
            }
            return total;
        }

        public void Close()
        {
            _Zip.Close();
        }

        public void Dispose()
        {
            Close();
        }
    }
}
