using System;

namespace ZvitInterface.UniCrypt
{
	/// <summary>
	/// The return codes of the signing library's calls, as the callers compare the int results with them.
	/// </summary>
	public static class UCErrors
	{
		public const int SC_ERR_NO_ERROR = 0;
	}
}
