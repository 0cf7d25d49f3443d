/*
 * Six event kinds with implicit values 0 (Edocument) to 5 (RTFOperation).
 */
using System;

namespace ZvitInterface.RTFDoc
{
	public enum EventType
	{
		Edocument,
		MKPMail,
		Operation,
		Appointment,
		Note,
		RTFOperation,
	}
}
