/*
 * Prepares the edited document and the other documents of a signing packet for the signing
 * register. It also checks the responsible signer of a document against a signer checker, and
 * clears or recalculates the document shown in the panel. SetDocToSignReestr walks the packet,
 * checks or saves each document according to its state, and builds three flags that decide whether
 * PrepareForSignData runs. PrepareForSignData stores the signing row of the edited document in
 * FDocData.FDocSignData. CheckNaklSigner and CheckDocumentSigner pass a SignerInfo to a checker
 * and fall back to ProposalReplacement, which writes the chosen field values into visualDoc and
 * rechecks. ClearDocument and CalcDocument work in either e-form mode or the report view, then
 * rebuild or refresh it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ZvitClientInterface;
using ZvitInterface;
using EvreTix.RTFDoc;
using MELVILIA.Document;
using MELVILIA.Report;
using MELVILIA.Report.Control;
using ZvitClientInterface.Client;
using MELVILIA.Document.Data;
using System.Runtime.Remoting.Messaging;
using Infragistics.Win.UltraWinToolbars;
using System.Data.OleDb;
using EvreTix.Nakl;
using TXTextControl;
using static ZvitData.RepDS;
using System.Security.Cryptography;
using EvreTix.Doc.DocProps;
using ZvitInterface.DocFlow;
using MELVILIA.Designer.Control;

namespace EvreTix
{
    public partial class UCDocEdit2 : UserControl,  
        ZvitClientInterface.IDocumentOperation, ITabUserControl4, ZvitClientInterface.IMenuProc, Doc.IUCDocEdit, ITabPropsDocEditAdapter
    {        
        /// <summary>
        /// Returns true only when PrepareForSignData runs and yields signing data for the edited
        /// document. An early refusal, a skipped packet or a declined question all give false.
        /// </summary>
        public virtual bool SetDocToSignReestr(List<long> lstPacketDocs)
        {
            //якщо накладна із неактуального РРО - реєструвати не можна взагалі
            if (NaklFunction.IsNaklForm(FDocData.FormCode))
            {
                // The register check uses the SDoc kind chosen by IsPNForm. A refusal ends the
                // method before any packet document is opened.
                if (!PDRstUtils.CanSetDocumentForSign(FDocData.FCardCode, NaklFunction.IsPNForm(FDocData.FormCode) ? SDoc.SDoc2DFColibtain : SDoc.SDoc2DFNdsCorrectionCalculation, true))
                {
                    return false;
                }
            }

            // In demo mode, a document with send status None is refused with the license warning.
            // Any status other than Signed has its prepared mark cleared and is put straight into
            // the signing register, then the status and journal are refreshed. The packet loop
            // still runs afterwards.
            if (EvreTix.Doc.DocManager.IsSubSysDemoMode((long)FDocData.FCardData.IDORG, (long)FDocData.FormCode))
            {
                if (FDocData.FDocSendStt == DocSendStt.None)
                {
                    MsgBox.Show(LicenseMessage.GetWarnMessage(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                if (FDocData.FDocSendStt != DocSendStt.Signed)
                {
                    SetDocPrepared(false);
                    List<ExpItemInfo> exportsItems;
                    DocOperations.SetDocumentToSigningReestr(this.FDocData.FCardCode, true, out exportsItems, this._SubSystem, false);
                    RefreshDocSendStt();
                    RefreshCardJournalAndDocSign();
                }
            }
            // selectedDocReady becomes true once any packet document reaches a ready state.
            // needRecheck records errors in any document, and addToPacketAllow is cleared by any
            // template that forbids sending with errors.
            bool retVal = false;
            bool selectedDocReady = false;
            bool needRecheck = false;
            bool addToPacketAllow = true;
            bool eFormMode = NaklFunction.IsNaklForm(FDocData.FormCode);
            //формуємо пакет
            foreach (long cardCode in lstPacketDocs)
            {
                ZDocumentImplData docData = null;
                try
                {
                    // The edited document is reused so its unsaved edits count and it is not
                    // opened twice. Every other card is opened read from the repository.
                    if (cardCode == FDocData.FCardCode) { docData = FDocData; }
                    else { docData = ObjHelper.GetReps.OpenDocument(cardCode, false); }

                    // A packet document that passes the excise check is skipped and counted as
                    // ready without any further checks.
                    if (ObjHelper.GetNakl.CanSendDPAIncomingExciseInvoice(cardCode))
                    {
                        selectedDocReady = true;
                        continue;
                    }

                    // An Actual document is saved first if it is the edited one. The question is
                    // skipped for NBU2GNAU and DMSU forms, and those take the else branch as
                    // though the user declined.
                    if (docData.FDocState == DocState.Actual)
                    {
                        if (cardCode == FDocData.FCardCode) { SaveDocument(eFormMode, eFormMode); }
                        if (!ObjHelper.GetReps.IsNBU2GNAUDoc(docData.FormCode) && !ObjHelper.GetReps.IsDMSUDoc(docData.FormCode) &&
                            MsgBox.Show(string.Format(ZvitInterface.Doc.DocEdit.NewOperStr3WithDocName, docData.FDocumentName), MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                        {
                            if (cardCode == FDocData.FCardCode)
                            {
                                // In e-form mode the edited document is not checked here; only its
                                // existing status and template flag feed the outcome.
                                if (!eFormMode)
                                {
                                    CheckDocument(false);
                                    if (docData.FStatus == DocStatus.Error)
                                    {
                                        needRecheck = true;
                                    }
                                }
                            }
                            else
                            {
                                // Other documents are checked on the repository side. Any error
                                // line marks the document Errored and stores the errors, no lines
                                // mark it Checked, and the status is persisted in both cases.
                                List<DocErrorInfo> errorLines = RepManagerObject.CheckDocumentList(new List<long>() { docData.FCardCode }, false);
                                if (errorLines.Count > 0)
                                {
                                    docData.FStatus = DocStatus.Errored;
                                    DocErrorInfoList errorInfoLst = errorLines.Count > 0 ? new DocErrorInfoList() : null;
                                    foreach (var e in errorLines)
                                    {
                                        errorInfoLst.Add(new ErorrInfoImpl(ErrorInfoKind.Error, e.docFieldName, e.errorMessage, e.line));
                                    }
                                    RepManagerObject.SaveDocErrorInfo(docData.FCardCode, errorInfoLst);
                                    needRecheck = true;
                                }
                                else
                                {
                                    docData.FStatus = DocStatus.Checked;
                                }
                                ObjHelper.GetReps.SaveDocStatus(docData.FCardCode, (int)docData.FStatus);
                            }
                            if (!docData.FTmpl.AllowSendWithError)
                            {
                                addToPacketAllow = false;
                            }
                        }
                        else
                        {
                            if (docData.FStatus == DocStatus.Errored)
                            {
                                needRecheck = true;
                            }
                            if (!docData.FTmpl.AllowSendWithError)
                            {
                                addToPacketAllow = false;
                            }
                        }
                        selectedDocReady = true;
                    }
                    else if (docData.FDocState == DocState.Filled)
                    {
                        // For a Filled edited document, the partner check is switched off for the
                        // save unless the invoice changed after its last check. The finally block
                        // turns it back on even if the save throws.
                        bool selectedDocChanged = false;
                        if (cardCode == FDocData.FCardCode)
                        {
                            // Captured before the save, so the recheck decision below still sees
                            // whether edits were pending.
                            selectedDocChanged = DocumentChanged;
                            try
                            {
                                if (!_NaklDocChangedAfterCheck)
                                {
                                    _NeedCheckPartner = false;
                                }
                                SaveDocument(eFormMode, eFormMode);
                            }
                            finally
                            {
                                _NeedCheckPartner = true;
                            }
                        }
                        // When WarnSendStatObl refuses, the document is skipped without counting
                        // as ready, and its error and template flags are not collected.
                        if (!EvreTix.Doc.DocManager.WarnSendStatObl(docData))
                        {
                            retVal = false;
                            continue;
                        }
                        // Only the edited document is rechecked here, and only if it was changed,
                        // was already Checked, its template forbids errors, and it is not in
                        // e-form mode.
                        if (cardCode == FDocData.FCardCode && !docData.FTmpl.AllowSendWithError && selectedDocChanged && docData.FStatus == DocStatus.Checked && !eFormMode)
                        {
                            CheckDocument(true, true);
                        }
                        if (docData.FStatus == DocStatus.Errored)
                        {
                            needRecheck = true;
                        }
                        if (!docData.FTmpl.AllowSendWithError)
                        {
                            addToPacketAllow = false;
                        }
                        selectedDocReady = true;
                    }
                    else if (docData.FDocState == DocState.Filled || (docData.FDocState == DocState.Signed && docData.FDocSendStt == DocSendStt.None))
                    {
                        if (docData.FStatus == DocStatus.Errored)
                        {
                            needRecheck = true;
                        }
                        if (!docData.FTmpl.AllowSendWithError)
                        {
                            addToPacketAllow = false;
                        }
                        selectedDocReady = true;
                    }
                    else if (docData.FDocState == DocState.Signed && docData.FDocSendStt == DocSendStt.Signed)
                    {
                        // A signed and sent document counts as ready only when the signing data
                        // table exists and has no rows. A null table or any row leaves the flag as
                        // it was.
                        byte[] reestrBytes = null;
                        DOCSIGNDataTable dt = RepManagerObject.GetDocumentSigningData(cardCode, null, ref reestrBytes);
                        if (dt != null && dt.Rows.Count == 0)
                        {
                            selectedDocReady = true;
                        }
                    }

                }
                finally
                {
                    // Only documents opened inside this loop are closed and disposed; the edited
                    // document (FDocData) stays owned by the panel. If OpenDocument throws,
                    // docData is still null here and there is nothing to dispose.
                    if (cardCode != FDocData.FCardCode) 
                    { 
                        ObjHelper.GetReps.CloseDocument(cardCode); 
                        docData?.Dispose(); 
                        docData = null; 
                    }
                }
            }
            // With no ready document the result is false. With errors, an allowed packet asks a
            // Yes/No question, while a forbidden one shows a message and returns false. Without
            // errors the data is prepared directly. Example: one Filled document, Errored, with a
            // template that allows errors, gives ready, recheck and allowed, so the question is
            // shown.
            if (selectedDocReady)
            {
                if (needRecheck)
                {
                    if (addToPacketAllow)
                    {
                        if (MsgBox.Show(ZvitInterface.Doc.DocEdit.NewOperStr4, Globals.PrgName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            retVal = this.PrepareForSignData();
                        }
                    }
                    else if (!addToPacketAllow)
                    {
                        MsgBox.Show(ZvitInterface.Doc.DocEdit.NewOperStr6, Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Question);
                    }
                }
                else
                {
                    retVal = this.PrepareForSignData();
                }              
            }
            return retVal;
        }

        /// <summary>
        /// Returns true (passes) for non-covering forms, forms that skip the check, no checker,
        /// already submitted status codes, or NAKL_TYPE equal to zero. Otherwise the signer is
        /// tested.
        /// </summary>
        private bool CheckNaklSigner(bool proposeReplacement)
        {
            if (!NaklFunction.IsCoveringForm(FDocData.FormCode) || NaklFunction.SkipSignerCheck(FDocData.FormCode)) { return true; }
            if (this.SignerChecker == null) { return true; }

            int sendStt, skswSendStt;
            ObjHelper.GetNakl.GetNaklSendStatuses(FDocData.FCardCode, null, out sendStt, out skswSendStt);
            //якщо ЕН таки подано - всьо, годі :-)
            if ((sendStt >= 3 && sendStt <= 6) || (skswSendStt >= 9 && skswSendStt <= 12)) { return true; }

            if (visualDoc.GetDecimalValue("NAKL_TYPE") == decimal.Zero) { return true; } //якщо накладна не є типовою - нічо не перевіряємо

            NaklMainTableItem item;
            // A new document has no row in the main table yet, so the item is built from _DocInfo
            // and DocDate MinValue becomes null. An existing document takes the first row returned
            // for its card.
            if (this.Doc.IsNew)
            {
                item = new NaklMainTableItem(_DocInfo.CardCode, _DocInfo.FormCode, _DocInfo.DocName,
                    _DocInfo.DocNum, _DocInfo.DocDate != DateTime.MinValue ? _DocInfo.DocDate : null as DateTime?, _DocInfo.PartnerName);
            }
            else
            {
                item = ObjHelper.GetNakl.GetMainTableDataList(new List<long>() { FDocData.FCardCode })[0];
            }
            // Excise forms keep the responsible person in a different field; a null value becomes
            // an empty string.
            string responsiblePersonField = NaklFunction.IsExciseForm(FDocData.FormCode) ? NaklFunction.RespPersonFieldExcise : NaklFunction.RespPersonField;
            object val = visualDoc.GetValue(responsiblePersonField);
            item.ResponsiblePerson = val == null ? string.Empty : val.ToString();

            // AddItem false means the signer does not pass the checker. For invoice forms a
            // recorded HasSignAddAnybodyAction still passes. Otherwise the result is false, or the
            // replacement dialog when proposeReplacement is set.
            if (!SignerChecker.AddItem(new SignerInfo(item)))
            {
                //дата підписання оновлена, а ЕН ні - це ок, але потрібно враховувати це
                if (NaklFunction.IsNaklForm(FDocData.FormCode))
                {
                    var sts = ObjHelper.GetNakl.HasSignAddAnybodyAction(FDocData.FCardCode);
                    if (sts) { return true; }
                }

                if (!proposeReplacement) { return false; }

                return ProposalReplacement(item, responsiblePersonField, this.SignerChecker);
            }

            return true;
        }

        /// <summary>
        /// Passes without checking when the group has no RRO signer check, there is no RRO checker,
        /// or the document already has a send status.
        /// </summary>
        private bool CheckDocumentSigner(bool proposeReplacement = true)
        {
            if (!NaklFunction.IsRROGrpSignerCheck(_GrpCode) || RROSignerChecker == null ||
                FDocData.FDocSendStt != DocSendStt.None) { return true; }

            // Posted first so visualDoc returns the values currently typed in the editor.
            PostDocumentData();

            string responsiblePersonField = NaklFunction.RespPersonFieldExcise;
            // Null DOCNUM becomes an empty string and null CRTDATE becomes null; the partner name
            // is always empty here.
            var item = new NaklMainTableItem(FDocData.FCardCode, FDocData.FormCode, FDocData.FDocumentName,
                    FDocData.FCardData.IsDOCNUMNull() ? string.Empty : FDocData.FCardData.DOCNUM, !FDocData.FCardData.IsCRTDATENull() ?
                    FDocData.FCardData.CRTDATE : null as DateTime?, string.Empty);
            item.ResponsiblePerson = (string)visualDoc.GetValue(responsiblePersonField) ?? string.Empty;

            bool retVal = RROSignerChecker.AddItem(new SignerInfo(item));
            if (!retVal)
            {
                if (!proposeReplacement) { return false; }
                // If the replacement is refused the document is rechecked to show the failure. If
                // it is accepted and no error remains, the document is refreshed.
                retVal = ProposalReplacement(item, responsiblePersonField, RROSignerChecker);
                if (!retVal)
                {
                    CheckDocument(true, false);
                }
                else if (visualDoc.ErrorInfoList.Count == 0)
                {
                    RefreshDocument();
                }
            }
            return retVal;
        }

        /// <summary>
        /// Returns true only when the user accepts at least one action and the document is editable
        /// and unsent. An empty signer set for the form shows an error naming the template group
        /// and returns false.
        /// </summary>
        private bool ProposalReplacement(NaklMainTableItem item, string respPersNameField, SignerChecker checker)
        {
            if (checker.CheckIsComplectEmpty(this.FDocData.FormCode))
            {
                string tmplName = string.Empty;
                if (NaklFunction.IsPNForm(this.FDocData.FormCode)) { tmplName = "«Податкові та видаткові накладні»"; }
                else if (NaklFunction.IsExciseForm(this.FDocData.FormCode)) { tmplName = "«Розрахунки коригування до ПН»"; }
                else { tmplName = "РРО"; }
                MsgBox.Show(string.Format(EvreTix.Properties.Resources.SignCmplIsEmpty, tmplName), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            // The dialog gets a one-item list, so only the first action's values are applied
            // below.
            NaklMainTableList lst = new NaklMainTableList();
            lst.Add(item);
            using FormCorrectDocRP frm = new FormCorrectDocRP(lst, checker, false);
            if (frm.ShowDialog() != DialogResult.OK) { return false; }

            if (frm.Actions == null || frm.Actions.Count == 0) { return false; }

            // The prepared mark is set before the read-only and send-status test, so it stays set
            // even when no values are written.
            SetDocPrepared(true);

            if (this.FDocData.FDocSendStt != DocSendStt.None || this.ReadOnly) { return false; }

            foreach (var a in frm.Actions[0].Values)
            {
                this.visualDoc.SetValue(a.FieldName, a.FieldVal);
            }
            // The responsible person is re-read after the new values are written and registered
            // with the checker, so later checks in the session accept it.
            object val = visualDoc.GetValue(respPersNameField);
            item.ResponsiblePerson = val == null ? string.Empty : val.ToString();
            checker.AddItem(new SignerInfo(item));

            CheckDocument(true, false);

            return true;
        }

        /// <summary>
        /// For the FSS main form the user picks an export item for PERDATE, and cancelling clears
        /// FDocSignData. Otherwise a null or empty table returns false without touching
        /// FDocSignData.
        /// </summary>
        protected bool PrepareForSignData()
        {
            if (this.IsFSSMainForm)
            {
                ZvitInterface.ZDocExpItem item = EvreTix.Doc.FormSelectFSSExpDoc.ShowForm(FDocData.FCardData.PERDATE);
                if (item != null)
                {
                    FDocData.FDocSignData = DocOperations.PrepareForSignData(FDocData.FCardCode, item);
                }
                else
                {
                    FDocData.FDocSignData = null;
                }
            }
            else
            {
                DOCSIGNDataTable dt = DocOperations.PrepareForSignData(this.FDocData.FCardCode, this._SubSystem);
                if (dt == null || dt.Count == 0) { return false; }
                else
                {
                    foreach (DOCSIGNRow docSignRow in dt)
                    {
                        // Only the row matching the edited card is kept. It is copied into a fresh
                        // one-row table, and AcceptChanges leaves it unchanged. If no row matches,
                        // FDocSignData keeps its earlier value, which then decides the result.
                        if (!docSignRow.IsCARDCODENull() && docSignRow.CARDCODE > 0 && FDocData.FCardCode == docSignRow.CARDCODE)
                        {
                            DOCSIGNDataTable dt2 = new DOCSIGNDataTable();
                            dt2.ImportRow(docSignRow);
                            dt2.AcceptChanges();
                            this.FDocData.FDocSignData = dt2[0];
                            this.FDocData.FDocSendStt = DocSendStt.Signed;
                            break;
                        }
                    }
                }
            }
            return this.FDocData.FDocSignData != null;
        }

        #region Methods

        public virtual void ClearDocument(bool rebuild)
        {
            // Covering forms give their current number back through RollbackDocNum before the
            // fields are emptied.
            if (NaklFunction.IsCoveringForm(FDocData.FormCode))
            {
                ObjHelper.GetRTFs.RollbackDocNum(this.VisualDoc.GetStringValue(NaklFunction.GetNumFieldName(FDocData.FormCode)),
                    (long)FDocData.FCardData.IDORG, SignSettHelper.GetSDocTypeByFormCode(FDocData.FormCode));
            }
            // Yr forms only clear their editable fields, refresh system fields and optionally
            // rebuild, then return. None of the steps below run for them.
            if (ZvitInterface.Esv1DfFunctions.IsYrForm(FDocData.FormCode))
            {
                this.VisualDoc.ClearEditable();
                
                RefreshSysFields(false);
                if (rebuild)
                {
                    if (this.IsEFormMode) { RefreshDocument(); }
                    else { this.viewVisualDocument.RebuildReport(); }
                }
                return;
            }

            // For contribution forms, the ID_OUT, PAGE_NUM, PK, SK, DK and PP values are kept and
            // restored after the clear. Properties that are missing or null are left out.
            Dictionary<string, object> pnValues = new Dictionary<string, object>();
            
            CellInfo ci = null;
            if (this.IsEFormMode)
            {
                eForm.ClearDocument();
            }
            else
            {
                // The cursor cell is remembered for refocusing at the end. Outside MAIN its line
                // is reset to 1 because the table rows are gone. In e-form mode ci stays null, so
                // no refocus happens.
                ci = this.viewVisualDocument.CurrentCellInfo();
                if (ContibutionFunc.IsContributionForm(this.Doc.FormCode))
                {
                    List<string> toSave = new List<string>(); toSave.Add("ID_OUT"); toSave.Add("PAGE_NUM"); 
                    toSave.Add("PK"); toSave.Add("SK"); toSave.Add("DK"); toSave.Add("PP");
                    foreach (string propName in toSave)
                    {
                        MELVILIA.Document.MetaInfo.PropertyInfo propInfo = VisualDoc.GetPropertyInfoByName(propName);
                        if (propInfo == null) { continue; }
                        object val = VisualDoc.GetValue(propInfo);
                        if (val != null) { pnValues.Add(propInfo.Name, val); }
                    }
                }

                this.visualDoc.Clear();
                if (this.FDocData.vDocumentDS != null)
                {
                    this.FDocData.vDocumentDS.Dispose();
                    this.FDocData.vDocumentDS = null;
                }
                if (ci.TableName != "MAIN") { ci.Line = 1; }
            }
            RefreshSysFields(false);

            if (pnValues != null && pnValues.Count > 0)
            {
                // Scripts are turned off while the kept values are written back, so restoring them
                // does not fire calculations. The previous setting is then put back.
                bool scriptRunning = VisualDoc.Script.isScriptAllow; VisualDoc.Script.isScriptAllow = false;

                foreach (var pn in pnValues)
                {
                    MELVILIA.Document.MetaInfo.PropertyInfo propInfo = VisualDoc.GetPropertyInfoByName(pn.Key);
                    if (propInfo == null) { continue; }
                    visualDoc.SetValue(propInfo, pn.Value);
                }

                VisualDoc.Script.isScriptAllow = scriptRunning;
            }

            if (rebuild) 
            {
                if (this.IsEFormMode) { RefreshDocument(); }
                else { this.viewVisualDocument.RebuildReport(); } 
            }
            if (ci != null) { this.viewVisualDocument.SetCurrentControlFocus(ci.FieldName, ci.Line); }
        }

        /// <summary>
        /// Does nothing on a read-only document. An EditParams handler that sets Performed replaces
        /// the whole calculation.
        /// </summary>
        public virtual void CalcDocument()
        {
            if (ReadOnly) { return; }
            PostDocumentData();

            if (this.EditParams != null)
            {
                EvreTix.Doc.PerformActionEventArgs e = new EvreTix.Doc.PerformActionEventArgs();
                this.EditParams.OnCalcDocument(this, e);
                if (e.Performed) { return; }
            }

            if (IsEFormMode) 
            { 
                eForm.CalcDocument(); 
            }

            // Without a script the method returns after the e-form calculation and does not
            // rebuild the view.
            if (this.visualDoc.Script == null) { return; }
            // Auto calculation is enabled for the script run and reset to the checkbox value
            // afterwards.
            if (!AutoCalcChecked)
            {
                this.visualDoc.AutoCalcEnabled = true;
            }

            bool bNotSetType = this.visualDoc.Script.NotSetDefFormType;
            // NotSetDefFormType is forced true only while the script reopens the document, then
            // set back to false.
            if (!bNotSetType)
            {
                this.visualDoc.Script.NotSetDefFormType = true;
            }

            this.visualDoc.Script.OpenDocument();

            if (!bNotSetType)
            {
                this.visualDoc.Script.NotSetDefFormType = bNotSetType;
            }

            this.visualDoc.Script.CalculateDocument();
            this.visualDoc.AutoCalcEnabled = this.AutoCalcChecked;
            if (IsEFormMode)
            {
                DocEFormOperationEx eformEx = eForm as DocEFormOperationEx;
                if (eformEx != null)
                {
                    eformEx.AfterCalcDocument();
                }
                RefreshDocument();
            }

            // The report view is rebuilt unless an e-form is visible. With no active page or row
            // -1 it is rebuilt whole, otherwise from the active row.
            if (!IsEFormMode || !(eForm?.FormVisible ?? false))
            {
                int rowCount = -1;

                if (this.viewVisualDocument.ActivePage == null || this.viewVisualDocument.ActivePage.Row == -1)
                {
                    this.viewVisualDocument.RebuildReport();
                }
                else
                {
                    rowCount = this.viewVisualDocument.Report.DataRow.Count;
                    this.viewVisualDocument.Rebuild(this.viewVisualDocument.ActivePage.Row);
                }
                TabChanging();
                // If the calculation removed rows, focus is moved so it does not rest on a
                // vanished line. Example: 12 rows before and 10 after moves focus.
                if (rowCount >= 0 && rowCount > this.viewVisualDocument.Report.DataRow.Count)
                {
                    this.viewVisualDocument.ActivePage.SetNextFocusControl(0, -1);
                }
                RestoreScroll();
            }
        }


        #endregion
    }
}
