using System;
using System.Collections.Generic;

namespace ZvitInterface
{
	/// <summary>
	/// An e-mail that the server sends for an organisation through its mail settings (IZMail.SendEmail): to whom, the
	/// subject and text, and the attachments, given as name and contents or as ZMailAttachFile.
	/// </summary>
	[Serializable]
	public class EmailSendOptions
	{
		public long IdOrg;

		public string Recipient;

		public string Subject;

		public string Text;

		public bool IsHtml;

		public List<(string name, byte[] content)> Attachments;

		public List<ZMailAttachFile> AttachFiles;

		public long UserId;
	}
}
