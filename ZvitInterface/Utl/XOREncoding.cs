using System;
using System.Text;

namespace ZvitInterface.Utl
{
	/// <summary>
	/// The stored form of the mail servers' passwords (the rows' IS_ENCODE marks it): the text's UTF-8 bytes, each
	/// XORed with the key's bytes in turn, kept as Base64 so that the column holds plain characters.
	/// </summary>
	[Serializable]
	public class XOREncoding
	{
		public static string Encode(string text, string key)
		{
			return Convert.ToBase64String(Xor(Encoding.UTF8.GetBytes(text ?? string.Empty), key));
		}

		public static string Decode(string data, string key)
		{
			return Encoding.UTF8.GetString(Xor(Convert.FromBase64String(data ?? string.Empty), key));
		}

		private static byte[] Xor(byte[] bytes, string key)
		{
			byte[] keyBytes = Encoding.UTF8.GetBytes(key ?? string.Empty);
			byte[] result = new byte[bytes.Length];
			for (int i = 0; i < bytes.Length; i++)
				result[i] = keyBytes.Length == 0 ? bytes[i] : (byte)(bytes[i] ^ keyBytes[i % keyBytes.Length]);
			return result;
		}
	}
}
