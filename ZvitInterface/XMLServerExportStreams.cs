using System;

namespace ZvitInterface
{
	/// <summary>
	/// The server's temporary stream that holds an exported XML (its id, for IProgress.ReadTempFileStream and
	/// IReps.CloseServerStream), and the client's file it was saved to once it has been fetched.
	/// </summary>
	[Serializable]
	public class XMLServerExportStreams
	{
		public Guid StreamID;
		public string ClientFullFileName;
	}
}
