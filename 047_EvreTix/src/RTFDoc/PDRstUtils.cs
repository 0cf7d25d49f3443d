using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using MELVILIA.Config;
using ZvitClientInterface;
using ZvitShared.Client;
using ZvitInterface;
using ZvitInterface.DocFlow;
using ZvitInterface.ExeCryptor;
using ZvitInterface.RTFDoc;

namespace EvreTix.RTFDoc
{
    /// <summary>
    /// The operations of the primary documents register on the documents it lists (and on the one a
    /// view shows), each document given as a DocInfo: what the register row (or the open document)
    /// says of it.
    /// </summary>
    public static class PDRstUtils
    {
        /// <summary>
        /// A document as the register sees it: its card, number, name, send states to the partner
        /// and to the tax office (DPA), route, partner and firm. What the row does not hold stays
        /// null or at its default. The send flags follow the two send states: a document not sent
        /// yet may be sent, one sent may be sent again; one in the recycle bin may be neither.
        /// </summary>
        public class DocInfo
        {
            public long CardCode;
            public string DocNum;
            public string DocName;
            public object SendStt;
            public object Status;
            public int DocType;
            public int Route;
            public object SendPerson;
            public object SendDpa;
            public bool InTrash;
            public string PartnerName;
            public string PartnerDept;
            public bool PropsByStamp;
            public bool PropsByEmail;
            public double SumPDV;
            public DateTime DocDate;
            public string FirmInn;
            public string PartnerInn;
            public string FileName;
            public DFXchgCode? XchgCode;
            public int RoutePosition;
            public long FormCode;
            public long Firm;
            public string PtnEdrpou;
            public string CharCode;
            public NaklProcSpeciality NaklProcSpec;
            public bool SendPossiblityChecked;

            public DocInfo(long? cardCode, object num, object docName, object sendStt, object status,
                int docType = 0, int route = 0, object sendPerson = null, object sendDpa = null, bool inTrash = false,
                string partnerName = null, string partnerDept = null, bool propsByStamp = false, bool propsByEmail = false,
                double sumPDV = 0, DateTime docDate = default(DateTime), string firmInn = null, string partnerInn = null,
                string fileName = null, DFXchgCode? xchgCode = null, int routePosition = 0, long formCode = -1,
                long firm = 0, string ptnEdrpou = null, string charCode = null, object naklProcSpec = null,
                int grpId = -1, object signers = null, object sendPersonName = null, int sideSign = 1)
            {
                CardCode = cardCode ?? 0;
                DocNum = ValueText(num);
                DocName = ValueText(docName);
                SendStt = sendStt;
                Status = status;
                DocType = docType;
                Route = route;
                SendPerson = sendPerson;
                SendDpa = sendDpa;
                InTrash = inTrash;
                PartnerName = partnerName;
                PartnerDept = partnerDept;
                PropsByStamp = propsByStamp;
                PropsByEmail = propsByEmail;
                SumPDV = sumPDV;
                DocDate = docDate;
                FirmInn = firmInn;
                PartnerInn = partnerInn;
                FileName = fileName;
                XchgCode = xchgCode;
                RoutePosition = routePosition;
                FormCode = formCode;
                Firm = firm;
                PtnEdrpou = ptnEdrpou;
                CharCode = charCode;
                if (naklProcSpec is NaklProcSpeciality)
                    NaklProcSpec = (NaklProcSpeciality)naklProcSpec;
            }

            /// <summary>Not sent to the partner yet, and not in the recycle bin.</summary>
            public bool CanSendPartner { get { return !InTrash && CardCode > 0 && !IsSent(SendStt); } }

            /// <summary>Not sent to the DPA yet, and not in the recycle bin.</summary>
            public bool CanSendDPA { get { return !InTrash && CardCode > 0 && !IsSent(SendDpa); } }

            /// <summary>Sent to the partner already: it may go again.</summary>
            public bool CanResendPartner { get { return !InTrash && CardCode > 0 && IsSent(SendStt); } }

            /// <summary>Sent to the DPA already: it may go again.</summary>
            public bool CanResendDPA { get { return !InTrash && CardCode > 0 && IsSent(SendDpa); } }

            /// <summary>An incoming document that waits for its answer may be accepted or rejected.</summary>
            public bool CanAccept { get { return !InTrash && IsWaitingAnswer(); } }

            public bool CanReject { get { return !InTrash && IsWaitingAnswer(); } }

            private bool IsWaitingAnswer()
            {
                DocSendStt? stt = SendState(SendStt);
                return stt == DocSendStt.NewIn || stt == DocSendStt.DeliveredIn || stt == DocSendStt.WaitToSign;
            }

            private static bool IsSent(object state)
            {
                DocSendStt? stt = SendState(state);
                return stt != null && stt != DocSendStt.NotSend && stt != DocSendStt.NewOut && stt != DocSendStt.STTWasNo;
            }

