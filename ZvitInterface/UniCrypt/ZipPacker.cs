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

		/// <summary>The name of the one entry of a packed XML stream.</summary>
		private const string XmlEntryName = "data.xml";

		/// <summary>Packs the XML of the stream, from its position on, into a zip archive of one entry written to the target.</summary>
		public static void PackXmlStream(Stream xml, Stream target)
		{
			using (ZipArchive archive = new ZipArchive(target, ZipArchiveMode.Create, true))
			using (Stream entry = archive.CreateEntry(XmlEntryName).Open())
				xml.CopyTo(entry);
		}

		/// <summary>Writes the XML that PackXmlStream packed to the target; false when the stream holds no such archive.</summary>
		public static bool UnpackXMLStream(Stream zip, Stream target)
		{
			try
			{
				using (ZipArchive archive = new ZipArchive(zip, ZipArchiveMode.Read, true))
				{
					ZipArchiveEntry entry = archive.GetEntry(XmlEntryName);
					if (entry == null)
						return false;
					using (Stream data = entry.Open())
						data.CopyTo(target);
				}
				return true;
			}
			catch (InvalidDataException)
			{
				return false;
			}
		}
	}
}
