using System;
using System.IO;
using MELVILIA.Config;
using ZvitInterface;

namespace ZvitShared.Helpers
{
    /// <summary>
    /// The export of a file the server made (its id in the server's temporary files, as IReps.ExportPortableXML and
    /// IArchive.ExportDocument hand it back) to a file of the user's folder; the server's file is dropped after.
    /// </summary>
    public static class ExportUtils
    {
        public static void ExportXml(Guid fileId, string path, string fileName)
        {
            IProgress progress = MELVILIAEnvironment.GetObject<IProgress>();
            try
            {
                byte[] data = progress.ReadTempFileStream(fileId);
                Directory.CreateDirectory(path);
                File.WriteAllBytes(Path.Combine(path, fileName), data ?? new byte[0]);
            }
            finally
            {
                progress.DeleteTempFile(fileId);
            }
        }
    }
}
