/*
 * Gathers the parameters for creating a primary document from a template. CreateRtfDocOnRtfDoc
 * fills in the char code, owner EDRPOU, organisation, user, GUID flag and today's date before it
 * calls CreateRTFDocument.
 */
using System;

namespace ZvitInterface.RTFDoc
{
	[Serializable]
	public class RTFDocCrtParam
	{
		public string CharCode;
		public long CrtUserId;
		public int CtrlSum;
		public string DocId;
		public bool GenGUID;
		public bool GetGlobalTemplateWithListUpdate;
		public string GlobalEdrpou;
		public string Guid;
		public long IDOrg;
		public bool IsUserTmpl;
		public object Name;
		public string OrgEDRPOU;
		public System.DateTime PerDate;
		public ZvitInterface.RTFDoc.RTFDocPart _RtfDocPart;
		/// <summary>The individual tax numbers and EDRPOU codes of the organisations whose documents come through VALREREL.</summary>
		public static System.Collections.Generic.List<string> VALRERELOrgIPN = new System.Collections.Generic.List<string>();
		/// <summary>
		/// Static, so shared by every instance and not serialized with one.
		/// </summary>
		public static System.Collections.Generic.List<string> VALRERELOrgEdrpou = new System.Collections.Generic.List<string>();
	}
}
