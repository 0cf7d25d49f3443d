using System;

namespace ZvitInterface.RTFDoc
{
	/// <summary>
	/// The group of document kinds whose templates a list shows.
	/// </summary>
	public enum RtfDocGrpType
	{
		RTFDocs,
		RTFProvodki,
		PCTNakl,
		SoleDoc,
		SoleLetter,
		AgreementSchedule,
		OP,
		OP_TMPL,
		TK,
		TK2Doc,
	}
}
