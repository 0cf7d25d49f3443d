using System;

namespace ZvitInterface.RTFDoc
{
	[Serializable]
	public class HBSignsMatrix
	{
		public int AutoSign;
		public int AutoVisa;
		public int Code;
		public object Conditions;
		public string Name;
		public int Org;
		public int Priority;
		public System.Collections.Generic.List<ZvitInterface.RTFDoc.HBmatrixTag> Tags = new System.Collections.Generic.List<ZvitInterface.RTFDoc.HBmatrixTag>();
		public System.Collections.Generic.List<ZvitInterface.RTFDoc.HBMatrixSum> Sums = new System.Collections.Generic.List<ZvitInterface.RTFDoc.HBMatrixSum>();
		// the rule's conditions by partner (EDRPOU), document kind and template's char code (UCPDocSignSettings)
		public System.Collections.Generic.List<ZvitInterface.RTFDoc.HBMatrixPartner> Partners = new System.Collections.Generic.List<ZvitInterface.RTFDoc.HBMatrixPartner>();
		public System.Collections.Generic.List<ZvitInterface.RTFDoc.HBMatrixDocType> DocTypes = new System.Collections.Generic.List<ZvitInterface.RTFDoc.HBMatrixDocType>();
		public System.Collections.Generic.List<ZvitInterface.RTFDoc.HBMatrixCharCode> CharCodes = new System.Collections.Generic.List<ZvitInterface.RTFDoc.HBMatrixCharCode>();
		public ZvitInterface.RTFDoc.RTFDocRoute? Route;
		public System.Collections.Generic.List<ZvitInterface.RTFDoc.HBOrgSignsMatrix> Signs = new System.Collections.Generic.List<ZvitInterface.RTFDoc.HBOrgSignsMatrix>();
		public System.Collections.Generic.List<ZvitInterface.RTFDoc.HBMatrixPerson> Responsibles;
		public int? UseAuto;
	}
}
