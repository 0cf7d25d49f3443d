using System;

namespace ZvitInterface.RTFDoc
{
	[Serializable]
	public class RDUtils
	{
		/// <summary>
		/// The state of a document whose signature is next due from the signer of this kind: for the director's,
		/// the accountant's or the stamp's signature, or for a signature of anybody else.
		/// </summary>
		public static DocSendStt GetSendSttForSignState(DocSignState signState)
		{
			switch (signState)
			{
				case DocSignState.Director:
				case DocSignState.Dir:
				case DocSignState.SSDirector:
				case DocSignState.Chief:
					return DocSendStt.NadForDirSign;
				case DocSignState.Buh:
				case DocSignState.Accountant:
				case DocSignState.SSChiefAccountant:
					return DocSendStt.ForBuhSign;
				case DocSignState.Stamp:
				case DocSignState.Seal:
				case DocSignState.SignState_Stamp:
				case DocSignState.StateSignerStamp:
					return DocSendStt.PosForStampSign;
				default:
					return DocSendStt.ForManagerSign;
			}
		}
	}
}
