// A stand-in for the UniCrypt library's key depository (the keys it keeps for the users), which cannot be had here: as
// UniCryptWrapper, every call that needs the engine answers ErrLibraryNotLoaded.
using System;

namespace ZvitInterface.UniCrypt
{
	[Serializable]
	public class UniCryptDepository
	{
		/// <summary>The text of the last call's error.</summary>
		public static string LastErrorStr { get; private set; }

		/// <summary>
		/// Changes the password of the user's key that the depository keeps (by its key identifier). The depository is
		/// reached through the crypto engine, which is not loaded here: the answer is ErrLibraryNotLoaded.
		/// </summary>
		public static int ChangePassword(long userId, string keyId, string oldPassword, string newPassword)
		{
			LastErrorStr = UniCryptWrapper.GetCryptErrorString(UniCryptWrapper.ErrLibraryNotLoaded);
			return UniCryptWrapper.ErrLibraryNotLoaded;
		}
	}
}
