// A stand-in for the UniCrypt library's lists of revoked certificates (the centres' lists that the engine loads,
// ICert.ThreadLoadCrl), which cannot be had here: as UniCryptWrapper holds no engine, it holds no list, so no
// certificate is found in one.
namespace ZvitInterface.UniCrypt
{
	public static class RevokedCertListParser
	{
		/// <summary>Whether the centre's list of revoked certificates names the serial number: no list is held here.</summary>
		public static bool IsCertRevoked(string serialNumber, ZvitInterface.ACSKType acsk)
		{
			return false;
		}
	}
}
