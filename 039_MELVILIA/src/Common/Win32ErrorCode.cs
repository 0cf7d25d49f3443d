namespace MELVILIA.Common
{
	/// <summary>
	/// Windows error codes that callers compare Marshal.GetLastWin32Error with.
	/// </summary>
	public enum Win32ErrorCode
	{
		ERROR_SUCCESS = 0,
		ERROR_INSUFFICIENT_BUFFER = 122
	}
}
