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
	}
}
