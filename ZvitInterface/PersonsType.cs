/*
 * Five int members valued 0 to 4; Default is 2, not the zero value.
 */
using System;

namespace ZvitInterface
{
	public enum PersonsType
	{
		Shareholders,
		OtherPersons,
		Default,
		Others,
		Other,
	}
}
