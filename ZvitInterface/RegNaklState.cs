/*
 * Eight states numbered 0 to 7; RegNaklStateItem pairs one with data.
 */
using System;

namespace ZvitInterface
{
	public enum RegNaklState
	{
		Unregistered,
		bNone,
		OutNotNeedHaveNaklInDPA,
		NoData,
		WaitReceiving,
		IsOk,
		ErrorRec,
		HasErrors,
	}
}
