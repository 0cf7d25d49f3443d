/*
 * Enum without explicit values, so each member's number is its position, counted from Unknown at
 * 0. Inserting or reordering members therefore changes every number after that point.
 */
using System;

namespace ZvitInterface.DocFlow
{
	public enum DFXchgCode
	{
		Unknown,
		OutUPS,
		MailSent,
		NA,
		WaitSendToDpa,
		WaitSendToMail,
		Boss,
		Head,
		Secretary,
		OfficeWorker,
		xchgNone,
		xchgoutAuto,
		xchginAuto,
		None,
		XchgCodeServToBuyer,
		XchgCodeBuyerToBuh,
		XchgCodeSellerToServ,
		Rdoc,
		__Nothing,
		ExchangeSended,
		SendErr,
		MailOnModeration,
		XChgPaperWay,
		XChgElectronicalWay,
		XChgDualWay,
		DpaSigning,
		Telegrams,
		Undefined,
		DoNotExchange,
		Direct,
		Electron,
		Exch,
		REP,
		Income,
		Dod,
		dfXchgSimple,
	}
}
