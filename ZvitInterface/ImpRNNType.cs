using System;

namespace ZvitInterface
{
	public enum ImpRNNType
	{
		ReplaceKvitanOtrymuvachNoDel,
		AddToExist,
		NEWPORTION,
		INSERT,
		REPLACE,
		PostNew,
		PostNewCur,
		PostCur,
		AddNew,
		AddReplace,
		Portion,
		// the register's import dialog's choices (FormNaklSelPer) as DocNaklRst.ImpNaklRstFromDisk reads them: a new
		// portion (no question asked) is REPLACE's last portion + 1, the rows replaced (asked) NEWPORTION's register
		// of the period anew, the rows added INSERT's
		ReplaceNewPortion = REPLACE,
		Replace = NEWPORTION,
		Add = INSERT,
	}
}
