using System.Security.Cryptography;

namespace ZvitInterface.Utl
{
	/// <summary>
	/// The MD5 hash of the programs' data.
	/// </summary>
	public static class ZvitMD5
	{
		public static byte[] ComputeHash(byte[] data)
		{
			using (MD5 md5 = MD5.Create())
				return md5.ComputeHash(data);
		}

		/// <summary>
		/// The hash of the text (UTF-8).
		/// </summary>
		public static byte[] ComputeHash(string text)
		{
			return ComputeHash(System.Text.Encoding.UTF8.GetBytes(text));
		}

		/// <summary>
		/// The hash of the data as lower-case hexadecimal text.
		/// </summary>
		public static string ComputeHashString(byte[] data)
		{
			System.Text.StringBuilder text = new System.Text.StringBuilder();
			foreach (byte b in ComputeHash(data))
				text.Append(b.ToString("x2"));
			return text.ToString();
		}

		/// <summary>
		/// The hash of the text (UTF-8) as lower-case hexadecimal text.
		/// </summary>
		public static string ComputeHashString(string text)
		{
			return ComputeHashString(System.Text.Encoding.UTF8.GetBytes(text));
		}
	}
}
