/*
 * Holds a VAT document's form code, card code and listed states.
 */
using System;

namespace ZvitInterface
{
	[Serializable]
	public class VATDocInfoItem
	{
		public long FormCode;
		public long CardCode;
		public System.Collections.Generic.List<ZvitInterface.VATDocStt> States;
	}
}
