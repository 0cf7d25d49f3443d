using System;

namespace ZvitInterface.RTFDoc
{
	[Serializable]
	public class RTFDocCrtParam
	{
		public ZvitInterface.RTFDoc.RTFDocPart _RtfDocPart;
		public bool GenGUID;
		public bool GetGlobalTemplateWithListUpdate;
		public bool IsUserTmpl;
		public int CtrlSum;
		public int IDOrg;
		public object Name;
		public string Guid;
		public string CharCode;
		public string GlobalEdrpou;
		public string DocId;
	}
}
