/*
 * News item categories as bit flags, each a separate power of two, so several combine in one
 * value.
 */
using System;

namespace ZvitInterface
{
	[Flags]
	public enum MeNewsItemFlag
	{
		/// <summary>
		/// Zero sets no bit, so HasFlag(None) is true for any value.
		/// </summary>
		None = 0,
		TopmostNews = 1,
		Goverment = 2,
		Payment = 4,
		Bookkeeping = 8,
		Docflow = 16,
		Token = 32,
		RRO = 64,
		MSFZ = 128,
		TaxPayment = 256,
		Submission = 512,
		Important = 1024,
		LightStart = 2048,
		FriendlyUI = 4096,
		EDO = 8192,
		ITAdvices = 16384,
		Channel = 32768,
		WBAccords = 65536,
		Arrangement = 131072,
		Banking = 262144,
		AutoSend = 524288,
	}
}
