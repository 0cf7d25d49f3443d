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
	}
}
