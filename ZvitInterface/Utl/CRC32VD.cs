using System;

namespace ZvitInterface.Utl
{
	/// <summary>The CRC32 of a visual document's values: the check sum the card keeps (CTRLSUM) to tell a changed document.</summary>
	[Serializable]
	public class CRC32VD
	{
		private static readonly uint[] Table = CreateTable();

		private static uint[] CreateTable()
		{
			uint[] table = new uint[256];
			for (uint i = 0; i < 256; i++)
			{
				uint c = i;
				for (int k = 0; k < 8; k++)
					c = (c & 1) != 0 ? 0xEDB88320 ^ (c >> 1) : c >> 1;
				table[i] = c;
			}
			return table;
		}

		/// <summary>The CRC32 of the document's values as its data set writes them in XML.</summary>
		/// <remarks>No file shows the original sum: it tells a changed document from its own earlier sum, not from sums that another build stored.</remarks>
		public static long ComputeDocumentCheckSum(MELVILIA.Document.VisualDocument document)
		{
			string xml = new VisualDocDSConverter(document).GetDS().GetXml();
			uint crc = 0xFFFFFFFF;
			foreach (byte b in System.Text.Encoding.UTF8.GetBytes(xml))
				crc = Table[(crc ^ b) & 0xFF] ^ (crc >> 8);
			return ~crc;
		}
	}
}
