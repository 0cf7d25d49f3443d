/*
 * Its only member None is 0, the default of any OrgFlags field.
 */
using System;

namespace ZvitInterface
{
	public enum OrgFlags
	{
		None,
	}
}
