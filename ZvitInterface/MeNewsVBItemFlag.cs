/*
 * One kind per item, not flags; the values count 0 to 10.
 */
using System;

namespace ZvitInterface
{
	public enum MeNewsVBItemFlag
	{
		HowDoIt,
		YourTimeKnow,
		EasyStart,
		EDOTalks,
		Layer2,
		Layer1,
		Updates,
		Light,
		Visionary,
		SelfMade,
		EDO,
	}
}
