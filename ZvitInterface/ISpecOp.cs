using System;

namespace ZvitInterface
{
	public interface ISpecOp
	{
		void CheckDbId(object userID, object sDOAddr);
		bool GetSdoUseSync(long currentFirm);
		void ResetDbId();
		void SetSdoUseSync(object currentFirm, object @checked);
		int SendWebDoc(long userID, string fileName, System.Collections.Generic.List<ZvitInterface.SpecOpWebDocContact> recipients, out string url);
		/// <summary>
		/// Publishes the firm's document (the block made for the exchange operator, under the firm's signed id) at the
		/// operator's address for the recipients to sign by a link: 0 or the operator's code; the signer's name (or the
		/// operator's text), the version of the document's data it keeps and the link back.
		/// </summary>
		int SendUrl(long userID, string sdoAddr, byte[] signedId, byte[] block, System.Collections.Generic.List<ZvitInterface.SpecOpWebDocContact> recipients,
			out string signerName, out long docVer, out string url);
	}
}
