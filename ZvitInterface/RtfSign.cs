using System;

namespace ZvitInterface
{
	/// <summary>
	/// The signature of a document's attachment: the attachment's code, its data with the signature, and the
	/// signer's code (DRFO), name and kind of signature.
	/// </summary>
	[Serializable]
	public class RtfSign
	{
		public long Code;
		public byte[] DataWithSign;
		public string SignerDrfo;
		public string SignerName;
		public ZvitInterface.DocSignState SignState;

		public RtfSign(long code)
		{
			Code = code;
		}
	}
}
