/*
 * Bit flags for what may be done with a template: OR them together, and None (zero) means no bit
 * is set.
 */
using System;

namespace ZvitInterface
{
	[Flags]
	public enum DogAccessToTmpl
	{
		None = 0,
		Create = 1,
		Edit = 2,
		Copy = 4,
		Delete = 8,
		No = 16,
	}
}
