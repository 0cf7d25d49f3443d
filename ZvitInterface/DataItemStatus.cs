/*
 * Declares an enum whose single member, Normal, has the value zero.
 */
using System;

namespace ZvitInterface
{
	public enum DataItemStatus
	{
		Normal,
	}
}
