using System;

namespace ZvitInterface
{
	public interface IDocFlowPostamt
	{
		bool CheckLoadCertificate(object userID, out string docFlowCheckMessage);
		byte[] LoadCertificate(long idUser);
		/// <summary>Hands the documents to the post office from the firm (EDRPOU, branch) and user, as the kind of document given.</summary>
		ZvitShared.MailFiltering.ProcessResult Send(ZvitInterface.DocFlowPostamtSupport.DocumentInData[] documents, string edrpou, string dept, long idUser,
			ZvitInterface.DocFlowPostamtSupport.DocumentType documentType);
	}
}
