using System.Security.Cryptography;

namespace ZvitInterface.Utl
{
	/// <summary>
	/// Crypotgraphic standard for 128-bit hashes
	/// </summary>
	public enum MD5InitializerConstant : uint
	{
		/// <summary>
		/// Standard MD5 starting registers; any change breaks every computed digest.
		/// </summary>
		A = 0x67452301,
		B = 0xEFCDAB89,
		C = 0x98BADCFE,
		D = 0x10325476
	}
}
