/*
 * Encrypts UTF-8 text with AES under the caller's key and IV, and decrypts it back; both
 * directions use the Aes.Create defaults (CBC, PKCS7 padding), so decryption needs the same key
 * and IV.
 */
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace ZvitInterface.Utl
{
	/// <summary>
	/// AES encryption of the programs' texts (UTF-8) with a given key and initial vector.
	/// </summary>
	public static class ZvitAes
	{
		public static byte[] EncryptStringToBytes(string text, byte[] key, byte[] iv)
		{
			using (Aes aes = Aes.Create())
			using (ICryptoTransform encryptor = aes.CreateEncryptor(key, iv))
			using (MemoryStream stream = new MemoryStream())
			{
				using (CryptoStream crypto = new CryptoStream(stream, encryptor, CryptoStreamMode.Write))
				{
					byte[] data = Encoding.UTF8.GetBytes(text);
					crypto.Write(data, 0, data.Length);
				}
				// The inner CryptoStream is disposed before ToArray, so the final padded block is
				// already written; reading earlier would lose it.
				return stream.ToArray();
			}
		}

		/// <summary>
		/// A wrong key or IV usually fails on the padding with a CryptographicException.
		/// </summary>
		public static string DecryptStringFromBytes(byte[] cipher, byte[] key, byte[] iv)
		{
			using (Aes aes = Aes.Create())
			using (ICryptoTransform decryptor = aes.CreateDecryptor(key, iv))
			using (CryptoStream crypto = new CryptoStream(new MemoryStream(cipher), decryptor, CryptoStreamMode.Read))
			using (StreamReader reader = new StreamReader(crypto, Encoding.UTF8))
				return reader.ReadToEnd();
		}
	}
}
