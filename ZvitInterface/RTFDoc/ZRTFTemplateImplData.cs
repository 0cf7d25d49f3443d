using System;

namespace ZvitInterface.RTFDoc
{
	[Serializable]
	public class ZRTFTemplateImplData
	{
		public System.DateTime ModDate;
		public ZvitInterface.RTFDoc.RTFDocPart RTFPart;
		public int? RoutePosition;
		public System.Collections.Generic.List<ZvitInterface.RTFDoc.ZRTFTemplateImplData> RtfDodTmplList;
		public bool isCopied;
		public bool Import;
		public int PctType;
		public int ModUser;
		public int SDocType;
		public int IdGrp;
		public int CrtUser;
		public int PctOpType;
		public int FormPart;
		public object PartName;
		public object CrtDate;
		public object TmplDS;
		public string PrevCharCode;
		public string Comment;
		public string Caption;
		public string GUID;
		public string CharCode;
		public string DocName;
	}
}
