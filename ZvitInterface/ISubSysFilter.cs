/*
 * Declares an empty interface; holders of it can call nothing through it.
 */
using System;

namespace ZvitInterface
{
	public interface ISubSysFilter
	{
	}
}
