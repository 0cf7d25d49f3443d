using System;

namespace ZvitInterface.Mail
{
	/// <summary>
	/// The kinds of documents sent to the partner's document flow as flags (an e-document's addition, an
	/// e-document's acquittance); the sender casts their union to MailHeader.KvtDocType.
	/// </summary>
	[Flags]
	public enum DocType
	{
		EDocAddon = 1,
		AquitanceEDoc = 2,
	}
}
