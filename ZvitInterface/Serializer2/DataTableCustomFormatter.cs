using System.Data;
using System.IO;
using System.IO.Compression;
using System.Runtime.Serialization.Formatters.Binary;

namespace Serializer2
{
	/// <summary>
	/// A register's table as bytes for the way from the server to the client (IDFDocsV2.GetGalsaRixSerialized): the
	/// table in its own remoting form (XML: Mono serializes no table in the binary one), gzipped when asked.
	/// </summary>
	public static class DataTableCustomFormatter
	{
		public static byte[] Serialize(DataTable table, bool compressed)
		{
			using (MemoryStream ms = new MemoryStream())
			{
				if (compressed)
					using (GZipStream zip = new GZipStream(ms, CompressionMode.Compress, true))
						new BinaryFormatter().Serialize(zip, table);
				else
					new BinaryFormatter().Serialize(ms, table);
				return ms.ToArray();
			}
		}

		public static DataTable Deserialize(byte[] data, bool compressed)
		{
			if (data == null)
				return null;
			using (MemoryStream ms = new MemoryStream(data))
			{
				if (!compressed)
					return (DataTable)new BinaryFormatter().Deserialize(ms);
				using (GZipStream zip = new GZipStream(ms, CompressionMode.Decompress))
					return (DataTable)new BinaryFormatter().Deserialize(zip);
			}
		}
	}
}
