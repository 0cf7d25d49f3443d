using System;
using System.IO;
using System.IO.Compression;

namespace ZvitInterface.UniCrypt
{
	[Serializable]
	public class ZipPacker
	{
		/// <summary>
		/// Unpacks the zip archive of the stream into the folder (made when missing), closing the
		/// stream afterwards when closeStream is set; false when the stream holds no zip archive.
		/// </summary>
		public static bool UnpackZipBuff(Stream zip, bool closeStream, string targetDir)
		{
			try
			{
				using (ZipArchive archive = new ZipArchive(zip, ZipArchiveMode.Read, !closeStream))
				{
					Directory.CreateDirectory(targetDir);
					archive.ExtractToDirectory(targetDir);
				}
				return true;
			}
			catch (InvalidDataException)
			{
				return false;
			}
			finally
			{
				if (closeStream)
					zip.Dispose();
			}
		}
	}
}
