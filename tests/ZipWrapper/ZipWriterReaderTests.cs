/*
 * Round-trips two entries through ZipWriter and ZipReader in a temporary file: a small block that
 * is prefixed with its length, and a large random block. It checks each entry's name, its reported
 * length and its bytes in order, and that nothing follows.
 */
using System;
using System.IO;
using ZipWrapper;
using Xunit;

namespace Tests.ZipWrapper
{
    public class ZipWriterReaderTests
    {
        /// <summary>
        /// The payroll backup writes length-prefixed blocks into named entries and its restore
        /// reads them back by entry name, refusing an entry whose length the archive does not tell.
        /// </summary>
        [Fact]
        public void BackupEntriesComeBackInOrderWithTheirLengths()
        {
            // GetTempFileName creates the file; the finally block deletes it even when an
            // assertion fails.
            string file = Path.GetTempFileName();
            try
            {
                byte[] data = new byte[300000];
                // Seed 7 gives the same bytes in every run.
                new Random(7).NextBytes(data);
                using (ZipWriter zw = new ZipWriter(file))
                {
                    zw.AddEntry(new ZipEntry("tree_zrp") { Level = 1 });
                    // A 4-byte prefix of 3, then 3 bytes, makes the entry 4 + 3 = 7 bytes long,
                    // the length checked below.
                    zw.Write(BitConverter.GetBytes(3), 0, 4);
                    zw.Write(new byte[] { 1, 2, 3 }, 0, 3);
                    zw.AddEntry(new ZipEntry("data_zrp") { Level = 1, Zip64 = true });
                    zw.Write(data, 0, data.Length);
                }

                using (ZipReader reader = new ZipReader(file))
                {
                    ZipEntry ze = reader.GetNextEntry();
                    Assert.Equal("tree_zrp", ze.Name);
                    Assert.Equal(7, ze.Length);
                    byte[] len = new byte[4];
                    Assert.Equal(4, reader.Read(len, 0, 4));
                    // The prefix read back gives the size of the block that follows.
                    byte[] tree = new byte[BitConverter.ToInt32(len, 0)];
                    reader.Read(tree, 0, tree.Length);
                    Assert.Equal(new byte[] { 1, 2, 3 }, tree);

                    ze = reader.GetNextEntry();
                    Assert.Equal("data_zrp", ze.Name);
                    Assert.Equal(data.Length, ze.Length);
                    byte[] back = new byte[data.Length];
                    Assert.Equal(data.Length, reader.Read(back, 0, back.Length));
                    Assert.Equal(data, back);

                    // Past the last entry the reader returns null.
                    Assert.Null(reader.GetNextEntry());
                }
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
