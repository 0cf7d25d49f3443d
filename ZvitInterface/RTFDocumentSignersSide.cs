using System;

namespace ZvitInterface
{
	public enum RTFDocumentSignersSide
	{
		Outbox,
		RTFDocSignersSideDstn,
		RTFDocSignersSideSrc,
		Rd,
		Counterpart,
		Rst,
		Sender,
		Reciever,
		Receiver,
		Personal,
		Counterparty,
		OnPrint1,
		Client,
		Donor,
		Unknown,
		Taker,
		e_ds_Client,
		Service,
		SenderSigners,
		ReceiverSigners,
		// the document's creator (written with a Cyrillic first letter by UCDoc): the sending side
		Сreator = Sender,
	}
}
