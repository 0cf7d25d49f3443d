using System;

namespace ZvitInterface.UniCrypt
{
	/// <summary>
	/// The key device's flags as its token's flags carry them: the user's PIN at its final try (0x20000) and locked
	/// (0x40000), the bits DocSigner and FormTokenEnterNewPswd test; a slot served through the filtering engine.
	/// </summary>
	[Flags]
	public enum UADonglesFlags
	{
		None = 0,
		TokenUserPinFinalTry = 0x00020000,
		TokenUserPinLocked = 0x00040000,
		FilteredUniCrypt = 0x00080000,
	}
}
