/*
 * Validates the document being edited and records the outcome on the document data. CheckDocument
 * posts the entered values, lets the script recalculate them and reports any field the script
 * would change, then runs the visual document's own checks, XSD validation, signer checks and, for
 * invoice forms, a partner check against the central reference book. Errors and warnings go into
 * the visual document's lists, which decide the document status and the stored error list. They
 * are shown through the error-list events on request, and the status is saved when a control sum
 * exists. FillSysErrorList, CompareVDocZDocErrorLists and AddSignerCheckError are helpers for
 * these steps, and SaveDocument(bool) forwards to the two-argument overload.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using DevExpress.XtraBars;
using DevExpress.XtraEditors;

using MELVILIA;
using MELVILIA.Document;
using MELVILIA.Document.Data;
using MELVILIA.Document.MetaInfo;
using MELVILIA.Report;
using MELVILIA.Report.Document;
using MELVILIA.VbScript;

using Infragistics.Win;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;

using TXTextControl;

using ZvitClientInterface;

using EvreTix.Doc;
using EvreTix.Doc.DocProps;
using EvreTix.RTFDoc;

using ZvitInterface;

using ZvitShared.Helpers;
using ZvitShared.Mechanics;

namespace EvreTix
{
    public partial class UCDocEdit2 : UserControl, IDocumentOperation, IUCDocEdit, ITabPropsDocEditAdapter
    {
        /// <summary>
        /// Returns nothing and works through side effects: it fills visualDoc.ErrorInfoList and
        /// WarningList, sets FDocData.FStatus and FDocData.ErrorInfo, and may set
        /// _NeedToSaveErrorList. When view_error is true the lists are pushed to the error-list
        /// events, and callFromSave is passed only to OnUpdateErrorInfoView.
        /// </summary>
        public virtual void CheckDocument(bool view_error, bool callFromSave)
        {
            // The check is skipped only when the document is read-only but could be unlocked, is
            // not one of the three charcode kinds, has no move type and its send state is not
            // Error. A read-only document whose sending failed is therefore still checked.
            if (!IsDPI04001Charcode && !IsDPI05001Charcode && !IsDPI06001Charcode &&
                CanUnsetReadonly && ReadOnly && FDocData.FDocSendStt != DocSendStt.Error &&
                FDocData.MoveType == DocMoveType.None)
            {
                return;
            }

            // Without a script nothing is checked at all, including the XSD, signer and partner
            // checks further down, and the status stays as it was.
            if (VisualDoc.Script == null)
            {
                return;
            }

            // These snapshots are taken before any list changes and are compared with the new
            // results near the end. errCount covers errors and warnings together, because the
            // stored ErrorInfo holds both kinds.
            DocStatus oldStatus = FDocData.FStatus;
            int errCount = FDocData.ErrorInfo == null ? 0 : FDocData.ErrorInfo.Count;
            // Auto-calculation stays off while the check runs, so that posting and restoring data
            // does not recalculate. It is switched back to the user's setting in the finally block,
            // also when the check throws. The early returns above happen before it is turned off.
            this.visualDoc.AutoCalcEnabled = false;
            try
            {
                // Differences found by recalculation are collected here but merged into
                // ErrorInfoList only after the other checks. Because of this, they do not block
                // the partner check, which runs only when ErrorInfoList is empty.
                List<ErorrInfo> dsComparisonError = new List<ErorrInfo>();
                // The recalculation comparison runs for form part 24, or for form part 3 when the
                // template's form group is not 108. Other templates skip it.
                if (FDocData.FTmpl.FormPart == 24 ||
                    (FDocData.FTmpl.FormPart == 3 &&
                        (RepManagerObject.GetFormGroup((long)FDocData.FTmpl.FTmplData.CODE) != 108)))
                {
                    try
                    {
                        // Entered values are posted before the first GetDS. Despite its name,
                        // calculatedDS is the snapshot taken before the script runs, and the
                        // second GetDS after CalculateDocument returns the recalculated values.
                        PostDocumentData();
                        VisualDocDSConverter docDSConverter = new VisualDocDSConverter(this.visualDoc, false, true);
                        DataSet calculatedDS = docDSConverter.GetDS();
                        // CheckDoc is set to 1 so that the script can tell it is running inside a
                        // check. The finally block sets it back to 0, also when posting or
                        // calculation throws. When GlobalVarList is null, the flag is not set at
                        // all.
                        if (VisualDoc.Script.GlobalVarList != null)
                        {
                            if (VisualDoc.Script.GlobalVarList.ContainsKey("CheckDoc"))
                            {
                                VisualDoc.Script.GlobalVarList["CheckDoc"] = 1;
                            }
                            else
                            {
                                VisualDoc.Script.GlobalVarList.Add("CheckDoc", 1);
                            }
                        }
                        VisualDoc.Script.CalculateDocument();
                        // The pre-calculation snapshot is passed as the stamp and the recalculated
                        // data as the calc set, so each reported difference shows the entered
                        // value first and the script's value second.
                        FillSysErrorList(dsComparisonError, calculatedDS, docDSConverter.GetDS());
                        // When the script changed any compared field, the pre-calculation values
                        // are written back, so the document keeps what the user entered.
                        // isScriptAllow is cleared during SetDS and its previous value is restored
                        // even if SetDS throws. When nothing differs, the recalculated data stays
                        // in place.
                        if (dsComparisonError.Count > 0)
                        {
                            bool lastDSChangable = VisualDoc.Script.isScriptAllow;
                            try
                            {
                                VisualDoc.Script.isScriptAllow = false;
                                docDSConverter.SetDS(calculatedDS);
                            }
                            finally
                            {
                                VisualDoc.Script.isScriptAllow = lastDSChangable;
                            }
                        }
                    }
                    finally
                    {
                        if (VisualDoc.Script.GlobalVarList != null)
                        {
                            if (VisualDoc.Script.GlobalVarList.ContainsKey("CheckDoc"))
                            {
                                VisualDoc.Script.GlobalVarList["CheckDoc"] = 0;
                            }
                            else
                            {
                                VisualDoc.Script.GlobalVarList.Add("CheckDoc", 0);
                            }
                        }
                    }
                }

                List<ErorrInfo> dsWarningList = new List<ErorrInfo>();
                // The holdings subsystem repeats the same post, snapshot, recalculate and compare
                // sequence. Its differences become warnings instead of errors, so they never set
                // the Error status.
                if (this._SubSystem == SubSystems.Holdings)
                {
                    try
                    {
                        PostDocumentData();
                        VisualDocDSConverter docDSConverter = new VisualDocDSConverter(this.visualDoc, false, true);
                        DataSet calculatedDS = docDSConverter.GetDS();
                        int st = 1;
                        if (VisualDoc.Script.GlobalVarList != null)
                        {
                            if (VisualDoc.Script.GlobalVarList.ContainsKey("CheckDoc"))
                            {
                                VisualDoc.Script.GlobalVarList["CheckDoc"] = st;
                            }
                            else
                            {
                                VisualDoc.Script.GlobalVarList.Add("CheckDoc", st);
                            }
                        }
                        VisualDoc.Script.CalculateDocument();
                        FillSysErrorList(dsWarningList, calculatedDS, docDSConverter.GetDS());
                        if (dsWarningList.Count > 0)
                        {
                            bool lastDSChangable = VisualDoc.Script.isScriptAllow;
                            try
                            {
                                VisualDoc.Script.isScriptAllow = false;
                                docDSConverter.SetDS(calculatedDS);
                            }
                            finally
                            {
                                VisualDoc.Script.isScriptAllow = lastDSChangable;
                            }
                        }
                    }
                    finally
                    {
                        if (VisualDoc.Script.GlobalVarList != null)
                        {
                            if (VisualDoc.Script.GlobalVarList.ContainsKey("CheckDoc"))
                            {
                                VisualDoc.Script.GlobalVarList["CheckDoc"] = 0;
                            }
                            else
                            {
                                VisualDoc.Script.GlobalVarList.Add("CheckDoc", 0);
                            }
                        }
                    }
                }
                // выполняем проверки на уровне MELVILIA (описанные в EDIT)
                try
                {
                    // If the first Check throws, it is called once more. An exception from the
                    // second call leaves the method, and the finally block still restores
                    // auto-calculation.
                    VisualDoc.Check();
                }
                catch
                {
                    VisualDoc.Check();
                }

                // PN and D2 forms skip XSD validation and get the signer and partner checks below
                // instead.
                bool isPNForm = NaklFunction.IsPNForm(this.Doc.FormCode) || NaklFunction.IsD2Form(this.Doc.FormCode);
                if (!isPNForm)
                {
                    if (RepManagerObject.NeedToValidate())
                    {
                        // In eForm mode, only group codes starting with J or F are validated. This
                        // brace-less if governs the form-part test and its block.
                        if (!this.IsEFormMode || FDocData.FTmpl.FTmplData.GRPCODE.StartsWith("J") || FDocData.FTmpl.FTmplData.GRPCODE.StartsWith("F"))
                            if (FDocData.FTmpl.FormPart != 27) // Это не PDV Service для тех. поддержки
                            {
                                ZDocExpItem item = null;
                                try
                                {
                                    // Any exception from validation is swallowed, so item stays
                                    // null and no XSD errors are added.
                                    item = ObjHelper.GetReps.ValidateDocAccordingXSD(FDocData.FCardCode, this.VisualDoc);
                                }
                                catch
                                {
                                }
                                if (item != null)
                                {
                                    if (item.ValidationException != null && item.ValidationException.ErrorCollection != null)
                                    {

                                        foreach (string error in item.ValidationException.ErrorCollection)
                                        {
                                            string[] errArray = error.Split(new char[] { '^' }, StringSplitOptions.RemoveEmptyEntries);
                                            string field = string.Empty;
                                            int? line = null;
                                            string errorMsg = string.Empty;
                                            if (errArray.Length == 3)
                                            {
                                                field = errArray[0];
                                                // A field code known to the document is replaced by
                                                // its property Name, matching the names used by
                                                // FillSysErrorList. Unknown codes are kept as they
                                                // are.
                                                PropertyInfo fieldInfo = this.VisualDoc.GetPropertyInfo(field);
                                                if (fieldInfo != null)
                                                    field = fieldInfo.Name;
                                                try
                                                {
                                                    line = Convert.ToInt32(errArray[1]);
                                                }
                                                catch { }
                                                errorMsg = errArray[2];
                                            }
                                            else if (errArray.Length == 2)
                                            {
                                                field = errArray[0];
                                                PropertyInfo fieldInfo = this.VisualDoc.GetPropertyInfo(field);
                                                if (fieldInfo != null)
                                                    field = fieldInfo.Name;
                                                errorMsg = errArray[1];
                                            }
                                            else
                                            {
                                                errorMsg = errArray[0];
                                            }
                                            ErorrInfo tmpErr = new ErorrInfo(field, errorMsg, line);
                                            // Any schema message mentioning nillable is replaced
                                            // with a fixed message asking to fill in the field of
                                            // the person who compiled the tax invoice.
                                            if (tmpErr.errorMessage.Contains("nillable") && tmpErr.errorMessage.Contains("nil"))
                                                tmpErr.errorMessage = "Заповніть поле особи, яка склала податкову накладну";
                                            this.visualDoc.ErrorInfoList.Add(tmpErr);
                                        }
                                    }
                                }

                            }
                    }
                }



                if (isPNForm || IsExciseForm)
                {
                    // The signer check needs the NNCheckSigner setting. The error goes to the PN
                    // responsible-person field for PN and D2 forms, and to the excise field for
                    // excise forms.
                    if (Client.Globals.NNCheckSigner)
                    {
                        string respPersFieldName = isPNForm ? NaklFunction.RespPersonField : NaklFunction.RespPersonFieldExcise;

                        // CheckNaklSigner(false) and CheckDocumentSigner(false) return false when
                        // the signer fails. AddSignerCheckError then adds at most one error per
                        // field, so both checks failing on the excise field yield a single entry.
                        bool signerCheckPassed = CheckNaklSigner(false);
                        if (!signerCheckPassed)
                            AddSignerCheckError(respPersFieldName);
                    }
                }

                //RROGrpSignerCheck
                if (NaklFunction.IsRROGrpSignerCheck(this._GrpCode) && Client.Globals.RROCheckSigner)
                {
                    bool signerCheckPassed = this.CheckDocumentSigner(false);
                    if (!signerCheckPassed)
                        AddSignerCheckError(NaklFunction.RespPersonFieldExcise);
                }

                // The partner check needs an empty error list at this point, EDK checks enabled,
                // and an N4 value outside conditionalIPNs. Otherwise CHECKCONTR is set to null.
                if (isPNForm && _NeedCheckPartner)
                {
                    if (this.visualDoc.ErrorInfoList == null || this.visualDoc.ErrorInfoList.Count == 0)
                    {
                        if (!PDRstUtils.EDKChecksDisabled && !conditionalIPNs.Contains(visualDoc.GetStringValue("N4")))
                        {
                            PartnerInfo partner = new PartnerInfo();
                            partner.CardCode = FDocData.FCardCode;
                            partner.EDRPOU = visualDoc.GetStringValue("EDR_POK");
                            partner.Dept = visualDoc.GetStringValue("DEPT_POK");
                            partner.IPN = visualDoc.GetStringValue("N4");
                            partner[PartnerField.A1] = visualDoc.GetStringValue("N3");
                            partner[PartnerField.Name] = visualDoc.GetStringValue("N5");
                            partner[PartnerField.Address] = visualDoc.GetStringValue("N6");
                            // isPNForm also covers D2 forms here, so a form that IsPNForm rejects
                            // is a D2 form and takes its date from N15 instead of N11.
                            partner.DocDate = NaklFunction.IsPNForm(FDocData.FormCode) ? visualDoc.GetDateValue("N11") : visualDoc.GetDateValue("N15");
                            partner.FormCode = this.Doc.FormCode;

                            DocEDKCheckHelper checkHelper = new DocEDKCheckHelper(Client.Globals.Ctx, true);
                            List<PartnerInfo> partners = new List<PartnerInfo>() { partner };
                            checkHelper.CheckPartner(partners);
                            // The resolution dialog opens only for a partner that did not fail and
                            // has FewMismatch. The answer is read from OutOptionsPresent when
                            // DateFrom has a value, otherwise from OutOptionsAbsent.
                            if (!partners[0].IsFailed && partners[0].DocCheckResult == PartnerCheckDocResult.FewMismatch)
                            {
                                // Before the dialog opens, a partner that was not updated during a
                                // lost connection is marked NoConnection. This status then feeds
                                // the CHECKCONTR choice below.
                                if (checkHelper.SyncResult == PartnerSyncResult.NoConnection && partners[0].IsNotUpdated)
                                    partners[0].SyncStatus = PartnerSyncResult.NoConnection;

                                ResolvePartnerFormParams resolveParams = new ResolvePartnerFormParams()
                                {
                                    PartnersInfo = partners,
                                };
                                FormResolveFewPartnerMismatch.Show(resolveParams);
                                if (partners[0].DateFrom.HasValue)
                                {
                                    switch (resolveParams.OutOptionsPresent)
                                    {
                                        // Updating the document from the reference book also
                                        // refreshes the view. CHECKCONTR becomes 1 when the
                                        // reference book has full data, 3 when the connection was
                                        // lost, and 0 otherwise.
                                        case ResolveMismatchOptions.UpdateDocToCentralRefBook:
                                            checkHelper.UpdateDocument(partners[0], FDocData);
                                            RefreshDocument();
                                            if (!partners[0].IsMissingCentralRefBookInfo())
                                            {
                                                visualDoc.SetValue("CHECKCONTR", 1);
                                            }
                                            else if (partners[0].SyncStatus == PartnerSyncResult.NoConnection)
                                            {
                                                visualDoc.SetValue("CHECKCONTR", 3);
                                            }
                                            else
                                            {
                                                visualDoc.SetValue("CHECKCONTR", 0);
                                            }
                                            break;
                                        // Any other choice keeps the document as it is and stores
                                        // the outcome through UpdateCentralRefBookCheckFlag:
                                        // FewMismatch with CHECKCONTR 2, NoConnection with 3, or
                                        // Undefined with 0.
                                        default:
                                            if (!partners[0].IsMissingCentralRefBookInfo())
                                            {
                                                visualDoc.SetValue("CHECKCONTR", 2);
                                                ObjHelper.GetRTFs.UpdateCentralRefBookCheckFlag(
                                                    FDocData.FCardCode, FDocData.FormCode,
                                                    PartnerCheckDocResult.FewMismatch);
                                            }
                                            else if (partners[0].SyncStatus == PartnerSyncResult.NoConnection)
                                            {
                                                visualDoc.SetValue("CHECKCONTR", 3);
                                                ObjHelper.GetRTFs.UpdateCentralRefBookCheckFlag(
                                                    FDocData.FCardCode, FDocData.FormCode,
                                                    PartnerCheckDocResult.NoConnection);
                                            }
                                            else
                                            {
                                                visualDoc.SetValue("CHECKCONTR", 0);
                                                ObjHelper.GetRTFs.UpdateCentralRefBookCheckFlag(
                                                    FDocData.FCardCode, FDocData.FormCode,
                                                    PartnerCheckDocResult.Undefined);
                                            }
                                            break;
                                    }
                                }
                                else
                                {
                                    // Without DateFrom, the user can update the document, update
                                    // the reference book from the document, or leave both. Only
                                    // leaving both stores a flag, NoConnection or Undefined
                                    // depending on the sync result.
                                    switch (resolveParams.OutOptionsAbsent)
                                    {
                                        case ResolveMismatchOptions.UpdateDocToCentralRefBook:
                                            checkHelper.UpdateDocument(partners[0], FDocData);
                                            RefreshDocument();
                                            break;
                                        case ResolveMismatchOptions.UpdateCentralRefBookByDoc:
                                            checkHelper.UpdateRefBook(partners[0]);
                                            break;
                                        default:
                                            if (checkHelper.SyncResult == PartnerSyncResult.NoConnection)
                                            {
                                                ObjHelper.GetRTFs.UpdateCentralRefBookCheckFlag(
                                                    FDocData.FCardCode, FDocData.FormCode,
                                                    PartnerCheckDocResult.NoConnection);
                                            }
                                            else
                                            {
                                                ObjHelper.GetRTFs.UpdateCentralRefBookCheckFlag(
                                                    FDocData.FCardCode, FDocData.FormCode,
                                                    PartnerCheckDocResult.Undefined);
                                            }
                                            break;
                                    }
                                    // Whatever was chosen, CHECKCONTR is then 3 for a partner not
                                    // updated during a lost connection, and 0 in every other case.
                                    if (checkHelper.SyncResult == PartnerSyncResult.NoConnection && partners[0].IsNotUpdated)
                                    {
                                        // #LORVAREN_217011 РПО не зберігаються у ВЕД - устанавливаем любой статус, кроме неактуальных документов с несоответствием - в "Связь с сервером отсутствовала во время проверки" (3) 
                                        visualDoc.SetValue("CHECKCONTR", 3);
                                    }
                                    else
                                    {
                                        visualDoc.SetValue("CHECKCONTR", 0);
                                    }
                                }
                            }
                            // This block runs after the dialog branch and overrides it. A lost
                            // connection always sets 3, and the message appears only when no
                            // dialog was shown. With a connection, DateFrom present and Ok gives
                            // 1, or 0 when reference data is missing. Without DateFrom the value
                            // is null or 0. A FewMismatch with DateFrom and a connection keeps the
                            // dialog's value.
                            if (checkHelper.SyncResult == PartnerSyncResult.NoConnection)
                            {
                                visualDoc.SetValue("CHECKCONTR", 3);
                                if (partners[0].DocCheckResult != PartnerCheckDocResult.FewMismatch)
                                    ZvitClientInterface.MsgBox.Show("Помилки відсутні.\r\nЗ'єднання з ЄДК відсутнє", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                            else if (partners[0].DateFrom.HasValue && partners[0].DocCheckResult == PartnerCheckDocResult.Ok)
                            {
                                if (partners[0].IsMissingCentralRefBookInfo())
                                {
                                    visualDoc.SetValue("CHECKCONTR", 0);
                                }
                                else
                                {
                                    visualDoc.SetValue("CHECKCONTR", 1);
                                }
                            }
                            else if (!partners[0].DateFrom.HasValue)
                            {
                                // Null is used only when the check failed and the IPN is empty.
                                // Any other result without DateFrom gives 0.
                                if (partners[0].IsFailed && String.IsNullOrEmpty(partner.IPN))
                                {
                                    // #LORVAREN_217011 РПО не зберігаються у ВЕД - ЕСЛИ произошла ошибка проверки - ставим Проверка документа еще не осуществлялась
                                    visualDoc.SetValue("CHECKCONTR", null);
                                }
                                else
                                {
                                    // #LORVAREN_217011 РПО не зберігаються у ВЕД - ЕСЛИ произошла ошибка проверки - ставим Документ не найден в БД ЕДР
                                    visualDoc.SetValue("CHECKCONTR", 0);
                                }
                            }

                            // The changed-after-check flag is cleared only when the partner check
                            // actually ran.
                            _NaklDocChangedAfterCheck = false;
                        }
                        else
                        {
                            // Here the partner check was skipped because EDK checks are disabled
                            // or the IPN is in conditionalIPNs.
                            visualDoc.SetValue("CHECKCONTR", null);
                        }
                    }
                    else
                    {
                        // Here the partner check was skipped because errors were already found, so
                        // CHECKCONTR shows no check result.
                        visualDoc.SetValue("CHECKCONTR", null);
                    }
                    // The card journal is updated after every PN or D2 check, whether or not the
                    // partner check ran, but only while EDK checks are enabled.
                    if (USDOCMAIN != null)
                    {
                        if (!PDRstUtils.EDKChecksDisabled)
                            USDOCMAIN.UpdateCardJournal();
                    }
                }

                if (IsEFormMode)
                {
                    // In eForm mode, the form's own check runs after all the other checks and
                    // before the collected comparison errors and warnings are merged.
                    eForm.CheckDocument();
                }

                // The recalculation differences are merged here, after the signer and partner
                // checks have already looked at the error list.
                if (dsComparisonError.Count > 0)
                {
                    this.visualDoc.ErrorInfoList.AddRange(dsComparisonError.ToArray());
                }
                if (dsWarningList.Count > 0)
                {
                    this.visualDoc.WarningList.AddRange(dsWarningList.ToArray());
                }

                // The post-check handler runs before the status is computed, so anything it adds
                // to the lists still affects the status and the stored list.
                if (EditParams != null)
                    EditParams.OnPostCheckDocument(this, new EventArgs());

                // FStatus still holds the previous status here. A document that was in error and
                // now has no errors is refreshed once.
                if (FDocData.FStatus == DocStatus.Error && this.visualDoc.ErrorInfoList.Count == 0)
                    RefreshDocument();

                // Only errors decide the status. A document with warnings alone is Correct.
                if (this.visualDoc.ErrorInfoList.Count > 0)
                    FDocData.FStatus = DocStatus.Error;
                else
                    FDocData.FStatus = DocStatus.Correct;

                // A status change marks the error list for saving even when the entries themselves
                // are unchanged.
                if (oldStatus != FDocData.FStatus)
                    _NeedToSaveErrorList = true;

                // InfoList entries are not counted or stored. Only errors and warnings are
                // compared with errCount.
                int count = (this.visualDoc.ErrorInfoList == null ? 0 : this.visualDoc.ErrorInfoList.Count) +
                            (this.visualDoc.WarningList == null ? 0 : this.visualDoc.WarningList.Count);

                // When the counts differ, the stored list is rebuilt without comparing entries.
                // When the counts match, the entry comparison decides. The rebuilt list holds
                // errors first, then warnings, and is null when both are empty.
                if (errCount != count || (!CompareVDocZDocErrorLists(this.visualDoc)))
                {
                    _NeedToSaveErrorList = true;
                    if (this.visualDoc.ErrorInfoList.Count == 0 && this.visualDoc.WarningList.Count == 0)
                        FDocData.ErrorInfo = null;
                    else
                    {
                        FDocData.ErrorInfo = new DocErrorInfoList();
                        foreach (ErorrInfo err in this.visualDoc.ErrorInfoList)
                            FDocData.ErrorInfo.Add(new ErorrInfoImpl(ErrorInfoKind.Error, err.filedName, err.errorMessage, err.line));
                        foreach (ErorrInfo err in this.visualDoc.WarningList)
                            FDocData.ErrorInfo.Add(new ErorrInfoImpl(ErrorInfoKind.Warning, err.filedName, err.errorMessage, err.line));
                    }
                }

                // The shown list is cleared and then filled in three calls. InfoList entries are
                // shown with the Warning type, and the document is refreshed when any of the three
                // lists has entries.
                if (view_error)
                {
                    if (OnClearErrorList != null)
                        OnClearErrorList();
                    if (OnAddRangeErrorInfo != null)
                    {
                        OnAddRangeErrorInfo(this.visualDoc.ErrorInfoList.ToArray(), MessType.Error);
                        OnAddRangeErrorInfo(this.visualDoc.WarningList.ToArray(), MessType.Warning);
                        OnAddRangeErrorInfo(this.visualDoc.InfoList.ToArray(), MessType.Warning);
                    }
                    if (this.visualDoc.ErrorInfoList.Count != 0 || this.visualDoc.WarningList.Count != 0 || this.visualDoc.InfoList.Count != 0)
                        RefreshDocument();

                    if (OnUpdateErrorInfoView != null)
                        OnUpdateErrorInfoView(callFromSave);
                }

                // Status and error info are saved only when the document has a control sum, and
                // only then is _NeedToSaveErrorList cleared. Otherwise the flag stays set for a
                // later save.
                if (FDocData.FCtrlSum != null)
                {
                    RepManagerObject.SaveDocStatus(FDocData.FCardCode, (int)FDocData.FStatus);
                    ObjHelper.GetReps.SaveDocErrorInfo(FDocData.FCardCode, FDocData.ErrorInfo);
                    _NeedToSaveErrorList = false;
                }
            }
            finally
            {
                // Auto-calculation goes back to the user's menu setting rather than to its value
                // before the check.
                this.visualDoc.AutoCalcEnabled = this.AutoCalcChecked;
            }
        }

        /// <summary>
        /// Adds the signer error only when no error is already attached to that field. An existing
        /// error on the field with any message suppresses it, so repeated calls never add
        /// duplicates.
        /// </summary>
        private void AddSignerCheckError(string respPersFieldName)
        {
            ErorrInfo respFieldErr = null;
            foreach (ErorrInfo err in this.visualDoc.ErrorInfoList)
            {
                if (err.filedName == respPersFieldName)
                {
                    respFieldErr = err;
                    break;
                }
            }
            if (respFieldErr == null)
            {
                respFieldErr = new ErorrInfo(respPersFieldName, GalsaRix.ErrNNSignerCheckFailed, null);
                this.visualDoc.ErrorInfoList.Add(respFieldErr);
            }
        }

        /// <summary>
        /// Returns true when every current error and warning is found in the stored list, and also
        /// when no list is stored. It sorts FDocData.ErrorInfo in place and then binary-searches it
        /// with one reused probe, returning false at the first miss. Extra stored entries are
        /// caught by the count comparison in CheckDocument, not here.
        /// </summary>
        private bool CompareVDocZDocErrorLists(VisualDocument vDoc)
        {
            if (FDocData.ErrorInfo != null)
            {
                FDocData.ErrorInfo.Sort(new Comparison<ErorrInfoImpl>(ZErrorInfoComparer.ZErrorInfoListSortComparer));
                ErorrInfoImpl tmpErr = new ErorrInfoImpl(ErrorInfoKind.Error, null, null, null);
                ZErrorInfoComparer comparer = new ZErrorInfoComparer();
                foreach (ErorrInfo err in vDoc.ErrorInfoList)
                {
                    tmpErr.filedName = err.filedName;
                    tmpErr.line = err.line;
                    tmpErr.errorMessage = err.errorMessage;
                    if (FDocData.ErrorInfo.BinarySearch(tmpErr, comparer) < 0)
                        return false;
                }

                foreach (ErorrInfo err in vDoc.WarningList)
                {
                    tmpErr.filedName = err.filedName;
                    tmpErr.line = err.line;
                    tmpErr.errorMessage = err.errorMessage;
                    if (FDocData.ErrorInfo.BinarySearch(tmpErr, comparer) < 0)
                        return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Compares the stamp and calc datasets cell by cell, matching tables by name, rows by
        /// index and columns by the stamp's column names. The calc set must hold each stamp table
        /// with at least as many rows, or indexing throws. Only columns that map to a document
        /// property are compared.
        /// </summary>
        private void FillSysErrorList(List<ErorrInfo> sysErrorList, DataSet dsStamp, DataSet dsCalc)
        {
            foreach (DataTable tableStamp in dsStamp.Tables)
            {
                DataTable tableCalc = dsCalc.Tables[tableStamp.TableName];
                for (int i = 0; i < tableStamp.Rows.Count; ++i)
                {
                    DataRow rowStamp = tableStamp.Rows[i];
                    DataRow rowCalc = tableCalc.Rows[i];
                    foreach (DataColumn column in tableStamp.Columns)
                    {
                        // MAIN columns are addressed by column name alone, and other tables as
                        // Table.Column. Only rows of other tables get a line number, which is the
                        // row index i.
                        string name = tableStamp.TableName == "MAIN" ? column.ColumnName : tableStamp.TableName + "." + column.ColumnName;
                        PropertyInfo propInfo = this.visualDoc.GetPropertyInfo(name);
                        if (propInfo == null)
                            continue;

                        // Values are compared as strings, so for a plain text field the values "5"
                        // and "5.0" count as different.
                        if (rowStamp[column].ToString() != rowCalc[column.ColumnName].ToString())
                        {
                            if (propInfo.Type == TypeProperty.Money || propInfo.DicType == TypeProperty.Money && propInfo.Type == TypeProperty.Select)
                            {
                                if (String.IsNullOrEmpty(rowStamp[column].ToString()) &&
                                    Convert.ToDouble(rowCalc[column.ColumnName]) == 0)
                                    continue;
                                if (String.IsNullOrEmpty(rowCalc[column.ColumnName].ToString()) &&
                                    Convert.ToDouble(rowStamp[column]) == 0)
                                    continue;
                            }
                            // Number fields, and selects over a number dictionary, get the same
                            // empty-versus-zero rule using Convert.ToInt64.
                            if ((propInfo.Type == TypeProperty.Number || propInfo.DicType == TypeProperty.Number && propInfo.Type == TypeProperty.Select) &&
                                ((String.IsNullOrEmpty(rowStamp[column].ToString()) &&
                                    Convert.ToInt64(rowCalc[column.ColumnName]) == 0)
                                || (String.IsNullOrEmpty(rowCalc[column.ColumnName].ToString()) &&
                                    Convert.ToInt64(rowStamp[column]) == 0)))
                                continue;

                            // The message uses the property description, or its name when there is
                            // none, followed by the stamp value and then the calc value. For
                            // example, a money field with stamp "10" and calc "12" is reported
                            // with 10 and 12 in that order.
                            sysErrorList.Add(new ErorrInfo(propInfo.Name, String.Format(ZvitInterface.Doc.DocEdit.SysCheckErrorStr,
                                    propInfo.Description ?? propInfo.Name, rowStamp[column], rowCalc[column.ColumnName]), tableStamp.TableName == "MAIN" ? null : (int?)i));

                        }
                    }
                }
            }
        }

        /// <summary>
        /// Forwards doCheck to the two-argument overload with false as its second argument.
        /// </summary>
        public virtual void SaveDocument(bool doCheck)
        {
            SaveDocument(doCheck, false);
        }
    }
}
