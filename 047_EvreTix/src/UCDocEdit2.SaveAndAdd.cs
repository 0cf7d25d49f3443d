/*
 * Saves the open document, builds a notation string from form fields, closes the document, and
 * handles toolbar actions for creating, deleting and attaching documents. SaveDocument first posts
 * pending edits from the e-form or report view. It may then move the card's period date to the
 * document date, and it runs checks before choosing one of three paths: a no-change path that
 * stores only error info, an e-form path that writes card info, or a script save followed by a
 * full repository save. Deletion either moves the card to the trash after one confirmation or,
 * after another confirmation, closes the tab and then deletes the card permanently. Several
 * actions run through eForm only when it is a DocEFormOperationEx, and persistence goes through
 * RepManagerObject and ObjHelper.GetReps. AccessSettingsRTFDocs is loaded on first use and reused
 * by every note and waybill button.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using MELVILIA.Config;

using Infragistics.Win.UltraWinToolbars;

using ZvitClientInterface;
using EvreTix.BankST;
using EvreTix.Blnk;
using EvreTix.Doc;
using EvreTix.RTFDoc;
using ZvitInterface;
using ZvitInterface.Adm;
using ZvitInterface.RTFDoc;

using DocStatus = ZvitInterface.DocStatus;

namespace EvreTix
{
    public partial class UCDocEdit2 : UserControl, IDocumentOperation, ITabUserControl4, ITabUserControl2, ITabUserControl, IMenuProc, IUCDocEdit, EvreTix.Doc.DocProps.ITabPropsDocEditAdapter, ICustomToolCaption, ITabUserClose, ITabUserPopUp
    {
        #region SaveDocument
        /// <summary>
        /// doCheck runs CheckDocument only when there is no _DocInfo or its Route is 2, and
        /// showErrors is passed through to it. _CanSave is set to true at the start, and only the
        /// outdated-blank date check below sets it back to false. The method can return early at
        /// several points: on that date check, for sent or received documents, for read-only
        /// documents, and when nothing changed.
        /// </summary>
        public virtual void SaveDocument(bool doCheck, bool showErrors)
        {
            // Posting must come first, so that the date field read below and the DocumentChanged
            // test see the values the user has just typed.
            PostDocumentData();
            _CanSave = true;
            Client.Globals.MainWindow.InvokeGlobalEvent(GlobalEventType.DocSaved, new GlobalEventDocChangeArgs(FDocData.FormCode, FDocData.FCardCode));

            if (FDocData != null)
            {
                // For covering forms and for form codes 18912 and 18913, the card's period date is
                // derived from the document's own date field.
                if (ZvitInterface.NaklFunction.IsCoveringForm(FDocData.FCardData.FORM) ||
                    FDocData.FormCode == 18912 || FDocData.FormCode == 18913) // для покрывающих и добавляемых
                {
                    string strDateFieldName = ZvitInterface.NaklFunction.GetDateFieldName(Doc.FormCode);
                    DateTime? docDate = VisualDoc.GetDateTimeValue(strDateFieldName);
                    if (docDate != null)
                    {
                        // Old invoice blanks are invoice forms other than the four listed codes
                        // and other than the "higher than 7" forms. For these, a date on or after
                        // NaklFunction.Date01012015 shows the warning and stops the save before
                        // anything below is written.
                        if (ZvitInterface.NaklFunction.IsNaklForm(Doc.FormCode) && FDocData.FormCode != 11530 &&
                            FDocData.FormCode != 11518 && FDocData.FormCode != 11531 &&
                            FDocData.FormCode != 11519 &&
                            !ZvitInterface.NaklFunction.IsHigherThen7NaklForm(FDocData.FormCode) &&
                            docDate.Value >= ZvitInterface.NaklFunction.Date01012015)
                        {
                            MsgBox.Show("Для даного застарілого бланку документа значення\nдати виписки не повинно перевищувати 31.12.2014", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            this._CanSave = false;
                            return;
                        }

                        // Example: a document date of 17 March gives a PERDATE of 1 March of the
                        // same year. PERDATE is written to the card at once through
                        // SaveCardFieldsData, whether or not the rest of the save goes on, and it
                        // is mirrored into the doc_date attribute as an invariant-culture string.
                        FDocData.FCardData.PERDATE = new DateTime(docDate.Value.Year, docDate.Value.Month, 1);
                        var dic = new Dictionary<string, object>();
                        dic.Add("PERDATE", FDocData.FCardData.PERDATE);
                        ObjHelper.GetReps.SaveCardFieldsData(FDocData.FCardCode, dic);

                        VisualDoc.Attributes["doc_date"] = new DateTime(docDate.Value.Year, docDate.Value.Month, 1).ToString(CultureInfo.InvariantCulture);
                    }
                }
            }

            if (doCheck)
            {
                if ((_DocInfo == null) || (_DocInfo.Route == 2))
                {
                    CheckDocument(showErrors, true);
                }
            }

            // By this point the check has already run. Sent or received documents, and covering
            // forms that were received, are not saved. Partial edit mode and form part 56 skip
            // this test.
            if (!isDocInPartialEditMode && FDocData != null && FDocData.FTmpl.FormPart != 56)
            {
                if (FDocData.FDocSendStt == DocSendStt.Sent || FDocData.FDocSendStt == DocSendStt.Recieved ||
                    (NaklFunction.IsCoveringForm(FDocData.FormCode) && DocWasReceived))
                {
                    return;
                }
            }

            // A read-only document is left unsaved unless it is in partial edit mode.
            if (Doc.ReadOnly && !isDocInPartialEditMode)
                return;

            // A null FLAGS on the card counts as 0, so it compares equal to a visual-document flag
            // value of 0.
            int oldFlags = FDocData.FCardData.IsFLAGSNull() ? 0 : FDocData.FCardData.FLAGS;
            int curFlags = FlagsFromVisualDoc();

            // With no content change and equal flags, nothing in the document body is written.
            // Only an error list flagged by the check is stored, the flag is cleared, and the send
            // menu items are refreshed.
            if (!DocumentChanged && (curFlags == oldFlags))
            {
                if (curFlags != oldFlags)
                {
                    FDocData.NewFlags = curFlags;
                    FDocData.FCardData.FLAGS = curFlags;
                    if (FDocData.FStatus == DocStatus.HasError || FDocData.FStatus == DocStatus.Signed)
                        FDocData.FStatus = DocStatus.Saved;
                    visualDoc.StartTraceChanges();
                    RefreshDocSendStt();
                    RepManagerObject.SaveCardInfoData(
                    (int)Client.Globals.UserID, FDocData.NewFlags.Value, (int)FDocData.FStatus, (int)FDocData.FDocSendStt,
                    (int)FDocData.FDocFlowStt, FDocData.FCtrlSum.Value, FDocData.FDocumentName, FDocData.Notation, FDocData.FCardCode);
                }

                if (_NeedToSaveErrorList)
                {
                    RepManagerObject.SaveDocErrorInfo(FDocData.FCardCode, FDocData.ErrorInfo);
                }
                _NeedToSaveErrorList = false;
                EnableSendMenuItems();

                return;
            }

            // Tracing is stopped here and restarted through StartTraceChanges after the write on
            // each of the two save paths below.
            visualDoc.StopTraceChanges();

            // The page total field is filled from the report's printed page count, but only when
            // the document has a _RepPagesTot property and is not a Dod4 form.
            if (!Esv1DfFunctions.IsDod4Form(this.Doc.FormCode) && (visualDoc.GetPropertyInfoByName("_RepPagesTot") != null))
            {
                visualDoc.SetValue("_RepPagesTot", viewVisualDocument.Report.PrintPageCount);
            }

            _NeedToSaveErrorList = false;
            // If eForm.SaveDoc returns true, only the card info is written through
            // SaveCardInfoData: flags, status, send and flow state, control sum, name and
            // notation. The full repository save below is skipped. If it returns false, the script
            // path runs instead.
            if (IsEFormMode && eForm.SaveDoc())
            {
                FDocData.NewFlags = Convert.ToInt32(visualDoc.GetAttribute("doc_flags"));
                // On both save paths, a HasError or Signed status is set back to Saved once edited
                // content is written.
                if (FDocData.FStatus == DocStatus.HasError || FDocData.FStatus == DocStatus.Signed)
                    FDocData.FStatus = DocStatus.Saved;
                // the grid's rows are in the document (it mirrors them), so its sum is taken as the layout's save takes it
                FDocData.FCtrlSum = CtrlSum;
                visualDoc.StartTraceChanges();
                RefreshDocSendStt();
                RepManagerObject.SaveCardInfoData(
                (int)Client.Globals.UserID, FDocData.NewFlags.Value, (int)FDocData.FStatus, (int)FDocData.FDocSendStt,
                (int)FDocData.FDocFlowStt, FDocData.FCtrlSum.Value, FDocData.FDocumentName, FDocData.Notation,
                FDocData.FCardCode);
                if (_NeedToSaveErrorList)
                {
                    RepManagerObject.SaveDocErrorInfo(FDocData.FCardCode, FDocData.ErrorInfo);
                }
                _NeedToSaveErrorList = false;
                LogEvent(LogEnum.DocSaved);
                return;
            }

            // The notation goes through the doc_notation attribute so that the document script's
            // SaveDocument can read and change it. The value is then read back into FDocData.
            visualDoc.SetAttribute("doc_notation", FDocData.Notation);
            visualDoc.Script.SaveDocument();
            FDocData.Notation = visualDoc.GetAttribute("doc_notation");
            FDocData.IsDSDataMode = false;

            // The control sum and the flags are taken after the script save, so any values the
            // script set are included.
            FDocData.FCtrlSum = CtrlSum;
            FDocData.NewFlags = Convert.ToInt32(visualDoc.GetAttribute("doc_flags"));

            if (FDocData.FStatus == DocStatus.HasError || FDocData.FStatus == DocStatus.Signed)
                FDocData.FStatus = DocStatus.Saved;
            FDocData.FCardData.MODUSER = (int)Client.Globals.UserID;
            ZDocumentImplData dataForSave = FDocData.GetPreparedForSaveCopy(); // копия 

            // The repository receives the object returned by GetPreparedForSaveCopy, not FDocData
            // itself, and doCheck is passed along.
            RepManagerObject.Save(dataForSave, doCheck);
            visualDoc.StartTraceChanges();
            RefreshDocSendStt();
            RefreshDocument();
            LogEvent(LogEnum.DocSaved);

            // EditParams is notified only after the repository save, the refresh and the log
            // entry.
            if (EditParams != null)
            {
                EditParams.OnPostSaveDocument(this, new EventArgs());
            }
            // This is reached in e-form mode only when eForm.SaveDoc returned false. The report is
            // rebuilt so that the e-form gets the current page count.
            if (IsEFormMode && !needViewReport)
            {
                viewVisualDocument.RebuildReport();
                eForm.SetPageCount = viewVisualDocument.Report.PrintPageCount;
            }
        }

        /// <summary>
        /// Builds a notation from visual-document fields, choosing by template GRPCODE first and
        /// then by card CHARCODE. It returns an empty string when no branch matches, or when NAME
        /// is empty in the second branch.
        /// </summary>
        public string ChangeNotationForSomeCharcodes()
        {
            string[] codesArayJ = new string[] { "J01115", "J01144", "J01145", "J01146", "J01147", "J0944", "J01945", "J01946", "J01947", "J01544", "J01545", "J01546", "J01547", "J01944", "F01715", "J01915", "J01515" };
            string[] codesArayJF = new string[] { "J01471", "J01472" };
            string[] codesArayJ_F = new string[] { "J01115", "J01515", "J01915", "F01715" };

            if (codesArayJ.Contains(Doc.FTmpl.FTmplData.GRPCODE))
            {
                string MD_Company = visualDoc.GetField("N3", false) ?? string.Empty;
                // The four codes in codesArayJ_F also appear in codesArayJ. For them the branch
                // number comes from A0_8; all others use A0_6.
                string MD_filial = !codesArayJ_F.Contains(Doc.FTmpl.FTmplData.GRPCODE) ? (visualDoc.GetField("A0_6", false) ?? string.Empty) : (visualDoc.GetField("A0_8", false) ?? string.Empty);
                // Example: N3 "X" with a branch value of "3" gives "X 3". A branch value of "0" or
                // "" gives just "X".
                return (MD_Company.Length == 0 ? string.Empty : MD_Company) +
                    (MD_filial.Length == 0 || 0 == int.Parse(MD_filial) ? string.Empty : " " + MD_filial);
            }
            else if (codesArayJF.Contains(Doc.FTmpl.FTmplData.GRPCODE))
            {
                string NAME = visualDoc.GetField("NAME", false) ?? string.Empty;
                if (NAME.Length > 0)
                {
                    return NAME;
                }
            }
            else if (Doc.FCardData.CHARCODE == "J0110203")
            {
                // This branch is keyed on the card's CHARCODE, not the group code. Example: NAME
                // "N", A0311 "5" and an empty A06424 give "N Доходи 5".
                string NAME = visualDoc.GetField("NAME", false) ?? string.Empty;
                string A0311 = visualDoc.GetField("A0311", false) ?? string.Empty;
                string A06424 = visualDoc.GetField("A06424", false) ?? string.Empty;
                // NAME, A0311 and A06424 default to empty strings, as in the other branches.
                return NAME + (A0311.Length == 0 ? string.Empty : " Доходи " + A0311) +
                  (A06424.Length == 0 ? string.Empty : " Витрати " + A06424);
            }

            return string.Empty;
        }

        private void LogEvent(LogEnum lgEn)
        {
            // The logged text is the period name, two spaces, CHARCODE, two spaces, then the
            // document name.
            Client.Globals.CurrentEvent(lgEn,
              PeriodInfo.GetPeriodAnsiName(FDocData.FCardData.PERDATE, (EPeriodType)FDocData.FCardData.PERTYPE, true) + "  " +
              FDocData.FCardData.CHARCODE + "  " + FDocData.FDocumentName);
        }
        #endregion

        #region Методы 1         
        public virtual void RunCalc()
        {
            // Starts the system calculator as a separate process.
            System.Diagnostics.Process.Start("calc.exe");
        }

        public virtual void RefreshDocument()
        {
            // In e-form mode only the e-form is refreshed. Otherwise the report is redrawn and
            // then the control repainted.
            if (IsEFormMode)
            {
                eForm.RefreshDocument();
            }
            else
            {
                viewVisualDocument.RedrawReport();
                viewVisualDocument.Refresh();
            }
        }

        public virtual void CloseDocument()
        {
            // Blocked documents close through CheckBlockingAndCloseDocument, and all others
            // through CloseDocument.
            if ((FDocData != null))
            {
                if (FDocData.IsBlocked)
                    RepManagerObject.CheckBlockingAndCloseDocument(FDocData.FCardCode);
                else
                    RepManagerObject.CloseDocument(FDocData.FCardCode);
            }
            // In the net realization, the document's client-lifetime resource is released if it is
            // still registered.
            if (FDocData != null && ZvitShared.Client.ResourceLifeTimeManager.IsNetRealization && ZvitShared.Client.ResourceLifeTimeManager.ClientLifeTimeResourceInstance.IsResourceExists(FDocData.DocResourceID))
                ZvitShared.Client.ResourceLifeTimeManager.ClientLifeTimeResourceInstance.ReleaseResource(FDocData.DocResourceID);
        }
        public virtual void PostDocumentData()
        {
            // SendPossiblityChecked is cleared on every post, before the data is pushed from the
            // active view.
            if (_DocInfo != null)
            {
                _DocInfo.SendPossiblityChecked = false;
            }

            if (IsEFormMode)
            {
                eForm.PostDocumentData();
            }
            else
            {
                viewVisualDocument.PostReportData();
            }
        }
        #endregion

        #region ToolBar-Global-Menus

        #region File Menu
        #region Новый документ. Кнопка "Файл -> Создать" + Кнопка на панели управления "+ Документ"

        /// <summary>
        /// Order of actions: the access check; an EditParams handler that may perform the add
        /// itself (Performed set means the default add is skipped); an AddDoc on the e-form
        /// extension, where true also skips it; the bank-report subsystem; excise forms; and
        /// finally the template dialog. The bank and excise branches run whatever canAddCur is.
        /// </summary>
        internal void add_Execute(ToolBase tool)
        {
            if (!IsToolBaseAccess(tool.Key))
            {
                return;
            }

            bool canAddCur = true;
            PerformedEventArgs perArgs = new PerformedEventArgs();
            if (_EditParams != null)
            {
                _EditParams.OnAddDocument(this, perArgs);
                canAddCur = !perArgs.Performed;
            }

            if (canAddCur)
            {
                DocEFormOperationEx exAdd = eForm as DocEFormOperationEx;
                if (exAdd != null)
                {
                    canAddCur = !exAdd.AddDoc();
                }
            }

            if (_SubSystem == ZvitInterface.SubSystems.BankSTRep)
            {
                // For the bank report subsystem, the NBU report form opens for a monthly period
                // starting on the first day of the current month.
                FormAddNBU2GNAURep.ShowForm(EPeriodType.Month,
                    new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1), null);
                return;
            }

            if (NaklFunction.IsFuelExciseForm(Doc.FormCode) || NaklFunction.IsOldExciseInvoice(Doc.FormCode) ||
                    NaklFunction.IsOldExciseUpdate(Doc.FormCode) || NaklFunction.IsAlcoExciseForm(Doc.FormCode) ||
                    _SubSystem == SubSystems.ExciseNakladna || _SubSystem == SubSystems.ExciseNotify ||
                        _SubSystem == SubSystems.ExciseStatemnt)
            {
                // Excise forms and excise subsystems always go to the excise creation dialog,
                // never to the general template dialog below.
                excise_new_doc_Execute(null);
                return; // при работе с формой акциза мы не имеем права менять тип или дату создаваемого документа
            }

            if (canAddCur)
            {
                var cardData = FDocData.FCardData;
                // PERTYPE is converted to EPeriodType through its string form. Enum.Parse accepts
                // numeric strings, so a number that is not a named member still converts.
                EPeriodType tmpPertype = (EPeriodType)Enum.Parse(typeof(EPeriodType), cardData.PERTYPE.ToString());
                DateTime tmpPerDate = cardData.PERDATE;

                long tmpDocTmplId = 0;
                // The current card's period date and period type are passed as the starting values
                // of the template dialog.
                FormSelectReport2.CallFormCreateTemplate(FDocData.FTmpl.FormPart, ref tmpPerDate, ref tmpPertype, ref tmpDocTmplId, _SubSystem, out bool isBlocked);
            }
        }

        private void excise_new_doc_Execute(ToolBase tool)
        {
            // The excise template dialog is seeded with the current card's period date. An id of
            // zero or less means nothing was chosen.
            long newTemplateId = FormSelectReportExcise.Run(_SubSystem, FDocData.FCardData.PERDATE); // указываем для создания форму акциза
            if (newTemplateId <= 0)
            {
                return;
            }

            if (Doc != null && (NaklFunction.IsFuelExciseForm(Doc.FormCode) || NaklFunction.IsOldExciseInvoice(Doc.FormCode) ||
                    NaklFunction.IsOldExciseUpdate(Doc.FormCode) || NaklFunction.IsAlcoExciseForm(Doc.FormCode)))
            {
                // An existing excise form creates a new document for the first of the current
                // month, not for the card's period, and opens it.
                long newCardCode = PDRstUtils.AddExciseWithGrpCode(newTemplateId, new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1), _SubSystem);
                PDRstUtils.OpenDocView(newCardCode, true, true, Client.Globals.CurrentFirm, false, true, this._SubSystem);
            }
            else if ((_SubSystem == SubSystems.ExciseNakladna || _SubSystem == SubSystems.ExciseNotify ||
                        _SubSystem == SubSystems.ExciseStatemnt))
            {
                long newCardCode;

                // In excise subsystems the statement uses the current card's PERDATE and is opened
                // only when a positive card code comes back.
                newCardCode = PDRstUtils.AddExciseStatement(newTemplateId, FDocData.FCardData.PERDATE);
                if (newCardCode > 0)
                {
                    DocManager.OpenDocView(ObjHelper.GetReps.OpenDocument(newCardCode, false), _SubSystem);
                }
            }
        }
        #endregion
        #endregion

        #region Сервис - Заполнение данными

        private void autoFillFromPersons_Execute(ToolBase tool)
        {
            // These service actions do nothing unless IsEForm is set and eForm is a
            // DocEFormOperationEx.
            if (IsEForm)
            {
                DocEFormOperationEx exAdd = eForm as DocEFormOperationEx;
                if (exAdd != null)
                {
                    exAdd.AutoFillFromPersons();
                }
            }
        }

        private void exportDataFromDod1_Execute(ToolBase tool)
        {
            if (IsEForm)
            {
                DocEFormOperationEx exAdd = eForm as DocEFormOperationEx;
                if (exAdd != null)
                {
                    exAdd.ExportDataFromDod1();
                    // After the export the document is recalculated, posted and then its system
                    // fields refreshed, so recalculated values are posted before the refresh.
                    CalcDocument();
                    PostDocumentData();
                    RefreshSysFields(true);
                }
            }
        }

        private void calculatePDFO_Execute(ToolBase tool)
        {
            if (IsEForm)
            {
                DocEFormOperationEx exAdd = eForm as DocEFormOperationEx;
                if (exAdd != null)
                {
                    exAdd.CalculatePDFO();
                }
            }
        }
        #endregion

        #region RTFDocs

        /// <summary>
        /// Loaded on first read with the user, the firm, and a subsystem id chosen by whether the
        /// current form is an invoice form. The cached value is then returned on every later read.
        /// </summary>
        public SubSystemSettingsCollection AccessSettingsRTFDocs
        {
            get
            {
                if (_AccessSettingsRTFDocs == null)
                {
                    _AccessSettingsRTFDocs = ObjHelper.GetManageRolesData.GetSubSystemSettings(new Dictionary<SubSystemSettingsProperty, object>
                    {
                        { SubSystemSettingsProperty.UserId, Client.Globals.UserID },
                        { SubSystemSettingsProperty.OrgId, Client.Globals.CurrentFirm },
                        { SubSystemSettingsProperty.SubSystem, NaklFunction.IsNaklForm(FDocData.FormCode) ? 462853L : 462849L }
                    });
                }
                return _AccessSettingsRTFDocs;
            }
            private set
            {
                _AccessSettingsRTFDocs = value;
            }
        }

        #region Column RTFDocs
        #region Кнопка "Добавить примечание"
        public void addpr_Execute(ToolBase t)
        {
            // Adds a tax-part note with no group restriction in the business tax subsystem.
            PDRstUtils.add_Execute(RTFDocPart.Tax, AccessSettingsRTFDocs, null, SubSystems.BusinessTax);
        }
        #endregion
        #region Кнопка вводу держ запиту Тип 1
        private void AddGovQry1_Execute(ToolBase tool)
        {
            // Each government query button passes its own type number (1 to 4) to
            // GovQryHelper.AddGovQry.
            GovQryHelper.AddGovQry(1);
        }
        #endregion
        #region Кнопка вводу держ запиту Тип2
        private void AddGovQry2_Execute(ToolBase tool)
        {
            GovQryHelper.AddGovQry(2);
        }

        #endregion
        #region Кнопка вводу держ запиту Тип4
        private void AddGovQry4_Execute(ToolBase tool)
        {
            GovQryHelper.AddGovQry(4);
        }
        #endregion
        #region Кнопка вводу держ запиту Тип3
        private void AddGovQry3_Execute(ToolBase tool)
        {
            GovQryHelper.AddGovQry(3);
        }
        #endregion
        #region Кнопка "Добавить примечание с привязкой"
        public void addprnakl_Execute(ToolBase t)
        {
            // The binding date is the first day of the card's period month. These buttons use
            // Accurate period matching, while the "by month" variants use ByMonth.
            DateTime date = new DateTime(FDocData.FCardData.PERDATE.Year, FDocData.FCardData.PERDATE.Month, 1);
            PDRstUtils.addnakl_Execute(RTFDocPart.Tax, PeriodChkType.Accurate, date, AccessSettingsRTFDocs);
        }
        #endregion
        #region Кнопка "Добавить примечание  с привязкой по месяцу"
        public void addprdodnakl_Execute(ToolBase t)
        {
            DateTime date = new DateTime(FDocData.FCardData.PERDATE.Year, FDocData.FCardData.PERDATE.Month, 1);
            PDRstUtils.adddodnakl_Execute(RTFDocPart.Tax, PeriodChkType.ByMonth, date, AccessSettingsRTFDocs);
        }
        #endregion
        #region Кнопка "Добавить примечание с привязкой (2/2)"
        public void addprnakl22_Execute(ToolBase t)
        {
            DateTime date = new DateTime(FDocData.FCardData.PERDATE.Year, FDocData.FCardData.PERDATE.Month, 1);
            PDRstUtils.addnakl22_Execute(RTFDocPart.Tax, PeriodChkType.Accurate, date, AccessSettingsRTFDocs);
        }
        #endregion
        #region Кнопка "Добавить примечание с привязкой по месяцу (2/2)"
        public void addprdodnakl22_Execute(ToolBase t)
        {
            DateTime date = new DateTime(FDocData.FCardData.PERDATE.Year, FDocData.FCardData.PERDATE.Month, 1);
            PDRstUtils.adddodnakl22_Execute(RTFDocPart.Tax, PeriodChkType.ByMonth, date, AccessSettingsRTFDocs);
        }
        #endregion
        #region Кнопка "Добавить ТТН"
        public void addttnsp_Execute(ToolBase t)
        {
            // Juridical firms get the J form of the waybill, and all other firms the F form.
            if (Client.Globals.IsCurrFirmJur)
            {
                PDRstUtils.AddWayBillDoc("J12041");
            }
            else
            {
                PDRstUtils.AddWayBillDoc("F12041");
            }
        }
        #endregion
        #region Кнопка "Добавить Полную ТТН с товарно-сопроводительным документом"
        public void addttnal_Execute(ToolBase t)
        {
            if (Client.Globals.IsCurrFirmJur)
            {
                PDRstUtils.AddWayBillDoc("J12042");
            }
            else
            {
                PDRstUtils.AddWayBillDoc("F12042");
            }
        }
        #endregion

        public void addttrtf_Execute(ToolBase tool)
        {
            // Adds a tax-part note limited to the waybill RTF group.
            PDRstUtils.add_Execute(RTFDocPart.Tax, AccessSettingsRTFDocs,
                 PDRstUtils.GetWayBillRTFGroup(), SubSystems.BusinessTax);
        }

        #endregion

        #region Column Delete
        /// <summary>
        /// There are two routes. Cards that meet every condition below go to the trash after one
        /// confirmation. All others reach the permanent delete, which has its own confirmation and
        /// veto check.
        /// </summary>
        internal void del_Execute(ToolBase tool)
        {
            if (!IsToolBaseAccess(tool.Key))
            {
                return;
            }

            // Both the edit-operation access for the subsystem and, when EditParams is set, its
            // delete-operation check must pass. Either one can end the method.
            if (!SubSystemAccess.IsAccess(_SubSystem, SettingsType.EditOperation, true))
            {
                return;
            }
            IReps repM = MELVILIAEnvironment.GetObject<IReps>();

            if (_EditParams != null)
            {
                AccessSettingsEventArgs asArgs = new AccessSettingsEventArgs() { SettingsType = SettingsType.DelOperation, ShowMsg =true };
                _EditParams.OnAccessSettingCheck(this, asArgs);
                if (!asArgs.CanAccess)
                {
                    return;
                }
            }

            // Trash route conditions: not an NBU2GNAU document (unless it is the bank-inc kind),
            // not DMSU, not a certificate request, not already in the trash, IDREPCODE null or
            // below 2, not RNN and not a contribution.
            if (!repM.IsNBU2GNAUDoc(FDocData.FormCode) || NaklFunction.IsNBU2GNAUBankInc(FDocData.FormCode))
            {
                if (!repM.IsDMSUDoc(FDocData.FormCode) && !CertReqFunction.IsCertReqForm(FDocData.FormCode) && FDocData.FCardData.INTRASH == 0)
                {
                    if (FDocData.FCardData.IsIDREPCODENull() || FDocData.FCardData.IDREPCODE < 2L)
                    {
                        if (!NaklFunction.IsRNNForm(FDocData.FormCode) && !IsContribution)
                        {
                            bool canSendParent = false;
                            // canSendParent becomes true when the document or its parent is a
                            // packet document and this document's send state is not None. The
                            // packet-removal warning is then added before the trash question.
                            if (RepManagerObject.CheckParentIsPacketDoc(this.Doc.FCardCode)
                                || (Doc.FCardData != null && !Doc.FCardData.IsIDPARENTNull() && RepManagerObject.CheckParentIsPacketDoc(this.Doc.FCardData.IDPARENT)))
                            {
                                if (RepManagerObject.GetDocSendStt(Doc.FCardCode) != (int)DocSendStt.None)
                                {
                                    canSendParent = true;
                                }
                            }
                            StringBuilder sbMsg = new StringBuilder();
                            if (canSendParent)
                            {
                                if (FDocData.FCardData.IsINTRASHNull() || FDocData.FCardData.INTRASH == 0)
                                {
                                    sbMsg.AppendLine(GalsaRix.RemoveAllPacketDoc);
                                }
                            }
                            sbMsg.Append(GalsaRix.ToTrashQuery);
                            if (MsgBox.Show(sbMsg.ToString(), Client.Globals.PrgName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                            {
                                return;
                            }
                            ObjHelper.FiscalAcc.IsVATDoc(FDocData.FCardCode);
                            // After the trash status is saved, bank-inc cards are unlinked from
                            // their parent and their children. The in-memory INTRASH and the
                            // exchange id are then updated, and the tab is closed.
                            repM.SaveInTrashStatus(Client.Globals.UserID, FDocData.FCardCode, true, true);
                            if (NaklFunction.IsNBU2GNAUBankInc(FDocData.FormCode))
                            {
                                ObjHelper.GetReps.SetIdParentByCardCode(FDocData.FCardCode, null);
                                ObjHelper.GetReps.SetIdParentByIdParent(FDocData.FCardCode, null);
                            }

                            FDocData.FCardData.INTRASH = 1;

                            ObjHelper.GetReps.SaveExchangeDocId(string.Empty, FDocData.FCardCode);
                            Client.Globals.MainWindow.CloseControl(this);
                            Client.Globals.MainWindow.RefreshView(true);
                            return;
                        }
                    }
                }
            }
            // A certificate request is asked about with its own question. All other documents use
            // the general delete question.
            if (MsgBox.Show(CertReqFunction.IsCertReqForm(FDocData.FormCode) ? "Видалити заявку?" : GalsaRix.DelQuery, Client.Globals.PrgName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }

            if ((this.FDocData != null) && (this.FDocData.FTmpl != null) && (this.FDocData.FTmpl.FTmplData != null))
            {
                bool isInfocom = false;
                // A true result from NotDeleteRow cancels the delete without a message.
                if (EvreTix.galsarix.GalsaRixEng.NotDeleteRow(FDocData.FTmpl.FTmplData.CHARCODE, FDocData.FCardCode, (DocSendStt)Enum.Parse(typeof(DocSendStt), this.FDocData.FCardData.SENDSTT.ToString()), ref isInfocom))
                    return;
            }

            Client.Globals.MainWindow.InvokeGlobalEvent(GlobalEventType.DocChanged, new GlobalEventDocChangeArgs(FDocData.FormCode, FDocData.FCardCode));


            // The card code, form code and period are copied before CloseControl, because the
            // classifier cleanup after the delete still needs them.
            long cardCode = FDocData.FCardCode;
            long formCode = FDocData.FormCode;
            int perType = FDocData.FCardData.PERTYPE;
            DateTime perDate = FDocData.FCardData.PERDATE;
            // AskBeforeSave is cleared and the delete is logged before the tab is closed. The tab
            // is closed before the repository delete is tried.
            FDocData.AskBeforeSave = false;
            DocManager.LogDelDocEvent(FDocData);
            Client.Globals.MainWindow.CloseControl(this);
            try
            {
                try
                {
                    repM.DeleteDocument(cardCode);
                }
                catch (Exception ex)
                {
                    // The inner catch rethrows the innermost exception so the outer catch can
                    // match a DocOperationException even when it arrives wrapped. Other exception
                    // types still propagate out of the method.
                    throw ex.GetBaseException();
                }
            }
            catch (DocOperationException ex)
            {
                // A failed delete shows the message and returns, so the classifier card is kept
                // and the view is not refreshed.
                MsgBox.Show(ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            // The classifier card is removed only for forms listed in the classifier, and only
            // after the delete succeeded.
            var formInClassif = repM.GetFormCLASSIF(formCode);
            if (formInClassif.HasValue)
                repM.DeleteClassifCard(Client.Globals.CurrentFirm, perType, perDate, formCode, DocMoveType.Del);
            Client.Globals.MainWindow.RefreshView(true);
        }
        #endregion

        #endregion

        #region My menu
        public void rro_new_doc_Execute(ToolBase t)
        {
            // A template id below 1 means the dialog was cancelled.
            long templateId = FormSelectReportRRO.Run();
            if (templateId < 1)
            {
                return;
            }

            long newCardCode;

            // The new document belongs to the current firm and user, with a monthly period
            // starting on the first of the current month. It opens in the RRO subsystem.
            DocCrtParam dc = new DocCrtParam();
            dc.CrtUserId = Client.Globals.UserID;
            dc.FormCode = templateId;
            dc.IDOrg = Client.Globals.CurrentFirm;
            dc.ModUserId = (decimal)Client.Globals.UserID;
            dc.OrgEDRPOU = Client.Globals.CurrentFirmEDRPOU;
            dc.PerType = EPeriodType.Month;
            dc.PerDate = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
            newCardCode = ObjHelper.GetReps.CreateDocument(dc);
            UCDocMain2.OpenDocView(ObjHelper.GetReps.OpenDocument(newCardCode, false), SubSystems.ZvitRRO);
        }
        #endregion
        #endregion
    }
}
