/*
 * A serializable row holding only the two codes RegVATActualRow also starts with.
 */
using System;

namespace ZvitInterface.RegisterContragentInDPA
{
	[Serializable]
	public class RegVATReqRow
	{
		public string EDRPOU;
		public string INN;
	}
}
