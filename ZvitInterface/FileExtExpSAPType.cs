/*
 * Three file kinds, implicitly numbered 0, 1 and 2 in declared order.
 */
using System;

namespace ZvitInterface
{
	public enum FileExtExpSAPType
	{
		DBF,
		Excel,
		XLS,
	}
}
