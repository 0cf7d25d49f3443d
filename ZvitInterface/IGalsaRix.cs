using System;

namespace ZvitInterface
{
	public interface IGalsaRix
	{
		void GetRepRstDocCountForRst(object currentFirm, object userID, object perType, object perDate, object curPartCode, bool p6, object showNewRepsInRst, object editForm, bool p9, out object p10, bool p11, ZvitInterface.ZFormPartSubSys all, ZvitInterface.DocMoveType manual, out object tblCNT);
	}
}
