using System;
using System.Text;

namespace ZvitInterface.Utl
{
	/// <summary>
	/// Keeps a mail box password in the settings table not as plain text: the UTF-8 bytes of the text XOR-ed with
	/// the bytes of the key, repeated, written as Base64; Decode turns it back with the same key.
	/// </summary>
	[Serializable]
	public class XOREncoding
	{
		public static string Encode(string text, string key)
		{
			if (String.IsNullOrEmpty(text))
				return String.Empty;
			return Convert.ToBase64String(Xor(Encoding.UTF8.GetBytes(text), key));
		}

		public static string Decode(string text, string key)
		{
			if (String.IsNullOrEmpty(text))
				return String.Empty;
			return Encoding.UTF8.GetString(Xor(Convert.FromBase64String(text), key));
		}

		private static byte[] Xor(byte[] data, string key)
		{
			byte[] k = Encoding.UTF8.GetBytes(String.IsNullOrEmpty(key) ? " " : key);
			byte[] result = new byte[data.Length];
			for (int i = 0; i < data.Length; i++)
				result[i] = (byte)(data[i] ^ k[i % k.Length]);
			return result;
		}
	}
}
