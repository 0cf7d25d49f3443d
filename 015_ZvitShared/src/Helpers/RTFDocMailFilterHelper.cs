using System;
using System.Collections.Generic;
using System.Text;
using ZvitInterface;
using ZvitInterface.RTFDoc;

namespace ZvitShared.Helpers
{
	/// <summary>
	/// What the sending and the mail filter of primary documents ask of a document: its template and the note the
	/// journal keeps of a link sent to it.
	/// </summary>
	public static class RTFDocMailFilterHelper
	{
		/// <summary>The template of the document of the card (for the user, with its access), or null.</summary>
		public static RTFTemplate GetTemplateByCode(long cardCode, long userId = 0)
		{
			ZDocumentImplData document = ObjHelper.GetReps.OpenDocumentForProp(cardCode);
			return document == null ? null : document.GetRTFTemplate(userId);
		}

		/// <summary>The template of the GUID the document of the card was made from, for the user; or null.</summary>
		public static RTFTemplate GetTemplalte(string guid, long cardCode, long userId)
		{
			return GetTemplateByCode(cardCode, userId);
		}

		/// <summary>True when the template of the card's document has many sides (a route of several firms).</summary>
		public static bool IsTemplateMultisided(long cardCode, long userId)
		{
			RTFTemplate template = GetTemplateByCode(cardCode, userId);
			return template != null && template.HasMultiSides;
		}

		/// <summary>
		/// True when the template of the document (its primary-document template) is marked for auto-edition: its
		/// attribute doc_autoedition is "1", as the template attributes' dialog stores its box.
		/// </summary>
		public static bool HasAutoEditionAttribute(ZDocumentImplData document, UncompletedReply reply)
		{
			ZRTFTemplateImplData template = document == null ? null : document.FTmpl as ZRTFTemplateImplData;
			string value;
			return template != null && template.RtfDocTmpl != null && template.RtfDocTmpl.Attributes != null
				&& template.RtfDocTmpl.Attributes.TryGetValue("doc_autoedition", out value) && value == "1";
		}

		/// <summary>
		/// The journal's note of a document sent as a link: the link, then each contact it went to (e-mail, phone);
		/// null when no link was made.
		/// </summary>
		public static string GetLinkNotes(string docUrl, bool onlyHref, List<SpecOpWebDocContact> docSendContacts)
		{
			if (String.IsNullOrEmpty(docUrl))
				return null;
			StringBuilder notes = new StringBuilder(docUrl);
			foreach (SpecOpWebDocContact contact in docSendContacts ?? new List<SpecOpWebDocContact>())
			{
				string address = String.IsNullOrEmpty(contact.EMail) ? contact.Phone : contact.EMail;
				if (!String.IsNullOrEmpty(address))
					notes.Append("; ").Append(address);
			}
			return notes.ToString();
		}

		/// <summary>
		/// Whether the partner the document goes to can receive it: the partner (and, for a route of many sides, each
		/// side's firm but the own one) checked in the partner book by the updater given, else the context's
		/// (the automatic processing's when no message may be shown), as the sending of documents checks its
		/// partners; a failure is named in the protocol. checkExistsOnly: only that the partner is there.
		/// </summary>
		public static bool CheckPartnerExist(Ctx ctx, PrimaryDocInfo docInfo, PartnerInfo pInfo, SendProto proto, bool checkExistsOnly,
			ZvitInterface.Utl.RefBookUpdater updater, bool hideMsgBoxes, List<DocRouteSide> sides = null)
		{
			if (updater == null)
				updater = hideMsgBoxes ? new ZvitInterface.Utl.RefBookUpdaterAutoProc(ctx) : ctx.GetRefBookUpdater();
			updater.CheckPartnerExists = checkExistsOnly;
			updater.ProtocolMode = proto != null;
			pInfo.CardCode = docInfo.Code;
			var partners = new List<PartnerInfo> { pInfo };
			if (sides != null)
			{
				foreach (DocRouteSide side in sides)
				{
					if (String.IsNullOrEmpty(side.SideEDRPOU) || side.SideEDRPOU == ctx.FirmEDRPOU || side.SideEDRPOU == pInfo.EDRPOU)
						continue;
					partners.Add(new PartnerInfo(side.SideEDRPOU, side.SideDept) { CardCode = docInfo.Code, Name = side.SideName });
				}
			}
			updater.PartnersInfo = partners;
			updater.Update();
			bool passed = partners.TrueForAll(p => !p.IsFailed);
			if (proto != null)
				proto.AddRange(updater.Proto);
			if (!passed)
				docInfo.CheckPartnerResult = PartnerCheckDocResult.NoCert;
			return passed;
		}

