/*
 * Builds the byte requests of certificate administration: comments, files, archives, incoming
 * lists, replies, dates, prolongation and funds checks. InvokeServer takes such a request with the
 * user and returns bytes. GetServerCert returns the server's certificate, and GetReq turns a
 * message into a document.
 */
using System;

namespace ZvitInterface
{
	public interface ICertAdm
	{
		byte[] AddARCommentReq(long rId, string comment, string certName);
		byte[] AutoProlongReq();
		ZvitInterface.ZDocumentImplData GetReq(object currentFirm, byte[] v81Msg);
		byte[] GetServerCert(object userID);
		byte[] InvokeServer(object userID, byte[] eReq);
		byte[] MakeArchiveReq(System.DateTime p1, System.DateTime p2, object selectedIndex);
		byte[] MakeAutoAcceptReq();
		byte[] MakeGetFileReq(long rId, string fname);
		byte[] MakeGetReqReq(long p1, long? p2);
		byte[] MakeIncomingReq(System.DateTime p1, System.DateTime p2, int p3);
		byte[] MakeSaveRplReq(long rId, int p2, byte[] signature, string certName);
		byte[] SaveDatesReq(long p1, System.DateTime certDtStart, System.DateTime certDtEnd, string selCertName);
		byte[] UploadValues(string checkingUrl, System.Collections.Generic.List<string> edrpous, string certSerial, object userID);
		byte[] MakeOpenedReq(long id);
		byte[] HaveMoneyReq(string haveMoneys, string edrpous, bool isSmartId);
	}
}
