using System;
using System.Text;
using System.Xml;
using ZvitInterface;

namespace ZvitShared.Helpers
{
    /// <summary>
    /// The texts of a document's journal that the props tab, the receipts' view and the mail protocol show alike
    /// (how a message went or came, what a receipt says). The client's DocPropsHelper builds on it.
    /// </summary>
    public class DocPropsHelperCom
    {
        /// <summary>
        /// The way a message of the journal went or came, in words; the address kind is named after it when the
        /// message did not go straight to its addressee.
        /// </summary>
        /// <summary>
        /// Whether a journal operation gets a tab of its own among a document's properties: every operation but the
        /// document's own "not sent" state (thin evidence: no file lists the kinds; the callers keep only the
        /// operations that came with a file).
        /// </summary>
        public static bool IsPropsOper(DocSendStt operType)
        {
            return operType != DocSendStt.NotSend && operType != DocSendStt.None;
        }

        /// <summary>The same for an e-waybill's operations (no file shows a kind of theirs that differs).</summary>
        public static bool IsPropsETtnOper(DocSendStt operType)
        {
            return IsPropsOper(operType);
        }

        public static string GetExchangeMsgWayStr(ExchangeMsgWay way, MailAddrType addrType, bool isReceive)
        {
            string text;
            switch (way)
            {
                case ExchangeMsgWay.emwInternet:
                    text = "Інтернет";
                    break;
                case ExchangeMsgWay.emwPostamt:
                    text = "поштамт";
                    break;
                case ExchangeMsgWay.WayEMail:
                case ExchangeMsgWay.Mail:
                    text = "електронна пошта";
                    break;
                case ExchangeMsgWay.Direct:
                    text = "напряму";
                    break;
                case ExchangeMsgWay.Local:
                    text = "локально";
                    break;
                default:
                    text = way.ToString();
                    break;
            }
            if (addrType != MailAddrType.DirectWay && addrType != MailAddrType.Direct)
                text += " (" + addrType + ")";
            return text;
        }

        /// <summary>
        /// What a receipt in XML says, one "name: value" line for each element that holds text; an empty
        /// string when the text is not XML. The form code and the operation pick nothing yet: every receipt
        /// is read the same way.
        /// </summary>
        public static string GetDocKVTInfo(long formCode, string xmlText, DocSendStt operType)
        {
            XmlDocument doc = new XmlDocument();
            try
            {
                doc.LoadXml(xmlText);
            }
            catch (XmlException)
            {
                return string.Empty;
            }
            StringBuilder sb = new StringBuilder();
            foreach (XmlNode node in doc.SelectNodes("//*[not(*)]"))
            {
                if (!String.IsNullOrWhiteSpace(node.InnerText))
                    sb.AppendLine(node.Name + ": " + node.InnerText.Trim());
            }
            return sb.ToString().TrimEnd();
        }

        private static ZvitData.DocJournalDS.CARDSENDSTTDataTable _SendSttNames;

        /// <summary>The operation's name in the book of send states; the state's own name when the book has none.</summary>
        public static string GetOperName(DocSendStt opType)
        {
            return FindSendSttName(opType) ?? opType.ToString();
        }

        /// <summary>
        /// The document's state in words as the props tab shows it (DocPropsHelper.GetStateName): the send state's name in
        /// the book of send states (thin evidence: the firm, the status, the flags and the subsystem change no text that a
        /// file shows).
        /// </summary>
        public static string GetStateName(long firm, DocSendStt sendStt, DocStatus docStatus, bool sendRepsToMain, ZFormPartSubSys subsys, int p6)
        {
            return GetOperName(sendStt);
        }

        private static string FindSendSttName(DocSendStt opType)
        {
            if (_SendSttNames == null)
                _SendSttNames = ObjHelper.GetReps.GetCardSttNames();
            foreach (ZvitData.DocJournalDS.CARDSENDSTTRow row in _SendSttNames)
            {
                if (row.CODE == (long)opType && !row.IsNAMENull() && row.NAME.Length > 0)
                    return row.NAME;
            }
            return null;
        }

        /// <summary>
        /// The parts of a journal operation's notes, one a line: the time the message went, its text and the remark
        /// that goes with it (the props tab shows them as "Час відправки", "Текст" and "Увага!"). A part the notes do
        /// not hold leaves its argument as it was.
        /// </summary>
        public static void CheckParseOperNotes(string notes, ref string sentTime, ref string text, ref string remark)
        {
            if (string.IsNullOrEmpty(notes))
                return;
            string[] parts = notes.Replace("\r", string.Empty).Split('\n');
            if (parts.Length > 0 && parts[0].Length > 0) sentTime = parts[0];
            if (parts.Length > 1 && parts[1].Length > 0) text = parts[1];
            if (parts.Length > 2 && parts[2].Length > 0) remark = parts[2];
        }
    }
}