		/// <summary>
		/// The same check for the RTF view's sending (UCDoc): the route's other sides checked with the partner, by the
		/// context's updater, messages shown; skipPartnerStateCheck: only that the partner is there (checkExistsOnly).
		/// </summary>
		public static bool CheckPartnerExist(Ctx ctx, PrimaryDocInfo docInfo, PartnerInfo pInfo, List<DocRouteSide> routeSides = null,
			bool skipPartnerStateCheck = false)
		{
			return CheckPartnerExist(ctx, docInfo, pInfo, null, skipPartnerStateCheck, null, false, routeSides);
		}

		/// <summary>
		/// The receiving partner's requisites as the document names them: its EDRPOU (SIDE_EDRPOU_K), its name
		/// (SIDE_CD_K) and its branch (SIDE_DEPT_K), as RTFDocMain fills a document's info from them.
		/// </summary>
		public static void GetRcvPartnerRek(ZDocumentImplData docData, out string edrpou, out string name, out string dept)
		{
			MELVILIA.Document.VisualDocument doc = docData.GetDocumentInstance();
			edrpou = doc.GetStringValue("SIDE_EDRPOU_K");
			name = doc.GetStringValue("SIDE_CD_K");
			dept = doc.GetStringValue("SIDE_DEPT_K");
		}

		/// <summary>
		/// The document's place in its route moved to the position a receipt names when it is further on; the place
		/// the document stands at comes back.
		/// </summary>
		public static int UpdateCurrentRoutePosition(long cardCode, int position)
		{
			IRTFs rtfs = ObjHelper.GetRTFs;
			int current = rtfs.GetCurrentPosition(cardCode);
			if (position <= current)
				return current;
			rtfs.SetCurrentPosition(cardCode, position);
			return position;
		}

		/// <summary>The route's sides of the document's template (EDRPOU and department, in the route's order).</summary>
		public static List<DocRouteSide> GetSidesFromDocument(long cardCode)
		{
			RTFTemplate template = GetTemplateByCode(cardCode);
			return template == null ? new List<DocRouteSide>() : template.Sides;
		}

		/// <summary>The route ends with the side at the position: the header says so, or no side stands after it.</summary>
		public static bool IsRouteTerminated(List<DocRouteSide> sides, ZvitInterface.Mail.MailHeader header, int position)
		{
			if (header.GetValue(ZvitInterface.Mail.MailHeader.HeaderKeys.DocRouteTerminated, "0") == "1")
				return true;
			return position > -1 && position + 1 >= sides.Count;
		}

		/// <summary>The side after the position is this firm (its EDRPOU and department): the document comes to it to sign next.</summary>
		public static bool ThisOrgNextInRoute(List<DocRouteSide> sides, int position, string edrpou, string dept)
		{
			int next = position + 1;
			if (next < 0 || next >= sides.Count)
				return false;
			return string.Compare(sides[next].SideEDRPOU, edrpou, true) == 0
				&& string.Compare(sides[next].SideDept ?? string.Empty, dept ?? string.Empty, true) == 0;
		}

		/// <summary>
		/// The document goes to the partner for the first signature: the own side has not signed it (no signing row
		/// of the card has a signature made, SIGNNUM above 0).
		/// </summary>
		public static bool IsFirstSignCondition(long cardCode)
		{
			using (ZvitData.RepDS.DOCSIGNDataTable signs = ObjHelper.GetReps.GetDocumentSigningData(cardCode, null))
			{
				if (signs == null)
					return true;
				foreach (ZvitData.RepDS.DOCSIGNRow row in signs)
					if (!row.IsSIGNNUMNull() && row.SIGNNUM > 0)
						return false;
				return true;
			}
		}
	}
}