            private static DocSendStt? SendState(object state)
            {
                if (state == null || state is DBNull)
                    return null;
                if (state is DocSendStt)
                    return (DocSendStt)state;
                return (DocSendStt)Convert.ToInt32(state);
            }

            private static string ValueText(object value)
            {
                return value == null || value is DBNull ? null : value.ToString();
            }
        }

        /// <summary>The documents an operation of the register runs on.</summary>
        public class DocInfoList : List<DocInfo>
        {
        }

        /// <summary>
        /// The document of a card as the server reads it for the register; null when the server knows
        /// no such card.
        /// </summary>
        public static DocInfo GetDocInfo(long cardCode, SDoc docType)
        {
            PrimaryDocInfo doc = ObjHelper.GetRTFs.ReadRTFDocData(new List<long> { cardCode }, (int)Client.Globals.UserID).FirstOrDefault();
            if (doc == null)
                return null;
            return new DocInfo(cardCode, doc.DocNum, doc.DocName, doc.SendStt, null, (int)docType, (int)doc.RtfRoute,
                docDate: doc.DocDate ?? DateTime.MinValue, partnerName: doc.DocPtnName, partnerDept: doc.Dept,
                formCode: doc.FormCode, firm: Client.Globals.CurrentFirm, ptnEdrpou: doc.Edrpou, charCode: doc.CharCode,
                sideSign: doc.SideSign);
        }

        /// <summary>The open document as the register would list it.</summary>
        public static DocInfo GetDocInfo(ZDocumentImplData docData)
        {
            ZvitData.RepDS.CARDRow card = docData.FCardData;
            DocInfo info = new DocInfo(docData.FCardCode, null, docData.FDocumentName, docData.FDocSendStt, (int)docData.FStatus,
                formCode: docData.FormCode, firm: Client.Globals.CurrentFirm);
            if (card != null)
            {
                if (card.Table.Columns.Contains("DOCNUM") && !card.IsNull("DOCNUM"))
                    info.DocNum = card["DOCNUM"].ToString();
                if (card.Table.Columns.Contains("DOCDATE") && !card.IsNull("DOCDATE"))
                    info.DocDate = Convert.ToDateTime(card["DOCDATE"]);
                if (card.Table.Columns.Contains("CHARCODE") && !card.IsNull("CHARCODE"))
                    info.CharCode = card["CHARCODE"].ToString();
            }
            info.SendPossiblityChecked = true;
            return info;
        }

        /// <summary>The documents of the cards, those the server knows, in the cards' order.</summary>
        public static DocInfoList GetDocInfoList(List<long> cardCodes)
        {
            DocInfoList list = new DocInfoList();
            foreach (long cardCode in cardCodes)
            {
                DocInfo info = GetDocInfo(cardCode, ObjHelper.GetRTFs.GetSDocType(cardCode));
                if (info != null)
                    list.Add(info);
            }
            return list;
        }

        /// <summary>
        /// The checks by the unified book of counterparties need the licence: without it (the key
        /// refuses) they are off.
        /// </summary>
        public static bool EDKChecksDisabled
        {
            get
            {
                IProtect protect = MELVILIAEnvironment.GetObject<IProtect>();
                return protect == null || protect.CanProcess(Client.Globals.CurrentFirm, ResourceLifeTimeManager.IsNetRealization) != KeyChkResult.Ok;
            }
        }

        /// <summary>Tells the user why the checks by the unified book of counterparties are off.</summary>
        public static void ShowEDKMessage()
        {
            MsgBox.Show("Перевірки за Єдиним довідником контрагентів вимкнено. Повинні бути виконані умови:" + Environment.NewLine
                + "1. Наявність ліцензії." + Environment.NewLine
                + "2. Відправка картки Вашої установи в Єдиний довідник контрагентів.",
                MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// True when the licence lets the current firm run the subsystem; otherwise the user is told.
        /// </summary>
        public static bool CheckSubsystem(SubSystems subSystem)
        {
            IProtect protect = MELVILIAEnvironment.GetObject<IProtect>();
            if (protect != null && protect.CanRunModule(Client.Globals.CurrentFirm, subSystem))
                return true;
            MsgBox.Show(LicenseMessage.GetWarnMessage(), MessageBoxButtons.OK, MessageBoxIcon.Error);
            return false;
        }

        /// <summary>Lists the documents the operation left alone because they were blocked.</summary>
        public static void ShowBlockingListMsg(string operation, List<BlockedDocInfo> blockingList)
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("Операцію \"" + operation + "\" не виконано для заблокованих документів:");
            foreach (BlockedDocInfo item in blockingList)
                sb.AppendLine(item.BlockingMessage);
            MsgBox.Show(sb.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
    }
}
