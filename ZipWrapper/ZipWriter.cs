using System;
using System.IO;
using ICSharpCode.SharpZipLib.Zip;

namespace ZipWrapper
{
    /// <summary>
    /// Writes a zip archive entry by entry: AddEntry starts the next entry, Write adds bytes to it.
    /// </summary>
    public class ZipWriter : IDisposable
    {
        private readonly ZipOutputStream _Zip;

        public ZipWriter(string fileName)
            : this(File.Create(fileName))
        {
        }

        public ZipWriter(Stream stream)
        {
            _Zip = new ZipOutputStream(stream);
        }

        public void AddEntry(ZipEntry entry)
        {
            _Zip.SetLevel(entry.Level);
            ICSharpCode.SharpZipLib.Zip.ZipEntry zipEntry = new ICSharpCode.SharpZipLib.Zip.ZipEntry(entry.Name);
            zipEntry.DateTime = DateTime.Now;
            if (entry.Zip64)
                zipEntry.ForceZip64();
            _Zip.PutNextEntry(zipEntry);
        }

        public void Write(byte[] buffer, int offset, int count)
        {
            _Zip.Write(buffer, offset, count);
        }

        /// <summary>
        /// Ends the last entry, writes the archive's directory and closes the file.
        /// </summary>
        public void Close()
        {
            _Zip.Finish();
            _Zip.Close();
        }

        public void Dispose()
        {
            Close();
        }
    }
}
