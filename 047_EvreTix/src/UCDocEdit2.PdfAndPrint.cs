/*
 * Exports the edited document to PDF files and sends it to printing, and holds two small helpers
 * that forward to other members. Both main paths first run access checks. They then pick the
 * licensing subsystem from the form code and charcode, and make sure the visual report is built
 * before output. The PDF export writes one file per selected copy and may apply a waybill
 * transform to the live document, which it reverts after each file. Printing works on a cloned
 * document list; for waybill forms it adds one clone per requested copy and passes each copy's
 * count to DocPrint.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using MELVILIA.Config;
using MELVILIA.Document;
using MELVILIA.Document.Data;
using MELVILIA.Document.MetaInfo;
using MELVILIA.Report;
using MELVILIA.Report.Control;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTree;
using ICSharpCode.SharpZipLib;
using ZvitClientInterface;
using EvreTix.Adm.Cert;
using EvreTix.Doc;
using ZvitInterface;
using ZvitInterface.ExeCryptor;
using ZvitInterface.Utl;

namespace EvreTix
{
    public partial class UCDocEdit2 : UserControl, IDocumentOperation, ICustomToolCaption
    {
        /// <summary>
        /// Runs a chain of guards and returns silently, or after a message, at the first one that
        /// fails: tool access, an empty memo on certificate request forms, the license check for
        /// the chosen subsystem, and the EDRPOU match under Zvit. It then builds the report, finds
        /// out how many copies to export, and asks for a file name and writes one PDF per copy.
        /// </summary>
        public virtual void ExportToPDF()
        {
            if (!IsToolBaseAccess("print_doc"))
                return;

            bool isCertReqForm = CertReqFunction.IsCertReqForm(FDocData.FormCode);

            if (isCertReqForm && CertReqDocEditParams.IsMemoValNull(this.visualDoc))
            {
                MsgBox.Show(Adm.Cert.CertReqRes.ExpWOP10ExportPDF, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            ZvitShared.Helpers.PrintDocAddInfo printDocAddInfo;
            // The subsystem starts as the control's own and is overridden in priority order: form
            // part 58, then waybill forms, then excise forms. A charcode that is in both the
            // excise and Zvit sets restores Zvit when the control runs under Zvit. For example,
            // such an excise form opened under Zvit is checked as Zvit and not as DocFlowExcise.
            SubSystems subSystem = _SubSystem;
            if (ObjHelper.GetReps.GetFormPart(FDocData.FormCode) == 58)
            {
                subSystem = SubSystems.DocFlow;
            }
            else if (NaklFunction.IsNaklForm(FDocData.FormCode))
            {
                subSystem = SubSystems.DocFlowNakl;
            }
            else if (NaklFunction.IsExciseForm(FDocData.FormCode))
            {
                subSystem = SubSystems.DocFlowExcise;
            }
            if (NaklFunction.IsBothExciseAndZvitCharcode(FDocData.FTmpl.FTmplData.CHARCODE) && _SubSystem == SubSystems.Zvit)
            {
                subSystem = SubSystems.Zvit;
            }
            KeyChkResult result = MELVILIAEnvironment.GetObject<IProtect>().CanProcessDocDate(Client.Globals.CurrentFirm, FDocData.FTmpl.FTmplData.CHARCODE, FDocData.FCardData.PERDATE, FDocData.FCardData.PERTYPE, ZvitShared.Client.ResourceLifeTimeManager.IsNetRealization, subSystem, Client.Globals.InteropMode == PrgInteropMode.OleDBInf);
            // CmplInvalid gets its own resource text; every other non-Ok result shows the generic
            // license warning.
            if (result != KeyChkResult.Ok)
            {
                string msg;
                if (result == KeyChkResult.CmplInvalid)
                {
                    msg = Properties.Resources.CmplInvalid;
                }
                else
                {
                    msg = LicenseMessage.GetWarnMessage();
                }

                MsgBox.Show(msg, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // In e-form mode, pending input is posted first. The report is then either viewed for
            // the first time, which clears needViewReport, or rebuilt so the PDF holds the latest
            // values. Outside e-form mode the report is only built if it was never viewed.
            if (IsEFormMode)
            {
                PostDocumentData();

                if (needViewReport)
                {
                    viewVisualDocument.ViewReport(true);
                    needViewReport = false;
                }
                else
                {
                    viewVisualDocument.RebuildReport();
                }
            }
            else if (needViewReport)
            {
                viewVisualDocument.ViewReport(true);
                needViewReport = false;
            }

            // PrintDocRek is assigned on every export, so form part 6 gets the global value and
            // all other forms have it cleared.
            if (FDocData.FTmpl.FormPart == 6)
                viewVisualDocument.PrintDocRek = Client.Globals.PrintDocRek;
			else
				viewVisualDocument.PrintDocRek = null;

            // Under Zvit, the document's FIRM_EDRPOU must equal the schema's OrgEDRPOU, or that
            // code with the shown literal prefix. If the document has no FIRM_EDRPOU property, the
            // check is skipped.
            if (_SubSystem == SubSystems.Zvit)
            {
                var edrpouProp = visualDoc.GetPropertyInfoByName("FIRM_EDRPOU");
                if (edrpouProp != null)
                {
                    string edrpou = string.Empty;
                    var edrpouVal = visualDoc.GetValue(edrpouProp);
                    if (edrpouVal != null) edrpou = edrpouVal.ToString();
                    if (!edrpou.Equals(viewVisualDocument.Report.Shema.OrgEDRPOU)
                        && !edrpou.Equals("БК" + viewVisualDocument.Report.Shema.OrgEDRPOU))
                    {
                        MsgBox.Show(LicenseMessage.GetWarnMessage(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
            }
            // The first copy is the default. For waybill forms, the page-count field is read: N19
            // on PN forms, N14 otherwise. If that property is missing, null, DBNull or zero, the
            // dialog may change printDocAddInfo by ref, and a false result aborts the export.
            printDocAddInfo = ZvitShared.Helpers.PrintDocAddInfo.Inst1;
            if (NaklFunction.IsNaklForm(FDocData.FormCode)) 
            {
                PropertyInfo propPages;
                if (NaklFunction.IsPNForm(FDocData.FormCode))
                {
                    propPages = visualDoc.GetPropertyInfoByName("N19");
                }
                else
                {
                    propPages = visualDoc.GetPropertyInfoByName("N14");
                }
                object value;
                if (propPages == null ||
                    (value = visualDoc.GetValue(propPages)) == null ||
                    value == DBNull.Value ||
                    Convert.ToInt16(value) == 0)
                {
                    bool showMsgEmpty = true;
                    if (!FormPrintOtherDocInfo.CallFormPrintOtherDocInfo(false, ref showMsgEmpty, ref printDocAddInfo, true))
                    {
                        return;//выбрал Ok, но пустое значение кол-ва страниц - не печатать. Или Cancel
                    }
                }
            }

            // cnt counts the Inst1 and Inst2 flags, so it is 0, 1 or 2. For example, with both
            // flags set the loop runs twice and shows a save dialog each time. With neither flag
            // the loop is skipped and the success message is still shown.
            int cnt = (((int)printDocAddInfo & (int)ZvitShared.Helpers.PrintDocAddInfo.Inst1) == (int)ZvitShared.Helpers.PrintDocAddInfo.Inst1 ? 1 : 0) +
                        (((int)printDocAddInfo & (int)ZvitShared.Helpers.PrintDocAddInfo.Inst2) == (int)ZvitShared.Helpers.PrintDocAddInfo.Inst2 ? 1 : 0);
            for (int instNum = 0; instNum < cnt; instNum++)
            {
                using (SaveFileDialog fileDialog = new SaveFileDialog())
                {
                    fileDialog.Filter = "PDF|*.pdf";
                    string fileName;
                    // Certificate request forms take their name from CertUtils. Covering forms
                    // build it from the document fields. All other forms use the card CHARCODE and
                    // FORMNAME.
                    if (isCertReqForm)
                    {
                        fileName = CertUtils.GetFileName(FDocData, "PDF");
                    }
                    else if (NaklFunction.IsCoveringForm(FDocData.FormCode))
                    {
                        Dictionary<string, object> cardData = ObjHelper.GetReps.GetCardFormFields(FDocData.FCardCode, "NAME");
                        // Archived documents use their stored document name; others use the card's
                        // NAME field.
                        string docName = FDocData.IsArchivedDoc
                            ? FDocData.FDocumentName
                            : cardData["NAME"].ToString();
                        DateTime? docDate = visualDoc.GetDateValue(NaklFunction.GetDateFieldName(FDocData.FormCode));
                        string num = visualDoc.GetStringValue(NaklFunction.GetNumFieldName(FDocData.FormCode)) ?? string.Empty;
                        string partnName = string.Empty;
                        if (Client.Globals.PrintNamePartner && NaklFunction.IsNaklForm(FDocData.FormCode)) {
                            partnName = visualDoc.GetStringValue("N3");
                        }
                        // With a document date, the name is made from the name, date, number and
                        // signing document type. Without a date, only the card NAME is used. In
                        // both cases the partner name can be added in front.
                        if (docDate != null)
                        {
                            fileName = NaklFunction.GetDocName(docName, (DateTime)docDate, num, SignSettHelper.GetSDocTypeByFormCode(FDocData.FormCode)) + ".pdf";
                        }
                        else
                        {
                            fileName = cardData["NAME"] + ".pdf";
                        }
                        if (!string.IsNullOrEmpty(partnName)) {
                            fileName = partnName + " " + fileName;
                        }
                    }
                    else
                    {
                        fileName = Doc.FCardData["CHARCODE"]?.ToString() + " " + Doc.FCardData["FORMNAME"] + ".pdf";
                    }

                    // Each character that is invalid in file names becomes '_', so a name such as
                    // "A/B" becomes "A_B".
                    foreach (var invalidChar in System.IO.Path.GetInvalidFileNameChars())
                    {
                        fileName = fileName.Replace(invalidChar, '_');
                    }

                    fileDialog.FileName = fileName;
                    // Cancelling ends the whole export: the remaining copies are skipped and no
                    // success message is shown.
                    if (fileDialog.ShowDialog() != DialogResult.OK || !fileDialog.CheckPathExists)
                        return;
                    bool pageNumbers = false;
                    bool firstPageNumber = true;
                    // The user's page-number settings apply only while the file is written; the
                    // finally block resets them to false and true.
                    ObjHelper.GetUser.GetPrintPageNumsSettings(Client.Globals.UserID, out pageNumbers, out firstPageNumber);
                    viewVisualDocument.Report.PageNumbersOnPrint = pageNumbers;
                    viewVisualDocument.Report.PrintFirstPageNumber = firstPageNumber;
                    viewVisualDocument.Report.PrintSignImages = Client.Globals.PrintSignImages;
                    viewVisualDocument.Report.PrintImageStamp = Client.Globals.PrintStampImages;
                    var report = viewVisualDocument;
                    // Image cells whose file name has any of the three signature or stamp markers
                    // are printed or hidden by the global PrintSignImages flag.
                    bool permissionToPrint = Client.Globals.PrintSignImages;
                    foreach (ReportRow row in VisualDoc.Report.Rows)
                    {
                        foreach (ReportCell cell in row.Cells)
                        {
                            if (cell is ReportImageCell imgCell)
                            {
                                if (imgCell.FileName != null)
                                {
                                    if (imgCell.FileName.Contains("IMGBUHSIGN") || 
                                        imgCell.FileName.Contains("IMGDIRSIGN") ||
                                        imgCell.FileName.Contains("IMGPREDSTAMP"))
                                    {
                                        imgCell.isPrinted = permissionToPrint;
                                    }
                                }
                            }
                        }
                    }
                    ZvitShared.Mechanics.NaklVerTransform nakVerT = null;
                    // When Inst2 is selected, the transform changes FDocData before rendering. Its
                    // second argument is true only on the first pass of a two-copy export. The
                    // report is then rebuilt so the PDF shows the changed data.
                    if ((((int)printDocAddInfo & (int)ZvitShared.Helpers.PrintDocAddInfo.Inst2) == (int)ZvitShared.Helpers.PrintDocAddInfo.Inst2))
                    {
                        nakVerT = ZvitShared.Mechanics.PrintingBase.PerformNaklTransform(FDocData, instNum == 0 && cnt > 1);
                        viewVisualDocument.RebuildReport();
                    }
                    // The print journal event is written once per export, on the first pass. It
                    // holds the period name, charcode and document name.
                    if (instNum == 0)
                    {
                        string eventText = PeriodInfo.GetPeriodAnsiName(Doc.FCardData.PERDATE, (EPeriodType)Doc.FCardData.PERTYPE, true) + " " + Doc.FTmpl.FTmplData.CHARCODE + " " + Doc.FDocumentName;
                        ObjHelper.GetJournalEvents.CurrentEvent(LogEnum.DocPrint, eventText, Client.Globals.UserID, Environment.MachineName, Client.Globals.CurrentFirm, Doc.FCardCode);
                    }
                    try
                    {
                        // The page range 0 to 8999 is passed to the PDF writer, with the target
                        // path from the dialog.
                        report.PrintPagesToPDF(0, 8999, null, fileDialog.FileName);
                    }
                    catch (Exception e)
                    {
                        // A write failure shows the exception text and stops the export; the
                        // finally block still runs first.
                        MsgBox.Show(e.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    finally
                    {
                        // Reverting the transform and refreshing puts the on-screen document back
                        // after each file, even when writing failed.
                        if (nakVerT != null)
                        {
                            nakVerT.RevertChanges();
                            RefreshDocument();
                        }
                        viewVisualDocument.Report.PageNumbersOnPrint = false;
                        viewVisualDocument.Report.PrintFirstPageNumber = true;

                    }

                }
            }

            // Shown once, after every pass has finished.
            MsgBox.Show("Документ збережено успішно", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        /// <summary>
        /// Checks the overdue status unless the document is in one of the accepted states. It then
        /// unchecks the e-form menu button and runs the assignment access check. An EditParams
        /// handler can take over printing by setting Performed. The rest prepares the cloned
        /// documents and hands them to DocPrint.
        /// </summary>
        public virtual void PrintDocument()
        {
            if (!IsToolBaseAccess("print"))
                return;

            if (FDocData.FDocSendStt != DocSendStt.SndAccepted && FDocData.FDocSendStt != DocSendStt.RcvAccepted && FDocData.FDocSendStt != DocSendStt.AcceptedNotTrueCert && FDocData.FDocSendStt != DocSendStt.SndAcceptedPublickRestrict
				&& FDocData.FDocSendStt != DocSendStt.RcvAcceptedPublickRestrict && FDocData.FDocSendStt != DocSendStt.ResploteReceived)
			{
                IsOverdueDoc(); //Контроль документов Смена статуса Просроченный
			}

            if (IsEFormMode)
            {
                var menuButton = Client.Globals.MainWindow.GetMenuItemByName("eform") as StateButtonTool;
                menuButton.Checked = false;
            }

            if (_EditParams != null)
            {
                // The assignment-settings check may show its own message; when access is denied
                // the method just returns.
                AccessSettingsEventArgs e = new AccessSettingsEventArgs
                {
                    SettingsType = ZvitInterface.Adm.SettingsType.AssignmentSettings,
                    ShowMsg = true,
                };
                _EditParams.OnAccessSettingCheck(this, e);
                if (!e.CanAccess)
                {
                    return;
                }
            }

            if (EditParams != null)
            {
                PerformActionEventArgs e = new PerformActionEventArgs();
                EditParams.OnPrintDocument(this, e);
                if (e.Performed) return;
            }

            int[] instCnt = null;

            // For waybill forms, the dialog gives a count for each of four copies. Cancelling
            // stops printing.
            if (IsWaybillForm)
            {
                using (MELVILIA.Designer.Forms.PrintDialogExt printDialog =
                    new EvreTix.WayBill.FormPrintWayBillParams(false))
                {
                    if (printDialog.ShowDialog() != DialogResult.OK)
                        return;

                    instCnt = new int[] { ((EvreTix.WayBill.FormPrintWayBillParams)printDialog).Inst1Cnt,
                                          ((EvreTix.WayBill.FormPrintWayBillParams)printDialog).Inst2Cnt,
                                          ((EvreTix.WayBill.FormPrintWayBillParams)printDialog).Inst3Cnt,
                                          ((EvreTix.WayBill.FormPrintWayBillParams)printDialog).Inst4Cnt};
                }
            }

            Dictionary<MELVILIA.Document.VisualDocument, int> dictInstAssignCnt = new Dictionary<VisualDocument, int>();

            // The changes that follow are made on retDoc, the DeepClone result, and not on Doc
            // itself.
            ZvitInterface.ZDocumentImplData retDoc = Var_Dump.DeepClone<ZvitInterface.ZDocumentImplData>(Doc);

            MELVILIA.Document.VisualDocument vDoc = retDoc.GetDocumentInstance();
            // The report is marked incoming only when NAKL_TYPE has a value and that value is 0.
            vDoc.Report.Incoming = vDoc.GetValue("NAKL_TYPE") != null && vDoc.GetLongValue("NAKL_TYPE") == 0;

            vDoc.Report.PageSize.Clear();

            List<ZvitInterface.ZDocumentImplData> docs = new List<ZvitInterface.ZDocumentImplData>() { retDoc };

            //для накладных подготавливаем документы
            if (IsWaybillForm)
            {
                // For copies 1 to 4, the count comes from the dialog, or is -1 when the array is
                // missing or too short, and a zero count skips that copy. The first copy kept
                // replaces docs[0]; later ones are cloned from the previous copy and inserted
                // after it. For example, counts {2,0,1,0} give docs [copy1, copy3] and counts
                // {copy1:2, copy3:1}. If all counts are zero, only the unchanged retDoc is
                // printed.
                int numIns = 0;
                bool notIns = true;
                for (int i = 1; i <= 4; i++)
                {
                    int insCnt = -1;
                    if (instCnt != null && instCnt.Length >= i)
                    {
                        insCnt = instCnt[i - 1];
                    }
                    if (insCnt == 0)
                        continue;
                    var dbl = Var_Dump.DeepClone<ZvitInterface.ZDocumentImplData>(docs[numIns]);
                    if (notIns)
                    {
                        docs[numIns] = dbl;
                        notIns = false;
                    }
                    else
                    {
                        numIns++;
                        docs.Insert(numIns, dbl);
                    }
                    VisualDocument doc = dbl.GetDocumentInstance();
                    // Scripts are turned off on each copy before COPY_ID and NAME_DOC are set.
                    // NAME_DOC is built from N2, the N1 date ("-" when it is empty) and the copy
                    // number.
                    doc.Script.isScriptAllow = false;
                    doc.SetValue("COPY_ID", i);
                    DateTime? date = doc.GetDateValue("N1");
                    doc.SetValue("NAME_DOC", string.Format("до 1 - ТН №{0} від {1} р. Прим. {2}", doc.GetStringValue("N2"), date != null ? ((DateTime)date).ToString("dd.MM.yyyy") : "-", i));//переименовываем для печати
                    // Only positive counts are recorded, so a copy with the -1 default gets no
                    // entry in the dictionary passed to DocPrint.
                    if (insCnt > 0)
                    {
                        dictInstAssignCnt.Add(doc, insCnt);
                    }
                }
            }

            using (DocPrint d = new DocPrint())
            {
                // Same subsystem choice as in ExportToPDF: form part 58, waybill and excise forms
                // in that order, with Zvit restored for charcodes in both sets.
                SubSystems subSystem = _SubSystem;
                if (ObjHelper.GetReps.GetFormPart(FDocData.FormCode) == 58)
                {
                    subSystem = SubSystems.DocFlow;
                }
                else if (NaklFunction.IsNaklForm(FDocData.FormCode))
                {
                    subSystem = SubSystems.DocFlowNakl;
                }
                else if (NaklFunction.IsExciseForm(FDocData.FormCode))
                {
                    subSystem = SubSystems.DocFlowExcise;
                }
                if (NaklFunction.IsBothExciseAndZvitCharcode(FDocData.FTmpl.FTmplData.CHARCODE) && _SubSystem == SubSystems.Zvit)
                {
                    subSystem = SubSystems.Zvit;
                }

                // Prints the prepared list with the chosen subsystem and the count of each copy.
                d.PrintDocumentList(docs, subSystem, false, true, null, dictInstAssignCnt);

            }
        }

        /// <summary>
        /// Calls the two-argument overload with false as its second argument.
        /// </summary>
        public virtual void CheckDocument(bool view_error)
        {
            CheckDocument(view_error, false);
        }

        /// <summary>
        /// Returns the repository's card codes for the packet forms, leaving out the given card
        /// code.
        /// </summary>
        private List<long> GetPacketDocsWithoutCurrent(long curCardCode)
        {
            return ObjHelper.GetReps.GetCardcodesPacketFormWithoutCurrent(curCardCode);
        }
    }
}
