/*
 * A single-member enum whose only value, Name, is 0.
 */
using System;

namespace ZvitInterface
{
	public enum ReportInfo
	{
		Name,
	}
}
