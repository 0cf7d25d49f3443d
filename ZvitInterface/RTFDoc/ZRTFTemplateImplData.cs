using System;

namespace ZvitInterface.RTFDoc
{
	[Serializable]
	public class ZRTFTemplateImplData : IDisposable
	{
		public string AllNullFormatedValue;
		public bool AllowSendWithError;
		public string Caption;
		public string CharCode;
		public string Comment;
		public object CrtDate;
		public int CrtUser;
		public bool DisableNegativeValues;
		public string DocName;
		public bool ExistsFileExt;
		public bool ExistsHelpFields;
		public ZvitData.TmplDS.FORMRow FTmplData;
		public int FormPart;
		public int FormPrtGrp;
		public string GUID;
		public bool HasImages;
		public int IdGrp;
		public bool Import;
		public System.DateTime ModDate;
		public int ModUser;
		public string NullFormatedValue;
		public string OwnerEDRPOU;
		public object PartName;
		public int PctOpType;
		public int PctType;
		public string PrevCharCode;
		public ZvitInterface.RTFDoc.RTFDocPart RTFPart;
		public ZvitInterface.RTFDoc.RTFDocRoute Route;
		public int? RoutePosition;
		public MELVILIA.Document.RTFDocument RtfDocTmpl;
		public System.Collections.Generic.List<ZvitInterface.RTFDoc.ZRTFTemplateImplData> RtfDodTmplList;
		public int SDocType;
		public ZvitInterface.ZFormPartSubSys SubSystemType;
		public ZvitData.RTFTmplDS TmplDS;
		public ZvitData.RTFTmplDS.RDTMPLLINKSRow TmplLinkRow;
		public bool isCopied;

		/// <summary>Lets go of the template's document.</summary>
		public void Dispose()
		{
			if (RtfDocTmpl != null)
			{
				RtfDocTmpl.Dispose();
				RtfDocTmpl = null;
			}
		}
	}
}
