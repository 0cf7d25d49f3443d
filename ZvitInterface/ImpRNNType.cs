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
		ReplaceNewPortion,
		Replace,
		Add,
	}
}
