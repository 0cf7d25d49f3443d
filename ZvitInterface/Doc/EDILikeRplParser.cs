using System;
using ZvitInterface.Mail;

namespace ZvitInterface.Doc
{
	[Serializable]
	public class EDILikeRplParser
	{
		/// <summary>
		/// The text of a delivery receipt (the journal's operations 14 and 186): the document of the card delivered to
		/// its recipient, with the recipient's EDRPOU and the date of delivery where the transport header gives them;
		/// null with no header (thin evidence: the name and its one caller, which shows the text in the mail protocol).
		/// </summary>
		public static string CreateDeliveredRplText(long cardCode, MailHeader transHeader)
		{
			if (transHeader == null)
				return null;
			string docName = null;
			ZvitData.RepDS.CARDFULLDataTable cards = ObjHelper.GetReps.GetCardByCardId(cardCode, false);
			if (cards != null && cards.Count > 0 && cards[0]["DOCNAME"] != DBNull.Value)
				docName = cards[0]["DOCNAME"].ToString();
			string text = "Документ доставлено одержувачу";
			if (!string.IsNullOrEmpty(docName))
				text += ": " + docName;
			string receiver = transHeader.GetValue(MailHeader.HeaderKeys.HdrRcvEDRPOU, string.Empty);
			if (receiver.Length > 0)
				text += "\r\nОдержувач (ЄДРПОУ): " + receiver;
			string date = transHeader.GetValue(MailHeader.HeaderKeys.HdrRcvDate, string.Empty);
			if (date.Length > 0)
				text += "\r\nДата доставки: " + date;
			return text + "\r\n";
		}
	}
}
