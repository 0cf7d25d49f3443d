/*
 * Shows a dialog that lists the items of a mail receive protocol. For each item, a caption label
 * and a read-only rich text box are stacked in a scrolling panel. GetProtoItemData decides whether
 * an item belongs in the current view and builds its text. Text items use their stored text.
 * Operation items read the journal record and card, parse the operation's data block and add a
 * signature status line. The regular view shows items without the NotShowInRegularProto flag, and
 * the other view shows only flagged items. The static Show methods create the form, show it only
 * when at least one item passed the filter, then dispose it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using ZvitInterface;
using ZvitInterface.MessageParsingData;
using ZvitInterface.UniCrypt;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using ZvitData;
using ZvitShared;
using ZvitShared.MailFiltering;
using ZvitShared.Mechanics;
using MessageParsing = ZvitShared.MessageParsing;
using ZvitShared.Helpers;
using Resource = ZvitShared.Resource;

namespace EvreTix.Mail
{
    using Utils = ZvitInterface.ObjHelper;
    /// <summary>
    /// Which items are shown depends on _RegularProto when Init runs from a constructor, so the
    /// mode must be fixed before Init and cannot be changed for an existing form.
    /// </summary>
    public class FormMailProto : FormZBase
    {
        /// <summary>
        /// Items at indexes 0 through 100 are examined, so up to 101 can be shown. The footer
        /// appears only when the protocol holds at least 102 items.
        /// </summary>
        private const int MAX_SHOW_CNT = 100;
        /// <summary>
        /// Source of every shown item; Init and GetCertProtoItemText read its Items and
        /// CertProtoItems. In auto mode, ShowProtoEx also takes the Items of the form it keeps.
        /// </summary>
        private IMailReceivePrt _Proto;
        /// <summary>
        /// Optional trailing message that Init adds as a final label after all items; null or empty
        /// adds nothing.
        /// </summary>
        private string _LastMsg;
        /// <summary>
        /// Counts the items for which GetProtoItemData returned true during Init. The static Show
        /// methods test it against zero to decide whether the dialog is worth showing.
        /// </summary>
        private int _ShowMsgCnt;
        private System.ComponentModel.IContainer components = null;
        private Infragistics.Win.Misc.UltraPanel ultraPanel1;
        private DevExpress.XtraEditors.SimpleButton ultraButton1;
        /// <summary>
        /// Scrolling area into which Init adds the labels and text boxes, and whose controls
        /// CalcWindowSize measures.
        /// </summary>
        private Infragistics.Win.Misc.UltraPanel ultraPanel2;
        private DataTable _PrtTable = new DataTable("proto");
        /// <summary>
        /// Defaults to the regular view, so constructors that never set it show unflagged items.
        /// </summary>
        private bool _RegularProto = true;

        #region Constructors

        /// <summary>
        /// Builds only the designer controls. Each public constructor chains here so ultraPanel2
        /// exists before Init adds controls to it.
        /// </summary>
        private FormMailProto()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Regular view with no trailing message.
        /// </summary>
        public FormMailProto(IMailReceivePrt prt)
            : this()
        {
            // Must be assigned before Init, which reads _Proto.Items on its first step.
            _Proto = prt;

            // Заповнюємо дані протоколу з журналу
            Init();
        }

        /// <summary>
        /// Chains to the private constructor, so Init runs only once, after _LastMsg is set.
        /// </summary>
        public FormMailProto(IMailReceivePrt prt, string lastMsg)
            : this()
        {
            _LastMsg = lastMsg;
            _Proto = prt;

            // Заповнюємо дані протоколу з журналу
            Init();
        }

        /// <summary>
        /// With regularMode false, the form lists only items flagged NotShowInRegularProto, such as
        /// certificate listings.
        /// </summary>
        public FormMailProto(IMailReceivePrt prt, bool regularMode)
            : this()
        {
            _Proto = prt;

            // Set before Init because GetProtoItemData reads RegularProto for every item.
            _RegularProto = regularMode;

            _Proto = prt;

            if (!regularMode)
            {
                // The non-regular view gets the title "Set of messages that were not decrypted";
                // the regular view keeps the title from resources.
                Text = "Набір повідомлень, які не було розшифровано";
            }

            // Заповнюємо дані протоколу з журналу
            Init();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Assigning this after construction changes only later GetProtoItemData calls; the
        /// controls already built by Init stay as they are.
        /// </summary>
        public bool RegularProto
        {
            get { return _RegularProto; }
            set { _RegularProto = value; }
        }

        #endregion

        #region Data Methods

        /// <summary>
        /// Each control is added, docked to the top and then brought to the front. Docking lays out
        /// controls from the back of the z-order, so bringing each new one to the front places it
        /// below those added earlier, keeping list order top to bottom.
        /// </summary>
        private void Init()
        {
            // Holds the bottom edge of the last control added, used as the Top of the next one.
            int top = 0;

            for (int i = 0; i < _Proto.Items.Count; i++)
            {
                // Runs once, at i = 101. It adds a footer that gives the total count and stops the
                // loop. The number shown counts the items that passed the filter.
                if (i > MAX_SHOW_CNT)
                {
                    Infragistics.Win.Misc.UltraLabel lbl = new Infragistics.Win.Misc.UltraLabel();
                    ultraPanel2.ClientArea.Controls.Add(lbl);
                    lbl.Top = top + 5;
                    lbl.Dock = DockStyle.Top;
                    lbl.WrapText = true;
                    lbl.AutoSize = true;
                    lbl.Appearance.ForeColor = Color.Navy;
                    lbl.Appearance.BackColor = Color.White;
                    lbl.Text = string.Format("Загальна кількість прийнятих повідомлень - {0}, відображається - {1}", _Proto.Items.Count, _ShowMsgCnt);
                    lbl.BringToFront();
                    break;
                }

                var item = _Proto.Items[i];
                // A false result means the item is filtered out or has no data, and caption and
                // text are then not used.
                var infoText = GetProtoItemData(item, out string caption, out string text);

                if (infoText)
                {
                    ++_ShowMsgCnt;

                    var lblCaption = new Infragistics.Win.Misc.UltraLabel();
                    var rtb = new RichTextBox();
                    // ContentsResized grows each box to its content, so the panel scrolls instead
                    // of the box. MouseWheel passes the wheel on to the panel, because a focused
                    // box would otherwise take it.
                    rtb.ContentsResized += richTextBox_ContentsResized;
                    rtb.MouseWheel += richTextBox_MouseWheel;

                    ultraPanel2.ClientArea.Controls.Add(lblCaption);
                    lblCaption.Top = top;
                    lblCaption.Dock = DockStyle.Top;
                    lblCaption.WrapText = true;
                    lblCaption.AutoSize = true;
                    lblCaption.Appearance.ForeColor = Color.Navy;
                    lblCaption.Appearance.BackColor = Color.White;
                    lblCaption.Text = caption;
                    lblCaption.BringToFront();
                    top = lblCaption.Bottom;

                    ultraPanel2.ClientArea.Controls.Add(rtb);
                    rtb.Top = top;
                    rtb.Dock = DockStyle.Top;
                    // Starting height only; ContentsResized replaces it once the text or RTF is
                    // set.
                    rtb.Height = ultraPanel2.Height - lblCaption.Height - 4;
                    rtb.ReadOnly = true;
                    rtb.WordWrap = true;
                    // Text that begins with the RTF header is loaded as formatted content.
                    // Anything else is plain text with two line breaks added as a gap before the
                    // next item.
                    if (text.StartsWith(@"{\rtf1"))
                    {
                        rtb.Rtf = text;
                    }
                    else
                    {
                        rtb.Text = text + "\r\n\r\n";
                        // Plain text containing the exact phrase " Підпис неправильний."
                        // ("Signature is invalid."), including its leading space and period, is
                        // drawn in red.
                        if (text.Contains(" Підпис неправильний."))
                        {
                            rtb.ForeColor = Color.Red;
                        }
                    }
                    rtb.BringToFront();
                    top = rtb.Bottom;
                }
            }
            // The logged number is the total item count, not the shown count, and it is logged
            // only when at least one item was shown.
            if (_Proto.Items.Count > 0 && _ShowMsgCnt > 0)
            {
                Client.Globals.CurrentEvent(
                    LogEnum.Debug78,
                    string.Format(
                        "Кількість прийнятих повідомлень - {0}",
                        _Proto.Items.Count)
                    );
            }

            // Comes after the item boxes and after the footer when the loop was cut short.
            if (!string.IsNullOrEmpty(_LastMsg))
            {
                var lblCaption = new Infragistics.Win.Misc.UltraLabel();

                ultraPanel2.ClientArea.Controls.Add(lblCaption);
                lblCaption.Top = top + 5;
                lblCaption.Dock = DockStyle.Top;
                lblCaption.WrapText = true;
                lblCaption.AutoSize = true;
                lblCaption.Appearance.ForeColor = Color.Navy;
                lblCaption.Appearance.BackColor = Color.White;
                lblCaption.Text = _LastMsg;
                lblCaption.BringToFront();
            }

            // Enabled once all controls are in place, so the scroll range covers the whole stack.
            ultraPanel2.AutoScroll = true;
        }

        /// <summary>
        /// Sets the box height to its content height plus 16 pixels of margin. For example, a
        /// content rectangle 200 high gives a box 216 high.
        /// </summary>
        private void richTextBox_ContentsResized(object sender, ContentsResizedEventArgs e)
        {
            var richTextBox = (RichTextBox)sender;
            richTextBox.Height = e.NewRectangle.Height + 16;
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Form from the last auto call that has not closed yet. The FormClosed handler clears it,
        /// and the next auto call disposes it and takes over its items.
        /// </summary>
        static FormMailProto _FormForAutoRecieve;

        /// <summary>
        /// Regular view, not an automatic receive.
        /// </summary>
        public static void ShowProtoEx(IMailReceivePrt prt)
        {
            ShowProtoEx(prt, true, false);
        }

        /// <summary>
        /// Three paths: auto mode with at least one item, the non-regular view, and otherwise the
        /// regular path. Auto mode with no items falls through to the second or third path. An
        /// exception on any path is caught by the empty handler at the end, so the method returns
        /// without a message.
        /// </summary>
        public static void ShowProtoEx(IMailReceivePrt prt, bool isRegularMode, bool auto)
        {
            try
            {
                // When an earlier auto form is still open, its items go first. Its list gets the
                // new items appended, and then prt is cleared and refilled from that list. For
                // example, old items A, B and new item C leave prt holding A, B, C.
                if (auto && prt.Items.Count > 0)
                {
                    if (_FormForAutoRecieve != null)
                    {
                        var items = _FormForAutoRecieve._Proto.Items;
                        items.AddRange(prt.Items);
                        prt.Items.Clear();
                        prt.Items.AddRange(items);

                        // The handler is detached before the old form is disposed, so its closing
                        // can no longer clear the static field that is reassigned on the next
                        // line.
                        _FormForAutoRecieve.FormClosed -= _FormForAutoRecieve_FormClosed;
                        Client.Globals.MainWindow.SafeDispose(_FormForAutoRecieve);
                    }

                    _FormForAutoRecieve = Client.Globals.MainWindow.CreateForm<FormMailProto>(prt, isRegularMode);
                    _FormForAutoRecieve.FormClosed += _FormForAutoRecieve_FormClosed;
                    Client.Globals.MainWindow.SafeShowDialog(_FormForAutoRecieve);
                }
                else if (!isRegularMode)
                {
                    // The non-regular form is shown only when some flagged item produced text, and
                    // it is disposed in either case.
                    var frm = Client.Globals.MainWindow.CreateForm<FormMailProto>(prt, isRegularMode);
                    if (frm._ShowMsgCnt > 0)
                    {
                        Client.Globals.MainWindow.SafeShowDialog(frm);
                    }
                    Client.Globals.MainWindow.SafeDispose(frm);
                }
                else
                {
                    // User ID 0 counts as administrator alongside IsAdministrator.
                    var isAdministrator = Client.Globals.UserID == 0 || Client.Globals.IsAdministrator();

                    foreach (var item in prt.Items)
                    { 
                        // Only in Normal interop mode and only for non-administrators,
                        // GetProtoItemData hides operations whose card was neither created nor
                        // modified by the current user.
                        item.CheckForCrtModUser = Client.Globals.InteropMode == PrgInteropMode.Normal && !isAdministrator;
                    }

                    // Rows for the current user and firm from GetUReadOpByCrtUser. Each
                    // JOURNALCODE not already in prt becomes an operation item with
                    // CheckForCrtModUser false, so the creator check does not hide it.
                    var unread = Utils.GetReps.GetUReadOpByCrtUser(Client.Globals.UserID, Client.Globals.UserID, Client.Globals.CurrentFirm);
                    if (unread.Rows.Count > 0)
                    {
                        // Walking backwards while inserting at index 0 keeps the table's row
                        // order. Rows r0, r1, r2 are inserted as r2, then r1, then r0, ending as
                        // r0, r1, r2 ahead of the existing items.
                        for (int i = unread.Rows.Count - 1; i >= 0; i--)
                        {
                            var code = Convert.ToInt64(unread.Rows[i]["JOURNALCODE"]);
                            if (!prt.Exists(code))
                            {
                                prt.Items.Insert(0, new MailRcvPrtItem(MailRcvPrtItemKind.Operation, code, null, null) {CheckForCrtModUser = false});
                            }
                        }
                    }

                    // With nothing to show, the status progress is hidden and the no-mail text is
                    // logged. A message box appears only for a manual call.
                    if (prt.Items.Count == 0)
                    {
                        if (Client.Globals.MainWindow != null)
                        {
                            Client.Globals.MainWindow.HideStatusProgress();
                        }

                        Client.Globals.CurrentEvent(LogEnum.Debug78, Resource.MailResource.NoIncomingMail);
                        if (!auto)
                        {
                            MsgBox.Show(Resource.MailResource.NoIncomingMail, Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                    else
                    {
                        FormMailProto frm;

                        // Set when at least one item belongs to the non-regular view. That view is
                        // then shown first, whatever its own shown count, before the regular one.
                        bool toShowNormalProto = false;

                        if (prt?.Items != null)
                        {
                            foreach (var item in prt.Items)
                            {
                                if (item.NotShowInRegularProto)
                                {
                                    toShowNormalProto = true;
                                    break;
                                }
                            }
                        }

                        if (toShowNormalProto)
                        {
                            frm = Client.Globals.MainWindow.CreateForm<FormMailProto>(prt, false);
                            Client.Globals.MainWindow.SafeShowDialog(frm);
                            Client.Globals.MainWindow.SafeDispose(frm);
                        }
                        
                        // Created with prt alone, which matches the regular-mode constructor. The
                        // no-mail message is given only when the regular view is empty and no
                        // non-regular view was shown.
                        frm = Client.Globals.MainWindow.CreateForm<FormMailProto>(prt);
                        if (frm._ShowMsgCnt > 0)
                        {
                            Client.Globals.MainWindow.SafeShowDialog(frm);
                        }
                        else if (!toShowNormalProto)
                        {
                            if (Client.Globals.MainWindow != null)
                            {
                                Client.Globals.MainWindow.HideStatusProgress();
                            }

                            Client.Globals.CurrentEvent(LogEnum.Debug78, Resource.MailResource.NoIncomingMail);
                            if (!auto)
                            {
                                MsgBox.Show(Resource.MailResource.NoIncomingMail, Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                        }

                        Client.Globals.MainWindow.SafeDispose(frm);

                        // On this path, UpdateUReadByCrtUser runs after the regular form is
                        // disposed, even when no dialog was shown.
                        Utils.GetReps.UpdateUReadByCrtUser(Client.Globals.UserID, Client.Globals.UserID, true);

                        // A protocol flagged with a broken-signature copy gets a banner after the
                        // lists. The cast to Form gives the conditional a common type:
                        // FormBannerBrokenDocs2C in Interop2011 mode, FormBannerBrokenDocs
                        // otherwise.
                        if (prt != null && prt.IsCopyOfDocWithBrokenSignature)
                        {
                            var frmBanner = Client.Globals.InteropMode == PrgInteropMode.Interop2011
                                ? (Form)Client.Globals.MainWindow.CreateForm<FormBannerBrokenDocs2C>()
                                : Client.Globals.MainWindow.CreateForm<FormBannerBrokenDocs>();
                                
                            Client.Globals.MainWindow.SafeShowDialog(frmBanner);
                            Client.Globals.MainWindow.SafeDispose(frmBanner);
                        }
                    }
                }
            }
            catch 
            {
            }
        }

        /// <summary>
        /// Clearing the field lets the next auto call start a new form instead of merging into a
        /// closed one.
        /// </summary>
        private static void _FormForAutoRecieve_FormClosed(object sender, FormClosedEventArgs e)
        {
            _FormForAutoRecieve = null;
        }

        /// <summary>
        /// Regular view only. Unlike ShowProtoEx, it adds no journal rows, sets no
        /// CheckForCrtModUser flags and always reports empty mail with a message box.
        /// </summary>
        public static void ShowProto(IMailReceivePrt prt)
        {
            if (prt.Items.Count == 0)
            {
                Client.Globals.CurrentEvent(LogEnum.Debug78, Resource.MailResource.NoIncomingMail);
                MsgBox.Show(Resource.MailResource.NoIncomingMail, Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                FormMailProto frm = Client.Globals.MainWindow.CreateForm<FormMailProto>(prt);
                if (frm._ShowMsgCnt > 0)
                {
                    Client.Globals.MainWindow.SafeShowDialog(frm);
                }
                else
                {
                    Client.Globals.CurrentEvent(LogEnum.Debug78, Resource.MailResource.NoIncomingMail);
                    MsgBox.Show(Resource.MailResource.NoIncomingMail, Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                Client.Globals.MainWindow.SafeDispose(frm);
            }
        }

        /// <summary>
        /// Builds a new protocol from the GetUReadOpByCrtUser rows for the current user and
        /// ownerUserId, one operation per JOURNALCODE. The form is created with new rather than
        /// CreateForm. The fallback text "Нові повідомлення відсутні." ("No new messages.") is
        /// followed by endMsg on a new line. UpdateUReadByCrtUser runs only when rows existed.
        /// </summary>
        public static void ShowUnreadedMsgProto(string endMsg, long ownerUserId)
        {
            var dataTable = Utils.GetReps.GetUReadOpByCrtUser(Client.Globals.UserID, ownerUserId, Client.Globals.CurrentFirm);
            if (dataTable.Rows.Count > 0)
            {
                MailRcvPrt prt = new MailRcvPrt();
                foreach (DataRow dr in dataTable.Rows)
                {
                    prt.AddOperation(Convert.ToInt64(dr["JOURNALCODE"]));
                }
                var frm = new FormMailProto(prt);
                if (frm._ShowMsgCnt > 0)
                {
                    Client.Globals.MainWindow.SafeShowDialog(frm);
                    frm.Dispose();
                }
                else
                {
                    frm.Dispose();
                    MsgBox.Show("Нові повідомлення відсутні." + "\r\n" + endMsg);
                }
                Utils.GetReps.UpdateUReadByCrtUser(Client.Globals.UserID, ownerUserId, true);
            }
            else
            {
                MsgBox.Show("Нові повідомлення відсутні." + "\r\n" + endMsg);
            }
        }
        #endregion

        /// <summary>
        /// The item's Comment is the key into CertProtoItems. The result is null when the Comment
        /// is empty or not a key. Otherwise it holds the item Text, a heading meaning "messages
        /// that were encrypted to this certificate" and each file name indented by three spaces.
        /// </summary>
        private string GetCertProtoItemText(IMailRcvPrtItem i)
        {
            if (string.IsNullOrEmpty(i.Comment) || !_Proto.CertProtoItems.ContainsKey(i.Comment))
            {
                return null;
            }

            var result = new System.Text.StringBuilder();
            result.AppendLine(i.Text);
            result.AppendLine("ПОВІДОМЛЕННЯ, ЩО БУЛИ ЗАШИФРОВАНІ НА ДАНИЙ СЕРТИФІКАТ:");

            foreach (var zmf in _Proto.CertProtoItems[i.Comment].Files)
            {
                result.AppendLine("   " + zmf.Name);
            }

            return result.ToString();
        }

        /// <summary>
        /// Returns true and fills caption and text when the item belongs in the current view and
        /// has content. Text items are built from their own fields. Operation items need a journal
        /// row, which is then expanded from the card, the parsed data block and the signature
        /// check. Both outputs start empty, so a false result leaves them empty.
        /// </summary>
        public bool GetProtoItemData(IMailRcvPrtItem i, out string caption, out string text)
        {
            caption = string.Empty;
            text = string.Empty;

            bool protoHandled = false;

            if (i.Kind == MailRcvPrtItemKind.Text)
            {
                text = i.Text;
                // Flagged text items appear only in the non-regular view, and unflagged ones only
                // in the regular view.
                if (i.NotShowInRegularProto)
                {
                    if (RegularProto)
                    {
                        return false;
                    }

                    // In the non-regular view, a flagged item's text is replaced by its
                    // certificate listing, and the item is dropped when there is no listing.
                    text = GetCertProtoItemText(i);
                    if (string.IsNullOrEmpty(text))
                    {
                        return false;
                    }
                }
                else
                {
                    if (!RegularProto)
                    {
                        return false;
                    }
                }

                caption = i.Caption;

                // The Comment is appended only to unflagged items; for flagged ones it serves as
                // the certificate key.
                if (!i.NotShowInRegularProto && !string.IsNullOrEmpty(i.Comment))
                {
                    text += "\r\n" + i.Comment;
                }
            }
            else
            {
                // Same view rule as for text items: the regular view takes unflagged operations,
                // and the other view takes flagged ones.
                if ((RegularProto && i.NotShowInRegularProto) || (!RegularProto && !i.NotShowInRegularProto))
                {
                    return false;
                }

                // Journal record for the operation; with no rows the method returns false at the
                // final else.
                var cardJournalOper = Utils.GetReps.GetCardJournalByCode(i.OpId);

                if (cardJournalOper.Rows.Count > 0)
                {
                    var oper = cardJournalOper[0];

                    // Заполняем данные по документу
                    var card = Utils.GetReps.GetCardByCardId(oper.CARDCODE, false);

                    text = string.Empty;

                    RepDS.CARDFULLRow cardFull = card == null || card.Rows.Count == 0 ? null : card.Rows[0] as RepDS.CARDFULLRow;

                    var isD2Form = false;
                    var isNakl = false;

                    if (cardFull != null)
                    {
                        // isD2Form covers the D2, excise update, fuel excise and alcohol excise
                        // forms, whose journal text file is read for operation type 6. isNakl
                        // needs a PN form together with operation type 6.
                        isD2Form = !cardFull.IsFORMNull() && (NaklFunction.IsD2Form((long)cardFull.FORM) || NaklFunction.IsExciseUpdate((long)cardFull.FORM) || NaklFunction.IsFuelExciseInvoice((long)cardFull.FORM) || NaklFunction.IsAlcoExciseInvoice((long)cardFull.FORM));
                        var isWaybill = !cardFull.IsFORMNull() && NaklFunction.IsWaybill((long)cardFull.FORM);
                        isNakl = !cardFull.IsFORMNull() && NaklFunction.IsPNForm((long)cardFull.FORM) && !oper.IsOPERTYPENull() && oper.OPERTYPE == 6;

                        // The item is hidden when neither CRTUSER nor MODUSER equals the current
                        // user. A null field counts as not matching.
                        if (i.CheckForCrtModUser)
                        {
                            if (
                                (cardFull.IsCRTUSERNull() || cardFull.CRTUSER != Client.Globals.UserID) &&
                                (cardFull.IsMODUSERNull() || cardFull.MODUSER != Client.Globals.UserID)
                                )
                            {
                                return false;
                            }
                        }

                        string docInfo = string.Empty;

                        // For a card with no form or form 0, docInfo is DOCNAME, then " №" and
                        // NUM, then " від " and DOCDATE as day.month.year. For example, DOCNAME
                        // Letter with NUM 15 and no date gives "Letter №15".
                        if (cardFull.IsFORMNull() || cardFull.FORM == 0)
                        {
                            var kvtData = Utils.GetRTFs.GetRDCardFieldsData((long)cardFull.CODE, "DOCDATE", "NUM");
                            if (!cardFull.IsDOCNAMENull())
                            {
                                docInfo += cardFull.DOCNAME;
                            }

                            if (kvtData != null)
                            {
                                if (kvtData.ContainsKey("NUM") && kvtData["NUM"] != null && kvtData["NUM"].ToString().Length > 0)
                                {
                                    docInfo += " №" + kvtData["NUM"]?.ToString();
                                }

                                if (kvtData.ContainsKey("DOCDATE") && kvtData["DOCDATE"] != null && kvtData["DOCDATE"].ToString().Length > 0)
                                {
                                    docInfo += " від " + Convert.ToDateTime(kvtData["DOCDATE"]).ToString("dd.MM.yyyy");
                                }
                            }
                        }

                        // Cards with a non-zero form leave docInfo empty, so only DOCNAME is used,
                        // and only when it is present.
                        if (docInfo != string.Empty)
                        {
                            text += docInfo + "\n";
                        }
                        else if (!cardFull.IsDOCNAMENull())
                        {
                            text += cardFull.DOCNAME + "\n";
                        }

                        // The period name is added only for a non-zero form that is neither a Nakl
                        // nor an excise form and has both PERDATE and PERTYPE. PERTYPE goes
                        // through its string form into EPeriodType.
                        if (!cardFull.IsPERDATENull() && !cardFull.IsPERTYPENull() && !cardFull.IsFORMNull() && !NaklFunction.IsNaklForm(Convert.ToInt64(cardFull.FORM)) && !NaklFunction.IsExciseForm(Convert.ToInt64(cardFull.FORM)) && cardFull.FORM != 0)
                        {
                            text += PeriodInfo.GetPeriodAnsiName(cardFull.PERDATE, (EPeriodType)Enum.Parse(typeof(EPeriodType), cardFull.PERTYPE.ToString()), true);
                            text += "\n\n";
                        }
                    }

                    // Прочитаем текстовый файл с описанием документа
                    var fileData = isNakl ? Utils.GetReps.GetCardJournalTextFile(oper.CODE) : null;

                    if (fileData != null)
                    {
                        text += Environment.NewLine + System.Text.Encoding.GetEncoding(1251).GetString(fileData as byte[]);
                    }
                    else
                    {
                        // D2-type forms with operation type 6 also use the journal text file. When
                        // that file is null, nothing is added.
                        if (isD2Form && !oper.IsOPERTYPENull() && oper.OPERTYPE == 6)
                        {
                            fileData = Utils.GetReps.GetCardJournalTextFile(oper.CODE);

                            if (fileData != null)
                            {
                                text += Environment.NewLine + System.Text.Encoding.GetEncoding(1251).GetString(fileData as byte[]);
                            }
                        }
                        else if (!oper.IsDATAFILENull())
                        {
                            string fileText = null;
                            string fileName = null;
                            OpInfo opInfo = default(OpInfo);

                            // First pass, limited to cards with no form, form 0 or a covering
                            // form, where the operation type is set and RCVTYPE is null or 2.
                            if (!oper.IsOPERTYPENull() && (oper.IsRCVTYPENull() || oper.RCVTYPE == 2) && cardFull != null && (cardFull.IsFORMNull() || cardFull.FORM == 0 || NaklFunction.IsCoveringForm((long)cardFull.FORM)))
                            {
                                protoHandled = false;

                                byte[] dataFile;
                                byte[] dataFileResp = null;
                                string kvt = null;
                                string fileRespText = null;

                                // For form 0 and operation type 20 with a stored signature file,
                                // the signature file is parsed as the main data. DATAFILE is
                                // parsed as the response, whose data and text replace the main
                                // ones at the dataFileResp check below.
                                if ((cardFull.FORM == 0) && (oper.OPERTYPE == 20) && !oper.IsDATAFILENull())
                                {
                                    var signDocData = Utils.GetReps.GetDocumentSigningData((long)cardFull.CODE, null);

                                    if ((signDocData?.Count ?? 0) > 0 && !signDocData[0].IsSIGNFILENull())
                                    {
                                        string fileRespName = null;
                                        OpInfo opInfoResp = default(OpInfo);
                                        dataFile = signDocData[0].SIGNFILE;
                                        dataFileResp = MessageParsing.DocOpParser.ParseOpBlock(oper.DATAFILE, Client.Globals.InteropMode == PrgInteropMode.Interop2011, ref fileRespName, ref opInfoResp);
                                        fileRespText = opInfoResp.Text;
                                    }
                                    else
                                    {
                                        dataFile = oper.DATAFILE;
                                    }
                                }
                                else
                                {
                                    dataFile = oper.DATAFILE;
                                }

                                // ParseOpBlock returns the payload and fills fileName and opInfo,
                                // so fileText starts with the file name and a line break.
                                var data = MessageParsing.DocOpParser.ParseOpBlock(dataFile, Client.Globals.InteropMode == PrgInteropMode.Interop2011, ref fileName, ref opInfo);
                                fileText = string.Concat(fileName, "\r\n");
                                kvt = opInfo.Text;

                                if (dataFileResp != null)
                                {
                                    data = dataFileResp;
                                    kvt = fileRespText;
                                }

                                // An empty kvt fails the XML test and takes the plain branch,
                                // which marks the item handled with just the file name.
                                kvt = kvt ?? string.Empty;

                                // XML kvt has three handlers, each setting protoHandled only on
                                // success. A kvt that is not XML is appended as it is.
                                if (kvt.StartsWith("<?xml"))
                                { 
                                    if (cardFull != null && cardFull.FORM == 0)
                                    {
                                        if (oper.OPERTYPE == 20 || oper.OPERTYPE == 16 || oper.OPERTYPE == 10)
                                        {
                                            // The part between "<KVT>" and "</KVT>" is Base64 of
                                            // Windows-1251 XML, whose RTF_DOC_RPL/RPL_TEXT node is
                                            // appended. For example, "<KVT>" at position 10 gives
                                            // idx 15, and "</KVT>" at 27 takes 12 characters.
                                            if (kvt.IndexOf("RTFRPLDOCINC") >= 0)
                                            {
                                                int idx = kvt.IndexOf("<KVT>") + "<KVT>".Length;
                                                int idx2 = kvt.IndexOf("</KVT>");

                                                string kvtData = kvt.Substring(idx, idx2 - idx);

                                                System.Xml.XmlDocument kvtXml = new System.Xml.XmlDocument();
                                                MELVILIA.Config.XmlUtils.LoadXml(kvtXml, System.Text.Encoding.GetEncoding("Windows-1251").GetString(Convert.FromBase64String(kvtData)));

                                                System.Xml.XmlNode ndText = kvtXml.SelectSingleNode("//RTF_DOC_RPL/RPL_TEXT");
                                                if (ndText != null)
                                                {
                                                    fileText += ndText.InnerText;
                                                    protoHandled = true;
                                                }
                                            }
                                        }
                                    }

                                    // Operation types 14 and 186 get text from EDILikeRplParser
                                    // built from the card code and opInfo.TransHeader. Its result
                                    // replaces kvt and is appended only when it is not empty.
                                    if (oper.OPERTYPE == 14 || oper.OPERTYPE == 186)
                                    {
                                        kvt = ZvitInterface.Doc.EDILikeRplParser.CreateDeliveredRplText((long)cardFull.CODE, opInfo.TransHeader);
                                        if (!string.IsNullOrEmpty(kvt))
                                        {
                                            fileText += kvt;
                                            protoHandled = true;
                                        }
                                    }
                                    else if (cardFull != null && data != null && !oper.IsRCVTYPENull() && oper.RCVTYPE == (long)EDOC_RCV_TYPE.ReceivedByFile && (cardFull.FORM == 0 || NaklFunction.IsCoveringForm((long)cardFull.FORM)))
                                    {
                                        ZvitInterface.Doc.EDILikeRpl rpl = new ZvitInterface.Doc.EDILikeRpl();
                                        if (rpl.Load(data))
                                        {
                                            fileText += rpl.RplMessage;
                                            protoHandled = true;
                                        }
                                    }
                                }
                                else
                                {
                                    fileText += kvt;
                                    protoHandled = true;
                                }
                            }

                            // Fallbacks for items the first pass did not handle or did not apply
                            // to.
                            if (!protoHandled)
                            {
                                // Operation types 57 and 58 get the fixed text "Отримано документ"
                                // ("Document received") followed by the parsed file name.
                                if (oper.OPERTYPE == 57 ||
                                    oper.OPERTYPE == 58)
                                {
                                    fileText += "Отримано документ";
                                    MessageParsing.DocOpParser.ParseOpBlock(oper.DATAFILE,
                                        Client.Globals.InteropMode == PrgInteropMode.Interop2011, ref fileName,
                                        ref opInfo);
                                    fileText += "\r\n" + fileName;
                                    protoHandled = true;
                                }
                                else if (cardFull != null && 
                                         (
                                            Utils.GetReps.IsNBU2GNAUDoc((long)cardFull.FORM) || 
                                            Utils.GetReps.IsDMSUDoc((long)cardFull.FORM)
                                         )
                                )
                                {
                                    if (!oper.IsOPERTYPENull() && oper.OPERTYPE != 4)
                                    {
                                        try
                                        {
                                            MessageParsing.DocOpParser.ParseOpBlock(oper.DATAFILE,
                                                Client.Globals.InteropMode == PrgInteropMode.Interop2011,
                                                out fileName,
                                                out string docText);

                                            fileText = fileName + "\r\n";

                                            if (IsXML(docText))
                                            {
                                                var mfu = MFU426KvtParser.Parse(docText);
                                                fileText += mfu.ToString();
                                            }
                                            else
                                            {
                                                fileText += docText;
                                            }
                                            protoHandled = true;
                                        }
                                        catch
                                        {
                                            fileText = MessageParsing.DocOpParser.ParseOpBlock(oper.DATAFILE);
                                            protoHandled = true;
                                        }
                                    }
                                }

                                // Generic fallback. It is skipped for operation type 14 and for
                                // type 4 operations received by file.
                                if (!protoHandled && !oper.IsOPERTYPENull() && oper.OPERTYPE != 14)
                                {
                                    var isResp = oper.OPERTYPE == 4 && !oper.IsRCVTYPENull() && oper.RCVTYPE == (long)EDOC_RCV_TYPE.ReceivedByFile;
                                    if (!isResp)
                                    {
                                        // The single-argument ParseOpBlock yields the text that
                                        // the steps below refine or keep.
                                        fileText = MessageParsing.DocOpParser.ParseOpBlock(oper.DATAFILE);

                                        // тут пробуєм таблицю і розрахунок
                                        if (cardFull != null && !cardFull.IsFORMNull())
                                        {
                                            if (NaklFunction.IsD2Form((long)cardFull.FORM) || NaklFunction.IsExciseUpdate((long)cardFull.FORM) || NaklFunction.IsFuelExciseInvoice((long)cardFull.FORM) || NaklFunction.IsAlcoExciseInvoice((long)cardFull.FORM))
                                            {
                                                if (!oper.IsOPERTYPENull())
                                                {
                                                    // For operation types 15 and 16, the XML starting at
                                                    // "<?xml" is parsed. When /Answer/Text exists, it
                                                    // replaces fileText on a new line.
                                                    if (oper.OPERTYPE == 15 ||
                                                        oper.OPERTYPE == 16)
                                                    {
                                                        int idx = fileText.IndexOf("<?xml");
                                                        if (idx >= 0)
                                                        {
                                                            System.Xml.XmlDocument kvtXml = new System.Xml.XmlDocument();
                                                            MELVILIA.Config.XmlUtils.LoadXml(kvtXml,
                                                                fileText.Substring(idx));

                                                            System.Xml.XmlNode ndText = kvtXml.SelectSingleNode("/Answer/Text");
                                                            if (ndText != null)
                                                            {
                                                                protoHandled = true;
                                                                fileText = Environment.NewLine + ndText.InnerText;
                                                            }
                                                        }
                                                    }
                                                }

                                                // Otherwise the table text from GetDocKVTInfo for
                                                // this form replaces fileText when it is not empty.
                                                if (!protoHandled)
                                                {
                                                    var form = Convert.ToInt64(cardFull.FORM);
                                                    var operType = !oper.IsOPERTYPENull() ? (DocSendStt)oper.OPERTYPE : DocSendStt.Unknown;
                                                    string tableText = ZvitShared.Helpers.DocPropsHelperCom.GetDocKVTInfo(form, fileText, operType);

                                                    if (!string.IsNullOrEmpty(tableText))
                                                    {
                                                        fileText = tableText;
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                try
                                                {
                                                    string message = string.Empty;
                                                    // Text before "<?xml " (with a space) is kept as a
                                                    // prefix. For example, "Header\r\n<?xml ..." gives
                                                    // idx 8 and the prefix "Header\r\n".
                                                    int idx = fileText.IndexOf("<?xml ");
                                                    if (idx >= 0)
                                                    {
                                                        message = fileText.Remove(idx);
                                                    }

                                                    // GetDocKVTInfo is tried with form 0. When it
                                                    // returns nothing, the XML part's
                                                    // /DECLAR/DECLARBODY/RESPONSE_TEXT first child value
                                                    // is used instead. Any exception leaves fileText as
                                                    // parsed.
                                                    string tableText = ZvitShared.Helpers.DocPropsHelperCom.GetDocKVTInfo(
                                                        0, fileText, !oper.IsOPERTYPENull() ? (DocSendStt) oper.OPERTYPE : DocSendStt.Unknown);

                                                    if (!string.IsNullOrEmpty(tableText))
                                                    {
                                                        if (!string.IsNullOrEmpty(message))
                                                        {
                                                            fileText = message + tableText;
                                                        }
                                                        else
                                                        {
                                                            fileText = tableText;
                                                        }
                                                    }
                                                    else if (idx >= 0)
                                                    {
                                                        string kvt = fileText.Remove(0, idx).TrimStart();

                                                        System.Xml.XmlDocument reportXml = null;
                                                        try
                                                        {
                                                            reportXml = new System.Xml.XmlDocument();
                                                            MELVILIA.Config.XmlUtils.LoadXml(reportXml, kvt);

                                                            System.Xml.XmlNode msgNd = reportXml.SelectSingleNode("/DECLAR/DECLARBODY/RESPONSE_TEXT");
                                                            if (msgNd != null && msgNd.FirstChild != null && msgNd.FirstChild.Value != null)
                                                            {
                                                                if (!string.IsNullOrEmpty(message))
                                                                {
                                                                    fileText = message + msgNd.FirstChild.Value;
                                                                }
                                                                else
                                                                {
                                                                    fileText = msgNd.FirstChild.Value;
                                                                }
                                                            }
                                                        }
                                                        finally
                                                        {
                                                            if (reportXml != null)
                                                            {
                                                                reportXml = null;
                                                            }
                                                        }
                                                    }
                                                }
                                                catch 
                                                {
                                                }
                                            }
                                        }
                                    }
                                }
                            }

                            // A null fileText adds nothing here, so the document info stays as it
                            // was.
                            text = string.Concat(text, fileText);

                            // Adds one status line for the four listed results of the signature
                            // check on OpId; any other result adds nothing.
                            switch (SignHelper.ChekSignJournal(Client.Globals.Ctx, i.OpId))
                            {
                                case VerificationOfSignatures.NoSignatures:
                                    text += "\r\nВідсутні підписи на документі";
                                    break;
                                case VerificationOfSignatures.Valid:
                                    text += "\r\nПідписи на документі вірні";
                                    break;
                                case VerificationOfSignatures.Invalid:
                                    text += "\r\nПідписи на документі неправильні";
                                    break;
                                case VerificationOfSignatures.CannotVerify:
                                    text += "\r\nВідсутня можливість перевірити підписи на документі";
                                    break;
                            }
                        }
                    }

                    // The caption is the state name of the operation type, or empty when the type
                    // is null.
                    caption = oper.IsOPERTYPENull() ? string.Empty : Utils.GetReps.GetCardSttName((int)oper.OPERTYPE);

                    // Operation items always get their Comment appended when one is set.
                    if (!string.IsNullOrEmpty(i.Comment))
                    {
                        text += "\r\n" + i.Comment;
                    }
                }
                else
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// True when the text loads as XML through XmlUtils.Load. Any exception gives false,
        /// including the one StringReader throws for a null text.
        /// </summary>
        public bool IsXML(string text)
        {
            // Try parsing text as XML
            try
            {
                System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
                using (System.IO.StringReader reader = new System.IO.StringReader(text))
                {
                    MELVILIA.Config.XmlUtils.Load(doc, reader);
                }
            }
            catch 
            {
                // xml is not correct
                return false;
            }
            return true;
        }

        /// <summary>
        /// Each close of this form makes the main window run CheckUnread.
        /// </summary>
        private void FormMailProto_FormClosing(object sender, FormClosingEventArgs e)
        {
            Client.Globals.MainWindow.CheckUnread();
        }

        /// <summary>
        /// BeginInvoke posts CalcWindowSize to the message queue, so it runs after Load returns,
        /// once the queued resize work has set the text box heights it measures.
        /// </summary>
        private void FormMailProto_Load(object sender, EventArgs e)
        {
            BeginInvoke(new EventHandler(CalcWindowSize));
        }

        /// <summary>
        /// Shrinks the form by the unused space below the lowest control in ultraPanel2, keeping a
        /// 4-pixel margin. For example, a client height of 600 and a lowest bottom of 400 reduce
        /// Height by 196. It never grows the form.
        /// </summary>
        private void CalcWindowSize(object sender, EventArgs e)
        {
            int mainHeight = 0;
            foreach (var control in ultraPanel2.ClientArea.Controls)
            {
                if (((Control)control).Bottom > mainHeight)
                {
                    mainHeight = ((Control)control).Bottom;
                }
            }

            if (mainHeight > 0 && ultraPanel2.ClientArea.Height > mainHeight)
            {
                Height = Height - (ultraPanel2.ClientArea.Height - mainHeight - 4);
            }
        }

        /// <summary>
        /// Scrolls the panel by the wheel delta and clamps the result to the range 0 to Maximum.
        /// For example, Value 50 with delta 120 goes to 0, and Value 300 with delta -120 goes to
        /// 420 if that is below Maximum.
        /// </summary>
        void richTextBox_MouseWheel(object sender, MouseEventArgs e)
        {
            int delta = e.Delta;
            if (delta > 0)
            {
                if (ultraPanel2.VerticalScrollProperties.Value > delta)
                {
                    ultraPanel2.VerticalScrollProperties.Value = ultraPanel2.VerticalScrollProperties.Value - delta;
                }
                else
                {
                    ultraPanel2.VerticalScrollProperties.Value = 0;
                }
            }
            else if (delta < 0)
            {
                if (ultraPanel2.VerticalScrollProperties.Value - delta < ultraPanel2.VerticalScrollProperties.Maximum)
                {
                    ultraPanel2.VerticalScrollProperties.Value = ultraPanel2.VerticalScrollProperties.Value - delta;
                }
                else
                {
                    ultraPanel2.VerticalScrollProperties.Value = ultraPanel2.VerticalScrollProperties.Maximum;
                }
            }
        }

        /// <summary>
        /// Disposes the designer container when one exists, then the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout comes from the resources. ultraButton1 returns OK and is both the accept and the
        /// cancel button, so Enter and Esc both close the form with OK.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMailProto));
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this.ultraButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.ultraPanel2 = new Infragistics.Win.Misc.UltraPanel();
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            this.ultraPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraPanel1
            // 
            this.ultraPanel1.ClientArea.Controls.Add(this.ultraButton1);
            resources.ApplyResources(this.ultraPanel1, "ultraPanel1");
            this.ultraPanel1.Name = "ultraPanel1";
            // 
            // ultraButton1
            // 
            resources.ApplyResources(this.ultraButton1, "ultraButton1");
            this.ultraButton1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("ultraButton1.Appearance.Font")));
            this.ultraButton1.Appearance.Options.UseFont = true;
            this.ultraButton1.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ultraButton1.Name = "ultraButton1";
            this.ultraButton1.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            // 
            // ultraPanel2
            // 
            resources.ApplyResources(this.ultraPanel2, "ultraPanel2");
            this.ultraPanel2.Name = "ultraPanel2";
            // 
            // FormMailProto
            // 
            this.AcceptButton = this.ultraButton1;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.ultraButton1;
            this.Controls.Add(this.ultraPanel2);
            this.Controls.Add(this.ultraPanel1);
            this.Name = "FormMailProto";
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMailProto_FormClosing);
            this.Load += new System.EventHandler(this.FormMailProto_Load);
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ResumeLayout(false);
            this.ultraPanel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
