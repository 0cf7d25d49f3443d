/*
 * One serializable row holding EDRPOU and INN codes, a name, Svd and a dtBeg–dtEnd span.
 */
using System;

namespace ZvitInterface.RegisterContragentInDPA
{
	[Serializable]
	public class RegVATActualRow
	{
		public string EDRPOU;
		public string INN;
		public System.DateTime dtBeg;
		public System.DateTime dtEnd;
		public string Name;
		public string Svd;
	}
}
