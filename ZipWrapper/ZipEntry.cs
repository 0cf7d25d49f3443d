namespace ZipWrapper
{
    /// <summary>
    /// One file of a zip archive: its name, the compression level and Zip64 mark it is written
    /// with, and, when read, its uncompressed length (-1 when the archive does not tell it).
    /// </summary>
    public class ZipEntry
    {
        public ZipEntry(string name)
        {
            Name = name;
            Level = -1;
            Length = -1;
        }

        public string Name { get; private set; }

        /// <summary>
        /// 0 (stored) to 9 (smallest); -1 takes the library's default.
        /// </summary>
        public int Level { get; set; }

        /// <summary>
        /// Writes the entry with Zip64 sizes, for data that can pass 4 GB.
        /// </summary>
        public bool Zip64 { get; set; }

        public long Length { get; internal set; }
    }
}
