using System.Collections.Generic;
using System.IO;
using System.Text;

namespace ZvitInterface
{
	/// <summary>
	/// A form's help file (CHARCODE.hfld): the help of each field by the field's name, and the help of the whole
	/// form under <see cref="HFldMainName"/>. The file holds the count of entries, then each entry as its name
	/// (UTF-8, length first) and its help's bytes (length first).
	/// </summary>
	public static class ZDocHelpFields
	{
		/// <summary>The entry of the help of the whole form.</summary>
		public const string HFldMainName = "_MAIN_";

		public static Dictionary<string, byte[]> ParseFile(byte[] file)
		{
			Dictionary<string, byte[]> fields = new Dictionary<string, byte[]>();
			using (BinaryReader reader = new BinaryReader(new MemoryStream(file), Encoding.UTF8))
			{
				int count = reader.ReadInt32();
				for (int i = 0; i < count; i++)
				{
					string name = reader.ReadString();
					int length = reader.ReadInt32();
					fields[name] = reader.ReadBytes(length);
				}
			}
			return fields;
		}

		public static void SaveFile(Dictionary<string, byte[]> fields, Stream stream)
		{
			BinaryWriter writer = new BinaryWriter(stream, Encoding.UTF8);
			writer.Write(fields.Count);
			foreach (KeyValuePair<string, byte[]> field in fields)
			{
				writer.Write(field.Key);
				writer.Write(field.Value == null ? 0 : field.Value.Length);
				if (field.Value != null)
					writer.Write(field.Value);
			}
			writer.Flush();
		}
	}
}
