using System.IO;
using System.IO.Compression;

namespace MELVILIA.Common
{
	/// <summary>
	/// Packs and unpacks a stream from its current position into another stream.
	/// </summary>
	public static class Compressor
	{
		public static void Compress(Stream source, Stream destination, CompressMethod method)
		{
			using (var zip = new GZipStream(destination, CompressionMode.Compress, true))
				source.CopyTo(zip);
		}

		public static void Decompress(Stream source, Stream destination, CompressMethod method)
		{
			using (var zip = new GZipStream(source, CompressionMode.Decompress, true))
				zip.CopyTo(destination);
		}
	}
}
