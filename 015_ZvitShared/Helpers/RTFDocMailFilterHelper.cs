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
	}
}
