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
		/// <summary>Sent to the tax service and waiting for its answer.</summary>
		WaitDPA = 12,
	}
}
