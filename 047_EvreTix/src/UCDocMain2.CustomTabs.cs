/*
 * Builds a printable or exportable copy of whatever the active tab of tcProps shows, and manages
 * tabs added at runtime. GetContentRich reads the active tab's ProtoTabData tag and, depending on
 * its Kind, collects text from a list view, the protocol rich text box, a grid, help-field data or
 * the signer boxes into a RichTextBox. When the caller asks for the TXTextControl format, that
 * RichTextBox is then converted into a TextControl. The lookup helpers scan tcProps.Tabs by tag
 * kind and key, and CreateCustomTab tags each new tab so those lookups find it again. ResendKvt
 * and CheckSigns act on the current document and on the item data of the active protocol tab.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using MELVILIA.Config;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinTabControl;
using TXTextControl;
using ZvitClientInterface;
using EvreTix.Doc;
using EvreTix.Doc.DocProps;
using EvreTix.RTFDoc;
using ZvitInterface;
using ZvitInterface.Doc;

namespace EvreTix
{
    public partial class UCDocMain2 : UserControl, ITabUserControl3, IPropsTabCustomTab
    {
        /// <summary>
        /// Получение текста из закладки "Свойства"
        /// </summary>
        /// <param name="forPrint">выводить на печать</param>
        /// <param name="rtfFormat">выводить в rtfTexRet или txTextRet</param>
        /// <param name="rtfRet">результат в формате RTF</param>
        /// <param name="txTextRet">результат в формате TXTextControl</param>
        /// <returns></returns>
        private bool GetContentRich(bool forPrint, bool rtfFormat, out RichTextBox rtfRet, out TextControl txTextRet)
        {
            // Both outputs are cleared first, so every early false return leaves them null.
            rtfRet = null;
            txTextRet = null;
            if (tcProps.ActiveTab == null) return false;
            ProtoTabData ptd = tcProps.ActiveTab.Tag as ProtoTabData;
            if (ptd == null) return false;
            if (ptd.Kind == ProtoTabKind.ptkProps)
            {
                UltraTab Searchtab;
                UltraListView UltraListViewInfo;
                // Properties tab: the text is a header line, the document name and a blank line,
                // then one line per list item. A line gets two spaces and the value only when the
                // item's tag is a PropItemInfo.
                FindPropsTabComponents(out Searchtab, out UltraListViewInfo);
                if (UltraListViewInfo == null) return false;

                rtfRet = new RichTextBox();

                StringBuilder sbInfo = new StringBuilder();
                sbInfo.Append("Властивості документа\n");
                sbInfo.Append(CurDoc.Doc.FDocumentName);
                sbInfo.Append("\n\n");

                foreach (UltraListViewItem item in UltraListViewInfo.Items)
                {
                    PropItemInfo pii = item.Tag as PropItemInfo;
                    sbInfo.Append(item.Text);
                    if (pii != null)
                    {
                        sbInfo.Append("  ");
                        sbInfo.Append(pii.Value);
                    }
                    sbInfo.Append("\n");
                }

                rtfRet.Clear();
                rtfRet.AppendText(sbInfo.ToString());
            }
            else if (ptd.Kind == ProtoTabKind.ptkErrors)
            {
                UltraTab Searchtab;
                UltraListView ulErrors;
                UltraPanel upWarningGroup, upWarningContainer;
                // Errors tab: one line per list item text. The header lines use "\n", while the
                // item lines use Environment.NewLine.
                FindErrorsTabComponents(out Searchtab, out ulErrors, out upWarningGroup, out upWarningContainer);
                if (ulErrors == null) return false;

                rtfRet = new RichTextBox();

                StringBuilder sbErrors = new StringBuilder();
                sbErrors.Append("Протокол перевірки документа\n");
                sbErrors.Append(CurDoc.Doc.FDocumentName);
                sbErrors.Append("\n\n");

                foreach (UltraListViewItem item in ulErrors.Items)
                {
                    sbErrors.Append(item.Text);
                    sbErrors.Append(Environment.NewLine);
                }

                rtfRet.Clear();
                rtfRet.AppendText(sbErrors.ToString());
            }
            else if (ptd.Kind == ProtoTabKind.ptkProto)
            {
                RichTextBox rtbProto;
                FindProtoTabComponents(tcProps.ActiveTab, out rtbProto);

                ProtoTabData tagData = tcProps.ActiveTab.Tag as ProtoTabData;
                // Matches "версія" followed by a dotted number with at least two parts, for
                // example "версія 1.2.3". The line containing it is the last one copied.
                var regStrVers = new Regex(@"версія (?:\d{1,}\.)+\d{1,}");

                // For any status other than dsSt4, or a missing tag, plain lines are copied from
                // after the first line that equals exactly "Текст:". Blank lines are skipped.
                // Copying stops before a line that starts with the DocKvtAddBlock resource, or
                // right after a line that matches the version pattern.
                if (tagData == null || tagData.ItemData.Status != DocSendStt.dsSt4)
                {
                    int posi = 0;
                    string[] protoLines = rtbProto.Lines;
                    for (int j = 0; j < protoLines.Length; j++)
                    {
                        if (protoLines[j] == "Текст:")
                        {
                            posi = j;
                            break;
                        }
                    }

                    // posi stays 0 when "Текст:" is absent and also when it is the very first
                    // line. In both cases nothing is copied, and the fallback below returns the
                    // displayed protocol box.
                    if (posi > 0)
                    {
                        rtfRet = new RichTextBox();
                        for (int i = posi + 1; i < rtbProto.Lines.Length; i++)
                        {
                            if (rtbProto.Lines[i].Trim().Length != 0)
                            {
                                if (rtbProto.Lines[i].StartsWith(EvreTix.Properties.Resources.DocKvtAddBlock))    //"Квитанція:"
                                {
                                    break;
                                }
                                rtfRet.AppendText(rtbProto.Lines[i]);
                                rtfRet.AppendText(Environment.NewLine);
                                if (regStrVers.IsMatch(rtbProto.Lines[i]))
                                {
                                    break;
                                }

                            }
                        }
                    }
                }
                else
                {
                    if (tagData != null)
                    {
                        // With status dsSt4, a copy is made only when the card journal for this
                        // row has at least one record whose RCVTYPE equals DocProtoTyp.Answer.
                        ZvitData.DocJournalDS.CARDJOURNALOPERDataTable cdt = ObjHelper.GetReps.GetCardJournalByCodeWithOutBlob(tagData.ItemData.RowCode);
                        if ((cdt != null) && (cdt.Select(string.Format(" RCVTYPE = {0}", (short)DocProtoTyp.Answer)).Length > 0))
                        {
                            rtfRet = new RichTextBox();
                            // Find gives the character index of the first match, or -1 when there
                            // is none.
                            int indexOfSearchText = rtbProto.Find("Текст:");

                            if (indexOfSearchText > -1)
                            {
                                try
                                {
                                    // Selecting from 0 up to the marker takes the formatted RTF of
                                    // everything before "Текст:". Assigning it to the empty box's
                                    // zero-length selection copies it with its formatting intact.
                                    rtbProto.SuspendLayout();
                                    rtbProto.SelectionStart = 0;
                                    rtbProto.SelectionLength = indexOfSearchText;
                                    string orb = rtbProto.SelectedRtf;
                                    rtfRet.SelectionStart = rtfRet.SelectionLength = 0;
                                    rtfRet.SelectedRtf = orb;

                                }
                                finally
                                {
                                    // Runs even if copying throws, so the visible protocol box is
                                    // never left with text selected.
                                    rtbProto.SelectionStart = rtbProto.SelectionLength = 0;
                                    rtbProto.ResumeLayout();
                                }
                            }
                            else
                            {
                                // Without the marker, the on-screen box itself is returned rather
                                // than a copy.
                                rtfRet = rtbProto;
                            }
                        }
                    }
                }

                // Any protocol path that made no copy falls back to the displayed protocol box.
                if (rtfRet == null)
                {
                    rtfRet = rtbProto;
                }
            }
            else if (ptd.Kind == ProtoTabKind.ptkView)
            {
                // View tab: returns the first RichTextBox among the tab page's direct child
                // controls, or null if there is none.
                RichTextBox rtf = null;
                foreach (Control c in tcProps.ActiveTab.TabPage.Controls)
                {
                    rtf = c as RichTextBox;
                    if (rtf != null)
                    {
                        break;
                    }
                }
                rtfRet = rtf;
            }
            else if (ptd.Kind == ProtoTabKind.ptkCustomRefresh)
            {
                // Only the CONSHIST custom tab is handled here, and its first page control is
                // expected to be an UltraGrid. Other custom tab keys continue to the conversion
                // step with rtfRet still null.
                if (tcProps.ActiveTab.Key == CONSHIST)
                {
                    UltraTab Searchtab;
                    FindCustomTabComponent(CONSHIST, out Searchtab);

                    if (Searchtab != null)
                    {
                        UltraGrid UltraGridSummary = (UltraGrid)Searchtab.TabPage.Controls[0];
                        if (forPrint)
                        {
                            PrintDocument pd = new PrintDocument();
                            // Prints in landscape, with margins in hundredths of an inch: 15 left
                            // and right, 20 top and bottom.
                            pd.DefaultPageSettings.Landscape = true;
                            pd.DefaultPageSettings.Margins = new Margins(15, 15, 20, 20);

                            PrintDialog printDialog = new PrintDialog();
                            printDialog.UseEXDialog = true; //для поддержки печати с многостраничного документа (например PDF-файл)
                            printDialog.Document = pd;
                            printDialog.AllowCurrentPage = true;
                            printDialog.AllowSomePages = true;
                            if (printDialog.ShowDialog() == DialogResult.OK)
                            {
                                // The grid prints only when the dialog is confirmed; cancelling
                                // still returns true below.
                                UltraGridSummary.Print(UltraGridSummary.DisplayLayout, pd);
                            }
                        }
                        else
                        {
                            new ExportUltraGridToExcel(UltraGridSummary).Export();

                        }
                        // Returning here skips the TextControl conversion, because the grid has
                        // already been printed or exported directly.
                        rtfRet = null;
                        return true;
                    }
                }
            }
            else if (ptd.Kind == ProtoTabKind.ptkLinks)
            {
                if (_UCLinkedDocs != null)
                {
                    // Linked-documents tab: ExportGridTX renders the linked documents grid. In RTF
                    // mode its string result is loaded into a new box. Otherwise it may already
                    // fill txTextRet, and then the conversion below is skipped.
                    var aa = new RTFDoc.RTFView.ExportGridTX();
                    aa.UGrid = _UCLinkedDocs.Grid;
                    string s = aa.ExportGrid(rtfFormat, out txTextRet);
                    if (rtfFormat)
                    {
                        rtfRet = new RichTextBox();

                        // The RTF string is turned into ASCII bytes so LoadFile can read it as a
                        // RichText stream.
                        byte[] tmpByte = System.Text.Encoding.ASCII.GetBytes(s);
                        using (MemoryStream _tmpMemStrm = new MemoryStream(tmpByte))
                        {
                            rtfRet.LoadFile(_tmpMemStrm, RichTextBoxStreamType.RichText);
                        }
                    }
                }
            }
            else if (ptd.Kind == ProtoTabKind.ptkHelpFields)
            {
                rtfRet = new RichTextBox();
                // Help-fields tab: the RTF bytes come from RepManagerObject, keyed by the template
                // code and the stored position of the main help field.
                using (MemoryStream _serialized = new MemoryStream(RepManagerObject.GetDataHelpFieldsFromPos((int)(CurDoc.Doc.FTmpl.FTmplData.CODE), _FieldHelpPos[ZDocHelpFields.HFldMainName])))
                {
                    rtfRet.LoadFile(_serialized, RichTextBoxStreamType.RichText);
                }
            }
            else if (ptd.Kind == ProtoTabKind.ptkDocSigners)
            {
                TableLayoutPanel tlp;
                // Signers tab: returns false when its layout panel is not found.
                FindDocSignersTabComponents(out tlp);

                if (tlp == null)
                {
                    return false;
                }

                RichTextBox rtbMySigns;
                RichTextBox rtbContrAgentSigns;
                GetRichTextBoxes(tlp, out rtbMySigns, out rtbContrAgentSigns);

                // Assembles a 12pt bold heading with the document name, then two 10pt bold section
                // titles. Each title is followed by the RTF of the matching signer box.
                rtfRet = new RichTextBox();
                rtfRet.Clear();
                // SelectionFont set on the caret applies to the text appended right after it.
                rtfRet.SelectionFont = new System.Drawing.Font("Microsoft Sans Serif", 12, System.Drawing.FontStyle.Bold);
                rtfRet.AppendText("Інформація про підписи:\n" + CurDoc.Doc.FDocumentName + "\n\n");
                rtfRet.SelectionFont = new System.Drawing.Font("Microsoft Sans Serif", 10, System.Drawing.FontStyle.Bold);
                rtfRet.AppendText("Мої підписи:\n");
                // Moving the caret to the end makes the SelectedRtf assignment insert at the end
                // instead of replacing earlier text.
                rtfRet.Select(rtfRet.TextLength, 0);
                rtfRet.SelectedRtf = rtbMySigns.Rtf;
                rtfRet.AppendText("\n");
                rtfRet.SelectionFont = new System.Drawing.Font("Microsoft Sans Serif", 10, System.Drawing.FontStyle.Bold);
                rtfRet.AppendText("Підписи контрагента:\n");
                rtfRet.Select(rtfRet.TextLength, 0);
                rtfRet.SelectedRtf = rtbContrAgentSigns.Rtf;
            }

            // The TX format is wanted and no branch produced a TextControl, so the whole RTF of
            // rtfRet is selected and loaded into a new TextControl. CreateControl creates the
            // control and its handle before Load is called.
            if ((!rtfFormat) && (txTextRet == null))
            {
                txTextRet = new TextControl();
                txTextRet.CreateControl();
                string s2 = null;
                try
                {
                    rtfRet.SuspendLayout();
                    rtfRet.SelectionStart = 0; rtfRet.SelectionLength = rtfRet.TextLength;

                    s2 = rtfRet.SelectedRtf;

                    rtfRet.DeselectAll();
                    // An empty RTF string leaves the new TextControl empty.
                    if (!String.IsNullOrEmpty(s2))
                    {
                        txTextRet.Load(s2, TXTextControl.StringStreamType.RichTextFormat);
                    }
                }
                finally
                {
                    rtfRet.ResumeLayout();
                }
                // In TX mode the caller receives only txTextRet, never both outputs.
                rtfRet = null;
            }
            return true;

        }

        /// <summary>
        /// Resends receipts for the current document and returns silently when there is none. For
        /// forms that NaklFunction.IsNaklForm recognises, a one-element card code list goes to
        /// PDRstUtils.SendKvtAgain. Otherwise the user must pick a ready signing certificate of the
        /// current firm, whose certificate and secret key data are passed to the mailer.
        /// </summary>
        private void ResendKvt()
        {
            if (CurDoc == null || CurDoc.Doc == null)
            {
                return;
            }
            // The card code is captured before the certificate dialog opens, and only that value
            // is passed to the mailer.
            Int64 cardCode = CurDoc.Doc.FCardCode;
            if (NaklFunction.IsNaklForm(CurDoc.Doc.FormCode))
            {
                List<Int64> cardCodeList = new List<Int64>() { CurDoc.Doc.FCardCode };
                PDRstUtils.SendKvtAgain(cardCodeList);
            }
            else
            {
                var certs = MELVILIAEnvironment.GetObject<ICert>().GetOrgCertReestr(ZvitClientInterface.Client.Globals.CurrentFirmEDRPOU, DocSignState.dsReady, CertAppointment.Sign);
                // Without any ready signing certificate, nothing is sent and the user gets no
                // message.
                if (certs == null || certs.Count == 0)
                {
                    return;
                }
                using (FormSelectCert fsc = new FormSelectCert(DocSignState.dsReady, certs, null))
                {
                    if (fsc.ShowDialog(ZvitClientInterface.Client.Globals.MainWindow.Win32Window) != DialogResult.OK)
                    {
                        return;
                    }
                    ZvitClientInterface.Utils.GetMailer().ReSendAllKvt(cardCode, fsc.SelCertBuffer, fsc.CertSKeyInfo.SKeyBuffer, fsc.CertSKeyInfo.SKeyPwd, null);
                }
            }
        }

        /// <summary>
        /// Works only when the active tab is a protocol tab. It loads the journal blob for that
        /// row; when the blob is null and the status is dsSt4, it falls back to the signing blob of
        /// the current card. It then opens the signature check dialog with the item's date, and pdt
        /// may still be null at that point.
        /// </summary>
        private void CheckSigns()
        {
            UltraTab actTab = tcProps.ActiveTab;
            if (actTab == null)
            {
                return;
            }
            ProtoTabData tag = actTab.Tag as ProtoTabData;
            if (tag == null || tag.Kind != ProtoTabKind.ptkProto)
            {
                return;
            }
            byte[] pdt = MELVILIAEnvironment.GetObject<IReps>().GetCardJournalData(tag.ItemData.RowCode);

            if (pdt == null && tag.ItemData.Status == DocSendStt.dsSt4)
            {
                pdt = ObjHelper.GetReps.GetDocumentSigningBlob(this.CurDoc.Doc.FCardCode, null);
            }

            EvreTix.Doc.DocSigner.ChekSignBlockDlg(pdt, tag.ItemData.Date, null);
        }

        /// <summary>
        /// Returns the first tab whose tag kind is ptkCustomRefresh or ptkCustomReadOnly and whose
        /// key matches exactly, case included. tab is null for an empty key or when nothing
        /// matches.
        /// </summary>
        private void FindCustomTabComponent(string tabKey, out UltraTab tab)
        {
            tab = null;
            if (String.IsNullOrEmpty(tabKey))
            {
                return;
            }
            foreach (UltraTab t in tcProps.Tabs)
            {
                ProtoTabData tag = t.Tag as ProtoTabData;
                if (tag != null)
                {
                    if (tag.Kind == ProtoTabKind.ptkCustomRefresh || tag.Kind == ProtoTabKind.ptkCustomReadOnly)
                    {
                        if (t.Key == tabKey)
                        {
                            tab = t;
                            break;
                        }
                    }
                }
            }
        }

        public UltraTab FindCustomTab(string tabKey)
        {
            UltraTab Searchtab;
            FindCustomTabComponent(tabKey, out Searchtab);
            return Searchtab;
        }

        /// <summary>
        /// Unlike the custom lookup, this ignores the tag and compares keys case-insensitively, so
        /// "Props" finds a tab keyed "props".
        /// </summary>
        public UltraTab FindTab(string tabKey)
        {
            if (String.IsNullOrEmpty(tabKey))
            {
                return null;
            }
            foreach (UltraTab t in tcProps.Tabs)
            {
                if (String.Compare(t.Key, tabKey, true) == 0)
                {
                    return t;
                }
            }
            return null;
        }

        /// <summary>
        /// Знаходить вкладку HelpFields
        /// </summary>
        /// <returns></returns>
        private UltraTab FindHelpFieldsComponent()
        {
            // Returns the first tab tagged ptkHelpFields, or null when there is none.
            foreach (UltraTab t in tcProps.Tabs)
            {
                ProtoTabData tag = t.Tag as ProtoTabData;
                if (tag != null)
                {
                    if (tag.Kind == ProtoTabKind.ptkHelpFields)
                    {
                        return t;
                    }
                }
            }
            return null;
        }

        public UltraTab CreateCustomTab(string key, string caption)
        {
            // Tabs created through this overload are refreshable custom tabs.
            return CreateCustomTab(key, caption, true);
        }

        public UltraTab CreateCustomTab(string key, string caption, bool needToBeRefreshed)
        {
            // IndexOf returns -1 for a missing key, which makes vInsert 0, so the "props" tab is
            // tried next. For example, with LINKEDDOCS at index 2 of 5 tabs, vInsert is 3 and the
            // new tab is inserted there.
            int vInsert = tcProps.Tabs.IndexOf(LINKEDDOCS) + 1;

            if (vInsert <= 0)
                vInsert = tcProps.Tabs.IndexOf("props") + 1;

            UltraTab ut = null;
            // When the anchor tab is the last one, vInsert equals Count. The tab is then appended
            // with Add, as it also is when neither anchor exists.
            if (vInsert > 0 && vInsert <= (tcProps.Tabs.Count - 1))
            {
                ut = tcProps.Tabs.Insert(vInsert, key, caption);
            }
            else
            {
                ut = tcProps.Tabs.Add(key, caption);
            }
            var ptd = new ProtoTabData();
            // The kind makes FindCustomTabComponent find this tab. Printing and export in
            // GetContentRich apply only to ptkCustomRefresh tabs with the CONSHIST key.
            ptd.Kind = needToBeRefreshed ? ProtoTabKind.ptkCustomRefresh : ProtoTabKind.ptkCustomReadOnly;
            ptd.ItemData = null;
            ut.Tag = ptd;
            
            ut.TabPage.BorderStyle = BorderStyle.None;
            ut.Appearance.Image = EvreTix.Properties.Resources.empty16x161;
            return ut;
        }

        public void ShowCustomTab(string tabKey)
        {
            UltraTab Searchtab;
            FindCustomTabComponent(tabKey, out Searchtab);

            if (Searchtab != null)
            {
                tcProps.ActiveTab = Searchtab;
                Searchtab.Selected = true;
                // Records the index in _currTabIndex before ShowProps runs.
                _currTabIndex = Searchtab.Index;
                ShowProps();
            }
        }

        public void ClearCustomTab(string tabKey)
        {
            // The lookup is repeated after each removal because it returns only the first match,
            // so every custom tab with this key is removed.
            for (UltraTab t = FindCustomTab(tabKey); t != null; t = FindCustomTab(tabKey))
            {
                tcProps.Tabs.Remove(t);
            }
        }
    }
}
