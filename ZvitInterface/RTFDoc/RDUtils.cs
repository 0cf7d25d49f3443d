using System;
using System.Collections.Generic;

namespace ZvitInterface.RTFDoc
{
	[Serializable]
	public class RDUtils
	{
		private static Dictionary<long, SDocItem> _DocTypeNames;

		/// <summary>
		/// The document kinds of the book HBSDOC (IRTFTmpl.GetHBSDOCSpr) by their codes, read from the server once.
		/// </summary>
		public static Dictionary<long, SDocItem> DocTypeNames
		{
			get
			{
				if (_DocTypeNames == null)
				{
					Dictionary<long, SDocItem> names = new Dictionary<long, SDocItem>();
					foreach (ZvitData.RTFTmplDS.HBSDOCRow row in ObjHelper.GetRTFTmpl.GetHBSDOCSpr())
					{
						names[row.CODE] = new SDocItem()
						{
							Code = row.CODE,
							Name = row.IsNAMENull() ? string.Empty : row.NAME,
							Num = row.IsNUMNull() ? string.Empty : row.NUM
						};
					}
					_DocTypeNames = names;
				}
				return _DocTypeNames;
			}
		}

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
					return DocSendStt.NadForDirSign;
				case DocSignState.Buh:
				case DocSignState.Accountant:
					return DocSendStt.ForBuhSign;
				case DocSignState.Stamp:
				case DocSignState.SignState_Stamp:
				case DocSignState.StateSignerStamp:
					return DocSendStt.PosForStampSign;
				default:
					return DocSendStt.ForManagerSign;
			}
		}

		/// <summary>
		/// The journal state of a signature made on an answer, by the signer's role (as the document's own signing
		/// journals it): the accountant's, the director's, the stamp's, the employee's, the registrator's, the
		/// individual's; any other the accountant's.
		/// </summary>
		public static DocSendStt GetRplSendSttForSignState(DocSignState signState)
		{
			switch (signState)
			{
				case DocSignState.SIGN_DIRECTOR:
					return DocSendStt.SignedDirector;
				case DocSignState.SIGN_STAMP:
					return DocSendStt.SignedStamp;
				case DocSignState.SIGN_EMPLOYEE:
					return DocSendStt.SignedEmployee;
				case DocSignState.SIGN_REGISTRATOR:
					return DocSendStt.SignedRegistrator;
				case DocSignState.SIGN_INDIVIDUAL:
					return DocSendStt.SignedIndividual;
				default:
					return DocSendStt.SignedAccountant;
			}
		}
	}
}
