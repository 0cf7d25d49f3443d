using System;

namespace ZvitInterface
{
	public interface IDocFlowPostamt
	{
		bool CheckLoadCertificate(object userID, out string docFlowCheckMessage);
		byte[] LoadCertificate(long idUser);
	}
}
