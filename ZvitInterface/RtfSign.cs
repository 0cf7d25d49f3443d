using System;

namespace ZvitInterface
{
	/// <summary>
	/// The signature of one part of a primary document (the document, an appendix or a protocol): the signed data and
	/// who signed it.
	/// </summary>
	[Serializable]
	public class RtfSign
	{
		public RtfSign(long appendixCode)
		{
			AppendixCode = appendixCode;
		}

		/// <summary>The code of the part the signature is of.</summary>
		public long AppendixCode;

		public byte[] DataWithSign;

		public DocSignState SignState;

		public string SignerDrfo;

		public string SignerName;
	}
}
