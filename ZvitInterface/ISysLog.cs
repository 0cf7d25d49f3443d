using System;
using System.Threading.Tasks;

namespace ZvitInterface
{
	/// <summary>
	/// The server's receiver of the programs' log files: each call brings the bytes appended to one file since the last send.
	/// </summary>
	public interface ISysLog
	{
		Task<bool> ReceiveLogFilesAsync(string fileName, byte[] data, string pcName, string pcIP);
	}
}
