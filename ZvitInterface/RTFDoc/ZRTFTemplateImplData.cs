using System;

namespace ZvitInterface.RTFDoc
{
	/// <summary>A primary document's template: the form template's members and the RTF template's own.</summary>
	[Serializable]
	public class ZRTFTemplateImplData : ZTemplateImplData, IDisposable
	{
		public string Caption;
		public string Comment;
		public object CrtDate;
		public int CrtUser;
		public string DocName;
		public string GUID;
		public int IdGrp;
		public bool Import;
		public System.DateTime ModDate;
		public int ModUser;
		public string PartName;
		public int PctOpType;
		public int PctType;
		public string PrevCharCode;
		public ZvitInterface.RTFDoc.RTFDocPart RTFPart;
		public ZvitInterface.RTFDoc.RTFDocRoute Route;
		public int? RoutePosition;
		public MELVILIA.Document.RTFDocument RtfDocTmpl;
		public System.Collections.Generic.List<ZvitInterface.RTFDoc.ZRTFTemplateImplData> RtfDodTmplList;
		public int SDocType;
		public ZvitData.RTFTmplDS TmplDS;
		// the designer's own link row of a child template (a data row is no serializable member)
		[NonSerialized]
		public ZvitData.RTFTmplDS.RDTMPLLINKSRow TmplLinkRow;
		public bool isCopied;

		public ZRTFTemplateImplData()
		{
		}

		/// <summary>A template known by its data set only, as the template designer's preview makes it.</summary>
		public ZRTFTemplateImplData(ZvitData.RTFTmplDS tmplDS)
		{
			TmplDS = tmplDS;
		}

		/// <summary>The number of the document made from the template (its card's NUM).</summary>
		public string DocNum
		{
			get { return TmplDS == null || TmplDS.RDCARD.Count == 0 || TmplDS.RDCARD[0].IsNUMNull() ? null : TmplDS.RDCARD[0].NUM; }
		}

		/// <summary>The date of the document made from the template (its card's DOCDATE).</summary>
		public System.DateTime? DocDate
		{
			get { return TmplDS == null || TmplDS.RDCARD.Count == 0 || TmplDS.RDCARD[0].IsDOCDATENull() ? (System.DateTime?)null : TmplDS.RDCARD[0].DOCDATE; }
		}

		/// <summary>
		/// What the template says of its documents, read from the template's document as it was opened for the user
		/// (the server opens a template for a user, so the user's number names whose copy this is).
		/// </summary>
		public RTFTemplate GetRTFTemplate(long userId = 0)
		{
			return new RTFTemplate(CharCode, RtfDocTmpl);
		}

		/// <summary>Lets go of the template's document.</summary>
		public override void Dispose()
		{
			if (RtfDocTmpl != null)
			{
				RtfDocTmpl.Dispose();
				RtfDocTmpl = null;
			}
			base.Dispose();
		}
	}
}
