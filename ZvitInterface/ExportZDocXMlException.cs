/*
 * An export exception that can also carry a settable error code.
 */
using System;

namespace ZvitInterface
{
	public class ExportZDocXMlException : Exception
	{
		/// <summary>
		/// Zero unless a caller assigns it, because no constructor sets it.
		/// </summary>
		public int ExportErrorCode;
		public ExportZDocXMlException() { }
		public ExportZDocXMlException(string message) : base(message) { }
		public ExportZDocXMlException(string message, Exception innerException) : base(message, innerException) { }
	}
}
