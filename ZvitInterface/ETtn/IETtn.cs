using System;

namespace ZvitInterface.ETtn
{
	public interface IETtn
	{
		void AddAppendix(object currentFirm, object fCardCode, ZvitInterface.ETtn.ETtnAppendixModel appendix, byte[] p4);
		void DelAppendix(object code);
		object GetAppendixies(long fCardCode);
		ZvitInterface.ETtn.ETtnSendResultBase SendDoc(long fCardCode, long userID, byte[] header, bool p4);
		/// <summary>The stored appendix's file.</summary>
		byte[] GetAppendixData(long code);
		/// <summary>Sends the appendix to the central database under the signed header.</summary>
		ZvitInterface.ETtn.ETtnSendResultBase SendAppendix(long code, long userID, byte[] header);
		/// <summary>Rejects the received appendix under the signed header.</summary>
		ZvitInterface.ETtn.ETtnSendResultBase RejectAppendix(long code, long userID, byte[] header);
		/// <summary>Receives the e-waybills addressed to the firm under its signed identification and query.</summary>
		ZvitInterface.ETtn.ETtnSendResultBase ReceiveDocs(long firm, long userID, byte[] signedId, byte[] signedHeader);
	}
}
