/*
 * Static WinForms helpers for the document properties list and the receipt (operation) text view.
 * The short overloads read the firm, user and mode settings from Client.Globals and pass them,
 * along with callbacks that write into an UltraListView or a RichTextBox, to longer overloads that
 * take those values as parameters. Receipt text is laid out through AddRichPara, which wraps lines
 * at 65 characters and lines up continuation lines on one shared tab stop. FillOper stores the
 * operation row in the RichTextBox Tag and hooks kvtRich_LinkClicked, which later reads that row
 * to load, parse and open the linked document, or to build a read-only form from receipt XML.
 * ProcessNeedDecryptException peels a mail header and certificate layers off an operation block,
 * decrypts what remains and writes the result back into the journal row.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using MELVILIA.Config;
using MELVILIA.Document;
using Infragistics.Win;
using Infragistics.Win.UltraWinListView;
using ZvitClientInterface;
using ZvitData;
using ZvitInterface;
using ZvitInterface.Adm;
using ZvitInterface.Doc;
using ZvitInterface.Mail;
using ZvitInterface.MessageParsingData;
using ZvitInterface.UniCrypt;
using ZvitShared;
using ZvitShared.Helpers;
using ZvitShared.MailFiltering.Filters;
using ZvitShared.MessageParsing;
using ZvitShared.Mechanics;

namespace EvreTix.Doc.DocProps
{
    /// <summary>
    /// Every member is static, so the helper holds no state of its own; all context comes from
    /// Client.Globals or from the controls passed in.
    /// </summary>
    public class DocPropsHelper : DocPropsHelperCom
    {
        public static object FinKvtParseHelper { get; private set; }

        /// <summary>
        /// Uses the current firm, the send-to-main setting and the standard subsystem for the type,
        /// and passes a fixed 0 as the last argument.
        /// </summary>
        public static string GetStateName(DocSendStt sendStt, DocStatus docStatus)
        {
            return GetStateName(
                Client.Globals.CurrentFirm,
                sendStt,
                docStatus,
                Client.Globals.SendRepsToMain,
                ZFormPartSubSys.StandartForType,
                0
                );
        }
        /// <summary>
        /// Returns the state text from the full overload and also fills the three out strings;
        /// DisabledMenuItemList is passed straight through to it.
        /// </summary>
        public static string SetDefaultActionLabels(long cardCode, long formCode, DocSendStt sendStt, DocStatus docStatus, EnableOperations enableOp, bool fromClosedDoc, bool hasAdditionalScripts, bool isFSSMainForm, bool allowSendWithError, bool emailable, bool inTrash, long idRepCode, int moveType, bool isDocument, bool forOpenedDoc, out string docStateName, out string actionsCaption, out string actionNames, SubSystems subsystem, List<string> DisabledMenuItemList)
        {
            // The firm starts as the current firm and is replaced only when the form belongs to
            // the main organisation and a main organisation is set (MainOrg > 0).
            long firm = Client.Globals.CurrentFirm;
            if (NaklFunction.IsPDVbyMain((int)formCode)
                && Client.Globals.Ctx.MainOrg > 0)
            {
                firm = Client.Globals.Ctx.MainOrg;
            }
            // The two lambdas wrap SubSystemAccess.IsAccess so that the full overload checks
            // access through delegates instead of calling it directly.
            return SetDefaultActionLabels(firm, cardCode, formCode, sendStt, docStatus, enableOp, fromClosedDoc, hasAdditionalScripts, isFSSMainForm, allowSendWithError, emailable, inTrash, idRepCode, moveType, isDocument, forOpenedDoc, out docStateName, out actionsCaption, out actionNames,subsystem , Client.Globals.UserID, Client.Globals.DemoMode, Client.Globals.SendRepsToMain, Client.Globals.RcvRepsFromChild, Client.Globals.SendKvtToMain, (ss, st, showMsg) => SubSystemAccess.IsAccess(ss, st, showMsg), (ss) => SubSystemAccess.IsAccess(ss), DisabledMenuItemList);
        }

        /// <summary>
        /// Unlike the overload above, this one always uses the current firm, ignores the
        /// main-organisation rule, discards the returned text and passes an empty disabled-menu
        /// list.
        /// </summary>
        public static void SetDefaultActionLabels(long cardCode, long formCode, DocSendStt sendStt, DocStatus docStatus, EnableOperations enableOp, bool readOnly, bool hasAdditionalScripts, bool isFSSMainForm, bool allowSendWithError, bool emailable, bool inTrash, long idRepCode, int moveType, bool isDocument, bool forOpenedDoc, out string docStateName, out string actionsCaption, out string actionNames, SubSystems subsystem = SubSystems.None)
        {
            SetDefaultActionLabels(Client.Globals.CurrentFirm, cardCode, formCode, sendStt, docStatus, enableOp, readOnly, hasAdditionalScripts, isFSSMainForm, allowSendWithError, emailable, inTrash, idRepCode, moveType, isDocument, forOpenedDoc, out docStateName, out actionsCaption, out actionNames,subsystem, Client.Globals.UserID, Client.Globals.DemoMode, Client.Globals.SendRepsToMain, Client.Globals.RcvRepsFromChild, Client.Globals.SendKvtToMain, (ss, st, showMsg) => SubSystemAccess.IsAccess(ss, st, showMsg), (ss) => SubSystemAccess.IsAccess(ss), new List<string>());
        }

        /// <summary>
        /// Rebuilds the properties list, then measures each caption, value and comment with the
        /// control's font and stores the widest widths in the control's Tag as a PropMaxItemInfo
        /// for later column sizing.
        /// </summary>
        public static void FillPropsListView(UltraListView lwProps, EPeriodType perType, DateTime perDate, FormInfo formInfo, string umName, int pageCount, RepDS.CARDRow cardRow, DocJournalDS.CARDJOURNALOPERDataTable operTable, ZFormPartSubSys subsys)
        {
            // A control that is closing or already closed cannot create Graphics or take items, so
            // the method returns without touching it.
            if (lwProps.Disposing || lwProps.IsDisposed)
                return;
            // BeginUpdate and the EndUpdate in finally keep the list from repainting after every
            // added item, and the finally still ends the update if filling or measuring throws.
            lwProps.BeginUpdate();
            try
            {
                lwProps.Items.Clear();
                // The callback adds one list item per property, keyed and captioned, and keeps the
                // PropItemInfo in the item Tag so the width pass below can read its value and
                // comment.
                FillPropsListView(Client.Globals.CurrentFirm, perType, perDate, formInfo, umName, pageCount, cardRow, operTable, Client.Globals.SendRepsToMain, delegate (string key, string val, PropItemInfo info)
                {
                    lwProps.Items.Add(key, val).Tag = info;
                }, subsys);

                PropMaxItemInfo maxInfo = new PropMaxItemInfo();
                maxInfo.MaxCommentLength = 0;
                maxInfo.MaxValLength = 0;
                maxInfo.MaxCaptionLength = 0;
                // Each measured width is scaled by 1.3 to leave margin; for example, a caption
                // measured at 100 pixels records a width of 130.
                const float widthFactor = 1.3f;
                using (Graphics cg = lwProps.CreateGraphics())
                {
                    foreach (UltraListViewItem item in lwProps.Items)
                    {
                        // обчислюємо назву
                        int txtSize = (int)cg.MeasureString(item.Text, lwProps.Font).Width;
                        if (maxInfo.MaxCaptionLength < (txtSize * widthFactor))
                            maxInfo.MaxCaptionLength = (int)(widthFactor * txtSize);
                        // обчислюємо значення та коментар
                        PropItemInfo itemInfo = item.Tag as PropItemInfo;
                        // Items without a PropItemInfo in their Tag add only to the caption width.
                        if (itemInfo != null)
                        {
                            txtSize = (int)cg.MeasureString(itemInfo.Value, lwProps.Font).Width;
                            if (maxInfo.MaxValLength < (int)(widthFactor * txtSize))
                                maxInfo.MaxValLength = (int)(widthFactor * txtSize);
                            txtSize = (int)cg.MeasureString(itemInfo.Comment, lwProps.Font).Width;
                            if (maxInfo.MaxCommentLength < (txtSize * widthFactor))
                                maxInfo.MaxCommentLength = (int)(widthFactor * txtSize);
                        }
                    }
                }
                // The Tag is replaced on every call, so readers always get the widths of the
                // current items.
                lwProps.Tag = maxInfo;
            }
            finally
            {
                lwProps.EndUpdate();
            }
        }

        /// <summary>
        /// Same as the full overload with no prototype tab data.
        /// </summary>
        public static void FillOper(RichTextBox kvtRich, Int64 cardCode, DocEditParams editPrams, ZDocumentImplData zvitDoc, DocJournalDS.CARDJOURNALOPERRow oper_row)
        {
            FillOper(kvtRich, cardCode, editPrams, zvitDoc, oper_row, null);
        }

        public static void FillOper(RichTextBox kvtRich, Int64 cardCode, DocEditParams editPrams, ZDocumentImplData zvitDoc, DocJournalDS.CARDJOURNALOPERRow oper_row, ProtoTabData tabData)
        {
            // Without an operation row nothing is shown; note that the view is not cleared on this
            // path.
            if (oper_row == null)
                return;
            // Wraps the edit parameters in EditParamsOnProto so its OnProto method can be passed
            // as an OnProtoDelegate; null edit parameters give a null delegate.
            FillOper(kvtRich, cardCode, editPrams == null ? null : (OnProtoDelegate)new EditParamsOnProto(editPrams).OnProto, zvitDoc, oper_row, tabData);
        }

        /// <summary>
        /// Clears the receipt view and fills it for one operation through the longer overload,
        /// whose callbacks append paragraphs, plain text or a whole RTF body, decrypt encrypted
        /// blocks and parse the receipt text.
        /// </summary>
        public static void FillOper(RichTextBox kvtRich, Int64 cardCode, OnProtoDelegate onProto, ZDocumentImplData zvitDoc, DocJournalDS.CARDJOURNALOPERRow oper_row, ProtoTabData tabData)
        {
            // Removing the handler before adding it keeps exactly one subscription, however many
            // times the same box is filled.
            kvtRich.LinkClicked -= kvtRich_LinkClicked;
            kvtRich.LinkClicked += kvtRich_LinkClicked;
            kvtRich.Clear();
            if (oper_row == null)
                return;
            FillOper(Client.Globals.CurrentFirm, Client.Globals.CurrentFirmDept, Client.Globals.UserID, Client.Globals.CurrentFirmEDRPOU, Client.Globals.InteropMode == PrgInteropMode.FinancierMode, cardCode, zvitDoc, oper_row, tabData, Client.Globals.SignCheckParams, onProto, delegate (String caption, String text, Single fontSizeK, DocJournalDS.CARDJOURNALOPERRow opRow)
            {
                // An empty caption gives an untitled paragraph; otherwise a bulleted caption with
                // its text is added, scaled by fontSizeK.
                if (String.IsNullOrEmpty(caption))
                    AddRichPara(kvtRich, text);
                else
                    AddRichPara(kvtRich, caption, text, fontSizeK);
            }, delegate (String text)
            {
                // Plain text is placed after a line break, and a blank or whitespace-only text
                // adds only that break.
                kvtRich.AppendText("\r\n");
                if (!String.IsNullOrEmpty(text.Trim()))
                {
                    kvtRich.AppendText(text);
                    kvtRich.AppendText("\r\n");
                }
            }, delegate (String rtftext)
            {
                // The RTF callback replaces the whole content of the box rather than appending to
                // it.
                kvtRich.Rtf = rtftext;
            }, delegate (DocJournalDS.CARDJOURNALOPERRow operRow, List<UACertInfo> cryptCertInfo, Byte[] encryptedBlock)
            {
                // Encrypted operation blocks are handed to ProcessNeedDecryptException, whose
                // returned row (null on failure or cancel) goes back to the caller.
                return ProcessNeedDecryptException(operRow, cryptCertInfo, encryptedBlock);
            }, (String opText) =>
            {
                return MFU426KvtParser.Parse(opText).ToString();
            });
            // kvtRich_LinkClicked reads this Tag to find the operation behind a clicked link, so
            // it must be set on every fill.
            kvtRich.Tag = oper_row;
            // Moving the caret to the start, after appending, shows the top of the receipt instead
            // of its end.
            if (kvtRich.TextLength > 0)
            {
                kvtRich.SelectionStart = 0;
                kvtRich.SelectionLength = 0;
            }
        }

        /// <summary>
        /// Adds the parsed receipt text as one paragraph and returns true when the base parser
        /// succeeds; returns false and adds nothing otherwise.
        /// </summary>
        public static bool CheckParseKvt(long form, string operText, RichTextBox rtfControl, DocJournalDS.CARDJOURNALOPERRow operRow)
        {
            string result;
            if (CheckParseKvt(form, operText, out result, operRow))
            {
                // Raw RTF markup would show as control words in a plain paragraph, so the literal
                // text "RTF" is added instead.
                if (result.Contains(@"{\rtf"))
                {
                    result = "RTF";
                }
                AddRichPara(rtfControl, result);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns true if any callback delivered non-empty text, so the caller knows whether the
        /// receipt document view has anything to show.
        /// </summary>
        public static bool ShowKvtDoc(RichTextBox kvtRich, DocJournalDS.CARDJOURNALOPERRow oper_row, OpInfo opInfo, long formCode)
        {
            bool showKVTDoc = false;
            ShowKvtDoc(oper_row, opInfo, formCode, delegate (String caption, String text, Single fontSizeK, DocJournalDS.CARDJOURNALOPERRow opRow)
            {
                // The last non-null row passed to the callback ends up in the Tag that the link
                // handler reads.
                if (opRow != null)
                {
                    kvtRich.Tag = opRow;
                }
                if (!String.IsNullOrEmpty(text))
                {
                    showKVTDoc = true;
                }
                if (String.IsNullOrEmpty(caption))
                    AddRichPara(kvtRich, text);
                else
                    AddRichPara(kvtRich, caption, text, fontSizeK);
            });
            return showKVTDoc;
        }

        /// <summary>
        /// Handles a click on a link in a receipt view: web links open in the default handler, the
        /// additional-info link opens that page for the current firm, and any other link opens the
        /// document carried by the operation row in the box's Tag.
        /// </summary>
        public static void kvtRich_LinkClicked(object sender, LinkClickedEventArgs e)
        {
            Uri uri;
            // Only absolute, non-file URIs with the http or https scheme are started as processes;
            // relative, file and other schemes fall through to the checks below.
            if (Uri.TryCreate(e.LinkText, UriKind.RelativeOrAbsolute, out uri) && uri.IsAbsoluteUri && !uri.IsFile)
            {
                if (uri.Scheme == "http" || uri.Scheme == "https")
                {
                    System.Diagnostics.Process.Start(e.LinkText);
                    return;
                }
            }
            if (IsAddInfoLink(e.LinkText))
            {
                OpenAddInfoLink(Client.Globals.CurrentFirmEDRPOU);
                return;
            }
            RichTextBox richBox = sender as RichTextBox;
            if (richBox != null)
            {
                DocJournalDS.CARDJOURNALOPERRow operRow = richBox.Tag as DocJournalDS.CARDJOURNALOPERRow;
                // The row must be saved (CODE > 0) and have a file name; otherwise the click does
                // nothing.
                if ((operRow != null) && (operRow.CODE > 0) && !operRow.IsFILENAMENull())
                {
                    // Operation data is loaded from the server only when it is missing and is
                    // cached in the row; an empty reply stops without a message.
                    if (operRow.IsDATAFILENull())
                    {
                        Byte[] blockBuffer = ZvitInterface.ObjHelper.GetReps.GetCardJournalData(operRow.CODE);
                        if (blockBuffer == null || blockBuffer.Length == 0)
                        {
                            return;
                        }
                        operRow.DATAFILE = blockBuffer;
                    }
                    OpInfo ioInfo;
                    Byte[] bufFile = DocOpParser.ParseOpBlock(operRow.DATAFILE, Client.Globals.InteropMode == PrgInteropMode.FinancierMode, out ioInfo);
                    if ((ioInfo != null) && !operRow.IsOPERTYPENull())
                    {
                        // Operations of types 111, 112 and 113 do not open a stored document;
                        // their parsed text is treated as XML and shown as a newly built read-only
                        // form.
                        if (operRow.OPERTYPE == 111 || operRow.OPERTYPE == 112 || operRow.OPERTYPE == 113)
                        {
                            FillSMKORSolution(ioInfo.Text);
                            return;
                        }
                    }
                    // The operation's file is imported as an XML document for the current firm,
                    // which gives the card code used to open it.
                    ZDocImpItem docItem = ObjHelper.GetReps.ImportXMLDoc(string.Empty, bufFile, Client.Globals.CurrentFirm, false, false, null, Client.Globals.UserID);
                    if (docItem != null && docItem.ErrorList != null && docItem.ErrorList.Count > 0)
                    {
                        string noViewBlank = "У вашого користувача відсутні права на бланк";
                        foreach (string error in docItem.ErrorList)
                        {
                            // Only an error that starts with the no-rights-to-form text is shown,
                            // and it ends the handler; other import errors are not shown here.
                            if (error.IndexOf(noViewBlank) == 0)
                            {
                                MsgBox.Show(error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }
                        }
                    }

                    // A null import result or a card code of zero or less means the receipt cannot
                    // be shown as a document, and the user is told so.
                    long cardCode = docItem != null ? docItem.pImpFilesCardCode : 0;
                    if (cardCode <= 0)
                    {
                        MsgBox.Show("Квитанція не може бути представлена в вигляді документа!\r\nВідповідний документ неповний, або має неправильну структуру.", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }
                    ZDocumentImplData impDoc = ObjHelper.GetReps.OpenDocument(cardCode, true);
                    if (impDoc != null)
                    {
                        // The form code used to pick the subsystem comes from the card linked to
                        // the operation, not from the imported card.
                        long operCode = ObjHelper.GetReps.GetCardCodeForOper(operRow.CODE);
                        long formCode = ObjHelper.GetReps.GetFormCodeByCardCode(operCode);

                        MELVILIA.Document.VisualDocument impDocVisualDocument = impDoc.GetDocumentInstance();
                        string attrDocflags = impDocVisualDocument.GetAttribute("doc_flags");
                        long docflags = 0;
                        if (!String.IsNullOrEmpty(attrDocflags))
                        {
                            docflags = Convert.ToInt64(attrDocflags);
                        }
                        // When bit 4096 of doc_flags is set it is cleared and the document saved
                        // before viewing; for example, flags 4100 become 4100 & ~4096 = 4. A flags
                        // value that is not a number makes Convert.ToInt64 throw.
                        if ((docflags & 4096L) != 0)
                        {
                            docflags &= ~4096L;
                            impDocVisualDocument.SetAttribute("doc_flags", docflags.ToString());
                            impDoc.SaveDocument(ZvitInterface.ObjHelper.GetReps);
                        }
                        SubSystems subsystem;
                        // The checks run in order and the first match wins, with the production
                        // subsystem as the default when no form test matches.
                        if (NaklFunction.IsNaklForm(formCode))
                        {
                            subsystem = SubSystems.NakladanaSs;
                        }
                        else if (NaklFunction.IsExciseForm(formCode))
                        {
                            subsystem = SubSystems.ExciseSs;
                        }
                        else if (NaklFunction.isReportWithKVT(formCode))
                        {
                            subsystem = SubSystems.TaxingSs;
                        }
                        else
                        {
                            subsystem = SubSystems.ProductionSs;
                        }
                        DocManager.OpenDocView(impDoc, subsystem);
                    }
                }
            }
        }

        /// <summary>
        /// Builds a read-only document from receipt XML: the form is found by a char code made of
        /// the header fields C_DOC, C_DOC_SUB and C_DOC_VER, the matching field mapping fills it,
        /// and it opens in the cut view.
        /// </summary>
        private static void FillSMKORSolution(string xml)
        {
            DocCrtParam crtParams = new DocCrtParam();
            crtParams.CrtUserId = Client.Globals.UserID;
            crtParams.IDOrg = Client.Globals.CurrentFirm;
            crtParams.OrgEDRPOU = Client.Globals.CurrentFirmEDRPOU;
            // The period date is always the first day of the current month.
            crtParams.PerDate = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
            crtParams.PerType = EPeriodType.PERTYPE;

            var xmlDoc = XmlUtils.LoadXml(xml);
            var node1 = xmlDoc.SelectSingleNode("/DECLAR/DECLARHEAD/C_DOC");
            var node2 = xmlDoc.SelectSingleNode("/DECLAR/DECLARHEAD/C_DOC_SUB");
            var node3 = xmlDoc.SelectSingleNode("/DECLAR/DECLARHEAD/C_DOC_VER");
            // The three values are left-padded with zeros to widths 3, 3 and 2; for example "A",
            // "1" and "2" give "00A" + "001" + "02" = "00A00102".
            string attFormCharCode = node1.LastChild.Value.PadLeft(3, '0') + node2.LastChild.Value.PadLeft(3, '0') + node3.LastChild.Value.PadLeft(2, '0');
            long formCode = ObjHelper.GetReps.GetFormCodeByCHARCODE(attFormCharCode);

            crtParams.FormCode = formCode;
            var impDoc = ObjHelper.GetReps.CreateNonCardDocument(crtParams);
            // FCardCode -1 together with ReadOnly keeps this document apart from any stored card,
            // so it can be viewed but not edited.
            impDoc.FCardData.INTRASH = 0;
            impDoc.FCardCode = -1;
            impDoc.ReadOnly = true;
            var visualDoc = impDoc.GetDocumentInstance() as MELVILIA.Document.VisualDocument;
            // The form code picks the field mapping; a form code in neither list opens with no
            // values copied from the XML.
            if (formCode == 15408 || formCode == 15411 || formCode == 18225 || formCode == 18227
                || formCode == 18308 || formCode == 18316 || formCode == 23061 || formCode == 23074
                || formCode == 23922 || formCode == 23925 || formCode == 18813 || formCode == 18814)
            {
                FillFormFJ14124(visualDoc, xmlDoc);
            }
            else if (formCode == 15468 || formCode == 15463)
            {
                FillFormFJ14132(visualDoc, xmlDoc);
            }
            UCDocEditCut.OpenDocViewCut(impDoc, SubSystems.SfsCaseSs);
        }

        /// <summary>
        /// Maps XML body elements to form fields for the first group of form codes; each entry is
        /// element name to {type, field}, where the type NUM, STR or DATE decides how FillForm
        /// converts the value.
        /// </summary>
        private static void FillFormFJ14124(MELVILIA.Document.VisualDocument visualDoc, System.Xml.XmlDocument xmlDoc)
        {
            Dictionary<string, string[]> ztp = new Dictionary<string, string[]>();
            ztp.Add("R01G21", new string[] { "NUM", "N4" });
            ztp.Add("R01G22", new string[] { "NUM", "N5" });
            ztp.Add("R01G4", new string[] { "NUM", "N7" });
            ztp.Add("R01G5", new string[] { "NUM", "N8" });
            ztp.Add("R02G2", new string[] { "NUM", "N10" });
            ztp.Add("R03G2", new string[] { "NUM", "N15" });
            ztp.Add("M0100", new string[] { "NUM", "N19" });
            ztp.Add("M0200", new string[] { "NUM", "N20" });
            ztp.Add("M0210", new string[] { "NUM", "N24" });
            ztp.Add("M0220", new string[] { "NUM", "N25" });
            ztp.Add("M0230", new string[] { "NUM", "N26" });
            ztp.Add("M0221", new string[] { "NUM", "N27" });
            ztp.Add("M0222", new string[] { "NUM", "N28" });
            ztp.Add("M0223", new string[] { "NUM", "N29" });
            ztp.Add("M0224", new string[] { "NUM", "N30" });
            ztp.Add("M0225", new string[] { "NUM", "N31" });
            ztp.Add("HNUM", new string[] { "STR", "N2" });
            ztp.Add("R01G3S", new string[] { "STR", "N6" });
            ztp.Add("R02G1S", new string[] { "STR", "N9" });
            ztp.Add("R02G3S", new string[] { "STR", "N11" });
            ztp.Add("R03G1S", new string[] { "STR", "N14" });
            ztp.Add("R03G3S", new string[] { "STR", "N16" });
            ztp.Add("R0210G1S", new string[] { "STR", "N32" });
            ztp.Add("R0220G1S", new string[] { "STR", "N33" });
            ztp.Add("R0230G1S", new string[] { "STR", "N34" });
            ztp.Add("HEXECUTOR", new string[] { "STR", "VIK" });
            ztp.Add("HDATE", new string[] { "DATE", "N1" });
            ztp.Add("R01G1D", new string[] { "DATE", "N3" });
            ztp.Add("R02G4D", new string[] { "DATE", "N12" });
            ztp.Add("R02G5D", new string[] { "DATE", "N13" });
            ztp.Add("R03G4D", new string[] { "DATE", "N17" });
            ztp.Add("R03G5D", new string[] { "DATE", "N18" });
            FillForm(xmlDoc, ztp, visualDoc);
        }

        /// <summary>
        /// For each mapping entry, reads the text of /DECLAR/DECLARBODY/&lt;key&gt; and writes it
        /// to the mapped field; missing or empty elements are skipped.
        /// </summary>
        private static void FillForm(System.Xml.XmlDocument xmlDoc, Dictionary<string, string[]> ztp, MELVILIA.Document.VisualDocument visualDoc)
        {
            System.Xml.XmlNode xmlNode;
            foreach (KeyValuePair<string, string[]> item in ztp)
            {
                xmlNode = xmlDoc.SelectSingleNode(String.Format("/DECLAR/DECLARBODY/{0}", item.Key));
                if (xmlNode != null && xmlNode.FirstChild != null)
                {
                    try
                    {
                        // A fixed "." decimal separator lets NUM values parse the same way
                        // whatever the machine's culture settings are.
                        System.Globalization.NumberFormatInfo nformat = new System.Globalization.NumberFormatInfo();
                        nformat.NumberDecimalSeparator = ".";
                        switch (item.Value[0])
                        {
                            case "NUM":
                                visualDoc.SetValue(item.Value[1], Convert.ToDouble(xmlNode.FirstChild.Value, nformat));
                                break;
                            case "STR":
                                visualDoc.SetValue(item.Value[1], xmlNode.FirstChild.Value);
                                break;
                            case "DATE":
                                // Dates are read as DDMMYYYY (day from characters 0-1, month from
                                // 2-3, year from 4-7), and any value not exactly 8 characters long
                                // is left unset.
                                if (xmlNode.FirstChild.Value.Length == 8)
                                {
                                    visualDoc.SetValue(item.Value[1], new DateTime(Convert.ToInt32(xmlNode.FirstChild.Value.Substring(4, 4)), Convert.ToInt32(xmlNode.FirstChild.Value.Substring(2, 2)), Convert.ToInt32(xmlNode.FirstChild.Value.Substring(0, 2))));
                                }
                                break;
                        }
                    }
                    catch (Exception ex)
                    {
                        // Conversion errors are logged per field, so one bad value does not stop
                        // the rest of the form from filling.
                        Logger.LogException("FillForm", ex);
                    }
                }
            }
        }

        /// <summary>
        /// Maps XML fields for the second group of form codes, then rebuilds table TAB1 from the
        /// repeated T1RXXXXG1S elements.
        /// </summary>
        private static void FillFormFJ14132(MELVILIA.Document.VisualDocument visualDoc, System.Xml.XmlDocument xmlDoc)
        {
            Dictionary<string, string[]> ztp = new Dictionary<string, string[]>();
            ztp.Add("HNUMREG", new string[] { "NUM", "N22" });
            ztp.Add("R01G21", new string[] { "NUM", "N4" });
            ztp.Add("R01G22", new string[] { "NUM", "N5" });
            ztp.Add("R01G3", new string[] { "NUM", "N26" });
            ztp.Add("R01G5", new string[] { "NUM", "N7" });
            ztp.Add("R01G6", new string[] { "NUM", "N8" });
            ztp.Add("R02G2", new string[] { "NUM", "N10" });
            ztp.Add("R03G2", new string[] { "NUM", "N15" });
            ztp.Add("M01", new string[] { "NUM", "N19" });
            ztp.Add("M02", new string[] { "NUM", "N20" });
            ztp.Add("M03", new string[] { "NUM", "N21" });
            ztp.Add("HNUM", new string[] { "STR", "N2" });
            ztp.Add("HNUM2", new string[] { "STR", "N24" });
            ztp.Add("R01G4S", new string[] { "STR", "N6" });
            ztp.Add("R02G1S", new string[] { "STR", "N9" });
            ztp.Add("R02G3S", new string[] { "STR", "N11" });
            ztp.Add("R03G1S", new string[] { "STR", "N14" });
            ztp.Add("R03G3S", new string[] { "STR", "N16" });
            ztp.Add("HEXECUTOR", new string[] { "STR", "VIK" });
            ztp.Add("HDATE", new string[] { "DATE", "N1" });
            ztp.Add("HDATE1", new string[] { "DATE", "N23" });
            ztp.Add("HDATE2", new string[] { "DATE", "N25" });
            ztp.Add("R01G1D", new string[] { "DATE", "N3" });
            ztp.Add("R02G4D", new string[] { "DATE", "N12" });
            ztp.Add("R02G5D", new string[] { "DATE", "N13" });
            ztp.Add("R03G4D", new string[] { "DATE", "N17" });
            ztp.Add("R03G5D", new string[] { "DATE", "N18" });
            FillForm(xmlDoc, ztp, visualDoc);

            MELVILIA.Document.Data.IDocumentTable table = visualDoc.GetTable("TAB1");
            IList<MELVILIA.Document.Data.IDocumentRow> tableRows = table;
            // Existing rows are removed first, so TAB1 holds exactly one row per XML element.
            tableRows.Clear();
            foreach (System.Xml.XmlNode node in xmlDoc.SelectNodes("/DECLAR/DECLARBODY/T1RXXXXG1S"))
            {
                // A row is added for every element, including those with no text, which leave
                // TAB1_A1 unset.
                var row = table.GetRow(table.NewRow());
                if (node.FirstChild != null)
                {
                    row.SetValue("TAB1_A1", node.FirstChild.Value);
                }
            }
        }

        /// <summary>
        /// Turns tabs into spaces and adds a tab before the first character after any run of CR/LF,
        /// so wrapped lines line up on the paragraph's tab stop; for example "a\r\nb" becomes
        /// "a\r\n\tb". Null stays null.
        /// </summary>
        private static string Tabulate(string text)
        {
            var result = new System.Text.StringBuilder();
            var s = false;
            if (text == null)
                return null;
            foreach (var ch in text)
            {
                var c = ch;
                if (c == '\t')
                    c = ' ';
                if (c == '\r' || c == '\n')
                    s = true;
                else if (s)
                {
                    result.Append("\t");
                    s = false;
                }
                result.Append(c);
            }
            return result.ToString();
        }

        /// <summary>
        /// Turns every tab into a space so text added as a plain paragraph is not shifted by the
        /// box's tab stops; null stays null.
        /// </summary>
        private static string UnTabulate(string text)
        {
            var result = new System.Text.StringBuilder();
            if (text == null)
                return null;
            foreach (var ch in text)
            {
                var c = ch;
                if (c == '\t')
                    c = ' ';
                result.Append(c);
            }
            return result.ToString();
        }

        /// <summary>
        /// Splits text into pieces for WrapLines: each line break becomes an Environment.NewLine
        /// entry, and after the first non-whitespace character each whitespace character is cut out
        /// as its own piece, after the text before it.
        /// </summary>
        private static List<string> CreateBlocks(string text)
        {
            var result = new List<string>();
            int strLengh = text.Length;
            bool whitehasended = false;
            int start = 0;
            int length = 0;

            for (var index = 0; index < strLengh; index++)
            {
                char symbol = text[index];
                // A CR, or a CR LF pair, is treated as a single line break; the index skips the LF
                // so it is not counted twice.
                if (symbol == '\r')
                {
                    if (index < strLengh - 1 && text[index + 1] == '\n')
                        index++;
                    symbol = '\n';
                }
                if (symbol == '\n')
                {
                    if (length != 0)
                    {
                        var block = text.Substring(start, length);
                        result.Add(block);
                    }
                    result.Add(Environment.NewLine);
                    start = index + 1;
                    length = 0;
                }
                else if (Char.IsWhiteSpace(symbol))
                {
                    // Whitespace before the first non-whitespace character is counted into the
                    // first piece; after that each whitespace character ends the current piece,
                    // which may be empty when two whitespace characters follow each other.
                    if (whitehasended)
                    {
                        var word = text.Substring(start, length);
                        result.Add(word);
                        result.Add(symbol.ToString());
                        start = index + 1;
                        length = 0;
                    }
                    else
                    {
                        length++;
                    }
                }
                else
                {
                    whitehasended = true;
                    length++;
                }
            }
            // Emits whatever is left after the last separator, so the final word is not lost.
            if (length != 0)
            {
                var block = text.Substring(start, length);
                result.Add(block);
            }

            return result;
        }

        /// <summary>
        /// Greedy wrap: pieces from CreateBlocks are appended in order, and a line break goes in
        /// before a piece when the current line plus that piece would reach maxLength; for example,
        /// at 60 characters a 5-character word gives 65 &gt;= 65 and starts a new line.
        /// </summary>
        private static string WrapLines(string text, int maxLength = 65)
        {
            if (String.IsNullOrEmpty(text))
                return text;
            // Text of maxLength characters or fewer is returned unchanged, with its existing
            // breaks and tabs kept.
            if (text.Length <= maxLength)
                return text;

            List<string> blocks = CreateBlocks(text);
            var result = new System.Text.StringBuilder();
            int currentLength = 0;

            foreach (var block in blocks)
            {
                // Skips the empty pieces CreateBlocks makes for repeated whitespace.
                if (String.IsNullOrEmpty(block))
                    continue;
                if (block == Environment.NewLine)
                {
                    result.Append(block);
                    currentLength = 0;
                }
                else
                {
                    int blockLength = block.Length;
                    // A single piece longer than maxLength is still appended whole on its own
                    // line, so lines can exceed the limit.
                    if (currentLength + blockLength >= maxLength)
                    {
                        result.Append(Environment.NewLine);
                        currentLength = 0;
                    }
                    result.Append(block);
                    currentLength += blockLength;
                }
            }
            return result.ToString();
        }

        /// <summary>
        /// Appends an untitled paragraph: trailing whitespace is trimmed, tabs become spaces, the
        /// text is wrapped at 65 characters, and the new range gets the box's base font and a left
        /// indent.
        /// </summary>
        public static void AddRichPara(RichTextBox kvtRich, String text)
        {
            text = UnTabulate((text ?? String.Empty).TrimEnd());
            // Paragraphs that begin with that specific receipt heading get the wider indent, 360,
            // and all others get 180.
            var indent = text.StartsWith("Квитанція №3") ? 360 : 180;
            // Texts longer than two characters are padded so they start with two line breaks; for
            // example "abc" becomes "\n\nabc", and "\nabc" also becomes "\n\nabc" because only its
            // second character is not a break.
            if (text.Length > 2)
            {
                string tstr = String.Empty;
                if (text[0] != '\n')
                {
                    tstr = tstr + "\n";
                }
                if (text[1] != '\n')
                {
                    tstr = tstr + "\n";
                }
                text = tstr + text;
            }
            text = WrapLines(text);
            // The start position is taken before appending so the font and indent apply only to
            // the new paragraph.
            int start = kvtRich.Text.Length;
            kvtRich.AppendText(text);
            kvtRich.AppendText("\n");
            kvtRich.SelectionStart = start;
            kvtRich.SelectionLength = text.Length + 2;
            kvtRich.SelectionFont = kvtRich.Font;
            kvtRich.SelectionIndent = indent;
            kvtRich.DeselectAll();
        }

        public static void AddRichPara(RichTextBox kvtRich, String caption, String text)
        {
            AddRichPara(kvtRich, caption, text, 0f);
        }

        /// <summary>
        /// Appends a bulleted caption in a font 2 points larger, a tab, then the wrapped text in
        /// the base font, or in bold scaled by 1 + fontSizeK when fontSizeK &gt; 0; for example a
        /// 10-point font with fontSizeK 0.5 gives 15 points.
        /// </summary>
        public static void AddRichPara(RichTextBox kvtRich, String caption, String text, Single fontSizeK)
        {
            // Raw RTF markup in the text is replaced by the literal "RTF" rather than shown as
            // control words.
            if (text != null && text.Contains(@"{\rtf"))
            {
                text = "RTF";
            }
            // The tab stop is 360 for captions longer than 20 characters, otherwise the box's
            // current first tab stop, or 180 if none is set yet; the value applies to the whole
            // box below, so a long caption moves the alignment of all earlier paragraphs too.
            var indent = caption.Length > 20
                ? 360
                : kvtRich.SelectionTabs.Length > 0 ? kvtRich.SelectionTabs[0] : 180;
            using (System.Drawing.Font newCapFont = new System.Drawing.Font(kvtRich.Font.FontFamily, kvtRich.Font.Size + 2))
            {
                try
                {
                    caption = caption ?? String.Empty;
                    // The text is wrapped first and then tabbed, so each wrapped line after the
                    // first starts with a tab and lines up under the first line at the caption's
                    // tab stop.
                    text = Tabulate(WrapLines((text ?? String.Empty).TrimEnd()));
                    int start = kvtRich.Text.Length;
                    kvtRich.AppendText(" • ");
                    kvtRich.AppendText(caption);
                    kvtRich.SelectionStart = start;
                    // The length includes the three characters of the " • " bullet, so the bullet
                    // takes the caption font as well.
                    kvtRich.SelectionLength = caption.Length + 3;
                    kvtRich.SelectionFont = newCapFont;
                    kvtRich.DeselectAll();
                    kvtRich.AppendText("\t");
                    start = kvtRich.Text.Length;
                    kvtRich.AppendText(text);
                    kvtRich.AppendText("\n");
                    kvtRich.SelectionStart = start;
                    kvtRich.SelectionLength = text.Length + 1;
                    kvtRich.SelectionFont = kvtRich.Font;
                    if (fontSizeK > 0)
                    {
                        using (System.Drawing.Font newTextFont = new System.Drawing.Font(kvtRich.Font.FontFamily, kvtRich.Font.Size * (1 + fontSizeK), System.Drawing.FontStyle.Bold))
                            kvtRich.SelectionFont = newTextFont;
                    }
                    kvtRich.DeselectAll();
                }
                finally
                {
                    if (newCapFont != null)
                        newCapFont.Dispose();
                }
            }
            // A single tab stop is set across all the text so every paragraph's caption and value
            // columns line up.
            kvtRich.SelectAll();
            kvtRich.SelectionTabs = new int[1] { indent };
            kvtRich.DeselectAll();
        }

        /// <summary>
        /// Unwraps an encrypted operation block and decrypts it; on success stores the decrypted
        /// data in the row, saves the journal changes and returns the row, while bad input, a
        /// failed unwrap, no candidate certificates, a cancelled picker or a failed decryption all
        /// return null.
        /// </summary>
        public static DocJournalDS.CARDJOURNALOPERRow ProcessNeedDecryptException(DocJournalDS.CARDJOURNALOPERRow operRow, List<UACertInfo> cryptCertInfo, Byte[] encryptedBlock)
        {
            DocJournalDS.CARDJOURNALOPERRow resRow = null;
            if ((operRow == null) || (encryptedBlock == null))
            {
                return resRow;
            }
            Int64 operCode = operRow.CODE;
            MailHeader mailHd = null;
            CryptErrors cryptError = CryptErrors.SCRYPT_NO_ERROR;
            VALRERELBuffType bufType = UniCryptWrapper.Buffer_GetType(encryptedBlock);
            // Layers are peeled until a decryptable type is reached, the type is unknown or a
            // certificate step fails; each pass reads the type of the block that remains.
            while (cryptError == CryptErrors.SCRYPT_NO_ERROR && bufType != VALRERELBuffType.BUFFER_UNKNOWN)
            {
                if (bufType == VALRERELBuffType.MAIL_HEADER)
                {
                    // The mail header is kept so its bytes can be put back in front of the
                    // decrypted content, and its reply-to value is used when the receipt is
                    // parsed.
                    mailHd = new MailHeader();
                    Byte[] outBlock;
                    if (!mailHd.ParseBlock(encryptedBlock, out outBlock))
                    {
                        return resRow;
                    }
                    encryptedBlock = outBlock;
                }
                else if (bufType == VALRERELBuffType.CERTIFICATE_BUFFER)
                {
                    Byte[] outBlock = null;
                    // The certificate layer is taken off in place through the ref buffer; a
                    // non-zero result ends the loop with the type left unchanged.
                    cryptError = (CryptErrors)UniCryptWrapper.GetCryptCert(ref encryptedBlock, ref outBlock);
                }
                else if (bufType == VALRERELBuffType.BUFFER_CRYPTOED_DATA
                    || bufType == VALRERELBuffType.BUFFER_SIGNED_DATA
                    || bufType == VALRERELBuffType.BUFFER_ENVELOPED_DATA
                    || (int)bufType == 1001) // Cades
                {
                    break;
                }
                if (cryptError == CryptErrors.SCRYPT_NO_ERROR)
                {
                    bufType = UniCryptWrapper.Buffer_GetType(encryptedBlock);
                }
            }
            // Only these four types go on to decryption; a block of any other type returns null
            // without a message.
            if (bufType == VALRERELBuffType.BUFFER_CRYPTOED_DATA
                || bufType == VALRERELBuffType.BUFFER_SIGNED_DATA
                || bufType == VALRERELBuffType.BUFFER_ENVELOPED_DATA
                || (int)bufType == 1001) // Cades
            {
                IMailGetter iMail = ObjHelper.GetIMail;
                List<byte[]> decCerts;
                List<UACertInfo> uaCertInfos;
                ObjHelper.GetCert.GetCertByCryptInfo(cryptCertInfo, out decCerts, out uaCertInfos);
                DocSigner.CertSKeyInfo certSKeyInfo;
                Byte[] selectedCert;
                // With no matching certificates the method returns null without a message.
                if (uaCertInfos != null && uaCertInfos.Count > 0)
                {
                    certSKeyInfo = null;
                    selectedCert = null;

                    // Uses the first certificate for which a key is held locally, paired by index
                    // with its certificate bytes in decCerts.
                    for (int i = 0; i < uaCertInfos.Count; i++)
                    {
                        certSKeyInfo = DocSigner.GetCertKeyInfoBySerial(uaCertInfos[i].Serial);
                        if (certSKeyInfo != null)
                        {
                            selectedCert = decCerts[i];
                            break;
                        }
                    }
                    DocSignState signState = DocSignState.UNSIGNED;
                    bool hasDifferentSignLevel = false;
                    // When no local key matches, every candidate becomes a row of a CERTIF table,
                    // marked for encryption and not for signing, and the user picks a key in
                    // FormSelectCert.
                    if (certSKeyInfo == null)
                    {
                        CertDS.CERTIFDataTable ceTbl = new CertDS.CERTIFDataTable();
                        for (int i = 0; i < uaCertInfos.Count; i++)
                        {
                            var cRow = ceTbl.NewCERTIFRow();
                            cRow.CERTBLOCK = 0;
                            cRow.SERIAL = uaCertInfos[i].Serial;
                            cRow.CERTDATA = decCerts[i];
                            cRow.DTFROM = uaCertInfos[i].GetDateBeg;
                            cRow.DTEND = uaCertInfos[i].GetDateEnd;
                            cRow.DTIMP = DateTime.Now.Date;
                            cRow.EDRPOU = uaCertInfos[i].EDRPOU;
                            cRow.FORCRYPT = 1;
                            cRow.FORSIGN = 0;
                            cRow.DRFO = uaCertInfos[i].DRFO;
                            cRow.ISNAME = uaCertInfos[i].Name;
                            cRow.ISSUERNAME = uaCertInfos[i].Issuer;
                            cRow.CERTTYPE = UniCryptWrapper.GetCertACSK(uaCertInfos[i].IssuerSN);
                            var certLevel = uaCertInfos[i].Type;
                            // signState becomes the shared level when every recognised level among
                            // the candidates is the same, and UNSIGNED once two differ; levels
                            // outside the four listed are ignored. For example JUR then JUR gives
                            // JUR, and JUR then PHYS gives UNSIGNED.
                            if (!hasDifferentSignLevel)
                            {
                                if (certLevel == (int)DocSignState.PHYS
                                    || certLevel == (int)DocSignState.JUR
                                    || certLevel == (int)DocSignState.PHYS2
                                    || certLevel == (int)DocSignState.SKIF)
                                {
                                    if (signState != DocSignState.UNSIGNED && (int)signState != certLevel)
                                    {
                                        signState = DocSignState.UNSIGNED;
                                        hasDifferentSignLevel = true;
                                    }
                                    else
                                    {
                                        signState = (DocSignState)certLevel;
                                    }
                                }
                            }
                            cRow.SIGNLEVEL = uaCertInfos[i].Type;
                            cRow.SN = uaCertInfos[i].SN;
                            ceTbl.AddCERTIFRow(cRow);
                        }
                        FormSelectCert fsc = Client.Globals.MainWindow.CreateForm<FormSelectCert>(new object[] { signState, ceTbl, null });
                        // A form whose DialogResult is already set has closed itself during
                        // creation; that case, or any result other than OK, returns null.
                        if (fsc.DialogResult != System.Windows.Forms.DialogResult.None || Client.Globals.MainWindow.SafeShowDialog(fsc) != System.Windows.Forms.DialogResult.OK)
                        {
                            return resRow;
                        }
                        certSKeyInfo = fsc.CertSKeyInfo;
                        selectedCert = fsc.SelCertBuffer;
                    }
                    int retCode;
                    Byte[] decContent = null;
                    // Type 1001 goes through CAdES decryption, and the other three types through
                    // the general decrypt with the user, token and key password.
                    if ((int)bufType == 1001)
                    {
                        Byte[] xades;
                        retCode = UniCryptWrapper.CadesDecrypt(encryptedBlock, out decContent, out xades, certSKeyInfo.SKeyBuffer, certSKeyInfo.SKeyPwd, selectedCert);
                    }
                    else
                    {
                        retCode = UniCryptWrapper.CryptDecrypt(Client.Globals.UserID, encryptedBlock, ref decContent, selectedCert, certSKeyInfo.SKeyBuffer, certSKeyInfo.CertSk.Token, certSKeyInfo.SKeyPwd, selectedCert);
                    }
                    if (retCode == 0)
                    {
                        if (mailHd != null)
                        {
                            // The saved mail header bytes are put in front of the decrypted
                            // content, so DATAFILE keeps the header layout that the original block
                            // had.
                            Byte[] sourceBytes = mailHd.GetBlock();
                            Byte[] arrayBytes = new byte[decContent.Length + sourceBytes.Length];
                            Array.Copy(sourceBytes, arrayBytes, sourceBytes.Length);
                            Array.Copy(decContent, 0, arrayBytes, sourceBytes.Length, decContent.Length);
                            decContent = arrayBytes;
                        }
                        operRow.DATAFILE = decContent;
                        long formCode = ObjHelper.GetReps.GetFormCodeByCardCode(operRow.CARDCODE);
                        if (NaklFunction.IsNaklForm(formCode))
                        {
                            NaklMailFilter.KvtData kvt = new NaklMailFilter.KvtData();
                            OpInfo ioInfo;
                            // The full namespace is needed because this class's own
                            // FinKvtParseHelper property would otherwise be found first.
                            ZvitShared.Mechanics.FinKvtParseHelper.ParseFinKvt(DocOpParser.ParseOpBlock(decContent, Client.Globals.InteropMode == PrgInteropMode.FinancierMode, out ioInfo), kvt, mailHd == null ? null : mailHd.GetValue(MailHeader.HeaderKeys.UA_REPLY_TO_MTS));
                            // Registration info is recorded only when the parsed receipt has both
                            // a registration number and a receipt date.
                            if (kvt != null && !String.IsNullOrEmpty(kvt.RegNum) && kvt.ReceptDate.HasValue)
                            {
                                ObjHelper.GetNakl.SetDPARegInfo(ObjHelper.GetReps.GetCHARCODEByFormCode(formCode), operRow.CARDCODE, kvt.ReceptDate.Value, kvt.RegNum);
                            }
                        }
                        // Only changed rows of the row's table are sent to the server; when
                        // GetChanges finds nothing it returns null and the save is skipped.
                        DataTable operTbl = operRow.Table.GetChanges();
                        if (operTbl != null)
                        {
                            ObjHelper.GetReps.SaveCardJournal(operTbl as DocJournalDS.CARDJOURNALOPERDataTable);
                        }
                        resRow = operRow;
                    }
                    else
                    {
                        MsgBox.Show("Не вдалося розшифрувати квитанцію", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
            }
            return resRow;
        }
        /// <summary>
        /// Lets a DocEditParams be passed where an OnProtoDelegate is expected by forwarding each
        /// prototype event to its OnProto.
        /// </summary>
        private class EditParamsOnProto
        {
            private DocEditParams _EditPrams;
            public EditParamsOnProto(DocEditParams editPrams)
            {
                _EditPrams = editPrams;
            }
            public void OnProto(ZDocumentImplData doc, ProtoEventArgs e)
            {
                _EditPrams.OnProto(doc, e);
            }

        }
    }
}
