using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using MELVILIA.Config;
using ZvitClientInterface;
using ZvitShared.Client;
using ZvitInterface;
using ZvitInterface.Adm;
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
    public static partial class PDRstUtils
    {
        /// <summary>
        /// A document as a register sees it: its card, number, name, send states to the partner and to
        /// the tax office (DPA), route, partner and firm. What the row does not hold stays null or at its
        /// default (form code -1). The send flags follow the two send states: a document not sent yet
        /// may be sent, one sent may be sent again; one in the recycle bin may be neither.
        /// </summary>
        public class DocInfo
        {
            public long CardCode;
            public string DocNum;
            public string DocName;
            /// <summary>The send state to the partner as a DocSendStt number; a row with none reads as NotSend.</summary>
            public int SendStt;
            public object Status;
            public int SDocType;
            public int Route;
            /// <summary>The send states to the partner (person) and to the DPA as numbers; null where the row holds none.</summary>
            public int? SendPerson;
            public int? SendDpa;
            public bool InTrash;
            public string CharCode;
            public string PartnerName;
            public bool PropsByStamp;
            public bool PropsByEmail;
            public double SumPDV;
            public DateTime DocDate;
            public string FirmInn;
            public string PartnerInn;
            public string FileName;
            public DFXchgCode? XchgCode;
            public int RoutePosition;
            public int SignPosition;
            public long IdOrg;
            public string PartnerEDRPOU;
            public long FormCode;
            public int SideSign;
            public NaklProcSpeciality NaklProcSpec;
            public bool SendPossiblityChecked;
            /// <summary>The document's GUID (the exchange names the document by it).</summary>
            public string GUID;
            /// <summary>The signatures the document holds (its signing row's count; none when it has no signing row).</summary>
            public int? SignNum;
            /// <summary>The partner's department.</summary>
            public string PartnerDept;
            /// <summary>The document lies in the archive (the register's ISARCHIVE column).</summary>
            public bool IsArchivedDoc;
            /// <summary>The group of linked documents it belongs to (GRPID); null when none.</summary>
            public string GrpId;
            /// <summary>The EDRPOU of the form's owner (OWNEREDRPOU).</summary>
            public string OwnerEDRPOU;
            /// <summary>1 where the IFRS package goes to the main office (the corporate key's EDRPOU is its partner's).</summary>
            public int SendMain;

            /// <summary>The document is prepared (its status is DocState.Prepared).</summary>
            public bool IsPrepare { get { return Status != null && !(Status is DBNull) && Convert.ToInt32(Status) == (int)DocState.Prepared; } }

            /// <summary>A document known by its send state, exchange and route only.</summary>
            public DocInfo(object sendStt, object sendDpa, object status, DFXchgCode? xchgCode, int route)
            {
                SendStt = sendStt == null || sendStt is DBNull ? (int)DocSendStt.NotSend : Convert.ToInt32(sendStt);
                SendDpa = StateNumber(sendDpa);
                Status = status;
                XchgCode = xchgCode;
                Route = route;
                FormCode = -1;
            }

            public DocInfo(long cardCode, object num, object docName, object sendStt, object status, int sDocType, int route,
                object sendPerson, object sendDpa, bool inTrash, string charCode, object partnerName, bool propsByStamp,
                bool propsByEmail, double sumPDV, DateTime docDate, string firmInn, string partnerInn, object fileName,
                DFXchgCode? xchgCode, int routePosition, long idOrg, string partnerEdrpou, object docDept, object signers,
                long formCode, object ptnDept, object sendPersonName, int sideSign)
                : this(cardCode, num, docName, sendStt, status, sDocType, route, sendPerson, sendDpa, inTrash, charCode,
                      partnerName, propsByStamp, propsByEmail, sumPDV, docDate, firmInn, partnerInn, fileName, xchgCode,
                      routePosition, -1, idOrg, partnerEdrpou, docDept, signers, formCode, ptnDept, sendPersonName, sideSign)
            {
            }

            public DocInfo(long cardCode, object num, object docName, object sendStt, object status, int sDocType, int route,
                object sendPerson, object sendDpa, bool inTrash, string charCode, object partnerName, bool propsByStamp,
                bool propsByEmail, double sumPDV, DateTime docDate, string firmInn, string partnerInn, object fileName,
                DFXchgCode? xchgCode, int routePosition, int signPosition, long idOrg, string partnerEdrpou, object docDept,
                object signers, long formCode, object ptnDept, object sendPersonName, int sideSign)
                : this(sendStt, sendDpa, status, xchgCode, route)
            {
                CardCode = cardCode;
                DocNum = ValueText(num);
                DocName = ValueText(docName);
                SDocType = sDocType;
                SendPerson = StateNumber(sendPerson);
                InTrash = inTrash;
                CharCode = charCode;
                PartnerName = ValueText(partnerName);
                PropsByStamp = propsByStamp;
                PropsByEmail = propsByEmail;
                SumPDV = sumPDV;
                DocDate = docDate;
                FirmInn = firmInn;
                PartnerInn = partnerInn;
                FileName = ValueText(fileName);
                RoutePosition = routePosition;
                SignPosition = signPosition;
                IdOrg = idOrg;
                PartnerEDRPOU = partnerEdrpou;
                FormCode = formCode;
                SideSign = sideSign;
                PartnerDept = ValueText(ptnDept);
            }

            /// <summary>
            /// A document of the excise equipment register: its row's card, name, states and char code, the period's date,
            /// firm and form; the exchange's codes (kik, packet, confiscation, delivery check, fiscal number and time, send
            /// type, the form's char code) its caller passes as null are not held.
            /// </summary>
            public DocInfo(long cardCode, object num, object docName, object sendStt, object status, int sDocType, int route,
                object sendPerson, object sendDpa, bool inTrash, string docCharCode, object partnerName, bool propsByStamp,
                bool propsByEmail, double sumPDV, DateTime docDate, object charCode, object kikCode, object packetCode,
                object isEConfiscate, object dostCheckCode, long idOrg, object fis, object fisTime, object sendType, long formCode)
                : this(cardCode, num, docName, sendStt, status, sDocType, route, sendPerson, sendDpa, inTrash, docCharCode,
                      partnerName, propsByStamp, propsByEmail, sumPDV, docDate, null, null, null, null, 0, idOrg, null, null,
                      null, formCode, null, null, 0)
            {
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

            private static int? StateNumber(object state)
            {
                return state == null || state is DBNull ? (int?)null : Convert.ToInt32(state);
            }

            private static string ValueText(object value)
            {
                return value == null || value is DBNull ? null : value.ToString();
            }
        }

        /// <summary>The documents an operation of the register runs on.</summary>
        public class DocInfoList : List<DocInfo>
        {
            public DocInfoList()
            {
            }

            /// <summary>A list of the documents given (the IFRS register sends a package's documents so).</summary>
            public DocInfoList(IEnumerable<DocInfo> docs) : base(docs)
            {
            }
        }

        /// <summary>A document an export takes: its card, type, number and date.</summary>
        public class ExpDocInfo
        {
            public long CardCode;
            public int SDocType;
            public string DocNum;
            public DateTime DocDate;

            public ExpDocInfo(long cardCode, int sDocType, string docNum, DateTime docDate)
            {
                CardCode = cardCode;
                SDocType = sDocType;
                DocNum = docNum;
                DocDate = docDate;
            }
        }

        /// <summary>The name of a person picked from the book of natural persons.</summary>
        public static string GetPersonName(Dictionary<string, object> record)
        {
            object name;
            if (record == null || !record.TryGetValue("NAME", out name) || name == null || name is DBNull)
                return string.Empty;
            return name.ToString().Trim();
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
                null, null, false, doc.CharCode, doc.DocPtnName, false, false, 0, doc.DocDate ?? DateTime.MinValue, null, null,
                null, null, 0, Client.Globals.CurrentFirm, doc.Edrpou, null, null, doc.FormCode, doc.Dept, null, doc.SideSign);
        }

        /// <summary>
        /// The document of a row of a document flow register (the GALSARIX columns: CODE, DOCNUM, DOCNAME, SENDSTT, STATUS,
        /// SDOCTYPE, ROUTE, SENDPERSON, SENDDPA, INTRASH, CHARCODE, PNAME, SUMPDV, DOCDATE, XCHGCODE, PEDRPOU, PDEPT); a
        /// column the register lacks reads as empty. A null row gives null.
        /// </summary>
        public static DocInfo GetDocInfo(DataRow rw)
        {
            if (rw == null)
                return null;
            Func<string, object> col = name => rw.Table.Columns.Contains(name) && !rw.IsNull(name) ? rw[name] : null;
            object xchg = col("XCHGCODE");
            return new DocInfo(Convert.ToInt64(rw["CODE"]), col("DOCNUM"), col("DOCNAME"), col("SENDSTT"), col("STATUS"),
                Convert.ToInt32(col("SDOCTYPE") ?? 0), Convert.ToInt32(col("ROUTE") ?? 0), col("SENDPERSON"), col("SENDDPA"),
                Convert.ToInt32(col("INTRASH") ?? 0) != 0, col("CHARCODE") as string, col("PNAME"), false, false,
                Convert.ToDouble(col("SUMPDV") ?? 0D), col("DOCDATE") == null ? DateTime.MinValue : Convert.ToDateTime(col("DOCDATE")),
                null, null, null, xchg == null ? default(DFXchgCode?) : (DFXchgCode)Convert.ToInt32(xchg), 0,
                Client.Globals.CurrentFirm, col("PEDRPOU") as string, null, null, -1, col("PDEPT"), null, 1)
            {
                IsArchivedDoc = Convert.ToInt32(col("ISARCHIVE") ?? 0) != 0,
                GrpId = col("GRPID") as string,
                OwnerEDRPOU = col("OWNEREDRPOU") as string,
            };
        }

        /// <summary>The open document as the register would list it.</summary>
        public static DocInfo GetDocInfo(ZDocumentImplData docData)
        {
            ZvitData.RepDS.CARDRow card = docData.FCardData;
            DocInfo info = new DocInfo(docData.FDocSendStt, null, (int)docData.FStatus, null, 0)
            {
                CardCode = docData.FCardCode,
                DocName = docData.FDocumentName,
                FormCode = docData.FormCode,
                IdOrg = Client.Globals.CurrentFirm,
            };
            if (card != null)
            {
                if (card.Table.Columns.Contains("DOCNUM") && !card.IsNull("DOCNUM"))
                    info.DocNum = card["DOCNUM"].ToString();
                if (card.Table.Columns.Contains("DOCDATE") && !card.IsNull("DOCDATE"))
                    info.DocDate = Convert.ToDateTime(card["DOCDATE"]);
                if (card.Table.Columns.Contains("CHARCODE") && !card.IsNull("CHARCODE"))
                    info.CharCode = card["CHARCODE"].ToString();
                if (card.Table.Columns.Contains("GUID") && !card.IsNull("GUID"))
                    info.GUID = card["GUID"].ToString();
            }
            if (docData.FDocSignData != null && !docData.FDocSignData.IsSIGNNUMNull())
                info.SignNum = docData.FDocSignData.SIGNNUM;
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

        /// <summary>
        /// A document may be deleted unless it is on its way: signing for sending or being sent.
        /// </summary>
        public static bool CanProcessDeleteOperation(DocInfo docInfo)
        {
            if (docInfo == null)
                return false;
            DocSendStt stt = (DocSendStt)docInfo.SendStt;
            return stt != DocSendStt.Sending && stt != DocSendStt.SendWait;
        }

        /// <summary>A document of the firm may be sent to the partner while it has not been sent.</summary>
        public static bool CanProcessSendOperation(DocInfo docInfo, long firm, List<string> blockedList)
        {
            if (docInfo == null || (docInfo.IdOrg != 0 && docInfo.IdOrg != firm))
                return false;
            if (docInfo.CanSendPartner)
                return true;
            if (blockedList != null)
                blockedList.Add(docInfo.DocName + " № " + docInfo.DocNum);
            return false;
        }

        /// <summary>A document may be sent to the DPA while it has not been sent there.</summary>
        public static bool CanProcessSendToDPAOperation(DocInfo docInfo)
        {
            return docInfo != null && docInfo.CanSendDPA;
        }

        /// <summary>
        /// The next step of an exchange (sending again) is open to a document that takes part in an
        /// exchange and has been sent already.
        /// </summary>
        public static bool CanProcessNextXchgStep(DFXchgCode? xchgCode, DocInfo docInfo)
        {
            return xchgCode != null && xchgCode != DFXchgCode.None && xchgCode != DFXchgCode.xchgNone
                && xchgCode != DFXchgCode.DoNotExchange && docInfo != null && docInfo.CanResendPartner;
        }

        /// <summary>The user's rights in the primary documents register (its subsystem 28673) for the current firm.</summary>
        public static SubSystemSettingsCollection GetAccessSettings()
        {
            return ObjHelper.GetManageRolesData.GetSubSystemSettingsByUserId(Client.Globals.UserID, Client.Globals.CurrentFirm, 28673L);
        }

        /// <summary>
        /// True when the register's access settings let the current user do that (the rule of
        /// SubSystemAccessShared); otherwise, when asked, the user is told. Every caller passes clnloe false; the
        /// rule does not read it.
        /// </summary>
        public static bool IsUserAccessible(SettingsType settType, SubSystemSettingsCollection accessSettings, bool showMsg = false, bool clnloe = false)
        {
            return ZvitShared.Mechanics.SubSystemAccessShared.IsAccess(Client.Globals.Ctx, accessSettings, settType, showMsg);
        }

        /// <summary>
        /// True when the document is held (open for editing) elsewhere, so the action must leave it
        /// alone: it is added to the blocked list, which is shown at once when asked.
        /// </summary>
        public static bool CheckForBlocking(long cardCode, string docNum, string docName, string actionName,
            ref List<BlockedDocInfo> blockedList, bool showMsg = true)
        {
            if (!ObjHelper.GetBlockedResource.IsResourceBlocking(cardCode))
                return false;
            if (blockedList == null)
                blockedList = new List<BlockedDocInfo>();
            blockedList.Add(new BlockedDocInfo
            {
                CardCode = (int)cardCode,
                BlockingMessage = string.IsNullOrEmpty(docNum) ? docName : docName + " № " + docNum,
            });
            if (showMsg)
                ShowBlockingListMsg(actionName, blockedList);
            return true;
        }

        private static bool? _CanAutoSendArchive;

        /// <summary>
        /// The items of the automatic export (the register of the automatic processing, the export to folders of
        /// the sending) are shown when the current firm's documents are exported automatically (the server's
        /// GetAutoExportPdfValue is set); asked once and kept until ResetCanAutoSendArchive.
        /// </summary>
        public static bool CanShowAutoExportItem()
        {
            if (_CanAutoSendArchive == null)
                _CanAutoSendArchive = ObjHelper.GetReps.GetAutoExportPdfValue(Client.Globals.CurrentFirm) != 0;
            return _CanAutoSendArchive.Value;
        }

        /// <summary>Forgets the kept answer of CanShowAutoExportItem (after the archives changed), so it is asked again.</summary>
        public static void ResetCanAutoSendArchive()
        {
            _CanAutoSendArchive = null;
        }

        /// <summary>
        /// A document with no signing queue of its own may be put for signing when the firm's signing settings give
        /// it one (the signers of the sending side); otherwise, when asked, the user is told to set the signers up.
        /// </summary>
        public static bool CanSetDocumentForSign(long cardCode, SDoc sDocType, bool showMsg)
        {
            SignInfo[] queue = ObjHelper.GetReps.GetDocSignInfoQueue(cardCode, Client.Globals.CurrentFirm, RTFDocumentSignersSide.Counterpart);
            if (queue != null && queue.Length > 0)
                return true;
            if (showMsg)
                MsgBox.Show("Для документів цього типу (" + sDocType + ") не налаштовано підписантів. Налаштуйте підписання документів.",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return false;
        }

        /// <summary>The tax invoices may be put for signing when each of them may; the user is told of the first that may not.</summary>
        public static bool CanSetDocumentForSign(NaklMainTableList naklList)
        {
            if (naklList == null)
                return false;
            foreach (NaklMainTableItem item in naklList)
            {
                if (!CanSetDocumentForSign(item.CardCode, NaklFunction.IsPNForm(item.FormCode) ? SDoc.SDoc2DFColibtain : SDoc.SDoc2DFNdsCorrectionCalculation, true))
                    return false;
            }
            return true;
        }

        /// <summary>
        /// The template's lost body named by an error, whether it came as it is or wrapped by the call that met it;
        /// null for any other error.
        /// </summary>
        public static RTFBlobMissingException GetCustomException(Exception ex)
        {
            for (Exception e = ex; e != null; e = e.InnerException)
            {
                RTFBlobMissingException missing = e as RTFBlobMissingException;
                if (missing != null)
                    return missing;
            }
            return null;
        }

        /// <summary>
        /// The state of the open document as the register's panel tells it: its send state, then how many of its
        /// signing queue's stages have signed, and each stage by the signing settings' name of its signer.
        /// </summary>
        public static string GetDocStateText(ZDocumentImplData docData, IList<SignInfo> signQueue)
        {
            if (docData == null)
                return string.Empty;
            StringBuilder sb = new StringBuilder();
            sb.Append("Стан: ").Append(docData.FDocSendStt);
            if (signQueue == null || signQueue.Count == 0)
                return sb.ToString();
            int signed = docData.FDocSignData == null || docData.FDocSignData.IsSIGNNUMNull() ? 0 : docData.FDocSignData.SIGNNUM;
            sb.AppendLine().Append("Підписано ").Append(Math.Min(signed, signQueue.Count)).Append(" з ").Append(signQueue.Count);
            ISignSettings settings = MELVILIAEnvironment.GetObject<ISignSettings>();
            Dictionary<DocSignState, string> names = settings == null ? null : settings.GetSignerDefNames();
            for (int i = 0; i < signQueue.Count; i++)
            {
                string name;
                if (names == null || !names.TryGetValue(signQueue[i].SignState, out name))
                    name = signQueue[i].SignState.ToString();
                sb.AppendLine().Append(i < signed ? "+ " : "- ").Append(name);
            }
            return sb.ToString();
        }

        /// <summary>
        /// Deletes the documents: those in the recycle bin for good, the others into the recycle bin; a document on
        /// its way (signing for sending, being sent) or held open elsewhere is left and named to the user. Needs the
        /// recycle bin's right and the user's yes; true when at least one was deleted.
        /// </summary>
        public static bool del_Execute(DocInfoList docInfoList, SubSystemSettingsCollection accessSettings)
        {
            if (docInfoList == null || docInfoList.Count == 0 || !IsUserAccessible(SettingsType.PrTrash, accessSettings, true))
                return false;
            bool forGood = docInfoList.TrueForAll(d => d.InTrash);
            if (MsgBox.Show(forGood ? "Видалити обрані документи остаточно?" : "Перемістити обрані документи до кошика?",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return false;
            List<BlockedDocInfo> blocked = null;
            bool done = false;
            foreach (DocInfo info in docInfoList)
            {
                if (!CanProcessDeleteOperation(info))
                {
                    if (blocked == null)
                        blocked = new List<BlockedDocInfo>();
                    blocked.Add(new BlockedDocInfo { CardCode = (int)info.CardCode, BlockingMessage = info.DocName + " № " + info.DocNum });
                    continue;
                }
                if (CheckForBlocking(info.CardCode, info.DocNum, info.DocName, "Видалення", ref blocked, false))
                    continue;
                if (info.InTrash)
                {
                    ObjHelper.GetReps.DeleteDocument(info.CardCode);
                    ObjHelper.GetReps.AddDelDocFromTrashEvent((int)info.CardCode, Client.Globals.UserID);
                }
                else
                {
                    ObjHelper.GetReps.SaveInTrashStatus(Client.Globals.UserID, info.CardCode, true);
                }
                done = true;
            }
            if (blocked != null && blocked.Count > 0)
                ShowBlockingListMsg("Видалення", blocked);
            return done;
        }

        /// <summary>
        /// Copies the documents for the current firm (the server's CopyDocument), those not held open elsewhere;
        /// the copies' data, or null when the user may not create documents in the register or nothing was copied.
        /// </summary>
        public static List<ZDocumentImplData> copy_Execute(RTFDocPart rtfPart, DocInfoList docInfoList, SubSystemSettingsCollection accessSettings)
        {
            if (docInfoList == null || docInfoList.Count == 0 || !IsUserAccessible(SettingsType.PrimaryDocsCreate, accessSettings, true))
                return null;
            List<ZDocumentImplData> copies = new List<ZDocumentImplData>();
            List<BlockedDocInfo> blocked = null;
            foreach (DocInfo info in docInfoList)
            {
                if (CheckForBlocking(info.CardCode, info.DocNum, info.DocName, "Копіювання", ref blocked, false))
                    continue;
                ZDocumentImplData copy = ObjHelper.GetReps.CopyDocument(info.CardCode, Client.Globals.CurrentFirm);
                if (copy != null)
                    copies.Add(copy);
            }
            if (blocked != null && blocked.Count > 0)
                ShowBlockingListMsg("Копіювання", blocked);
            return copies.Count > 0 ? copies : null;
        }

        /// <summary>
        /// Whether a document made from the template is calculated on its own: the user's saved choice of its
        /// editor (the RTF view's, or the form editor's, key user-cardcode-auto-calc_user_template in the user's
        /// settings), on when none is saved or no template is named.
        /// </summary>
        public static bool IsAutocalcEnabled(string charCode, bool isRtfDoc = true)
        {
            if (string.IsNullOrEmpty(charCode))
                return true;
            try
            {
                Dictionary<string, string> config = UserConfig.GetConfig(isRtfDoc ? "UCDoc" : "UCDocEdit2");
                string value;
                if (config.TryGetValue("user-cardcode-auto-calc_" + Client.Globals.UserID + "_" + charCode, out value) && !string.IsNullOrEmpty(value))
                    return value != "0";
            }
            catch
            {
            }
            return true;
        }

        /// <summary>
        /// Shows the protocol of a sending: a line for each document (only the failed ones when asked),
        /// with what the sending said of it and its warning; modal, or left open beside the work.
        /// </summary>
        public static void BuildAndShowProtocol(SendProto proto, bool onlyFailed = false, bool modal = true)
        {
            if (proto == null)
                return;
            StringBuilder sb = new StringBuilder();
            int n = 0;
            foreach (SendMessageProtoItem item in proto)
            {
                if (onlyFailed && !item.Failed)
                    continue;
                sb.Append(++n).Append(". ");
                if (!string.IsNullOrEmpty(item.Charcode))
                    sb.Append(item.Charcode).Append(' ');
                sb.Append('(').Append(item.CardCode).Append(") ");
                sb.Append(item.Failed ? "Помилка: " : "Успішно: ").AppendLine(item.Message);
                if (!string.IsNullOrEmpty(item.WarnMessage))
                    sb.AppendLine("   " + item.WarnMessage);
            }
            if (n == 0)
                return;
            const string caption = "Протокол відправки";
            if (modal)
                FormTextPrm.CallFormTextPrm(DateTime.Now.Year, sb.ToString(), caption);
            else
                FormTextPrm.CallFormTextPrmNoModal(sb.ToString(), caption, null);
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
