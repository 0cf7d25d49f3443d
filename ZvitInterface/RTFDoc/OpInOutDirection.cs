/*
 * Tells input from output: Input is 0 and Output is 1.
 */
using System;

namespace ZvitInterface.RTFDoc
{
	public enum OpInOutDirection
	{
		Input,
		Output,
	}
}
