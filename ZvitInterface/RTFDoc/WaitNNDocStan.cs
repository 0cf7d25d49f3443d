using System;

namespace ZvitInterface.RTFDoc
{
	/// <summary>
	/// Which documents waiting for their tax invoice's state a journal shows.
	/// </summary>
	[Flags]
	public enum WaitNNDocStan
	{
		None = 0,
		WaitNN = 1,
		SignDocStan = 2,
		Err = 4,
		NoErrData = 8,
	}
}
