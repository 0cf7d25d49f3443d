using System;

namespace ZvitInterface
{
	/// <summary>
	/// What IAppendixRD.CreateAppendicesByDocument makes of a document: its printed form as appendices of another card
	/// (AppendixCardCode), put into the card when InsertAppendicies is set, printed with or without the signatures' and
	/// stamps' pictures and with the short currency names, as the bank statement's view asks for its attached
	/// certificates (UCBankDoc).
	/// </summary>
	[Serializable]
	public class CreateAppendiciesParams
	{
		public CreateAppendiciesParams(ZDocumentImplData document, long userId, long firmCode)
		{
			Document = document;
			UserId = userId;
			FirmCode = firmCode;
		}

		public ZDocumentImplData Document { get; private set; }
		public long UserId { get; private set; }
		public long FirmCode { get; private set; }
		public bool InsertAppendicies { get; set; }
		public long AppendixCardCode { get; set; }
		public bool PrintSignImages { get; set; }
		public bool PrintStampImages { get; set; }
		public bool UseShortCurrency { get; set; }
	}
}
