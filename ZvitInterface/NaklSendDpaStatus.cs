using System;

namespace ZvitInterface
{
	public enum NaklSendDpaStatus
	{
		MoveSended,
		InSended,
		MoveReceived,
		FilingTransAndTranfSave,
		ConfirmProc,
		NotTrNoControl,
		AgreeOrDeclarChTrF,
		UNDEFINED,
		ACCEPTED,
		CONFIRMED,
		CANCELED,
		RECEIVED,
		SRCV,
		SSND,
		SRCVCANCEL,
	}
}
