using System;
using System.IO;
using System.IO.Compression;
using SharpCompress.Compressors.LZMA;

namespace ZvitInterface.UniCrypt
{
	[Serializable]
	public class ZipPacker : IDisposable
	{
		/// <summary>The file of the archive that Repack rewrites (the stream's file; the stream may be closed by then).</summary>
		private readonly string _FileName;

		public ZipPacker()
		{
		}

		public ZipPacker(FileStream archive)
		{
			_FileName = archive.Name;
		}

		/// <summary>Writes the archive of the file again, each entry read back and packed anew under its own name.</summary>
		public void Repack()
		{
			byte[] packed;
			using (MemoryStream target = new MemoryStream())
			{
				using (ZipArchive source = ZipFile.OpenRead(_FileName))
				using (ZipArchive output = new ZipArchive(target, ZipArchiveMode.Create, true))
				{
					foreach (ZipArchiveEntry entry in source.Entries)
					{
						using (Stream from = entry.Open())
						using (Stream to = output.CreateEntry(entry.FullName, CompressionLevel.Optimal).Open())
							from.CopyTo(to);
					}
				}
				packed = target.ToArray();
			}
			File.WriteAllBytes(_FileName, packed);
		}

		public void Dispose()
		{
		}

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
		/// Packs the data as raw LZMA in the form UnpackRawLZMA reads: five bytes of coder properties, the
		/// unpacked size as eight little-endian bytes, then the compressed stream.
		/// </summary>
		public static void PackXmlLZMA(byte[] data, out byte[] packed)
		{
			using (MemoryStream output = new MemoryStream())
			{
				using (MemoryStream compressed = new MemoryStream())
				{
					byte[] properties;
					using (LzmaStream lzma = new LzmaStream(new LzmaEncoderProperties(), false, compressed))
					{
						properties = lzma.Properties;
						lzma.Write(data, 0, data.Length);
					}
					output.Write(properties, 0, properties.Length);
					output.Write(BitConverter.GetBytes((long)data.Length), 0, 8);
					byte[] body = compressed.ToArray();
					output.Write(body, 0, body.Length);
				}
				packed = output.ToArray();
			}
		}

		/// <summary>The data packed as raw LZMA, as PackXmlLZMA packs it (the form UnpackRawLZMA reads).</summary>
		public static byte[] PackToRawLZMA(byte[] data)
		{
			byte[] packed;
			PackXmlLZMA(data, out packed);
			return packed;
		}

		/// <summary>
		/// Unpacks data that PackXmlLZMA packed; false, with unpacked null, when the data is no such LZMA
		/// (plain data is then used as it is by the callers).
		/// </summary>
		public static bool UnpackXmlLZMA(byte[] data, out byte[] unpacked)
		{
			unpacked = null;
			// The properties byte encodes lc, lp and pb (below 9 * 5 * 5); the size is known or all bits set.
			if (data == null || data.Length < 13 || data[0] >= 9 * 5 * 5)
				return false;
			long size = BitConverter.ToInt64(data, 5);
			if (size < -1 || size > int.MaxValue)
				return false;
			try
			{
				unpacked = UnpackRawLZMA(data);
			}
			catch (Exception)
			{
				unpacked = null;
				return false;
			}
			return size == -1 || unpacked.Length == size;
		}

		/// <summary>As UnpackXmlLZMA, the result handed back through ref.</summary>
		public static bool UnpackLZMA(byte[] data, ref byte[] unpacked)
		{
			byte[] result;
			if (!UnpackXmlLZMA(data, out result))
				return false;
			unpacked = result;
			return true;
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

		/// <summary>
		/// Packs the XML of the server's temporary stream (IProgress) as PackXmlStream does; false when the
		/// server holds no data under the id.
		/// </summary>
		public static bool PackXmlStream(Guid serverStreamId, Stream target)
		{
			byte[] data = ObjHelper.Progress.ReadTempFileStream(serverStreamId);
			if (data == null)
				return false;
			using (MemoryStream xml = new MemoryStream(data))
				PackXmlStream(xml, target);
			return true;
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
