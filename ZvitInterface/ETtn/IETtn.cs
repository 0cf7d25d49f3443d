using System;

namespace ZvitInterface.ETtn
{
	public interface IETtn
	{
		void AddAppendix(object currentFirm, object fCardCode, ZvitInterface.ETtn.ETtnAppendixModel appendix, byte[] p4);
		void DelAppendix(object code);
		object GetAppendixies(long fCardCode);
		ZvitInterface.ETtn.ETtnSendResultBase SendDoc(long fCardCode, long userID, byte[] header, bool p4);
	}
}
