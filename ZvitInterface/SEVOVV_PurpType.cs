using System;

namespace ZvitInterface
{
	/// <summary>
	/// The purpose of an electronic-interaction (SEVOVV) document: the codes of the HBPURPDOC book's PURPTYPE.
	/// Purposes from system on are the system's own (no copy, no answer).
	/// </summary>
	public enum SEVOVV_PurpType
	{
		Unknown = 0,
		Reporting = 1,
		Reglament = 2,
		system = 7,
		NaklRegisterCodeAnswer = 8,
	}
}
