using System;
using System.IO;
using System.IO.Compression;
using SharpCompress.Compressors.LZMA;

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
	
		/// <summary>
		/// Unpacks raw LZMA data as the LZMA SDK writes it: five bytes of coder properties, the unpacked size as
		/// eight little-endian bytes (all set where unknown), then the compressed stream.
		/// </summary>
		public static byte[] UnpackRawLZMA(byte[] data)
		{
			byte[] properties = new byte[5];
			Array.Copy(data, properties, 5);
			long size = BitConverter.ToInt64(data, 5);
			using (MemoryStream input = new MemoryStream(data, 13, data.Length - 13))
			using (LzmaStream lzma = new LzmaStream(properties, input, data.Length - 13, size))
			using (MemoryStream output = new MemoryStream())
			{
				lzma.CopyTo(output);
				return output.ToArray();
			}
		}

		/// <summary>
		/// Packs the data (a document's XML, a signature, a key's description) as raw LZMA in the form UnpackRawLZMA
		/// reads: the coder properties, the unpacked size, then the compressed stream.
		/// </summary>
		public static void PackXmlLZMA(byte[] data, out byte[] packed)
		{
			using (MemoryStream compressed = new MemoryStream())
			{
				byte[] properties;
				using (LzmaStream lzma = new LzmaStream(new LzmaEncoderProperties(), false, compressed))
				{
					properties = lzma.Properties;
					lzma.Write(data, 0, data.Length);
				}
				packed = new byte[13 + compressed.Length];
				Array.Copy(properties, packed, 5);
				Array.Copy(BitConverter.GetBytes((long)data.Length), 0, packed, 5, 8);
				Array.Copy(compressed.ToArray(), 0, packed, 13, compressed.Length);
			}
		}

		/// <summary>Unpacks what PackXmlLZMA packed; false, with nothing unpacked, when the data is not such a packing.</summary>
		public static bool UnpackXmlLZMA(byte[] data, out byte[] unpacked)
		{
			unpacked = null;
			if (data == null || data.Length < 13)
				return false;
			try
			{
				unpacked = UnpackRawLZMA(data);
				return true;
			}
			catch (Exception)
			{
				return false;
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
