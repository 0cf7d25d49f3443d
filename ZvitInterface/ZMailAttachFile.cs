using System;

namespace ZvitInterface
{
	/// <summary>
	/// A file attached to an e-mail the server sends (EmailSendOptions.AttachFiles): its name and contents.
	/// </summary>
	[Serializable]
	public class ZMailAttachFile
	{
		public ZMailAttachFile(string fileName, byte[] data)
		{
			FileName = fileName;
			Data = data;
		}

		public string FileName;

		public byte[] Data;
	}
}
