/*
 * Serializable signing rule passed through IRTFSignSettings: GetSettingsHead returns a collection
 * of them, GetSettingsDetails returns one by int code, and SaveSettings takes one back. Besides
 * its scalar settings, it carries condition lists (Tags, Sums, Partners, DocTypes, CharCodes), the
 * Signs entries with their signers, and the Responsibles.
 */
using System;

namespace ZvitInterface.RTFDoc
{
	[Serializable]
	public class HBSignsMatrix
	{
		public int AutoSign { get; set; }
		public int AutoVisa { get; set; }
		public int Code { get; set; }
		public object Conditions { get; set; }
		public string Name { get; set; }
		public int Org { get; set; }
		public int Priority { get; set; }
		/// <summary>
		/// These lists and Signs start empty, so a new rule can take Add calls and be iterated
		/// without null checks.
		/// </summary>
		public System.Collections.Generic.List<ZvitInterface.RTFDoc.HBmatrixTag> Tags { get; set; } = new System.Collections.Generic.List<ZvitInterface.RTFDoc.HBmatrixTag>();
		public System.Collections.Generic.List<ZvitInterface.RTFDoc.HBMatrixSum> Sums { get; set; } = new System.Collections.Generic.List<ZvitInterface.RTFDoc.HBMatrixSum>();
		// the rule's conditions by partner (EDRPOU), document kind and template's char code (UCPDocSignSettings)
		public System.Collections.Generic.List<ZvitInterface.RTFDoc.HBMatrixPartner> Partners { get; set; } = new System.Collections.Generic.List<ZvitInterface.RTFDoc.HBMatrixPartner>();
		public System.Collections.Generic.List<ZvitInterface.RTFDoc.HBMatrixDocType> DocTypes { get; set; } = new System.Collections.Generic.List<ZvitInterface.RTFDoc.HBMatrixDocType>();
		public System.Collections.Generic.List<ZvitInterface.RTFDoc.HBMatrixCharCode> CharCodes { get; set; } = new System.Collections.Generic.List<ZvitInterface.RTFDoc.HBMatrixCharCode>();
		public ZvitInterface.RTFDoc.RTFDocRoute? Route { get; set; }
		public System.Collections.Generic.List<ZvitInterface.RTFDoc.HBOrgSignsMatrix> Signs { get; set; } = new System.Collections.Generic.List<ZvitInterface.RTFDoc.HBOrgSignsMatrix>();
		/// <summary>
		/// Unlike the lists above, this has no initializer, so it stays null until assigned.
		/// </summary>
		public System.Collections.Generic.List<ZvitInterface.RTFDoc.HBMatrixPerson> Responsibles { get; set; }
		public int? UseAuto { get; set; }
	}
}
