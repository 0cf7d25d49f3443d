/*
 * Combinable bit flags for the lock states of a key device's user PIN.
 */
using System;

namespace ZvitInterface.UniCrypt
{
	[Flags]
	public enum UADongleFlags
	{
		None = 0,
		Dongle_Flags_LockForUserPINTryOne = 1,
		Dongle_Flags_LockForUserPIN = 2,
	}
}
