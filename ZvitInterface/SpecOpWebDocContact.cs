using System;
using System.Collections.Generic;

namespace ZvitInterface
{
	[Serializable]
	public class SpecOpWebDocContact
	{
		public string Comment;
		public string EMail;
		public string EmailGuid;
		public string Phone;
		public string SenderEmail;
		public string SenderName;
		public string SenderPhone;
		public string SenderRole;

		/// <summary>
		/// The contacts a link to the document goes to: one for each address of its CONTACT_EMAIL field (the addresses
		/// parted by ';' or ','); none where the field is empty.
		/// </summary>
		public static List<SpecOpWebDocContact> FormContactsFromDocument(MELVILIA.Document.VisualDocument document)
		{
			List<SpecOpWebDocContact> contacts = new List<SpecOpWebDocContact>();
			string emails = document == null ? null : ((MELVILIA.Document.Data.AbstractDocumentRow)document).GetStringValue("CONTACT_EMAIL");
			if (string.IsNullOrEmpty(emails))
				return contacts;
			foreach (string email in emails.Split(new[] { ';', ',' }, StringSplitOptions.RemoveEmptyEntries))
			{
				if (email.Trim().Length != 0)
					contacts.Add(new SpecOpWebDocContact { EMail = email.Trim() });
			}
			return contacts;
		}
	}
}
