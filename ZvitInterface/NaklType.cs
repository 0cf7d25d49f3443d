/*
 * Kinds held by NaklRstParam5.naklType, numbered 0 to 5 in declaration order.
 */
using System;

namespace ZvitInterface
{
	public enum NaklType
	{
		nptPn,
		nptDod2,
		nptDod1,
		Original,
		Adjust,
		NatInv,
	}
}
