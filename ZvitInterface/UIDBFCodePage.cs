/*
 * A single value, NONE, numbered 0; no code page is listed.
 */
using System;

namespace ZvitInterface
{
	public enum UIDBFCodePage
	{
		NONE,
	}
}
