/*
 * Builds a read-only view of the receipt text stored with a card journal operation row, with
 * optional toolbar buttons that save the raw receipt bytes or print the text. The static factory
 * picks a parsing path from the row's operation type. If the receipt is encrypted, it offers to
 * decrypt it. For some forms it adds recipient or document details, and it always puts the
 * exchange-route line first. When a document summary is produced, the factory keeps the row in a
 * static field and appends a marker that the link handler later uses to import and open the
 * receipt as a document. Save and the link handler read the row that only the factory assigns.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using ZvitClientInterface;
using static ZvitData.DocJournalDS;
using EvreTix.Doc.DocProps;
using ZvitInterface;
using ZvitInterface.Doc;
using ZvitInterface.MessageParsingData;
using static ZvitInterface.ObjHelper;
using ZvitInterface.UniCrypt;
using ZvitShared.Helpers;
using ZvitShared.MessageParsing;

namespace EvreTix.Doc
{
    [ToolboxItem(false)]
    [DesignTimeVisible(false)]
    public class USKVT : UserControl
    {
        /// <summary>
        /// Journal row shown by this instance. The factory sets it after filling the text, and Save
        /// and the link handler read it. The bare constructor and the early returns in the
        /// decryption branches leave it null.
        /// </summary>
        private CARDJOURNALOPERRow row;
        /// <summary>
        /// Static, so every instance shares it. It holds the row from the latest factory call that
        /// reached the document-summary step, or null when that step produced no summary. The link
        /// handler opens this row rather than the instance's own row.
        /// </summary>
        static CARDJOURNALOPERRow curRow;

        private System.ComponentModel.IContainer components;
        private Infragistics.Win.Misc.UltraPanel ultraPanelKvt;
        private System.Windows.Forms.RichTextBox ultraTextEditorKVT;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager tbManager;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _USKVT_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _USKVT_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _USKVT_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _USKVT_Toolbars_Dock_Area_Bottom;

        public USKVT()
        {
            InitializeComponent();
            // Must run after InitializeComponent, which creates tbManager. It passes the tool-key
            // map _customRes together with the manager.
            MenuUtils.ChangeImagesForToolBar(tbManager, _customRes, false);
        }
        /// <summary>
        /// Same as the two-argument overload with the toolbar hidden.
        /// </summary>
        public static USKVT CreateKvtInstance(CARDJOURNALOPERRow card_journal_oper_row)
        {
            return CreateKvtInstance(card_journal_oper_row, false);
        }
        /// <summary>
        /// Створення інстансу котроллера для відображення квітанції на документ
        /// </summary>
        public static USKVT CreateKvtInstance(CARDJOURNALOPERRow card_journal_oper_row, bool isVisibleToolBar)
        {
            // Nothing can be shown without a data file, so the caller gets null.
            if (card_journal_oper_row.IsDATAFILENull()) return null;

            USKVT z_doc = null;
            String msgText = String.Empty;

            // The decimal operation type is parsed through its string form. For example, 3 becomes
            // "3" and maps to the enum member with value 3. A number no case lists falls through
            // the switch and yields null.
            DocSendStt send_type = (DocSendStt)System.Enum.Parse(typeof(DocSendStt),
                                                               card_journal_oper_row.OPERTYPE.ToString());
            // The first group parses with operation info and may enrich the text, the second group
            // shows the parsed text as is, and any other type creates no control.
            switch (send_type)
            {
                case DocSendStt.DOC_SEND_STT_DOC:
                case DocSendStt.DOC_SEND_STT_PDV:
                case DocSendStt.DOC_SEND_STT_PRICE:
                case DocSendStt.DOC_SEND_STT_ACT_ARRIVE:
                case DocSendStt.DOC_SEND_STT_WAY_VIEW:
                case DocSendStt.DOC_SEND_STT_UPRV_ACT:
                case DocSendStt.DOC_SEND_STT_RECEIPT:
                case DocSendStt.DOC_SEND_STT_INQUIRY_ANSWER:
                case DocSendStt.DOC_SEND_STT_ORDER:
                case DocSendStt.DOC_SEND_STT_ADVICE_PAYMENT:
                case DocSendStt.DOC_SEND_STT_TIME_ADDPRVD:
                case DocSendStt.DOC_SEND_STT_CONS_CALC:
                case DocSendStt.DOC_SEND_STT_CHANGE_PRICE:
                case DocSendStt.DOC_SEND_STT_RECEIPT_VIEW:
                case DocSendStt.DOC_SEND_STT_ACT_PRICE_DIFF:
                case DocSendStt.DOC_SEND_STT_ACT_PRICE_DIFF_VIEW:
                case DocSendStt.DOC_SEND_STT_CANCEL_ADMIN_FEE:
                case DocSendStt.DOC_SEND_STT_CANCEL_DOC:
                case DocSendStt.DOC_SEND_STT_CHANGE_ADDRESS:
                    {
                        byte[] data = null;
                        z_doc = new USKVT();
                        OpInfo z_op_info = new OpInfo();
                        try
                        {
                            // On success, data holds the parsed payload and z_op_info.Text the
                            // receipt text. If this call throws, data stays null, which later
                            // skips the whole enrichment block.
                            data = DocOpParser.ParseOpBlock(card_journal_oper_row.DATAFILE,
                                                        Client.Globals.InteropMode == PrgInteropMode.IM_COM,
                                                        out z_op_info, false, false);
                            msgText = z_op_info.Text;

                            // для ЕРПН ТССД - квитанция на доставку документа представлена в виде короткого сообщения
                            // в формате XML
                            if (send_type == DocSendStt.DOC_SEND_STT_PRICE && z_op_info.Text.StartsWith("<?xml"))
                            {
                                var doc = new System.Xml.XmlDocument();
                                try
                                {
                                    MELVILIA.Config.XmlUtils.LoadXml(doc, z_op_info.Text);
                                    // Only the text of the Msg node replaces msgText. If loading
                                    // fails or the node is missing, the raw XML text stays.
                                    var nodeMsg = doc.SelectSingleNode("/UniRpl/Msg");
                                    if (nodeMsg != null)
                                    {
                                        msgText = nodeMsg.InnerText;
                                    }
                                }
                                catch
                                {
                                }
                            }
                        }
                        catch (RequireDecryptionException ex_decr)
                        {
                            // With no crypto info, or if the user declines, the control is
                            // returned with empty text, no row and default toolbar visibility.
                            if (ex_decr.CryptInfo != null)
                            {
                                if (MsgBox.Show("Увага! Квитанція на поточний документ зашифрована.\r\nБажаєте розшифрувати і зберегти підписану квитанцію?",
                                            MessageBoxButtons.YesNo,
                                            MessageBoxIcon.Question) == DialogResult.Yes)
                                {
                                    byte[] card_data = GetReps.GetCardJournalData(card_journal_oper_row.CODE);
                                    // Decryption may rewrite the row, including DATAFILE and
                                    // CARDCODE. That is why the card code is read only after this
                                    // block.
                                    DocPropsHelper.ProcessNeedDecryptException(card_journal_oper_row, ex_decr.CryptInfo, card_data);
                                    if (!card_journal_oper_row.IsDATAFILENull())
                                    {
                                        //заново получаем данные квитанции, так как CARDCODE мог поменяться
                                        msgText = DocOpParser.ParseOpBlock(card_journal_oper_row.DATAFILE);
                                    }
                                }
                                else
                                    return z_doc;
                            }
                            else
                                return z_doc;
                        }
                        
                        long card_code = card_journal_oper_row.CARDCODE;
                        // A form code of 0 is treated below as a document without a form.
                        long doc_form = GetReps.GetFormCodeByCardCode(card_code);

                        if (data != null)
                        {
                            // формы: квитанции, ответные квитанции, приходования по договорам
                            if (NaklFunction.IsCoveringForm(doc_form) || doc_form == 0)
                            {
                                if (!card_journal_oper_row.IsRCVTYPENull() && card_journal_oper_row.RCVTYPE == (decimal)MailAddrType.Zero9)
                                {
                                    string partnerInfo = string.Empty;
                                    if (doc_form > 0)
                                    {
                                        // Only the first main-table entry for the card is used.
                                        // For example, it builds "Одержувач: <EDRPOU> «<name>»" on
                                        // one line, then "Документ: " followed by the code, number
                                        // and dates, each on its own line.
                                        var list = GetNakl.GetMainTableDataList(new List<long>() { card_code });
                                        if (list.Count > 0)
                                        {
                                            var l = list[0];
                                            partnerInfo = "Одержувач: " + string.Format("{0} «{1}»", l.PartnerEdrpou, l.PartnerName) + Environment.NewLine;
                                            var sb = new StringBuilder();
                                            sb.AppendLine("Код: " + l.CHARCODE);
                                            sb.AppendLine("Номер: " + l.DocNum);
                                            DateTime? docDate = null;
                                            // DateTime.MinValue counts as no date, so the
                                            // issue-date line is omitted. The correction number
                                            // and date lines are added only when they are
                                            // non-null.
                                            if (l.DocDate > DateTime.MinValue)
                                            {
                                                docDate = l.DocDate;
                                            }
                                            if (docDate != null)
                                                sb.AppendLine("Дата виписки: " + ((DateTime)docDate).ToString("dd.MM.yyyy"));
                                            if (l.CorrPnNum != null)
                                                sb.AppendLine("Номер ПН: " + l.CorrPnNum);
                                            if (l.CorrPnDate != null)
                                                sb.AppendLine("Дата виписки ПН: " + ((DateTime)l.CorrPnDate).ToString("dd.MM.yyyy"));

                                            partnerInfo += "Документ: " + sb.ToString();
                                        }
                                    }

                                    // For this buffer type combined with a DOC operation, the
                                    // parsed text is dropped and only the recipient block remains.
                                    // If no list entry was found, that block is empty.
                                    if ((int)UniCryptWrapper.Buffer_GetType(card_journal_oper_row.DATAFILE) == (int)UniBufferTypes.UTT_COVER_NOTICE &&
                                        card_journal_oper_row.OPERTYPE == (decimal)DocSendStt.DOC_SEND_STT_DOC)
                                    {
                                        //для отправки накладной по ЕРПН квитанция на визуализацию
                                        //содержит информацию о получателе
                                        msgText = partnerInfo;
                                    }

                                    if(card_journal_oper_row.OPERTYPE != (decimal)DocSendStt.DOC_SEND_STT_DOC)
                                    {
                                        // По EDI
                                        var rpl = new EDILikeRpl();
                                        // If Load fails, msgText keeps its previous value and
                                        // partnerInfo is not used.
                                        if (rpl.Load(data))
                                            msgText = partnerInfo + rpl.RplMessage;
                                    }
                                    else
                                    {
                                        // Runs only for a DOC operation with form 0 and a stored
                                        // recipient certificate serial. The first partner found
                                        // for the current firm becomes the whole text.
                                        if (doc_form == 0 && !card_journal_oper_row.IsRCVCERTSERIALNull())
                                        {
                                            //по ТОРГ с бесформенными документами
                                            // Это у нас идет отправка квитанции с получателем
                                            var recipient = GetPartner.GetPartnerInfo(Client.Globals.CurrentFirm,
                                                            card_journal_oper_row.RCVCERTSERIAL,
                                                            card_journal_oper_row.IsPDEPTNull() ? (string)null : card_journal_oper_row.PDEPT,
                                                            null);
                                            if (recipient != null && recipient.Length > 0)
                                                msgText = "Одержувач: " + string.Format("{0} «{1}»",
                                                    recipient[0].EDRPOU, recipient[0][PartnerField.FullName])
                                                    + Environment.NewLine;
                                        }
                                    }
                                }
                            }
                        }
                        // Every receipt in this group gets the route prefix, which is empty
                        // outside COM mode or for the default route.
                        msgText = GetExchMsgWay(card_journal_oper_row) + msgText;

                        // The document summary is tried only in COM mode, with a card code, for
                        // operations other than DOC, and only when doc_form is positive.
                        if (Client.Globals.InteropMode == PrgInteropMode.IM_COM &&
                            !card_journal_oper_row.IsCARDCODENull() &&
                            card_journal_oper_row.OPERTYPE != (decimal)DocSendStt.DOC_SEND_STT_DOC)
                        {
                            var reps = MELVILIA.Config.MELVILIAEnvironment.GetObject<IReps>();
                            //Квитанция на прибытие представляется по операции учета
                            if (doc_form > 0)
                            {
                                string docKVtInfo = "";

                                // The summary is built from the text assembled so far. A null
                                // OPERTYPE is passed as Undefined.
                                docKVtInfo = DocPropsHelperCom.GetDocKVTInfo(doc_form, msgText, (DocSendStt)(card_journal_oper_row.IsOPERTYPENull() ? (int)DocSendStt.Undefined : ((int)card_journal_oper_row.OPERTYPE)));

                                if (!string.IsNullOrEmpty(docKVtInfo))
                                {
                                    // The summary replaces msgText and is followed by a marker.
                                    // The link handler reacts to link text containing that marker
                                    // by opening curRow.
                                    msgText = docKVtInfo + "\r\n\\\\Показати_документ";
                                    curRow = card_journal_oper_row;
                                }
                                else
                                {
                                    curRow = null;
                                }
                            }
                        }

                        // Text that starts with an RTF header is loaded as formatted content, and
                        // anything else as plain text.
                        if (msgText.StartsWith("{\\rtf1"))
                            z_doc.ultraTextEditorKVT.Rtf = msgText;
                        else
                            z_doc.ultraTextEditorKVT.Text = msgText;
                        break;
                    }
                case DocSendStt.DOC_SEND_STT_TEXT:
                case DocSendStt.DOC_SEND_STT_LETTER:
                case DocSendStt.DOC_SEND_STT_WAYBILL:
                case DocSendStt.DOC_SEND_STT_NOTICE:
                case DocSendStt.DOC_SEND_STT_STORNO:
                case DocSendStt.DOC_SEND_STT_ORDERS_STAT:
                case DocSendStt.DOC_SEND_STT_EDI_BUCH:
                case DocSendStt.DOC_SEND_STT_TRUST_PERSON:
                case DocSendStt.DOC_SEND_STT_WAREHOUSE:
                    z_doc = new USKVT();
                    try
                    {
                        // Unlike the first group, this path gets plain text directly, with no
                        // payload bytes and no enrichment.
                        msgText = DocOpParser.ParseOpBlock(card_journal_oper_row.DATAFILE);
                    }
                    catch (RequireDecryptionException ex_decr)
                    {
                        if (ex_decr.CryptInfo != null)
                        {
                            if (MsgBox.Show("Увага! Квитанція на поточний документ зашифрована.\r\nБажаєте розшифрувати і зберегти підписану квитанцію?",
                                        MessageBoxButtons.YesNo,
                                        MessageBoxIcon.Question) == DialogResult.Yes)
                            {
                                byte[] card_data = GetReps.GetCardJournalData(card_journal_oper_row.CODE);
                                DocPropsHelper.ProcessNeedDecryptException(card_journal_oper_row, ex_decr.CryptInfo, card_data);
                                if (!card_journal_oper_row.IsDATAFILENull())
                                {
                                    //заново получаем данные квитанции, так как CARDCODE мог поменяться
                                    msgText = DocOpParser.ParseOpBlock(card_journal_oper_row.DATAFILE);
                                }
                            }
                            else
                                return z_doc;
                        }
                        else
                            return z_doc;
                    }

                    msgText = GetExchMsgWay(card_journal_oper_row) + msgText;
                    // This group always sets plain text, even if the parsed text is RTF.
                    z_doc.ultraTextEditorKVT.Text = msgText;
                    break;
            }

            // Still null only when the operation type matched no case.
            if (z_doc == null)
                return null;

            // The decryption branches return earlier, so their controls skip these two
            // assignments.
            z_doc.row = card_journal_oper_row;
            z_doc.tbManager.Visible = isVisibleToolBar;
            return z_doc;
        }

        private static string GetExchMsgWay(CARDJOURNALOPERRow card_journal_oper_row)
        {
            // A null route is read as 0 before the cast.
            ExchangeMsgWay exch_way = (ExchangeMsgWay)(card_journal_oper_row.IsEXCHANGEWAYNull() ? 0 : card_journal_oper_row.EXCHANGEWAY);
            // Outside COM mode, or for the default route, the prefix is empty, so the receipt text
            // is shown unchanged.
            if (Client.Globals.InteropMode == PrgInteropMode.IM_COM && exch_way != ExchangeMsgWay.EMW_DEFAULT)
            {
                MailAddrType addr_type = MailAddrType.Certificate; //Это на случай, когда тип не задан, но маршрут есть
                if (!card_journal_oper_row.IsRCVTYPENull())
                    addr_type = (MailAddrType)card_journal_oper_row.RCVTYPE;

                StringBuilder sb = new StringBuilder();
                // DOC and LETTER operations get the sending label. Every other type, including a
                // null OPERTYPE, gets the receiving label.
                if (!card_journal_oper_row.IsOPERTYPENull() &&
                    (card_journal_oper_row.OPERTYPE == (decimal)DocSendStt.DOC_SEND_STT_DOC ||
                     card_journal_oper_row.OPERTYPE == (decimal)DocSendStt.DOC_SEND_STT_LETTER))
                {
                    sb.Append("Спосіб відправки: ");
                }
                else
                    sb.Append("Спосіб прийому: ");

                // AppendLine ends the prefix with a newline, so the result reads as "Спосіб
                // відправки: <route>" followed by the receipt text on the next line.
                sb.AppendLine(DocPropsHelperCom.GetExchangeMsgWayStr(exch_way, addr_type, false));
                return sb.ToString();
            }
            return string.Empty;
        }

        private void USKVT_Resize(object sender, EventArgs e)
        {

        }
        public void Print()
        {
            // DogPrint gets the text box itself and is disposed once printing returns.
            using (var prn = new DogPrint(ultraTextEditorKVT))
                prn.Print();
        }

        /// <summary>
        /// Writes the raw DATAFILE bytes, not the displayed text, to a file the user picks. It
        /// needs row to be set by the factory.
        /// </summary>
        public void Save()
        {
            DocSendStt sendType = (DocSendStt)System.Enum.Parse(typeof(DocSendStt), row.OPERTYPE.ToString());
            // Without a stored file name or data, it returns silently and no dialog opens.
            if (row.IsFILENAMENull() || row.IsDATAFILENull())
                return;

            string ext = System.IO.Path.GetExtension(row.FILENAME);
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();
            // The extension comes from the stored name. For example, "kvt.xml" gives the filter
            // "Файл даних (*.xml)|*.xml", and a name without an extension gives the pattern "*".
            saveFileDialog1.Filter = "Файл даних (*" + ext + ")|*" + ext;
            saveFileDialog1.FilterIndex = 2;
            saveFileDialog1.RestoreDirectory = true;
            saveFileDialog1.InitialDirectory = Client.Globals.MyDocuments;
            saveFileDialog1.FileName = Path.Combine(Client.Globals.MyDocuments, row.FILENAME);
            saveFileDialog1.DefaultExt = ext;

            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                Stream myStream;
                // The user chose the path in the dialog, and the bytes are written in one call
                // before the stream is closed.
                if ((myStream = saveFileDialog1.OpenFile()) != null)
                {
                    myStream.Write(row.DATAFILE, 0, row.DATAFILE.Length);
                    myStream.Flush();
                    myStream.Close();
                }
                MsgBox.Show(DocEdit.SaveFileMess, Client.Globals.PrgName);
            }
        }

        /// <summary>
        /// Maps toolbar tool keys to resource names for the constructor. The keys are the same ones
        /// tbManager_ToolClick switches on.
        /// </summary>
        private static Dictionary<string, string> _customRes =
                new Dictionary<string, string>
                {
                    { "tbmSave", "save" },
                    { "tbmBtnPrint", "print" }
                };

        private void tbManager_ToolClick(object sender, ToolClickEventArgs e)
        {
            // Any other tool key is ignored.
            switch (e.Tool.Key)
            {
                case "tbmSave":
                    this.Save();
                    break;
                case "tbmBtnPrint":
                    this.Print();
                    break;
            }
        }

        /// <summary>
        /// Only enables the host window's save and print items. Items the window lacks are skipped,
        /// and nothing is disabled here.
        /// </summary>
        public void UpdateMenu(IMainWindow main_window)
        {
            ToolBase saveButton = main_window.GetMenuItemByName("save");
            ToolBase printButton = main_window.GetMenuItemByName("print");

            if (saveButton != null)
                saveButton.SharedProps.Enabled = true;
            if (printButton != null)
                printButton.SharedProps.Enabled = true;
        }

        private void ultraTextEditorKVT_LinkClicked(object sender, LinkClickedEventArgs e)
        {
            // A link whose text contains the marker opens a document. Every other link is treated
            // as a possible web address.
            if (sender is RichTextBox && e.LinkText.Contains("Показати_документ"))
            {
                if (curRow != null && !curRow.IsDATAFILENull() && !curRow.IsFILENAMENull())
                {
                    // Reads the payload of the static curRow, not of this instance's row, and
                    // discards the operation info.
                    var data = DocOpParser.ParseOpBlock(curRow.DATAFILE,
                                                    Client.Globals.InteropMode == PrgInteropMode.IM_COM, out _, false, false);
                    // Imports the payload as an XML document for the current firm and user. The
                    // card code of the import is then used to open it.
                    var impInfo = GetReps.ImportXMLDoc(string.Empty, data, Client.Globals.CurrentFirm, false, false, null, Client.Globals.UserID);

                    long docCardCode = impInfo.pImpFilesCardCode;
                    // A non-positive card code means the import produced no usable document, so an
                    // error is shown and nothing opens.
                    if (docCardCode <= 0)
                    {
                        MsgBox.Show("Квитанція не може бути представлена в вигляді документа!\r\nВідповідний документ неповний, або має неправильну структуру.",
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    var zDoc = GetReps.OpenDocument(docCardCode, true);
                    if (zDoc != null)
                    {
                        // The form is looked up from this instance's row, so the subsystem choice
                        // depends on row being set.
                        long card_code = GetReps.GetCardCodeForOper(row.CODE);
                        long formId = GetReps.GetFormCodeByCardCode(card_code);

                        var doc = zDoc.GetDocumentInstance();
                        // A missing or empty doc_flags attribute counts as 0, and any other value
                        // is parsed as a 64-bit number.
                        string attrVal = doc.GetAttribute("doc_flags");
                        long docFlags;
                        if (!string.IsNullOrEmpty(attrVal))
                            docFlags = Convert.ToInt64(attrVal);
                        else
                            docFlags = 0;
                        // If this bit is set, it is cleared and the document is saved before the
                        // view opens. For example, flags 4097 become 1.
                        if ((docFlags & 4096L) != 0)
                        {
                            //убираем колчек, чтобы не выдавались сообщения об открытии чужого документа
                            //не в архиве
                            docFlags = docFlags & (~4096L);
                            doc.SetAttribute("doc_flags", docFlags.ToString());
                            zDoc.SaveDocument(MELVILIA.Config.MELVILIAEnvironment.GetObject<IReps>());
                        }

                        SubSystems subsys;
                        // Waybill forms open under routing, excise forms under excise, and every
                        // other form under warehouse documents.
                        if (NaklFunction.IsNaklForm(formId))
                            subsys = SubSystems.RoutingUCDocuments;
                        else if (NaklFunction.IsExciseForm(formId))
                            subsys = SubSystems.ExciseDocuments;
                        else
                            subsys = SubSystems.WarehouseUCDocuments;
                        DocManager.OpenDocView(zDoc, subsys);
                    }
                }
            }
            else
            {
                Uri uri;
                // Only absolute URIs are considered. Relative link text is ignored.
                if (Uri.TryCreate(e.LinkText, UriKind.Absolute, out uri))
                {
                    //не локальный файл
                    if (!uri.IsFile)
                    {
                        // Only http and https addresses are handed to the shell. Other schemes do
                        // nothing.
                        if (uri.Scheme == Uri.UriSchemeHttp ||
                            uri.Scheme == Uri.UriSchemeHttps)
                        {
                            Process.Start(e.LinkText);
                        }
                    }
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components owns tbManager, which was created with this container, so disposing it
            // also releases the toolbar manager.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a panel holding the read-only rich text box, a toolbar manager with print and
        /// save buttons, and four dock areas. It wires the LinkClicked, ToolClick and Resize
        /// handlers. tbManager starts hidden, and the factory decides its visibility.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(USKVT));
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("UltraToolbar1");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("tbmBtnPrint");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("tbmSave");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("tbmBtnPrint");
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool7 = new Infragistics.Win.UltraWinToolbars.ButtonTool("tbmSave");
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            this.ultraPanelKvt = new Infragistics.Win.Misc.UltraPanel();
            this.ultraTextEditorKVT = new System.Windows.Forms.RichTextBox();
            this._USKVT_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.tbManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._USKVT_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._USKVT_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._USKVT_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraPanelKvt.ClientArea.SuspendLayout();
            this.ultraPanelKvt.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbManager)).BeginInit();
            this.SuspendLayout();

            appearance2.BackColor = System.Drawing.SystemColors.ControlDark;
            resources.ApplyResources(appearance2.FontData, "appearance2.FontData");
            resources.ApplyResources(appearance2, "appearance2");
            appearance2.ForceApplyResources = "FontData|";
            this.ultraPanelKvt.Appearance = appearance2;
            this.ultraPanelKvt.ClientArea.Controls.Add(this.ultraTextEditorKVT);
            resources.ApplyResources(this.ultraPanelKvt, "ultraPanelKvt");
            this.ultraPanelKvt.Name = "ultraPanelKvt";

            resources.ApplyResources(this.ultraTextEditorKVT, "ultraTextEditorKVT");
            this.ultraTextEditorKVT.BackColor = System.Drawing.SystemColors.Window;
            this.ultraTextEditorKVT.ForeColor = System.Drawing.SystemColors.WindowText;
            this.ultraTextEditorKVT.Name = "ultraTextEditorKVT";
            this.ultraTextEditorKVT.ReadOnly = true;
            this.ultraTextEditorKVT.LinkClicked += new System.Windows.Forms.LinkClickedEventHandler(this.ultraTextEditorKVT_LinkClicked);

            this._USKVT_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._USKVT_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._USKVT_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._USKVT_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this._USKVT_Toolbars_Dock_Area_Left, "_USKVT_Toolbars_Dock_Area_Left");
            this._USKVT_Toolbars_Dock_Area_Left.Name = "_USKVT_Toolbars_Dock_Area_Left";
            this._USKVT_Toolbars_Dock_Area_Left.ToolbarsManager = this.tbManager;

            this.tbManager.DesignerFlags = 1;
            this.tbManager.DockWithinContainer = this;
            this.tbManager.ImageSizeSmall = new System.Drawing.Size(24, 24);
            this.tbManager.LockToolbars = true;
            this.tbManager.ShowFullMenusDelay = 500;
            this.tbManager.ShowQuickCustomizeButton = false;
            ultraToolbar1.DockedColumn = 0;
            ultraToolbar1.DockedRow = 0;
            ultraToolbar1.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool1,
            buttonTool2});
            resources.ApplyResources(ultraToolbar1, "ultraToolbar1");
            this.tbManager.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1});
            resources.ApplyResources(appearance24.FontData, "appearance24.FontData");
            resources.ApplyResources(appearance24, "appearance24");
            appearance24.ForceApplyResources = "FontData|";
            buttonTool3.SharedProps.AppearancesSmall.Appearance = appearance24;
            resources.ApplyResources(buttonTool3.SharedPropsInternal, "buttonTool3.SharedPropsInternal");
            buttonTool3.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(appearance25.FontData, "appearance25.FontData");
            resources.ApplyResources(appearance25, "appearance25");
            appearance25.ForceApplyResources = "FontData|";
            buttonTool7.SharedProps.AppearancesSmall.Appearance = appearance25;
            resources.ApplyResources(buttonTool7.SharedPropsInternal, "buttonTool7.SharedPropsInternal");
            buttonTool7.ForceApplyResources = "SharedPropsInternal";
            this.tbManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool3,
            buttonTool7});
            this.tbManager.Visible = false;
            this.tbManager.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.tbManager_ToolClick);

            this._USKVT_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._USKVT_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._USKVT_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._USKVT_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this._USKVT_Toolbars_Dock_Area_Right, "_USKVT_Toolbars_Dock_Area_Right");
            this._USKVT_Toolbars_Dock_Area_Right.Name = "_USKVT_Toolbars_Dock_Area_Right";
            this._USKVT_Toolbars_Dock_Area_Right.ToolbarsManager = this.tbManager;

            this._USKVT_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._USKVT_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this._USKVT_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._USKVT_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this._USKVT_Toolbars_Dock_Area_Top, "_USKVT_Toolbars_Dock_Area_Top");
            this._USKVT_Toolbars_Dock_Area_Top.Name = "_USKVT_Toolbars_Dock_Area_Top";
            this._USKVT_Toolbars_Dock_Area_Top.ToolbarsManager = this.tbManager;

            this._USKVT_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._USKVT_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._USKVT_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._USKVT_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this._USKVT_Toolbars_Dock_Area_Bottom, "_USKVT_Toolbars_Dock_Area_Bottom");
            this._USKVT_Toolbars_Dock_Area_Bottom.Name = "_USKVT_Toolbars_Dock_Area_Bottom";
            this._USKVT_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.tbManager;

            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ultraPanelKvt);
            this.Controls.Add(this._USKVT_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._USKVT_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._USKVT_Toolbars_Dock_Area_Top);
            this.Controls.Add(this._USKVT_Toolbars_Dock_Area_Bottom);
            this.ForeColor = System.Drawing.SystemColors.Control;
            this.Name = "USKVT";
            this.Resize += new System.EventHandler(this.USKVT_Resize);
            this.ultraPanelKvt.ClientArea.ResumeLayout(false);
            this.ultraPanelKvt.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tbManager)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
