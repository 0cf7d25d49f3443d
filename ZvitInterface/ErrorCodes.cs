using System;

namespace ZvitInterface
{
	/// <summary>The export's error codes (ExportZDocXMlException.ExportErrorCode) that a caller passes on.</summary>
	public static class ErrorCodes
	{
		/// <summary>The export stopped by the user: the code 10 that every export's caller passes on instead of showing it.</summary>
		public const int UserCancel = 10;
	}
}
